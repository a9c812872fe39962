/*
 * Logo screen. The first Continue press, with FirstTimeLogoScreen unset, shows a profile dialog
 * and sets the flag, and later presses go to MainMenu. OK saves the typed name and age, using
 * Player and 00 when a field is blank, then opens MainMenu.
 */
using UnityEngine;
using UnityEngine.UI;

public class LogoScreenScrip : MonoBehaviour {

	public GameObject ProfileDialog;
	public GameObject CountineButton;
	public GameObject TapToCountine;
	public InputField Name;
	public InputField Age;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void CountinueButtonClicked()
	{
		int firstTime = PlayerPrefs.GetInt("FirstTimeLogoScreen");
		
		if (firstTime == 0)
		{
			ProfileDialog.SetActive(true);
			CountineButton.SetActive(false);
			TapToCountine.SetActive(false);
			
			// The flag is set when the dialog opens, so the dialog appears at most once even if OK
			// is never pressed.
			PlayerPrefs.SetInt("FirstTimeLogoScreen",1);
		}	
		
		else
		{
			Application.LoadLevel("MainMenu");
		}	
	}
	
	
	public void OkButtonClicked()
	{
		
		string username = Name.text;
		string userAge = Age.text;
		
		if (username == string.Empty)
		{
			PlayerPrefs.SetString("UserName","Player");
		}
		else
		{
			PlayerPrefs.SetString("UserName",username);
		}
		
		if (userAge == string.Empty)
		{
			PlayerPrefs.SetString("UserAge","00");	
		}
		else
		{
			PlayerPrefs.SetString("UserAge",userAge);		
		}
		
		Application.LoadLevel("MainMenu");
		
	}
	
	
}
