using UnityEngine;

public class levelToGo : MonoBehaviour {
	public int levelNo;
	// Use this for initialization
	void Start () {
		// Sets the shared level number as soon as this object starts.
		loadLevelUI.levelSwitchValue =levelNo; 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
