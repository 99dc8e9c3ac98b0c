using System.Collections;
using UnityEngine;

/// <summary>
/// Handles drag selection on one cell of the word grid; the static fields hold the selection state
/// shared by every cell and read by DrawLine, Win, bestTime and inGameTime.
/// </summary>
public class CellTouch : MonoBehaviour
{
	public int CellIndex_Row;
	public int CellIndex_Column;
	public static GameObject StartCell;
	public static GameObject EndCell;
	public static Vector3 renPos1;
	public static Vector3 renPos2;
	public static bool sameX;
	public static bool sameY;
	public static bool bothXy_Same;
	public static bool isCompletedWords;
	public static bool isUp;
	LevelWordInfo selectedWordStart;
	public Material LineMaterial;
	Animator anim;

	void Start ()
	{
		anim = GetComponent<Animator> ();
		isCompletedWords = false;
	}

	void OnMouseDown ()
	{
		isUp = false;
		StartCell = this.transform.gameObject;
		renPos1 = new Vector3 (StartCell.transform.position.x, StartCell.transform.position.y, 0);
		renPos2 = renPos1;
		// CellIndex_Row holds the grid column and CellIndex_Column the row, as LoadGridAndSetWordsZoomCamera sets them.
		for (int i = 0; i < LoadGridAndSetWordsZoomCamera.levelWordsList.Count; i++) {
			if (CellIndex_Row == LoadGridAndSetWordsZoomCamera.levelWordsList [i].start_XY.x && CellIndex_Column == LoadGridAndSetWordsZoomCamera.levelWordsList [i].start_XY.y) {
				selectedWordStart = LoadGridAndSetWordsZoomCamera.levelWordsList [i];
			}
		}
	}

	void OnMouseUp ()
	{
		renPos2 = Vector3.zero;
		renPos1 = Vector3.zero;
		isUp = true;
		// Only a drag from a word's start to its end matches; a tap or a reversed drag finds nothing.
		if (EndCell != null && StartCell != null && EndCell != StartCell && selectedWordStart != null
			&& EndCell.GetComponent<CellTouch> ().CellIndex_Row == selectedWordStart.end_XY.x
			&& EndCell.GetComponent<CellTouch> ().CellIndex_Column == selectedWordStart.end_XY.y
			&& LoadGridAndSetWordsZoomCamera.levelWordsList.Contains (selectedWordStart)) {
			LineRenderer lRen = new GameObject ("Strip").AddComponent<LineRenderer> ();
			lRen.SetColors (LoadGridAndSetWordsZoomCamera.colList [LoadGridAndSetWordsZoomCamera.ColorCounter], LoadGridAndSetWordsZoomCamera.colList [LoadGridAndSetWordsZoomCamera.ColorCounter]);
			lRen.material = LineMaterial;
			lRen.SetWidth (1f, 1f);
			lRen.SetPosition (0, StartCell.transform.position);
			lRen.SetPosition (1, EndCell.transform.position);
			if (LoadGridAndSetWordsZoomCamera.ColorCounter < LoadGridAndSetWordsZoomCamera.colList.Length - 1) {
				LoadGridAndSetWordsZoomCamera.ColorCounter++;
			} else {
				LoadGridAndSetWordsZoomCamera.ColorCounter = 0;
			}
			LoadGridAndSetWordsZoomCamera.levelWordsList.Remove (selectedWordStart);
			GameObject.Find ("word" + selectedWordStart.id).GetComponent<TextMesh> ().color = new Color (205 / 255f, 154 / 255f, 249 / 255f, 255 / 255f);
			ColorCorrectWord.ColorCorrectWordInGrid (selectedWordStart);
			// In two-player mode the word counts for the player whose turn it is.
			if (twoPlayerLevelLoad.isTwoPlayerMode) {
				if (countDown.playerTurn == 2) {
					countDown.player_2_WordCount++;
				} else {
					countDown.player_1_WordCount++;
				}
			}
			if (LoadGridAndSetWordsZoomCamera.levelWordsList.Count == 0) {
				print ("You Win ... ");
				isCompletedWords = true;
				// The next level of the mode is unlocked; the unlock is only ever raised.
				if (Go.whichMode == "theme") {
					if (loadLevelUI.levelSwitchValueTheme + 1 > PreferenceManager.GetThemeBasedMaxLevelUnlock ()) {
						PreferenceManager.SetThemeBasedMaxLevelUnlock (loadLevelUI.levelSwitchValueTheme + 1);
					}
				} else if (Go.whichMode == "regular") {
					if (loadLevelUI.levelSwitchValue + 1 > PlayerPrefs.GetInt ("MaxLevelUnlock", 1)) {
						PlayerPrefs.SetInt ("MaxLevelUnlock", loadLevelUI.levelSwitchValue + 1);
					}
				}
				if (loadAdd.interstitial_game_start.IsLoaded ()) {
					loadAdd.interstitial_game_start.Show ();
				}
				Win.Once = false;
			}
		}
	}

	void OnMouseEnter ()
	{
		EndCell = this.transform.gameObject;
		anim.SetBool ("cellEffect", true);
		StartCoroutine (DelayForAnimation ());
	}

	void OnMouseDrag ()
	{
		isUp = false;
		renPos2 = new Vector3 (EndCell.transform.position.x, EndCell.transform.position.y, 0);
		int rowDistance = Mathf.Abs (CellIndex_Row - EndCell.GetComponent<CellTouch> ().CellIndex_Row);
		int columnDistance = Mathf.Abs (CellIndex_Column - EndCell.GetComponent<CellTouch> ().CellIndex_Column);
		sameX = rowDistance == 0;
		sameY = columnDistance == 0;
		bothXy_Same = rowDistance == columnDistance;
	}

	IEnumerator DelayForAnimation ()
	{
		yield return new WaitForSeconds (1.5f);
		anim.SetBool ("cellEffect", false);
	}
}
