/*
 * Back requests an interstitial ad and then loads MainMenu; choosing an environment stores its
 * index in GameConstants and then loads BusSelection.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnvironmentHandler : MonoBehaviour
{
	
	public void BackButtonClicked()
	{
        FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
        Application.LoadLevel("MainMenu");
	}
	
	public void EnvironmentButtonClicked(int index)
	{
		
		GameConstants.enviormentNo = index;
		Application.LoadLevel("BusSelection");
		
		print("Env Number" + index);
		
	}
	
	
}
