/*
 * Builds the daily puzzle when the scene starts. It fills a 9 by 8 grid of letter cells with
 * random letters, reads the day's words from dailyLevelFromDataBase.DailyWordList, parses each
 * into a LevelWordInfo and hands it to PuzzleCreator. The static levelWordsList, colList and
 * ColorCounter are then shared with the cell touch code, which removes words as they are found.
 */
using UnityEngine;
using System.Data;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class DailyWordFromParse : MonoBehaviour
{
	static string conn;
	IDbConnection dbconn;
	/// <summary>
	/// Words still to be found; CellTouchDailyWord removes entries and treats an empty list as a
	/// win.
	/// </summary>
	public static List<LevelWordInfo> levelWordsList;
	public static List<string> allwordsList;
	public static int Number_Of_Rows_IN_Parse_DB = 0;
	
	#region cell drag
	
	// the color to change the cell to after hilghting.
	public static int ColorCounter = 0;
	/// <summary>
	/// Six highlight colors filled in Start; ColorCounter indexes into the array and wraps back to
	/// 0 after the last entry.
	/// </summary>
	public static Color[] colList = new Color[6];	
	#endregion
	
	#region Array of characters
	List<string> RandomLetters = new List<string>(new string[] {
		"ik",		
		"la",
		"A",
		"ma",
		"d",
		"D",
		"id",
		"ih",
		"na",
		"in",
		"ja",
		"ij",
		"ir",
		"ra",		
		"pa",
		"ip",		
		"wa",
		"iw",		
		"in",
		"na",		
		"il",
		"ga",
		"ig",
		"fa",
		"if",
		"ib",
		"b"

	});
	#endregion
	int randomAlpha;
	int GridRow = 9;
	int GridColum = 8;
	public GameObject CellPrefab;
	public GameObject nextLevelButton;
	#region Grid Configuration
	private Vector2 startPos;
	private Vector2 EndPos;	
	#endregion
	string word;

	/// <summary>
	/// The grid cells exist before createLevel runs, and colList is filled last; the touch handlers
	/// read it only on later input.
	/// </summary>
	void Start ()
	{
		print ("TimeToLoad " + checkConnection.deleteAfterTest);
		GameObject.Find ("CurrentDate_text").GetComponent<TextMesh>().text = checkConnection.CurrentDate;
		FillGarabage ();
		createLevel ();				
		colList [0] = new Color (183 / 255f, 230 / 255f, 30 / 255f);
		colList [1] = new Color (230 / 255f, 32 / 255f, 32 / 255f);	
		colList [2] = new Color (238 / 255f, 255 / 255f, 0 / 255f);
		colList [3] = new Color (32 / 255f, 230 / 255f, 226 / 255f);
		colList [4] = new Color (230 / 255f, 32 / 255f, 210 / 255f);
		colList [5] = new Color (230 / 255f, 130 / 255f, 0 / 255f);				
	}


	void Update ()
	{	
	}

	/// <summary>
	/// Random.Range with int arguments excludes the maximum, so any entry can be picked; entries
	/// listed twice, such as "in" and "na", come up twice as often.
	/// </summary>
	public string GetRandomChar ()
	{
		randomAlpha = UnityEngine.Random.Range (0, RandomLetters.Count);
		return RandomLetters [randomAlpha];
	}

	void setPosAndScale ()
	{		
		float width = Screen.width;
		float height = Screen.height;
		float screenRatio = height / width;
		// The height-to-width ratio picks one of two layouts: 1080 by 1920 gives about 1.78 and
		// takes the first, while 768 by 1024 gives 1.33 and also moves the next-level button.
		if (screenRatio >= 1.7f) {
			this.gameObject.transform.position = new Vector3 (-4.84f, -8.5f, 0);
			this.gameObject.transform.localScale = new Vector3 (1.103556f, 1.103556f, 1);
		} else {
			this.gameObject.transform.position = new Vector3 (-5.37f, -8.35f, 0);
			this.gameObject.transform.localScale = new Vector3 (1.25f, 1.25f, 1);
			nextLevelButton.transform.position = new Vector3 (nextLevelButton.transform.position.x, 30, nextLevelButton.transform.position.z);
		}		
	}

	void FillGarabage ()
	{
		for (int row = 0; row < GridRow; row++) {
			for (int column = 0; column < GridColum; column++) {
			
				// Each cell starts at (column, row), and its name "Cell_column_row" is what
				// ColorCorrectWord looks up; CellIndex_Row receives the column and
				// CellIndex_Column the row.
				GameObject cell = (GameObject)Instantiate (CellPrefab,new Vector3(column,row,0),Quaternion.identity);
				cell.transform.name = "Cell_" + column + "_" + row;
				cell.transform.parent = this.gameObject.transform;
				
				cell.GetComponent<CellTouchDailyWord> ().CellIndex_Row = column;
				cell.GetComponent<CellTouchDailyWord> ().CellIndex_Column = row;
				cell.GetComponent<TextMesh> ().text = GetRandomChar ();
			}
		}
		// Runs after every cell has been parented here, so moving and scaling this object carries
		// the whole grid.
		setPosAndScale ();		
	}

	public void loadLevelWords ()
	{
		levelWordsList = new List<LevelWordInfo> ();
		string[] wordS = allwordsList.ToArray ();
			ParseWord (wordS);
		for (int i = 0; i < levelWordsList.Count; i++) {
			for (int j = 0; j < levelWordsList [i].wordString.Length; j++) {
				print (levelWordsList [i].wordString [j]);
			}
		}
	}
	
	void ParseWord (string[] words)
	{	
		int cellCount=0;
		for (int i = 0; i < words.Length; i++) {	
			// Only the next statement depends on this test: cellCount becomes i + 1 for entries
			// longer than two characters and otherwise keeps its last value, so lengths 10, 1 and
			// 12 give 1, 1 and 3.
			if(words[i].Length>2)			
			cellCount = i + 1;
			LevelWordInfo levelInfoStruct = new LevelWordInfo ();
			WordParser parser = new WordParser ();
			string[] wordInformation = parser.Parse (words [i]);
			List<string> splittedWords = new List<string> ();

			// The parsed array holds start x, start y, end x and end y, then the word's pieces;
			// entries that parse to one element or none are skipped.
			if (wordInformation.Length > 1) {				
				for (int j = 0; j < wordInformation.Length; j++) {
					startPos = new Vector2 (float.Parse (wordInformation [0]), float.Parse (wordInformation [1]));					
					EndPos = new Vector2 (float.Parse (wordInformation [2]), float.Parse (wordInformation [3]));
					if (j > 3) {
						word += wordInformation [j];
						splittedWords.Add (wordInformation [j]);	
					}

				}
				levelInfoStruct.SetWord (cellCount, splittedWords.ToArray (), startPos, EndPos);				
				levelWordsList.Add (levelInfoStruct);
			}
		}
	}

	void createLevel ()
	{		
		print ("Hey calling now ..");		
		allwordsList = new List<string> ();
		// The first two entries of DailyWordList are the date and the level number; only the rest are words.
		for (int j = 2; j < dailyLevelFromDataBase.DailyWordList.Count; j++) {
			allwordsList.Add (dailyLevelFromDataBase.DailyWordList [j]);
			print (allwordsList.Count);
		}
		loadLevelWords ();		
		for (int v = 0; v < levelWordsList.Count; v++) {
			for (int b = 0; b < levelWordsList[v].wordString.Length; b++) {
				print(levelWordsList[v].wordString[b]);
			}
		}
		// Each parsed word is passed to PuzzleCreator twice, once through MakeWord and once
		// through MakeListWord.
		for (int i = 0; i<levelWordsList.Count; i++) {
				PuzzleCreator.MakeWord (levelWordsList [i]);
				PuzzleCreator.MakeListWord (levelWordsList [i]);
		}
	}
	

}
