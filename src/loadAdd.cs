/*
 * Creates a static interstitial ad at Start and requests its first load, exposing it through
 * interstitial_game_start; mouse-down does nothing.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class loadAdd : MonoBehaviour
{



	public static InterstitialAd interstitial_game_start;
	
	private string Admob_Interstitial_ID = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
	
	
	// Use this for initialization
	void Start ()
	{
		interstitial_game_start = new InterstitialAd (Admob_Interstitial_ID);
		
		interstitial_game_start.LoadAd (new AdRequest.Builder ().Build ());
	}
	


	private void OnMouseDown ()
	{
		
		
		
		
	}



}
