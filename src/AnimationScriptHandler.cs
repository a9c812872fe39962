using UnityEngine;

public class AnimationScriptHandler : MonoBehaviour {
	public GameObject leftDoor;

	public void leftButtonclicked()
	{
		// Opens the vehicle's left door for the person getting in or out.
		leftDoor.GetComponent<Animator> ().SetBool ("leftDoorOpen", true);
	}
}
