/*
 * Lose screen. It zeroes a ten-entry fail prize table and shows the current level's entry, so the
 * cash reads $ 0 and nothing is credited. Like the win screen, it draws random fuel, derives the
 * distance from it, and adds both to the saved FuelUsed and DistanceCoverd totals. Home and
 * Restart reset the time scale, request an interstitial ad, and then leave the scene or reload it.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverScript : MonoBehaviour {
	
	public Text cashText;
	public Text fuelText;
	public Text distanceText;
	/// <summary>
	/// Needs at least ten elements; Start sets each one to 0 whatever was assigned in the
	/// Inspector.
	/// </summary>
	public int[] levelFailPrice;
	int currentFuel;
	
	void Start () 
	{
		for (int i = 0; i < 10; i++)
		{
			levelFailPrice[i] = 0;
		}
		
		GetLevelFailPrice();
		// Same order as the win screen: fuel first, then distance derived from this run's fuel.
		GetFuelText();
		GetDistanceText();
		
	}
	
		
	private void GetDistanceText()
	{
		// Distance is 20 per litre of this run's fuel, so 15 litres shows 300 Km.
		int distance = currentFuel * 20;
		distanceText.text = distance + " Km";
		
		int totalDistance = PlayerPrefs.GetInt("DistanceCoverd");
		totalDistance = totalDistance + distance;
		
		PlayerPrefs.SetInt("DistanceCoverd",totalDistance);
		
	}
	
	private void GetFuelText()
	{
		// Random.Range(int, int) never returns the upper bound, which gives 1 to 19 litres.
		currentFuel = Random.Range(1,20);
		fuelText.text = currentFuel.ToString() + " Ltr";
		
		int totalFuel = PlayerPrefs.GetInt("FuelUsed");
		totalFuel = totalFuel + currentFuel;
		
		PlayerPrefs.SetInt("FuelUsed",totalFuel);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
		
		
	
	public void Home()
	{

        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		// The time scale persists across scene loads, so it is restored to 1 before leaving.
		Time.timeScale = 1f;
        FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
        Application.LoadLevel("MainMenu");
	}
	
	public void Restart()
	{

        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		Time.timeScale = 1f;
        FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
        // Reloads the active scene by its build index, which restarts the same level.
        Application.LoadLevel(Application.loadedLevel);
	}
	
	
	/// <summary>
	/// Only scenes named Level1 through Level10 update cashText; any other name leaves the text as
	/// authored.
	/// </summary>
	private void GetLevelFailPrice()
	{
		
		if(Application.loadedLevelName == "Level1")
		{
			cashText.text =  "$ " + levelFailPrice[0];	
			
		}
		
		else if(Application.loadedLevelName == "Level2")
		{
			cashText.text =  "$ " + levelFailPrice[1];				
		}
		
		else if(Application.loadedLevelName == "Level3")
		{
			cashText.text =  "$ " + levelFailPrice[2];				
		}
		
		else if(Application.loadedLevelName == "Level4")
		{
			cashText.text =  "$ " + levelFailPrice[3];				
		}
		
		else if(Application.loadedLevelName == "Level5")
		{
			cashText.text =  "$ " + levelFailPrice[4];				
		}
		
		else if(Application.loadedLevelName == "Level6")
		{
			cashText.text =  "$ " + levelFailPrice[5];				
		}
		
		else if(Application.loadedLevelName == "Level7")
		{
			cashText.text =  "$ " + levelFailPrice[6];				
		}
		
		else if(Application.loadedLevelName == "Level8")
		{
			cashText.text =  "$ " + levelFailPrice[7];				
		}
		
		else if(Application.loadedLevelName == "Level9")
		{
			cashText.text =  "$ " + levelFailPrice[8];				
		}
		
		else if(Application.loadedLevelName == "Level10")
		{
			cashText.text =  "$ " + levelFailPrice[9];				
		}
		
	}
	
}
