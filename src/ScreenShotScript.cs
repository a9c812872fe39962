/*
 * Saves a numbered screenshot on each F press, keeping the counter in PlayerPrefs so numbering
 * continues across runs.
 */
using UnityEngine;

public class ScreenShotScript : MonoBehaviour
{
	int imageName;
	public int resolutionX = 2;

	// Use this for initialization
	void Start ()
	{
		imageName = PlayerPrefs.GetInt ("ImageName");
	}

	void Update ()
	{
	
		if (Input.GetKeyDown (KeyCode.F)) {
			imageName++;
			PlayerPrefs.SetInt ("ImageName", imageName);
			print ("meknvlkefnvldknv");
			// resolutionX is the supersize factor, so at 2 the image is twice the screen size.
			Application.CaptureScreenshot ("Image" + imageName + ".png", resolutionX);
		}


	}
	void OnMouseDown()
	{
	
	}
}
