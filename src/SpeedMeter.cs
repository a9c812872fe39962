/*
 * Each frame reads the stored bus speed, doubles it for the readout, and turns the needle by that
 * value scaled at 200 degrees per 240.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedMeter : MonoBehaviour {
	

	float BusSpeed;

	 float maxSpeed = 60f;
	float minSpeed;

	float minangle = 75f;
	float maxAngle = -160f;

	float finalAngle;
	public Text busSpeedText;
	public Transform needle;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {



		BusSpeed = PlayerPrefs.GetFloat("BusSpeed")*2;

		busSpeedText.text = ((int)BusSpeed).ToString();

		// For a stored 30 the display shows 60, and the needle's z angle becomes -50.
		finalAngle=BusSpeed / 240 * 200;
		needle.transform.localEulerAngles = new Vector3 (0, 0, -finalAngle);



	}


}
