/*
 * Turns a press, drag and release across letter cells of the daily word grid into a found word. A
 * press records the start cell and looks up the level word that starts there in the shared
 * DailyWordFromParse.levelWordsList. Entering cells moves the static EndCell, and each drag frame
 * classifies the start-to-end line as straight or diagonal. A release checks the end cell against
 * the word's end, draws a colored strip with rotated end caps, and removes the word. An empty list
 * marks the puzzle complete.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class CellTouchDailyWord : MonoBehaviour
{	
	public int CellIndex_Row;
	public int CellIndex_Column;
	public GameObject roundedCircle;
	/// <summary>
	/// Static, so every cell shares one press start and one latest entered cell; OnMouseDown sets
	/// StartCell and OnMouseEnter keeps overwriting EndCell.
	/// </summary>
	public static GameObject StartCell;
	public static GameObject EndCell;
	/// <summary>
	/// World positions of the drag ends with z forced to 0: both are equal on press, renPos2
	/// follows EndCell while dragging, and both are zeroed on release.
	/// </summary>
	public static Vector3 renPos1;
	public static Vector3 renPos2;
	/// <summary>
	/// Line-shape flags recomputed each drag frame: sameX when the cells share CellIndex_Row, sameY
	/// when they share CellIndex_Column, bothXy_Same when the two index differences are equal in
	/// size.
	/// </summary>
	public static bool sameX;
	public static bool sameY;
	public static bool bothXy_Same;
	public static bool isCompletedWords;
	/// <summary>
	/// False from press until release; SetRoundCorner uses it to collapse the strip when the line
	/// is neither straight nor diagonal.
	/// </summary>
	public static bool isUp;
	/// <summary>
	/// Set on press to the word whose start_XY is this cell; it can stay per instance because Unity
	/// sends OnMouseUp to the same collider that received OnMouseDown.
	/// </summary>
	LevelWordInfo selectedWordStart;
	public Material LineMaterial;
	public GameObject roundedCircleRight;
	public GameObject roundedCircleLeft;
	
	GameObject roundEndStart;
	GameObject roundEndStop;
	int ColorCounter;
	Animator anim;
	void Start ()
	{
		anim = GetComponent<Animator> ();
		isCompletedWords = false;
	}

	void Update ()
	{		
	}

	void OnMouseDown ()
	{		
		print ("OnMouseDown ");
		isUp = false;
		StartCell = this.transform.gameObject;				
		renPos1 = new Vector3 (StartCell.transform.position.x, StartCell.transform.position.y, 0);
		renPos2 = renPos1;
		// Scans every remaining word with no early exit, so the last word starting at this cell
		// wins; if none matches, the field is left unchanged.
		for (int i = 0; i < DailyWordFromParse.levelWordsList.Count; i++) {
			// start_XY.x is matched against CellIndex_Row and .y against CellIndex_Column, in line
			// with FillGarabage storing the column loop index in CellIndex_Row and the row loop
			// index in CellIndex_Column.
			if ((StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row == DailyWordFromParse.levelWordsList [i].start_XY.x) && (StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column == DailyWordFromParse.levelWordsList [i].start_XY.y)) {						
				selectedWordStart = DailyWordFromParse.levelWordsList [i];
				print(selectedWordStart.id + " Size of  list : " + DailyWordFromParse.levelWordsList.Count);
			}
		}
	}

	void OnMouseUp ()
	{		
		renPos2 = Vector3.zero;
		renPos1 = Vector3.zero;
		isUp = true;
		// A release only counts when the pointer ended on a different cell than it started;
		// otherwise the else branch just logs.
		if (EndCell != null && StartCell != null && EndCell != StartCell) {
			if (selectedWordStart != null 
				&& (EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row == selectedWordStart.end_XY.x) 
				&& (EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column == selectedWordStart.end_XY.y)) {
				GameObject obj;
				print (selectedWordStart.wordString + " is  " + DailyWordFromParse.levelWordsList.Contains (selectedWordStart));
				// The Contains check keeps a word that has already been taken out of the list from
				// getting a second strip.
				if (DailyWordFromParse.levelWordsList.Contains (selectedWordStart)) {

					obj = new GameObject ("Strip");
					LineRenderer lRen = obj.AddComponent<LineRenderer> ();
					// The strip takes the current palette color, and SetRoundCorner colors the
					// caps from the same index, so the counter is advanced only afterwards.
					lRen.SetColors (DailyWordFromParse.colList [DailyWordFromParse.ColorCounter], DailyWordFromParse.colList [DailyWordFromParse.ColorCounter]);
					lRen.material = LineMaterial;
					lRen.SetWidth (1f, 1f);
					lRen.SetPosition (0, StartCell.transform.position);
					lRen.SetPosition (1, EndCell.transform.position);
					SetRoundCorner (lRen);
				
					// Cycles through the palette: with six colors the counter goes 0, 1, 2, 3, 4,
					// 5 and then back to 0.
					if (DailyWordFromParse.ColorCounter < DailyWordFromParse.colList.Length - 1) {
						DailyWordFromParse.ColorCounter++;
					} else {
						DailyWordFromParse.ColorCounter = 0;
					}
				
					print ("ColorCount " + ColorCounter);
					print ("selectedWordStart.id " + selectedWordStart.id);
				}
			
				// Takes the found word out of the shared list and recolors its label, the object
				// named "word" plus the word's id.
				for (int i = 0; i < selectedWordStart.wordString.Length; i++) {
					Color colorTocolor = new Color (205 / 255f, 154 / 255f, 249 / 255f, 255 / 255f);
					DailyWordFromParse.levelWordsList.Remove (selectedWordStart);
					GameObject.Find ("word" + selectedWordStart.id).GetComponent<TextMesh> ().color = colorTocolor;
				}
			}
		} else {
			print ("same cell .........");
		}
		// Checked on every release, so the win path runs as soon as the last word is removed; the
		// interstitial is shown only if it has finished loading.
		if (DailyWordFromParse.levelWordsList.Count==0) {
			print ("You Win ... ");
			isCompletedWords =true;
			if (loadAdd.interstitial_game_start.IsLoaded ()) {
				loadAdd.interstitial_game_start.Show ();
			}
			Win.Once = false;
		}
	}

	void OnMouseEnter ()
	{		
		
		// Whichever cell the pointer entered most recently becomes the end of the current drag.
		EndCell = this.transform.gameObject;
		
		anim.SetBool ("cellEffect", true);              // set the parameter.
		// Clears the animation flag 1.5 seconds later; each entry starts its own coroutine.
		StartCoroutine (DelayForAnimation ());

	}

	/// <summary>
	/// Unity calls this every frame on the pressed cell while the button is held, so the flags
	/// always describe StartCell to the latest EndCell.
	/// </summary>
	void OnMouseDrag ()
	{
		isUp = false;
		renPos2 = new Vector3 (EndCell.transform.position.x, EndCell.transform.position.y, 0);
		if (StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row == EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row) {
			sameX = true;
		} else {
			sameX = false;
		}
		if (StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column == EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column) {
			sameY = true;
		} else {
			sameY = false;
		}
		// Equal absolute row and column differences mean a 45-degree diagonal; for example, (2,3)
		// to (5,6) has a difference of 3 on both axes.
		if (Mathf.Abs (StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row - EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row) == Mathf.Abs (StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column - EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column)) {
			bothXy_Same = true;
		} else {
			bothXy_Same = false;
		}
	}



	IEnumerator DelayForAnimation ()
	{
		yield return new WaitForSeconds (1.5f);
		anim.SetBool ("cellEffect", false);
	}

	/// <summary>
	/// Places the two end-cap sprites at the strip ends and rotates them to the strip direction;
	/// OnMouseUp calls it once per found word.
	/// </summary>
	void SetRoundCorner (LineRenderer lRen)
	{	
		roundEndStart = (GameObject)Instantiate (roundedCircleLeft, StartCell.transform.position, Quaternion.identity);
		roundEndStop = (GameObject)Instantiate (roundedCircleRight, EndCell.transform.position, Quaternion.identity);
		// Uses the flags left by the last drag frame; sameX is tested first, then sameY, then the
		// diagonal.
		if (bothXy_Same || sameX || sameY) {
			lRen.SetPosition (0, StartCell.transform.position);
			lRen.SetPosition (1, EndCell.transform.position);
			lRen.transform.position = StartCell.transform.position;
			lRen.transform.position = EndCell.transform.position; 
			roundEndStart.GetComponent<SpriteRenderer> ().color = DailyWordFromParse.colList [DailyWordFromParse.ColorCounter];
			roundEndStop.GetComponent<SpriteRenderer> ().color = DailyWordFromParse.colList [DailyWordFromParse.ColorCounter];
			// Same CellIndex_Row means only CellIndex_Column differs: the caps turn -90 when it
			// falls from start to end and 90 when it rises.
			if (sameX) {
				if (StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column > EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column) {
					print ("p1 > p2");
					
					roundEndStart.transform.eulerAngles = new Vector3 (0, 0, -90);
					roundEndStop.transform.eulerAngles = new Vector3 (0, 0, -90);
				} else {
					print ("p1 < p2");
					
					roundEndStart.transform.eulerAngles = new Vector3 (0, 0, 90);
					roundEndStop.transform.eulerAngles = new Vector3 (0, 0, 90);
				}
			} else if (sameY) {
				// Same CellIndex_Column: the caps turn 180 when the row index falls and 0 when it
				// rises.
				if (StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row > EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row) {
					roundEndStart.transform.eulerAngles = new Vector3 (0, 0, 180);
					roundEndStop.transform.eulerAngles = new Vector3 (0, 0, 180);
				} else {				
					roundEndStart.transform.eulerAngles = new Vector3 (0, 0, 0);
					roundEndStop.transform.eulerAngles = new Vector3 (0, 0, 0);				
				}
			} else if (bothXy_Same) {
				// Diagonal caps take one of four angles from the signs of the index changes:
				// column falls and row rises gives -45, both fall gives 225, row falls and column
				// rises gives 135, both rise gives 45.
				if (StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column > EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column
					&& StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row < EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row) {
					print ("block 1");
					roundEndStart.transform.eulerAngles = new Vector3 (0, 0, -45);
					roundEndStop.transform.eulerAngles = new Vector3 (0, 0, -45);					
				} else if (StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column > EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column
				           && StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row > EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row) {
					print ("block 2");
					roundEndStart.transform.eulerAngles = new Vector3 (0, 0, 225);
					roundEndStop.transform.eulerAngles = new Vector3 (0, 0, 225);					
				} else if (StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row > EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row
				           && StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column < EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column) {
					print ("block 3");
					roundEndStart.transform.eulerAngles = new Vector3 (0, 0, 135);
					roundEndStop.transform.eulerAngles = new Vector3 (0, 0, 135);					
				} else if (StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row < EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Row && StartCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column < EndCell.GetComponent<CellTouchDailyWord> ().CellIndex_Column) {
					print ("block 4");
					roundEndStart.transform.eulerAngles = new Vector3 (0, 0, 45);
					roundEndStop.transform.eulerAngles = new Vector3 (0, 0, 45);
				}
			}
		} else if (isUp) {
			lRen.SetPosition (0, Vector2.zero);
			lRen.SetPosition (1, Vector2.zero);
		}
	}
	

}
