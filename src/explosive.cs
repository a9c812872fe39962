using UnityEngine;

public class explosive : MonoBehaviour {
	public GameObject com;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// 45 degrees per second around Y, so one full turn takes 8 seconds.
		com.transform.Rotate (0, Time.deltaTime*45, 0);
			
	
	}
}
