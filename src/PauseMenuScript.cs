/*
 * Pause menu and control picker. Pausing shows a Unity ad and the dialog and sets the time scale
 * to 0; resuming hides the dialog and restores 1. Each option handler saves tiltEnabled (1 only
 * for tilt), ticks one checkmark, and shows the left and right buttons, the steering wheel, or
 * neither.
 */
using UnityEngine;

public class PauseMenuScript : MonoBehaviour {
	
	public GameObject PauseDailog;
	public GameObject buttonschecked; 
	public GameObject steeringchecked;
	public GameObject tiltchecked;
	public GameObject Steering;
	public GameObject LeftButton;
	public GameObject RightButton;
	
	
	// Use this for initialization
	void Start () {
		// Initialization is skipped when Unity Ads is already initialized.
		if(!UnityEngine.Advertisements.Advertisement.isInitialized)
		{
			UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		}
	}
	
	public void pausebuttonclicked()
	{
		UnityEngine.Advertisements.Advertisement.Show();
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		showPauseMenu();
		// Freezes scaled time; ResumeButtonclicked restores it, and the end-screen handlers also
		// reset it to 1.
		Time.timeScale = 0f;
	}
	
	private void showPauseMenu()
	{
		PauseDailog.SetActive(true);
	}
	
	private void HidePauseMenu()
	{
		PauseDailog.SetActive(false);
	}
	
	public void ResumeButtonclicked()
	{
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		HidePauseMenu();
		Time.timeScale = 1f;
	}
	
	
	public void ButtonsOptionClicked()
	{
		PlayerPrefs.SetInt("tiltEnabled" , 0);
		
		buttonschecked.SetActive(true);
		steeringchecked.SetActive(false);
		tiltchecked.SetActive(false);
		
		LeftButton.SetActive(true);
		RightButton.SetActive(true);
		Steering.SetActive(false);
		
	}
	
	public void SteeringOptionClicked()
	{
		PlayerPrefs.SetInt("tiltEnabled" , 0);
		
		buttonschecked.SetActive(false);
		steeringchecked.SetActive(true);
		tiltchecked.SetActive(false);	
		
		LeftButton.SetActive(false);
		RightButton.SetActive(false);
		Steering.SetActive(true);
	
		
	}
	
	public void TiltOptionClicked()
	{
		PlayerPrefs.SetInt("tiltEnabled" , 1);
		
		buttonschecked.SetActive(false);
		steeringchecked.SetActive(false);
		tiltchecked.SetActive(true);
		
		// Tilt hides all on-screen steering controls.
		Steering.SetActive(false);
		
		LeftButton.SetActive(false);
		RightButton.SetActive(false);
	
	}
}
