/*
 * Confirms two-player setup. On mouse-down it copies both typed names into static fields, using
 * player1 or player2 for empty or placeholder text. It then saves the chosen seconds and loads
 * levelName, and Start restores the slider from the saved seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerNameOkButton : MonoBehaviour
{

	//for 2 player 
	public static string player_1_Name;
	public static string player_2_Name;

	public TextMesh txtPlayer_1_Name;
	public TextMesh txtPlayer_2_Name;

	public Slider slider;

	public string levelName;

	void Start ()
	{

		print(" "+ PlayerPrefs.GetInt("selectedSeconds"));



		slider.value = PlayerPrefs.GetInt ("selectedSeconds");

	}


	private void OnMouseDown ()
	{
		player_1_Name = txtPlayer_1_Name.text;
		player_2_Name = txtPlayer_2_Name.text;

		if (player_1_Name == string.Empty || player_1_Name == "Enter name") {
			player_1_Name = "player1";
		}

		if (player_2_Name == string.Empty || player_2_Name == "Enter name") {
			player_2_Name = "player2";
		}


		// Stores the static slider value; this Start and sliderValueForTime.Start read it back as
		// the slider's start value.
		PlayerPrefs.SetInt("selectedSeconds", sliderValueForTime.sliderValueSec);



		Application.LoadLevel (levelName);

	}
}
