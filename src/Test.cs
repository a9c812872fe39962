using UnityEngine;

public class Test : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void PlaySound(){
		// Find only sees active objects; if none is named "breaksound", GetComponent throws.
		GameObject.Find ("breaksound").GetComponent<AudioSource>().Play ();
	}

}
