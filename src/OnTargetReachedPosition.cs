/*
 * Any collider entering this trigger calls ShowGameComplete on the scene's GaldelorBhaiKiFarmaish.
 */
using UnityEngine;

public class OnTargetReachedPosition : MonoBehaviour {

	
	void OnTriggerEnter(Collider other)
	{
		
		FindObjectOfType<GaldelorBhaiKiFarmaish>().ShowGameComplete();
		
	}
}
