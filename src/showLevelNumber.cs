using UnityEngine;

public class showLevelNumber : MonoBehaviour {

	void Start ()
	{



		// Theme levels show no number; other modes show the selected level.
		if(Go.whichMode!= "theme"){
			GetComponent<TextMesh> ().text = loadLevelUI.levelSwitchValue + "";
		}else{
			GetComponent<TextMesh> ().text = string.Empty;
		}
		


		


	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
