using UnityEngine;

public class OnHurdleHit : MonoBehaviour 
{
	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	
	void Update () 
	{
	}

	
	void OnCollisionEnter(Collision other)
    {
		// Any collision with this object ends the game, whatever hit it.
		FindObjectOfType<GaldelorBhaiKiFarmaish>().ShowGameOver();
       	
	}		
		
}
