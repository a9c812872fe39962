using UnityEngine;

public class SelectionHandler : MonoBehaviour {
	public GameObject bus1;
	public GameObject bus2;
	public GameObject bus3;
	public GameObject bus4;
	int currentBus=1;
	public GameObject leftButton;
	public GameObject rightButton;
	void Awak()
	{
		

	}
	// Use this for initialization
	void Start () {
		// Selection starts at 1.
		leftButton.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void rightButtonClicked()
	{
		// Only changes from 1 and 2 drive the animators; the other positions change just the
		// index.
		if (currentBus == 1) {
			bus1.GetComponent<Animator> ().SetBool ("farwordclicked", true);
			bus2.GetComponent<Animator> ().SetBool ("bus2Farward", true);
			leftButton.SetActive (true);

		} else if (currentBus == 2) {
			bus2.GetComponent<Animator> ().SetBool ("bus2Farward", false);
			bus2.GetComponent<Animator> ().SetBool ("bus2Farwardreverse1", true);
			bus1.GetComponent<Animator> ().SetBool ("farwordclicked", false);
			bus1.GetComponent<Animator> ().SetBool ("farwordclickedReversed", true);

		}
	
		// Right steps up and wraps, so 1 becomes 2 and 4 becomes 1.
		if (currentBus == 4) {
			currentBus = 1;
		} else {
			currentBus++;
		}


	
	}
	public void LeftButtonClicked()
	{

		// Left steps down and wraps, so 1 becomes 4.
		if (currentBus == 1) {
			currentBus = 4;
		}  else {
			currentBus--;
		}

	}

	public void PlayButtonClicked()
	{
		PlayerPrefs.SetInt ("SelectedBus", currentBus);

		// 0 is free mode; in career a stored level index of 0 is Level1.
		if (PlayerPrefs.GetInt ("ModeSelection") == 0) {
			Application.LoadLevel ("FreeMode");
		} else {
			Application.LoadLevel ("Level" + (PlayerPrefs.GetInt ("CurrentLeve1") + 1));
		}
	}
}
