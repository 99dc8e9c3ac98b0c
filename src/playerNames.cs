/*
 * At Start, shows player 1's static name on the object named player_1 and player 2's name on any
 * other.
 */
using UnityEngine;

public class playerNames : MonoBehaviour
{

	void Start ()
	{
			if (gameObject.name == "player_1") {
				GetComponent<TextMesh> ().text = playerNameOkButton.player_1_Name;
			} else {
				GetComponent<TextMesh> ().text = playerNameOkButton.player_2_Name;
			}
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
