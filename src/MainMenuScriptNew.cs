/*
 * Main menu. On start it initializes Unity Ads, hides the rate and exit dialogs, and may open the
 * rate prompt. Button handlers store the chosen mode and load scenes, open store pages, or show
 * the exit dialog, which the Escape key also opens. While a dialog is shown, MainMenuButtons is
 * turned off.
 */
using UnityEngine;

public class MainMenuScriptNew : MonoBehaviour {

	public GameObject MainMenuButtons;
	public GameObject RateUsDialog;
	public GameObject ExitDialog;
	
	// Use this for initialization
	void Start ()
	{		
		Time.timeScale = 1f;
		
		UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
		
		RateUsDialog.SetActive(false);
		
		ExitDialog.SetActive(false);
	
		MainMenuButtons.SetActive(true);
		
		//rating function
		int count = PlayerPrefs.GetInt("ShowRateDialog",1);
		
		// The ShowRateDialog counter defaults to 1 and grows by one on each menu start, and the
		// prompt appears when it is a multiple of 3. So visits 1 and 2 pass and the third visit
		// prompts; this continues until Like sets AlreadyRated.
		int alreadyRated = PlayerPrefs.GetInt("AlreadyRated");
		
		if(alreadyRated == 0)
		{
			if (count % 3 == 0)
			{
				ShowRateDialog();
			}
			
		}
		
		count ++;
		PlayerPrefs.SetInt("ShowRateDialog",count);

		
	}
	
	public void FreeModeButtonClicked()
	{
		// ModeSelection 0 marks free mode and 1 marks career mode, as set by these two handlers.
		PlayerPrefs.SetInt("ModeSelection", 0);
		Application.LoadLevel("Evnironment Selection");
	}
	
	public void CareerModeButtonClicked()
	{
		PlayerPrefs.SetInt("ModeSelection", 1);
		Application.LoadLevel("LevelSelection");
	}
	
	// Update is called once per frame
	void Update () 
	{
		 
		if (Input.GetKeyDown(KeyCode.Escape)) {
            ShowExitDialog();
        }
		
	}
	
	public void ShowRateDialog()
	{
		
		RateUsDialog.SetActive(true);
		
		MainMenuButtons.SetActive(false);
	}
	
	public void LikeButtonClicked()
	{
		PlayerPrefs.SetInt("AlreadyRated" , 1);
		
		RateUsDialog.SetActive(false);
		
		MainMenuButtons.SetActive(true);
			
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.rescue.sim");


	}
	
	public void LaterButtonClicked()
	{
		
		RateUsDialog.SetActive(false);
		
		MainMenuButtons.SetActive(true);
		
	}
	
	
	public void ShowExitDialog()
	{
		// An ad is shown only if one is ready; the exit dialog opens either way.
		if (UnityEngine.Advertisements.Advertisement.IsReady())
		{
			UnityEngine.Advertisements.Advertisement.Show();
		}
		
		MainMenuButtons.SetActive(false);
		
		ExitDialog.SetActive(true);
	}
	
	public void YesButtonClicked()
	{
		Application.Quit();
	}
	
	public void NoButtonClicked()
	{
		MainMenuButtons.SetActive(true);
		ExitDialog.SetActive(false);
	}	
	
	public void QuitButtonClicked()
	{
		ShowExitDialog();
	}
	
	
	public void MoreAppsButtonClicked()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
}
