/*
 * On mouse-down, restores time scale 1, leaves two-player mode and loads themeLevelSelection for
 * theme, packScene for regular, otherwise MenuScene.
 */
using UnityEngine;

public class specificBack : MonoBehaviour
{
	
	
	
	void Start ()
	{
		
		
		
	}
	
	
	private void OnMouseDown ()
	{
		
		Time.timeScale = 1;
		if(Go.whichMode== "theme"){
			Application.LoadLevel ("themeLevelSelection");
			twoPlayerLevelLoad.isTwoPlayerMode = false; 
		}
		else if(Go.whichMode== "regular"){
			Application.LoadLevel ("packScene");
			twoPlayerLevelLoad.isTwoPlayerMode = false; 
		}else{
			Application.LoadLevel ("MenuScene");
			twoPlayerLevelLoad.isTwoPlayerMode = false; 
		}
		
		
	}
	
}
