/*
 * A level thumbnail that reads its level number from its object name. It adds a lock sprite child
 * when that number exceeds the stored MaxLevelUnlock, and when pressed on an unlocked level it
 * loads the gameplay scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class loadLevel : MonoBehaviour {
	
	public int levelThumbId;
	public static int levelSwitchValue = 1;
	public GameObject SpritePrefabLock;

    // Use this for initialization
	
	void Start() {
        levelThumbId = int.Parse(transform.name);
		// An unset MaxLevelUnlock reads as 0, so level 1 is unlocked by default.
		if (PlayerPrefs.GetInt ("MaxLevelUnlock") == 0) {
			PlayerPrefs.SetInt ("MaxLevelUnlock", 1);
		}

		if(levelThumbId <= PlayerPrefs.GetInt ("MaxLevelUnlock") )
		{

		}
		else
		{
            GameObject objLock = Instantiate(SpritePrefabLock) as GameObject;
            objLock.transform.parent = transform;
            objLock.transform.localPosition = new Vector2(0,0);
            objLock.name = "lock"+levelThumbId+"";
		}
        
	}

    void OnMouseDown() {
		// Clearing the flag lets inGameTime's clock run again in the next scene.
		CellTouch.isCompletedWords = false;
		if(levelThumbId <= PlayerPrefs.GetInt ("MaxLevelUnlock") )
		{
			levelSwitchValue = int.Parse(transform.name);
			Application.LoadLevel("Game_PlayCameraZoom");
		}
		else
		{
			
		}
		
		
	}

}
