using UnityEngine;

/// <summary>
/// PlayerPrefs wrappers for progress. The setters save at once so values survive a crash.
/// </summary>
public class PreferenceManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	

	
	public static void DeleteAllPreferences()
	{
		PlayerPrefs.DeleteAll();
	}

	public static int GetRecordsCount()
	{
		return PlayerPrefs.GetInt ("records_count", 0);
	}

	public static void SetRecordsCount(int pRecordsCount)
	{
		PlayerPrefs.SetInt ("records_count", pRecordsCount);
		PlayerPrefs.Save ();
	}

	//For Maharashtra Level
	public static int GetLevelBestTime (int pLevelNumber)
	{
		// A level with no time recorded reads as int.MaxValue, so any real time beats it.
		return PlayerPrefs.GetInt ("best_time_" + pLevelNumber, int.MaxValue);
	}

	/// <summary>
	/// This will store best time details of the maharashtra level .
	/// 
	/// </summary>
	public static void SetLevelBestTime (int pLevelNumber,int pBestTime)
	{
		PlayerPrefs.SetInt ("best_time_" + pLevelNumber, pBestTime);
		PlayerPrefs.Save ();
	}

	//For Themes level
	public static int GetThemeLevelBestTime (int pLevelNumber)
	{
		// The theme key has no separator, so theme level 1 is stored as "best_time_theme1".
		return PlayerPrefs.GetInt ("best_time_theme" + pLevelNumber, int.MaxValue);
	}
	
	/// <summary>
	/// This will store best time details of the theme based level.
	/// 
	/// </summary>
	public static void SetThemeLevelBestTime (int pLevelNumber,int pBestTime)
	{
		PlayerPrefs.SetInt ("best_time_theme" + pLevelNumber, pBestTime);
		PlayerPrefs.Save ();
	}

	//For Maharashtra level
	/// <summary>
	/// Storing number of star achieved
	/// </summary>
	public static void SetNumberOfStar(int numberOfStar, int levelNumber)
	{
		PlayerPrefs.SetInt("number_of_star_"+levelNumber, numberOfStar);
		PlayerPrefs.Save ();
	}

	public static int GetNumberOfStar(int levelNumber)
	{
	    // Reads 0 when no stars are stored.
		return PlayerPrefs.GetInt("number_of_star_"+levelNumber);
	}

	//For Theme level
	/// <summary>
	/// Storing number of star achieved by Theme based level
	/// </summary>
	public static void SetNumberOfStarTheme(int numberOfStar, int levelNumber)
	{
		PlayerPrefs.SetInt("number_of_star_Theme"+levelNumber, numberOfStar);
		PlayerPrefs.Save ();
	}
	
	public static int GetNumberOfStarTheme(int levelNumber)
	{
		return PlayerPrefs.GetInt("number_of_star_Theme"+levelNumber);
	}

	//For Maharashtra Level
	/// <summary>
	/// Stored Score (icrease in level score after closure of Star Popup)
	/// </summary>
	public static void SetScoreOfLevel(int levelScore, int levelNumber)
	{
		PlayerPrefs.SetInt("level_Score_"+levelNumber, levelScore);
		PlayerPrefs.Save ();
	}
	
	public static int GetScoreOfLevel(int levelNumber)
	{
		return PlayerPrefs.GetInt("level_Score_"+levelNumber);
	}

	//For Theme Level
	public static void SetScoreOfThemeLevel(int levelScore, int levelNumber)
	{
		PlayerPrefs.SetInt("level_Score_Theme"+levelNumber, levelScore);
		PlayerPrefs.Save ();
	}
	
	public static int GetScoreOfThemeLevel(int levelNumber)
	{
		return PlayerPrefs.GetInt("level_Score_Theme"+levelNumber);
	}


	public static void SetThemeBasedMaxLevelUnlock(int levelNumber)
	{
		PlayerPrefs.SetInt("theme_based_max_level_unlock", levelNumber);
		PlayerPrefs.Save ();
	}
	
	public static int GetThemeBasedMaxLevelUnlock()
	{
		// Reads 0 when nothing is stored, and no default is applied here.
		return PlayerPrefs.GetInt("theme_based_max_level_unlock");
	}
}
