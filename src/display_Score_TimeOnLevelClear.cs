/*
 * Fills the level-clear screen with the time from inGameTime's static minutes and seconds, a score
 * from elapsed level time, and a total summed from stored best times of levels 1 to 200 and theme
 * levels 1 to 50.
 */
using UnityEngine;

public class display_Score_TimeOnLevelClear : MonoBehaviour {

	public TextMesh txtTime;
	public TextMesh txtScore;
	public TextMesh txtTotalScore;
	private int totalScore = 0;
	// Use this for initialization
	void Start () {

		if(inGameTime.sec <= 9) {
			txtTime.text = inGameTime.min.ToString("00")+":0"+inGameTime.sec ;
		} else if(inGameTime.min <= 9) {
			txtTime.text = "0"+inGameTime.min+":"+inGameTime.sec ;
		} else {
			txtTime.text = string.Empty+inGameTime.min+":"+inGameTime.sec ;
		}

		// The score is 100 minus the whole elapsed seconds, so 37.8 s gives 63; at 100 s or more
		// the screen shows 10.
		int sc = 100 - (int)inGameTime.time;
		if(sc > 0) {
			txtScore.text = sc.ToString();
		} else {
			txtScore.text = "10";
		}

        for(int i=1;i<=200;i++)
		{
			int time = PreferenceManager.GetLevelBestTime(i);
			// int.MaxValue marks a level with no best time, which adds nothing; a best time of 45
			// adds 55, and 100 or more adds 1.
			if(time != int.MaxValue)
			{
				int score = 0;
				if(time >=100)
				{
					score = 1;
				}
				else
					score =100-time;
				totalScore += score;
				print("["+i+"]"+score);
			}
		}
		for(int i=1;i<=50;i++)
		{
			int time = PreferenceManager.GetThemeLevelBestTime(i);
			if(time != int.MaxValue)
			{
				int score = 0;
				if(time >=100)
				{
					score = 1;
				}
				else
					score =100-time;
				totalScore += score;
				print("["+i+"]"+score);
			}
		}
		txtTotalScore.text = totalScore.ToString();
	}
}
