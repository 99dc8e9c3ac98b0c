/*
 * Runs the level-complete screen. Start turns the elapsed time in inGameTime.time into a score and
 * a one-to-three star rating and saves each through PreferenceManager when it beats the stored
 * value. It also starts a coroutine that reveals the stars, time, score, total and finally the
 * Next button. Go.whichMode chooses between theme levels (loadLevelUI.levelSwitchValueTheme) and
 * normal levels (loadLevelUI.levelSwitchValue), each with its own stored score and stars. A click
 * then moves to the next level number and reloads the scene, or goes home after the last level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class next : MonoBehaviour {
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject time;
	public GameObject score;
	public GameObject total;
	public GameObject NextButton;
	int numberOfStar;

	int GridRow=11;
	int GridColum=8;
	// Use this for initialization
	void Start () {

		// The score is 100 minus the elapsed whole seconds, with a floor of 10. For example, 42.7
		// s truncates to 42 and scores 58, while 130 s gives −30, which becomes 10.
		int scoreTime=100-(int)inGameTime.time;
		if (scoreTime <= 0) {
			scoreTime = 10;
		}
		if (Go.whichMode == "theme") {
			if (scoreTime > PreferenceManager.GetScoreOfThemeLevel (loadLevelUI.levelSwitchValueTheme)) {
				PreferenceManager.SetScoreOfThemeLevel (scoreTime, loadLevelUI.levelSwitchValueTheme);
			}
			// Truncated time of 30 s or less earns 3 stars, which is saved without comparing
			// because nothing rates higher. 31–60 s earns 2 stars and more than 60 s earns 1;
			// those are saved only if higher than the stored value, so the best rating is kept.
			if ((int)inGameTime.time <= 30) {
				delayForStarDisplay(true,true,true);
				print ("3 Star , score : "+scoreTime);
				
				numberOfStar = 3;
				PreferenceManager.SetNumberOfStarTheme (numberOfStar, loadLevelUI.levelSwitchValueTheme);
			} else if ((int)inGameTime.time > 30 && (int)inGameTime.time <= 60) {
				print ("2 Star , score : "+scoreTime);
				delayForStarDisplay(true,true,false);
				numberOfStar = 2;
				if (numberOfStar > PreferenceManager.GetNumberOfStarTheme (loadLevelUI.levelSwitchValueTheme)) {
					PreferenceManager.SetNumberOfStarTheme (numberOfStar, loadLevelUI.levelSwitchValueTheme);
				}
			} else if ((int)inGameTime.time > 60) {
				print ("1 Star , score : "+scoreTime);
				delayForStarDisplay(true,false,false);
				numberOfStar = 1;
				if (numberOfStar > PreferenceManager.GetNumberOfStarTheme (loadLevelUI.levelSwitchValueTheme)) {
					PreferenceManager.SetNumberOfStarTheme (numberOfStar, loadLevelUI.levelSwitchValueTheme);
				}
			}

		} else {
			// Same rules as the theme branch, but the score and stars are stored per normal level.
			if (scoreTime > PreferenceManager.GetScoreOfLevel (loadLevelUI.levelSwitchValue)) {
				PreferenceManager.SetScoreOfLevel (scoreTime, loadLevelUI.levelSwitchValue);
			}
			if ((int)inGameTime.time <= 30) {
				delayForStarDisplay(true,true,true);
				print ("3 Star , score : "+scoreTime);
				
				numberOfStar = 3;
				PreferenceManager.SetNumberOfStar (numberOfStar, loadLevelUI.levelSwitchValue);
			} else if ((int)inGameTime.time > 30 && (int)inGameTime.time <= 60) {
				print ("2 Star , score : "+scoreTime);
				delayForStarDisplay(true,true,false);
				numberOfStar = 2;
				if (numberOfStar > PreferenceManager.GetNumberOfStar (loadLevelUI.levelSwitchValue)) {
					PreferenceManager.SetNumberOfStar (numberOfStar, loadLevelUI.levelSwitchValue);
				}
			} else if ((int)inGameTime.time > 60) {
				print ("1 Star , score : "+scoreTime);
				delayForStarDisplay(true,false,false);
				numberOfStar = 1;
				if (numberOfStar > PreferenceManager.GetNumberOfStar (loadLevelUI.levelSwitchValue)) {
					PreferenceManager.SetNumberOfStar (numberOfStar, loadLevelUI.levelSwitchValue);
				}
			}
		}
	}
		


	/// <summary>
	/// Theme levels stop at 50 and normal levels at 200. At or past the cap it loads HomeScene;
	/// otherwise it adds one and reloads the current scene so the next level starts. For example,
	/// 199 becomes 200 and reloads, while 200 goes home.
	/// </summary>
	void OnMouseDown ()
	{

		print("switch value "+loadLevelUI.levelSwitchValue);
		print("Number of rows "+GetCountOfAllRowsInDB.Number_Of_Rows_In_DB);
		if (Go.whichMode == "theme") {

			if (loadLevelUI.levelSwitchValueTheme >= 50) {
				Application.LoadLevel ("HomeScene");
			} else {
				loadLevelUI.levelSwitchValueTheme++;
				print ("Next level is  : " + loadLevelUI.levelSwitchValueTheme);
				Application.LoadLevel (Application.loadedLevel);
			}
		} else {
			if (loadLevelUI.levelSwitchValue >= 200) {
				Application.LoadLevel ("HomeScene");
			} else {
				loadLevelUI.levelSwitchValue++;
				print ("Next level is  : " + loadLevelUI.levelSwitchValue);
				Application.LoadLevel (Application.loadedLevel);
			}
		}
	}
	void clearAllText(){
		for (int row=0; row<GridRow; row++)
		{
			for (int col = 0; col < GridColum; col++)
			{
				Color tempColor=new Color(74f/255f, 74f/255f, 74f/255f);
				GameObject txt=GameObject.Find ("Cell_"+col+"_"+row);
				txt.GetComponent<TextMesh>().color=tempColor;

			}
		}
	}


	void ClearWordList()
	{
		for(int i=1;i<=12;i++)
		{
			GameObject.Find ("word"+i).GetComponent<TextMesh>().text=string.Empty;
			GameObject.Find ("word"+i).GetComponent<TextMesh>().color=Color.black;
		}
	}

	/// <summary>
	/// Starts the timed reveal as a coroutine, so Start returns at once while the reveal runs over
	/// the following frames.
	/// </summary>
	void delayForStarDisplay(bool star1,bool star2,bool star3)
	{
		StartCoroutine (delay(star1,star2,star3));
	}
	/// <summary>
	/// Each flag sets whether its star becomes active. The waits add up to 2.1 s before the Next
	/// button's sprites, collider and animator are enabled, so it can't be clicked until the reveal
	/// ends.
	/// </summary>
	IEnumerator delay(bool star1,bool star2,bool star3)
	{
		yield return new WaitForSeconds(0.4f);
		this.star1.SetActive(star1);
		yield return new WaitForSeconds(0.2f);
		this.star2.SetActive(star2);
		yield return new WaitForSeconds(0.1f);
		this.star3.SetActive(star3);

		yield return new WaitForSeconds(0.4f);
		time.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		score.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		total.SetActive(true);
		yield return new WaitForSeconds(0.6f);
		NextButton.transform.GetChild(0).GetComponent<SpriteRenderer> ().enabled = true;
		NextButton.GetComponent<SpriteRenderer>().enabled=true;
		NextButton.GetComponent<BoxCollider >().enabled=true;
		NextButton.GetComponent<Animator >().enabled=true;
	}
}
