/*
 * Turns a trigger zone into a timed parking check. While the player's bus stays inside, a progress
 * bar fills. When the bar nearly fills, the bus is snapped into the bay and frozen, and the view
 * switches to a parking camera with a door prompt. Bus and ParkingArea are static, so all
 * instances share the bus and the bay entered last. MoveCharacterstoDoor then starts the passenger
 * walk, and EnableCameraAgain releases the bus, restores the main camera and removes the bay.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ReachedParkingScript : MonoBehaviour {

	/// <summary>
	/// Taken from the entering collider's grandparent, so the Player collider must sit two levels
	/// below the bus root.
	/// </summary>
	public static GameObject Bus;

	public GameObject MainCamera;
	public GameObject DashBoardCamera1;
	public GameObject DashBoard;
	public GameObject ParkingCamera;


	int currentBus;

	bool isInDestination;
	bool isStopBus;

	public GameObject barfill;

	public GameObject barbg;

	/// <summary>
	/// Stays null until some instance's trigger has been entered, and the stop in Update waits for
	/// it.
	/// </summary>
	static GameObject ParkingArea;

	public  GameObject PersonWithStature;

	public  GameObject PersonWithStatureFake;



	// Use this for initialization
	void Start () {
		isStopBus = false;
		isInDestination = false;

		currentBus = PlayerPrefs.GetInt ("SelectedBus", 1);


	}
	
	// Update is called once per frame
	void Update ()
	{

		if (isInDestination && !isStopBus) {
			// Grows the bar by 0.4 per second, so a bar starting at 0 passes 0.97 after about 2.4
			// seconds.
			barfill.transform.localScale = new Vector3 (barfill.transform.localScale.x + 0.4f * Time.deltaTime, 1, 1);
		}


		if (isStopBus == false) {


			if (barfill.transform.localScale.x >= 0.97f && isInDestination && ParkingArea != null) {
				StopBusAtParking ();
				// Setting this after the stop makes the stop fire once, until EnableCameraAgain
				// clears it.
				isStopBus = true;

				barfill.SetActive (false);
				barbg.SetActive (false);
			} 
		}
	}

	// check if bus.reached at parking to done the mission
	void OnTriggerEnter(Collider other)
	{
		if (other.GetComponent<Collider> ().tag.Equals ("Player")) {


			Bus = other.transform.parent.parent.gameObject;
			print ("BUS IS " + Bus.name);
			barbg.SetActive (true);
			barfill.SetActive (true);
			ParkingArea = transform.gameObject;
			isInDestination = true;


		} 
	}

	// check if bus.exit from parking area
	void OnTriggerExit(Collider other)
	{
		if (other.GetComponent<Collider> ().tag.Equals ("Player")) {

			barbg.SetActive (false);
			barfill.SetActive (false);
			// Resetting the scale means that leaving and re-entering restarts the fill from zero.
			barfill.transform.localScale = new Vector3 (0, 1, 1);
			isInDestination = false;

		}
	}

	void StopBusAtParking()
	{
		if (ParkingArea != null) {
			ActivateParkingCamera ();
		}

		// Keeps the bus's own height, takes only x and z from the bay, then matches the bay's
		// local rotation.
		Bus.transform.position = new Vector3 (transform.position.x,Bus.transform.position.y, transform.position.z);
		Bus.transform.localEulerAngles = transform.localEulerAngles;

		Destroy (transform.FindChild ("parking path").gameObject);
	

		// Kinematic keeps physics forces from moving the bus while it is parked.
		Bus.GetComponent<Rigidbody> ().isKinematic = true;

	}

	void ActivateParkingCamera()
	{
		PersonWithStatureFake.SetActive (false);
		PersonWithStature.SetActive (true);

		MainCamera.SetActive (false);
		DashBoard.SetActive (false);
		DashBoardCamera1.SetActive (false);
		ParkingCamera.SetActive (true);


		ParkingArea.transform.tag = "Untagged";



		GameObject.Find( "doorOpen").GetComponent<Image>().enabled = true;
	}

	public void MoveCharacterstoDoor()
	{


		GameObject.Find("doorOpen").GetComponent<Image>().enabled = false;

		FindObjectOfType<AnimationScriptHandler> ().leftButtonclicked ();

		// Slows the walk clip to half speed, then starts it together with the spline mover.
		PersonWithStature.GetComponent<Animation>()["walk"].speed = 0.5f;

		PersonWithStature.GetComponent<SWS.splineMove> ().enabled = true;
		PersonWithStature.GetComponent<Animation> ().Play ("walk");

	}


	public void EnableCameraAgain()
	{
		Bus.GetComponent<Rigidbody> ().isKinematic = false;
		ParkingCamera.SetActive (false);
		MainCamera.SetActive (true);
		isStopBus = false;
		barfill.transform.localScale = new Vector3 (0, 1, 1);
		isInDestination = false;
		// Destroys the static ParkingArea, the bay entered last, which need not be this object.
		Destroy (ParkingArea);
	}
}
