// Stand-in for the Android ad SDK behind the plug-in's clients: an interstitial loads when asked,
// and showing one prints it and uses it up. Nothing asks for a banner, so
// its client does nothing.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android {

public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient {
	/// <summary>
	/// The stand-in's own count of the interstitials shown.
	/// </summary>
	public static int shown;
	bool loaded;

	internal AndroidInterstitialClient(IAdListener listener)
	{
	}

	public void CreateInterstitialAd(string adUnitId)
	{
		loaded = false;
	}

	public void LoadAd(AdRequest request)
	{
		loaded = true;
	}

	public bool IsLoaded()
	{
		return loaded;
	}

	public void ShowInterstitial()
	{
		loaded = false;
		shown++;
		Console.WriteLine("Google ad: interstitial shown");
	}

	public void DestroyInterstitial()
	{
		loaded = false;
	}
}

internal class AndroidBannerClient : IGoogleMobileAdsBannerClient {
	internal AndroidBannerClient(IAdListener listener)
	{
	}

	public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
	{
	}

	public void LoadAd(AdRequest request)
	{
	}

	public void ShowBannerView()
	{
	}

	public void HideBannerView()
	{
	}

	public void DestroyBannerView()
	{
	}
}

}
