/*
 * Parking destination trigger. When a Player-tagged collider enters, a progress bar appears and
 * fills while the bus stays inside, and it resets on exit. A nearly full bar snaps the bus onto
 * this spot, freezes its rigidbody, switches to the parking camera, enables passengers and opens
 * the door. Shortly after, the passenger walks along a spline, and EnableCameraAgain later
 * releases the bus and untags this object.
 */
using UnityEngine;

public class ReachedDestinationScript : MonoBehaviour 
{

	/// <summary>
	/// Taken from the entering collider's grandparent; it stays null until a Player collider
	/// enters.
	/// </summary>
	private GameObject Bus;
	public GameObject MainCamera;
	
	public GameObject DashBoardCamera1;
	public bool doorOpened;
	
	public GameObject DashBoard;
	
	
	public GameObject ParkingCamera;
	public GameObject PersonWithStature;
	
	private int currentBus;
	
	private bool isInDestination;
	
	private bool isStopBus;
	
	public GameObject barfill;
	public GameObject barbg;
	
	// Use this for initialization
	void Start () 
	{	    
		isStopBus = false;		
		isInDestination = false;		
		
		currentBus = PlayerPrefs.GetInt("SelectedBus",1);

	}
	
	
	// Update is called once per frame
	void Update () 
	{
		if(isInDestination && !isStopBus)
		{
			// Grows by 0.4 per second, so starting from 0 the 0.97 threshold is reached after
			// about 2.4 seconds.
			barfill.transform.localScale = new Vector3 (barfill.transform.localScale.x + 0.4f*Time.deltaTime,1 ,1);
		}
		
		if(!isStopBus)
		{
			if (barfill.transform.localScale.x >= 0.97f && isInDestination)
			{
				StopBusAtParking();
				// Set once, so parking runs only once and the bar stops filling afterwards.
				isStopBus = true;
				barfill.SetActive(false);
				barbg.SetActive(false);
			}
		}
		
		if(doorOpened){

            // doorOpened is a one-shot flag; clearing it right after scheduling means
            // MoveCharacterstoDoor is invoked once per DoorOpen.
            Invoke("MoveCharacterstoDoor",0.2f);		
			
			doorOpened = false;
		}
		
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.GetComponent<Collider>().tag.Equals("Player"))
		{			
			// The Player collider is expected two levels below the bus object that carries the
			// Rigidbody used in parking.
			Bus = other.transform.parent.parent.gameObject;
			
			barbg.SetActive(true);
			barfill.SetActive(true);
			
			isInDestination = true;
			
		}	
	}
	
	
	public void DoorOpen()
	{
		FindObjectOfType<AnimationScriptHandler>().leftButtonclicked();
		doorOpened = true;
		
	}
	
	
	void OnTriggerExit(Collider other)
	{
		if (other.GetComponent<Collider>().tag.Equals("Player"))
		{
			
			barbg.SetActive(false);
			barfill.SetActive(false);
			// Leaving resets the fill to zero, so the full time must be spent inside again.
			barfill.transform.localScale = new Vector3 (0, 1 ,1);	
			
			isInDestination = false;

		}
	}
		
	
	private void StopBusAtParking()
	{
		ActivateParkingCamera();
		
		Bus.transform.position = new Vector3(this.transform.position.x,Bus.transform.position.y,this.transform.position.z);
		Bus.transform.localEulerAngles = this.transform.localEulerAngles;				
		
		Destroy(transform.FindChild("parking path").gameObject);
		
		Bus.GetComponent<Rigidbody>().isKinematic = true;		
		
	}
	
	
	private void ActivateParkingCamera()
	{
		MainCamera.SetActive(false);
		DashBoard.SetActive(false);
		DashBoardCamera1.SetActive(false);
		
		ParkingCamera.SetActive(true);
		
		FindObjectOfType<EndAudiencePositionFinal>().EnablePassenger();
		
		DoorOpen();
	}
	
	private void MoveCharacterstoDoor()
	{
		GameObject.Find("doorOpen").GetComponent<UnityEngine.UI.Image>().enabled=false;	
		PersonWithStature.SetActive(true);
		PersonWithStature.GetComponent<Animation>()["walk"].speed = 0.5f;
		PersonWithStature.GetComponent<SWS.splineMove>().enabled = true ;
		PersonWithStature.GetComponent<Animation>().Play("walk");
	}
	
	public void EnableCameraAgain()
	{
		Bus.GetComponent<Rigidbody>().isKinematic = false;		
		ParkingCamera.SetActive(false);
		MainCamera.SetActive(true);
		transform.tag = "Untagged";
	}

}
