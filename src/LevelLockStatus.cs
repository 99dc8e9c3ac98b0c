/*
 * Marks a level thumbnail as locked or playable by comparing its number, taken from the object's
 * name, with the MaxLevelUnlock preference. Locked thumbnails get a child lock sprite, and a tap
 * sets the shared canPlay flag.
 */
using UnityEngine;

public class LevelLockStatus : MonoBehaviour {
	public int levelThumbId;
	public GameObject SpritePrefabLock;
	public static bool canPlay =false;
	// Use this for initialization
	void Start () 
	{
		if(loadAdd.interstitial_game_start.IsLoaded())
		{loadAdd.interstitial_game_start.Show();}
		levelThumbId = int.Parse(transform.name);
		
		print(PlayerPrefs.GetInt("MaxLevelUnlock"));
		// A missing key reads as 0, so on a fresh install the unlocked level is raised to 1.
		if(PlayerPrefs.GetInt("MaxLevelUnlock") == 0)
		{
			PlayerPrefs.SetInt("MaxLevelUnlock",1);
		}
		
		if(levelThumbId <= PlayerPrefs.GetInt("MaxLevelUnlock"))
		{
			return;
		}
		
		GameObject objLock = (GameObject)Instantiate(SpritePrefabLock);
		objLock.transform.parent = transform;
		objLock.transform.localPosition = new Vector2(0f, 0f);
		objLock.name = "lock" + levelThumbId;
		
	}
	
	void OnMouseDown () 
	{
		if(levelThumbId <= PlayerPrefs.GetInt("MaxLevelUnlock"))
		{
			canPlay = true;
		}
		else
		{
			canPlay = false;
		}
	}
}
