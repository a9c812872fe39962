/*
 * Intro animation. Four buses drift at 2 units per second along local x. The first two also move
 * in +z and yaw at -10 degrees per second; the last two move in -z and yaw at +10. All motion
 * stops once the first bus's local x reaches 1.
 */
using UnityEngine;

public class MoveVehiclesScript : MonoBehaviour {

	public GameObject FirstBus;
	public GameObject SecondBus;
	public GameObject ThirdBus;
	public GameObject FourthBus;
	

	private bool isMoving = true;
	// Update is called once per frame
	void Update () 
	{
		
		if (isMoving)
		{
			// Each step scales with Time.deltaTime, so at 60 fps x grows about 0.033 per frame.
			FirstBus.transform.localPosition = new Vector3(FirstBus.transform.localPosition.x + (2)* Time.deltaTime ,FirstBus.transform.localPosition.y,FirstBus.transform.localPosition.z + (2)* Time.deltaTime );
			FirstBus.transform.Rotate(0,-10 * Time.deltaTime,0);
		
			SecondBus.transform.localPosition = new Vector3(SecondBus.transform.localPosition.x + (2)* Time.deltaTime ,SecondBus.transform.localPosition.y,SecondBus.transform.localPosition.z + (2)* Time.deltaTime );
			SecondBus.transform.Rotate(0,-10 * Time.deltaTime,0);
		
			ThirdBus.transform.localPosition = new Vector3( ThirdBus.transform.localPosition.x + (2)* Time.deltaTime ,ThirdBus.transform.localPosition.y, ThirdBus.transform.localPosition.z - (2)* Time.deltaTime );
			ThirdBus.transform.Rotate(0,10 * Time.deltaTime,0);
		
			FourthBus.transform.localPosition = new Vector3(FourthBus.transform.localPosition.x + (2)* Time.deltaTime ,FourthBus.transform.localPosition.y,FourthBus.transform.localPosition.z - (2)* Time.deltaTime );
			FourthBus.transform.Rotate(0,10 * Time.deltaTime,0);
		}
		
		// Checked every frame, even after stopping; nothing sets isMoving back to true, so the
		// stop is permanent.
		if (FirstBus.transform.localPosition.x >= 1)
		{
				
			print("Stop");
			isMoving = false;
		}
		
		
		
	}
}
