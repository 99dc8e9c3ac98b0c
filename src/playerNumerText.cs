/*
 * At Start, clears its own TextMesh in theme mode; otherwise the text is left unchanged.
 */
using UnityEngine;

public class playerNumerText : MonoBehaviour
{

	public TextMesh playerNumber;
	

	void Start ()
	{
			if (twoPlayerLevelLoad.isTwoPlayerMode) {

            
            }


		if(Go.whichMode == "theme"){
			GetComponent<TextMesh> ().text = string.Empty;
		}


	}

	// Update is called once per frame
	void Update ()
	{

	}
}
