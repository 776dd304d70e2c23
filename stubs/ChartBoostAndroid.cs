// Plain stand-in for the ChartBoost ad SDK, not the SDK: no ad is shown; each call is logged.
using UnityEngine;

public static class ChartBoostAndroid
{
	public static void init(string appId, string appSignature) { Debug.Log("ChartBoost init " + appId); }

	public static void onStart() { Debug.Log("ChartBoost onStart"); }

	public static void showInterstitial(string location) { Debug.Log("ChartBoost showInterstitial " + location); }
}
