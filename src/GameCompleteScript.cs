/*
 * Win screen. On start it fills a ten-entry prize table with 1000 to 10000, credits the current
 * level's prize to UserCash, draws a random fuel figure, and derives the distance from that fuel.
 * Fuel and distance are added to running PlayerPrefs totals. Home and Next reset the time scale to
 * 1 and leave the scene, and Next also advances the stored CurrentLeve1 value. Each time Start
 * runs it adds to the saved totals again, so loading this scene again counts the run a second
 * time.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameCompleteScript : MonoBehaviour {

	public Text cashText;
	public Text fuelText;
	public Text distanceText;
	/// <summary>
	/// Start overwrites these values, and the array must hold at least ten entries or the fill loop
	/// throws IndexOutOfRangeException.
	/// </summary>
	public int[] levelWinPrice;
	/// <summary>
	/// Litres drawn for this run; GetFuelText sets it and GetDistanceText reads it.
	/// </summary>
	int currentFuel;
	
	
	// Use this for initialization
	void Start () {
		
		for (int i = 0; i < 10; i++)
		{
			// Index i holds the prize for scene Level(i+1); for example, index 2 is 3000 for
			// Level3.
			levelWinPrice[i] = (i+1) * 1000;
		}
		
		// Fuel must be drawn before distance, since distance is read from this run's fuel.
		GetLevelWinPrice();
		GetFuelText();
		GetDistanceText();
	}
	
	public void Home()
	{

        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		// Time.timeScale is global and survives scene loads, so it is put back to normal before
		// leaving.
		Time.timeScale = 1f;
        FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
        Application.LoadLevel("MainMenu");
	}
	
	public void Next()
	{

        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		Time.timeScale = 1f;
		
		// The saved level goes up by one. At 10 the menu opens; otherwise the scene loaded is one
		// past the new saved value, so a saved 3 becomes 4 and Level5 loads.
		int level = PlayerPrefs.GetInt("CurrentLeve1");
		level = level + 1;
		
		PlayerPrefs.SetInt("CurrentLeve1", level);
		
		if ( level == 10 )
		{
            Application.LoadLevel("MainMenu");
		}
		else
		{
			level = level + 1;
            Application.LoadLevel("Level" + level);
		}		
	}
	
	private void GetDistanceText()
	{
		// Distance is 20 per litre of this run's fuel, so 15 litres shows 300 Km.
		int distance = currentFuel * 20;
		distanceText.text = distance + " Km";
		
		// PlayerPrefs.GetInt returns 0 for an unset key, so the first run starts the total from
		// zero.
		int totalDistance = PlayerPrefs.GetInt("DistanceCoverd");
		totalDistance = totalDistance + distance;
		
		PlayerPrefs.SetInt("DistanceCoverd",totalDistance);
		
	}
	
	private void GetFuelText()
	{
		// Integer Random.Range excludes its upper bound, so fuel is 1 to 19 litres and distance is
		// 20 to 380 Km.
		currentFuel = Random.Range(1,20);
		fuelText.text = currentFuel.ToString() + " Ltr";
		
		int totalFuel = PlayerPrefs.GetInt("FuelUsed");
		totalFuel = totalFuel + currentFuel;
		
		PlayerPrefs.SetInt("FuelUsed",totalFuel);
	}
	
	private void GetLevelWinPrice()
	{
		
		// The scene name must match exactly; any scene outside Level1 to Level10 leaves cashText
		// unchanged and credits no cash.
		if(Application.loadedLevelName == "Level1")
		{
			
			cashText.text =  "$ " + levelWinPrice[0];	
		
			int money = PlayerPrefs.GetInt("UserCash");
			money = money + levelWinPrice[0];
		
			PlayerPrefs.SetInt("UserCash",money);
			
			
		}
		
		else if(Application.loadedLevelName == "Level2")
		{
			cashText.text =  "$ " + levelWinPrice[1];	
			
			int money = PlayerPrefs.GetInt("UserCash");
			money = money + levelWinPrice[1];
		
			PlayerPrefs.SetInt("UserCash",money);
			
		}
		
		else if(Application.loadedLevelName == "Level3")
		{
			cashText.text =  "$ " + levelWinPrice[2];	
			
			int money = PlayerPrefs.GetInt("UserCash");
			money = money + levelWinPrice[2];
		
			PlayerPrefs.SetInt("UserCash",money);
		}
		
		else if(Application.loadedLevelName == "Level4")
		{
			cashText.text =  "$ " + levelWinPrice[3];	
			
			int money = PlayerPrefs.GetInt("UserCash");
			money = money + levelWinPrice[3];
		
			PlayerPrefs.SetInt("UserCash",money);
		}
		
		else if(Application.loadedLevelName == "Level5")
		{
			cashText.text =  "$ " + levelWinPrice[4];	
			
			int money = PlayerPrefs.GetInt("UserCash");
			money = money + levelWinPrice[4];
		
			PlayerPrefs.SetInt("UserCash",money);
		}
		
		else if(Application.loadedLevelName == "Level6")
		{
			cashText.text =  "$ " + levelWinPrice[5];	
			
			int money = PlayerPrefs.GetInt("UserCash");
			money = money + levelWinPrice[5];
		
			PlayerPrefs.SetInt("UserCash",money);
		}
		
		else if(Application.loadedLevelName == "Level7")
		{
			cashText.text =  "$ " + levelWinPrice[6];	
			
			int money = PlayerPrefs.GetInt("UserCash");
			money = money + levelWinPrice[6];
		
			PlayerPrefs.SetInt("UserCash",money);
		}
		
		else if(Application.loadedLevelName == "Level8")
		{
			cashText.text =  "$ " + levelWinPrice[7];	
			
			int money = PlayerPrefs.GetInt("UserCash");
			money = money + levelWinPrice[7];
		
			PlayerPrefs.SetInt("UserCash",money);
		}
		
		else if(Application.loadedLevelName == "Level9")
		{
			cashText.text =  "$ " + levelWinPrice[8];	
			
			int money = PlayerPrefs.GetInt("UserCash");
			money = money + levelWinPrice[8];
		
			PlayerPrefs.SetInt("UserCash",money);
		}
		
		else if(Application.loadedLevelName == "Level10")
		{
			cashText.text =  "$ " + levelWinPrice[9];	
			
			int money = PlayerPrefs.GetInt("UserCash");
			money = money + levelWinPrice[9];
		
			PlayerPrefs.SetInt("UserCash",money);
		}
		
	}
	
}
