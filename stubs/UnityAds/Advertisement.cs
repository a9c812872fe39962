// Stand-in for the Unity Ads plug-in (an ad service, not rebuilt): once initialised an ad is
// always ready, and showing one only records and prints it.
using System;

namespace UnityEngine.Advertisements {

public static class Advertisement {
	public static bool isInitialized { get; private set; }
	/// <summary>
	/// The stand-in's own count of the ads shown.
	/// </summary>
	public static int shown;

	public static void Initialize(string gameId, bool testMode)
	{
		isInitialized = true;
	}

	public static bool IsReady()
	{
		return isInitialized;
	}

	public static void Show()
	{
		shown++;
		Console.WriteLine("Unity Ads: video ad shown");
	}
}

}
