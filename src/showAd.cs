/*
 * Creates its own interstitial at Start, subscribes HandleInterstitialLoaded, then requests the
 * ad, so the ad is shown as soon as it finishes loading; txtAdsStatus is not written here.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class showAd : MonoBehaviour {

	public TextMesh txtAdsStatus;
	private InterstitialAd interstitial_game_start;

	private string Admob_Interstitial_ID = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
	
	// Use this for initialization
	void Start () {
		
		interstitial_game_start = new InterstitialAd (Admob_Interstitial_ID);
		
		// The handler is attached before LoadAd so it is in place when loading completes.
		interstitial_game_start.OnAdLoaded += HandleInterstitialLoaded;
		
		interstitial_game_start.LoadAd (new AdRequest.Builder ().Build ());
		
	
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
		interstitial_game_start.Show();
	}
}
