/*
 * Level picker. It locks all ten entries, then unlocks the first totalLevels of them (default 1).
 * A click saves the choice as CurrentLeve1, shows a loading image, and loads environment selection
 * two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionScript : MonoBehaviour {

	public GameObject[] locks;
	public Image LoadingIMg;
	
	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
	
		int count = PlayerPrefs.GetInt("totalLevels",1);
		
		for(int i = 0; i < 10 ; i++)
		{
			locks[i].SetActive(true);
		}
		
		
		// For example, totalLevels 3 hides locks 0, 1 and 2.
		for(int j = 0 ; j < count ; j++)
		{
			locks[j].SetActive(false);	
		}
	}
	
	public void LevelButtonClicked(int level)
	{

        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
		PlayerPrefs.SetInt("CurrentLeve1" , level);
		
		LoadingIMg.gameObject.SetActive(true);
		Invoke("LoadingLevel",2f);
	}
	
	void LoadingLevel()
	{
		Application.LoadLevel("Evnironment Selection");
	}
	
	public void BackButtonClicked()
	{
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
        Application.LoadLevel("MainMenu");
	}
	
}
