using UnityEngine;

public class EndAudiencePositionFinal : MonoBehaviour {
	public GameObject Passenger;

	public void EnablePassenger()
	{
		// Shows the passenger at the final stop.
		Passenger.SetActive (true);
	}
}
