/*
 * A UI level button that disables itself when its level is beyond the unlock limit. It uses the
 * theme limit in the themeLevelSelection scene and MaxLevelUnlock elsewhere. On click it loads an
 * interstitial ad and logs an analytics event for some early levels. For an unlocked level, it
 * stores the level number in its mode's static field and then loads the gameplay scene.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
public class loadLevelUI : MonoBehaviour {
	
	public int levelThumbId;
	public static int levelSwitchValue = 1;
	public static int levelSwitchValueTheme = 1;
	private InterstitialAd interstitial_game_start;
    private string Admob_Interstitial_ID = "ca-app-pub-0000000000000000/0000000000";
    private void Start() {
        
        if(PlayerPrefs.GetInt ("MaxLevelUnlock") == 0) {
			PlayerPrefs.SetInt ("MaxLevelUnlock", 1);
		}
		if(PreferenceManager.GetThemeBasedMaxLevelUnlock() == 0)
		{
			PreferenceManager.SetThemeBasedMaxLevelUnlock(1);
		}
		// Outside the theme scene the level number comes from the object name; in the theme scene
		// levelThumbId keeps its serialized value and the name is only displayed.
		if(Application.loadedLevelName != "themeLevelSelection"){
			levelThumbId = int.Parse(transform.name);
			GetComponentInChildren<Text>().text = transform.name;
		}
		else
		{
			GetComponentInChildren<Text>().text = string.Empty+transform.name;
		}
		if (Application.loadedLevelName == "themeLevelSelection") {
			if(levelThumbId <= PreferenceManager.GetThemeBasedMaxLevelUnlock() )
			{
				
			}
			else
			{
				
				gameObject.GetComponent<Button>().interactable = false;
			}
		}
		else
		{
			if(levelThumbId <= PlayerPrefs.GetInt ("MaxLevelUnlock") )
			{
				
			}
			else
			{
				
				gameObject.GetComponent<Button>().interactable = false;
			}
		}
		
	}
	public void On_Clicked()
    {
          interstitial_game_start = new InterstitialAd(Admob_Interstitial_ID);
          interstitial_game_start.LoadAd(new AdRequest.Builder().Build());
        
        CellTouch.isCompletedWords = false;
        print(Go.whichMode);
        // Any Go.whichMode other than theme or regular only loads the ad and resets the completion
        // flag.
        if (Go.whichMode == "theme")
		{
			setFlurryLogForTheme();
			if(levelThumbId <= PreferenceManager.GetThemeBasedMaxLevelUnlock() )
			{
				levelSwitchValueTheme = levelThumbId;
				Application.LoadLevel("Game_PlayCameraZoom");
			}
			else
			{
			}
		}
		else if(Go.whichMode == "regular")
		{
			setFlurryLogForClassic();
			if(levelThumbId <= PlayerPrefs.GetInt ("MaxLevelUnlock") )
			{
				levelSwitchValue = levelThumbId;
				Application.LoadLevel("Game_PlayCameraZoom");
			}
			else
			{
			}
		}
		
	}
	/// <summary>
	/// Logs only theme levels 1 to 10, for example theme_level_4.
	/// </summary>
	private void setFlurryLogForTheme()
	{
		if(levelThumbId >= 1 && levelThumbId <=10)
		{
			FlurryManager.logEvent("theme_level_"+levelThumbId);
		}
	}
	private void setFlurryLogForClassic()
	{
		if(levelThumbId >= 1 && levelThumbId <=10)
		{
			// Logs the first ten levels of packs 1 to 4 with the pack number and position in the
			// pack. Level 53 logs classic_level_2_3, and level 10 logs classic_level_1_10 because
			// 10%50 is 10.
			FlurryManager.logEvent("classic_level_1_"+levelThumbId%50);
		}
		if(levelThumbId >= 51 && levelThumbId <=60)
		{
			FlurryManager.logEvent("classic_level_2_"+levelThumbId%50);
		}
		if(levelThumbId >= 101 && levelThumbId <=110)
		{
			FlurryManager.logEvent("classic_level_3_"+levelThumbId%50);
		}
		if(levelThumbId >= 151 && levelThumbId <=160)
		{
			FlurryManager.logEvent("classic_level_4_"+levelThumbId%50);
		}

	}
}
