using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	IGoogleMobileAdsInterstitialClient interstitial;

	// Use this for initialization
	void Start ()
	{
		interstitial = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(null);
		interstitial.CreateInterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
		interstitial.LoadAd(new AdRequest());
	}
	
	public void ShowInterstitial()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.ShowInterstitial();
		}
		
		// Loads the next one at once, so it is ready for the following call.
		interstitial.LoadAd(new AdRequest());
	}
}
