/*
 * Turns a button -90 degrees about z on the frame after each click, using a flag that onClick sets
 * and Update clears.
 */
using UnityEngine;

public class testbutton : MonoBehaviour {
	public GameObject button;
	bool isclicked;
	public float currAngle;
	public float finalAngle;
	public float zAngle = -180f;
	public float maxAngle= 180f;
	// Use this for initialization
	void Start () {
		currAngle = button.transform.eulerAngles.z;
		print (currAngle);
	}

	// Update is called once per frame
	void Update () {

		if (isclicked == true) {

			// currAngle starts from the button's z angle and falls by one frame's time for each
			// turn.
			currAngle -= Time.deltaTime;
			button.transform.Rotate (0, 0, -90);
			isclicked = false;
		}

		
	}

	public void onClick()
	{
		// Extra clicks before the next frame are absorbed, so there is at most one turn per frame.
		if (isclicked == false) {
			isclicked = true;
		}

	}
}
