using UnityEngine;

/// <summary>
/// Menu button that sets the play mode from its object name, then loads a scene.
/// </summary>
public class Go : MonoBehaviour {

	public string levelName;
	
	public static string whichMode = string.Empty;
	
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("HomeScene");
		}
	}
	
	void OnMouseUp()
	{	
		// Any button other than the two-player one clears two-player mode.
		if (gameObject.name == "btn_two_player") 
		{	
			twoPlayerLevelLoad.isTwoPlayerMode = true;
			FlurryManager.logEvent("btn_two_player");
		}
		else
		{
			twoPlayerLevelLoad.isTwoPlayerMode = false;
		}
		
		//for theme based mode
		if(gameObject.name == "btn_play_Theme")
		{
			whichMode = "theme";
			FlurryManager.logEvent("btn_theme");
		}
		//for regular mode
		if(gameObject.name == "btn_play_regular")
		{
			whichMode = "regular";
			FlurryManager.logEvent("btn_classic");
		}
		
		// Any button that is not a play-mode button resets the mode to empty, which later code
		// treats as neither theme nor regular.
		if(gameObject.name != "btn_play_Theme" && gameObject.name != "btn_play_regular")
		{
			whichMode = string.Empty;
		}
		
		// Check whether the user has touched an obj and has it in the inRegion mode
		if(GetComponent<buttonEffect>().inRegion)
		{	
			RunTime_LevelPage.StartLevelRef = 0;
			
			//Load specific level
			Application.LoadLevel(levelName);
		}
	}
}
