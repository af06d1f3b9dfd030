// Stand-in for the AdMob Android plug-in: no ad service is reached. It keeps the state that its
// calls imply (a created banner that may be hidden, an interstitial that is ready once requested
// and used up when displayed) and reports what it does.
using UnityEngine;

public enum AdMobAndroidAd { smartBanner }

public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid
{
	static bool interstitialReady;

	internal static void Reset() { interstitialReady = false; }

	public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		EngineHost.Report("ad: banner created (" + type + ", " + placement + ")");
	}

	public static void hideBanner(bool shouldHide)
	{
		EngineHost.Report(shouldHide ? "ad: banner hidden" : "ad: banner shown");
	}

	public static void requestInterstital(string adUnitId)
	{
		interstitialReady = true;
		EngineHost.Report("ad: interstitial requested");
	}

	public static bool isInterstitalReady() { return interstitialReady; }

	public static void displayInterstital()
	{
		EngineHost.Report(interstitialReady ? "ad: interstitial shown" : "ad: no interstitial ready");
		interstitialReady = false;
	}
}
