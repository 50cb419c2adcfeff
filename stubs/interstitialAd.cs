// Stand-in for the ad script: no ad network runs here.
using UnityEngine;

public class interstitialAd : MonoBehaviour {
	public void showInterstitialAd () {
		Debug.Log ("Interstitial ad shows");
	}
}
