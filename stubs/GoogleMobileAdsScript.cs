// Stand-in for the interstitial-ad component of the Google Mobile Ads plugin (not the plugin
// itself): showing an interstitial prints that it was shown.
using System;
using UnityEngine;

public class GoogleMobileAdsScript : MonoBehaviour {
	public void ShowInterstitial() {
		Console.WriteLine("Interstitial ad shown.");
	}
}
