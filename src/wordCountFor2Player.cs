/*
 * At Start, shows both players' word counts from countDown's statics and names the winner by the
 * higher count. Since the three comparisons cover every pair of integers, Winner is always set, to
 * Tie when the counts are equal.
 */
using UnityEngine;

public class wordCountFor2Player : MonoBehaviour
{



	public TextMesh player_1_wordCount;
	public TextMesh player_2_wordCount;
	public TextMesh Winner;

	void Start ()
	{
		player_1_wordCount.text = countDown.player_1_WordCount + " ";
		player_2_wordCount.text = countDown.player_2_WordCount + " ";
		
		if (countDown.player_1_WordCount > countDown.player_2_WordCount) {
			Winner.text= playerNameOkButton.player_1_Name;
			
		} else if(countDown.player_1_WordCount < countDown.player_2_WordCount){
			Winner.text= playerNameOkButton.player_2_Name;
			
		}else if(countDown.player_1_WordCount  == countDown.player_2_WordCount){
			Winner.text= "Tie";
			
		}
	}


	// Update is called once per frame
	void Update ()
	{
	
	}

}
