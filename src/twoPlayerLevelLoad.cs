/*
 * On mouse-down, picks a random level from 1 to 198 and sets the static two-player flag.
 */
using UnityEngine;

public class twoPlayerLevelLoad : MonoBehaviour {
	


	public static bool isTwoPlayerMode = false;
	// Use this for initialization
	void Start () {
	
	}
	

	private void OnMouseDown ()
	{


		loadLevelUI.levelSwitchValue = Random.Range (1,199);

		isTwoPlayerMode = true;
		
	}




}
