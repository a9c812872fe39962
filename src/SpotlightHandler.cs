/*
 * Three button handlers each swap one set of objects for another. light1Clicked hides action1 and
 * shows action4, light2Clicked swaps action2 for action5, and light3Clicked swaps action3 for
 * action6.
 */
using UnityEngine;

public class SpotlightHandler : MonoBehaviour {
	public GameObject light1;
	public GameObject light2;
	public GameObject light3;
	public GameObject spotlight1, spotlight2, spotlight3;
	public GameObject[] action1, action2, action3,action4,action5,action6;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void light1Clicked(){
	
		// Hiding runs before showing, so an object listed in both arrays ends up active.
		foreach (GameObject g in action1) {
			g.SetActive (false);
		}
		foreach (GameObject g in action4) {
			g.SetActive (true);
		}

	}

	public void light2Clicked(){

		foreach (GameObject g in action2) {
			g.SetActive (false);
		}
		foreach (GameObject g in action5) {
			g.SetActive (true);
		}

	}

	public void light3Clicked(){

		foreach (GameObject g in action3) {
			g.SetActive (false);
		}
		foreach (GameObject g in action6) {
			g.SetActive (true);
		}

	}
}
