/*
 * Sets its TextMesh once at scene start. In 2PlayerWiningScene it blanks the text; after one
 * second it enables the Animator and shows countDown.playerTurn as a bare number. Elsewhere it
 * shows the current player's name with 's Turn.
 */
using UnityEngine;

using System.Collections;

public class playerTurnText : MonoBehaviour
{

	void Start ()
	{

		if (Application.loadedLevelName == "2PlayerWiningScene") {
			GetComponent<TextMesh> ().text = string.Empty;



			StartCoroutine (delay());

			} else {
			
			if (countDown.playerTurn == 1) {
				GetComponent<TextMesh> ().text = playerNameOkButton.player_1_Name + "'s Turn";
				
			} else if (countDown.playerTurn == 2) {
				GetComponent<TextMesh> ().text = playerNameOkButton.player_2_Name + "'s Turn";

				
			}else{

                // Reached when playerTurn is neither 1 nor 2, such as its default 0, so player 1
                // is named.
                GetComponent<TextMesh>().text = playerNameOkButton.player_1_Name + "'s Turn";
            }
			
		}
	
	}

	// Update is called once per frame
	void Update ()
	{

	}


	IEnumerator delay(){
			yield return new WaitForSeconds (1f);
			GetComponent<Animator> ().enabled = true;


			GetComponent<TextMesh> ().text = countDown.playerTurn+"";

		}



}
