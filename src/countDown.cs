/*
 * Runs the two-player turn clock. It counts in FixedUpdate only while resetCamera.CountDownStar is
 * set and the main camera sits at y -1, where resetCamera puts it, and each full second of
 * accumulated time takes one off countDownTimer. When the timer is already 0 on a tick, it reloads
 * the turn length from sliderValueForTime.sliderValueSec and clears CountDownStar. It then
 * switches player and lifts the camera to y 28, which halts counting until resetCamera restarts
 * it. playerTurnText and wordCountFor2Player read the static playerTurn and word counts.
 */
using UnityEngine;

public class countDown : MonoBehaviour
{


	public int countDownTimer;
	float count;
	bool togglePlayer = true;
	public TextMesh playerTextPanel;
	public TextMesh playerTextGame;

	//for 2 player 
	public static int playerTurn;

	public static int player_1_WordCount;
	public static int player_2_WordCount;
	public TextMesh player_1_wordCount;
	public TextMesh player_2_wordCount;

	public TextMesh txtPlayerTurn;

	// Use this for initialization
	void Start ()
	{

		playerTurn = 1;

		player_1_WordCount = 0;
		player_2_WordCount = 0;


		countDownTimer = sliderValueForTime.sliderValueSec;
	}

	// Update is called once per frame
	void FixedUpdate ()
	{
		if (resetCamera.CountDownStar) {
			if (Camera.main.transform.position.y == -1) {
				//set the timing 

				if (count >= 1) {

					// Resetting to 0 drops any overshoot, so 1.03 s of accumulated time counts as
					// one second.
					count = 0;
					if (countDownTimer > 0) {
						countDownTimer--;

					} else {
						//time is up: hand the turn to the other player

						countDownTimer = sliderValueForTime.sliderValueSec;
						resetCamera.CountDownStar = false;
						togglePlayer = !togglePlayer;
						Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, 28, Camera.main.transform.position.z);

						player_1_wordCount.text = player_1_WordCount + " ";
						player_2_wordCount.text = player_2_WordCount + " ";




					}



				} else {
					count += 1 * Time.deltaTime;
				}


				// Pads single digits: 7 shows as 00:07, while 12 shows as 00:12.
				if (countDownTimer <= 9) {
					GetComponent<TextMesh> ().text = "00:0" + countDownTimer;

				} else {
					GetComponent<TextMesh> ().text = "00:" + countDownTimer;

				}



				//	set players turn 


				if (togglePlayer) {

					playerTextPanel.text = playerNameOkButton.player_1_Name;
					playerTextGame.text = playerNameOkButton.player_1_Name;
					playerTurn = 1;
				} else {

					playerTextPanel.text = playerNameOkButton.player_2_Name;
					playerTextGame.text = playerNameOkButton.player_2_Name;
					playerTurn = 2;
				}



				if (playerTurn == 1) {

					txtPlayerTurn.text = playerNameOkButton.player_1_Name + "'s Turn";

				} else if (playerTurn == 2) {
					txtPlayerTurn.text = playerNameOkButton.player_2_Name + "'s Turn";

				}



			}

		}

				


	}
}
