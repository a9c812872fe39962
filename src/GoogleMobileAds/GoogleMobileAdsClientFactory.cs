/*
 * Builds the banner and interstitial ad clients, passing each the listener that receives its ad
 * events; both always return the Android implementations.
 */
namespace GoogleMobileAds
{
using GoogleMobileAds.Android;
using GoogleMobileAds.Common;

internal class GoogleMobileAdsClientFactory
{
    internal static GoogleMobileAds.Common.IGoogleMobileAdsBannerClient
            GetGoogleMobileAdsBannerClient(GoogleMobileAds.Common.IAdListener listener)
    {
        return new AndroidBannerClient(listener);
    }

    internal static GoogleMobileAds.Common.IGoogleMobileAdsInterstitialClient
            GetGoogleMobileAdsInterstitialClient(GoogleMobileAds.Common.IAdListener listener)
    {
        return new AndroidInterstitialClient(listener);
    }
}
}
