/*
 * Slideshow. Every six seconds, starting immediately, it hides all four images and shows the next
 * one in the order 1, 2, 3, 4, then wraps back to 1.
 */
using UnityEngine;

public class MainMenuAnimationScript : MonoBehaviour {

	public GameObject img1;
	public GameObject img2;
	public GameObject img3;
	public GameObject img4;
	
	private int currentImg;
	
	// Use this for initialization
	
	void Start ()
	{		
		Time.timeScale = 1f;
		
		currentImg = 1;
		
		InvokeRepeating("playAnimation", 0f, 6f);
		
	}
	
		
	void playAnimation()
	{
		HideAll();			
		
		if ( currentImg == 1 )
		{
			img1.SetActive(true);			
		}
		
		else if ( currentImg == 2 )
		{
			img2.SetActive(true);
		}
		
		else if ( currentImg == 3 )
		{
			img3.SetActive(true);
		}
		
		else if ( currentImg == 4 )
		{
			img4.SetActive(true);
		}
		
		// After img4 is shown the counter reaches 5 and resets to 1.
		currentImg++;
		
		if (currentImg > 4)
		{
			currentImg = 1;
		}
	}
	
	
	private void HideAll()
	{
		img1.SetActive(false);
		img2.SetActive(false);
		img3.SetActive(false);
		img4.SetActive(false);		
	}

}
