/*
 * Creates an interstitial ad in a static field at start and begins loading it. Quits the
 * application when Escape is pressed, which Unity also reports for Android's back button.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class exit : MonoBehaviour {

    private string Admob_Interstitial_ID = "ca-app-pub-0000000000000000/0000000000";
    public static InterstitialAd interstitial_game_start;

    // Use this for initialization
    void Start() {
        interstitial_game_start = new InterstitialAd(Admob_Interstitial_ID);
        interstitial_game_start.LoadAd(new AdRequest.Builder().Build());
    }

    // Update is called once per frame
    void Update() {
        if(Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
        }
    }
}
