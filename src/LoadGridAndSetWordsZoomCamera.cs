/*
 * Builds the 8-column by 9-row letter grid for a word-search level and loads that level's hidden
 * words. Start fills every cell with a random letter piece, then reads the level's word strings
 * through DatabaseConnectivity. Each string is parsed into start and end grid positions plus its
 * pieces and passed to PuzzleCreator. The parsed words stay in the static levelWordsList and
 * totalWordsInThisLevel, and colList holds six shared highlight colours indexed by ColorCounter.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class LoadGridAndSetWordsZoomCamera : MonoBehaviour {

	#region Variables
	public GameObject CellPrefab;
	List<string>  RandomLetters;
	public static List<LevelWordInfo> levelWordsList; 
	public static int totalWordsInThisLevel;
	int randomAlpha;
	public TextMesh txt_Level_No ;
	public GameObject nextLevelButton;
	int GridRow = 9;
	int GridColum = 8;
	Vector2 startPos;
	Vector2 EndPos;
	string word;

	#endregion Variables

	#region Constructors
	//set all available letters

	public LoadGridAndSetWordsZoomCamera()//initiliazation part must be done in constructor 
	{
		// Pool of filler pieces drawn by GetRandomChar; entries listed twice, such as "in" and
		// "na", are picked twice as often.
		RandomLetters = new List<string>();
		RandomLetters.Add("ik");
		RandomLetters.Add("la");
		RandomLetters.Add("A");
		RandomLetters.Add("ma");
		RandomLetters.Add("d");
		RandomLetters.Add("D");
		RandomLetters.Add("id");
		RandomLetters.Add("ih");
		RandomLetters.Add("na");
		RandomLetters.Add("in");
		RandomLetters.Add("ja");
		RandomLetters.Add("ij");
		RandomLetters.Add("ir");
		RandomLetters.Add("ra");
		RandomLetters.Add("pa");
		RandomLetters.Add("ip");
		RandomLetters.Add("wa");
		RandomLetters.Add("iw");
		RandomLetters.Add("in");
		RandomLetters.Add("na");
		RandomLetters.Add("il");
		RandomLetters.Add("ga");
		RandomLetters.Add("ig");
		RandomLetters.Add("fa");
		RandomLetters.Add("if");
		RandomLetters.Add("ib");
		RandomLetters.Add("b");
	}
	#endregion Constructors

	#region UnityFunctions
	/// <summary>
	/// Filled only in Start, so anything that reads it earlier sees six default Color values (all
	/// components zero).
	/// </summary>
	public static Color[] colList = new Color[6] ;
	public static int ColorCounter =0;
	
	void Start () 
	{
		print("loadLevelUi "+ loadLevelUI.levelSwitchValue);
		colList[0] = new Color(183f/255f,230f/255f,30f/255f,1f);
		colList[1] = new Color(230f/255f,32f/255f,32f/255f,1f);
		colList[2] = new Color(238f/255f,255f/255f,0f/255f,1f);
		colList[3] = new Color(32f/255f,230f/255f,226f/255f,1f);
		colList[4] = new Color(230f/255f,32f/255f,210f/255f,1f);
		colList[5] = new Color(230f/255f,130f/255f,0f/255f,1f);

		if(loadAdd.interstitial_game_start.IsLoaded())
		{loadAdd.interstitial_game_start.Show();}
	
		FillGarabage();
		
		// Theme mode reads its level number from levelSwitchValueTheme; every other mode uses
		// levelSwitchValue.
		if (Go.whichMode == "theme") {
			loadLevelWords(loadLevelUI.levelSwitchValueTheme);
		} else {
			loadLevelWords(loadLevelUI.levelSwitchValue);
		}
		
		if(!twoPlayerLevelLoad.isTwoPlayerMode){
			txt_Level_No.text = string.Empty + loadLevelUI.levelSwitchValue;
		}
		
		// Runs after the level label is set, so in theme mode the label always ends up empty.
		if (Go.whichMode == "theme") {
			txt_Level_No.text = string.Empty;
		}
	}

	void Update () 
	{
	}
	#endregion UnityFunctions

	#region CustomMethods


	public string GetRandomChar()
	{
		// Range with int arguments excludes the upper bound, so every index from 0 to Count-1 can
		// be drawn.
		randomAlpha = UnityEngine.Random.Range(0,RandomLetters.Count);
		return RandomLetters[randomAlpha];
	}
	
	void FillGarabage()
	{
		// Rows run to GridRow and columns to GridColum, so x spans 0 to 7, y spans 0 to 8, and
		// cells are named Cell_x_y.
		for (int row = 0; row < GridRow; row ++) 
			{
				for (int col = 0; col < GridColum; col ++) 
				 {
					GameObject cellObj = (GameObject)Instantiate(CellPrefab, new Vector3 (col, row, 0f), Quaternion.identity);
					cellObj.transform.name = "Cell_" + col + "_" + row;
					cellObj.transform.parent = gameObject.transform;
					// CellIndex_Row receives the column (x) value and CellIndex_Column the row (y)
					// value, so Cell_3_5 gets CellIndex_Row 3 and CellIndex_Column 5.
					cellObj.GetComponent<CellTouch> ().CellIndex_Row = col;
					cellObj.GetComponent<CellTouch> ().CellIndex_Column = row;
					cellObj.GetComponent<TextMesh> ().text = GetRandomChar ();
				}
			}
			setPosAndScale();
	}
	
	Direction GetDirection(Vector2 Start_XY, Vector2 End_XY)
	{
		Direction direction = Direction.unDefined;
		
		// x is tested first, so two identical points count as Vertical.
		if(End_XY.x == Start_XY.x)
		{
			direction = Direction.Vertical;
		}
		else if(Start_XY.y == End_XY.y)
		{
			direction = Direction.Horizontal;
		}
		else
		{
			direction = Direction.Diagonal;
		}	
		
		return direction;
	}

	public void loadLevelWords(int levelNo)
	{		  
		// A new list replaces the previous level's words before parsing, so no word carries over
		// between levels.
		levelWordsList = new List<LevelWordInfo>();		
		DatabaseConnectivity.selectLevel(levelNo); //load words from data base file
		
		string[] wordArray = DatabaseConnectivity.allwordsList.ToArray();
		
		ParseWord(wordArray);
		
		 for(int i =0 ; i<levelWordsList.Count ; i++)
		 {
			PuzzleCreator.MakeWord(levelWordsList[i]);
			PuzzleCreator.MakeListWord(levelWordsList[i]);
	     }

		 totalWordsInThisLevel = levelWordsList.Count ;
	}
	
	private void ParseWord(string[] words)
	{
		int count = 0;
		for(int i =0 ; i<words.Length ; i++)
		{			
			// count holds the 1-based index of the latest string longer than two characters;
			// shorter strings reuse the previous value, or 0 if none came before.
			if(words[i].Length > 2)
			{
				count = i+1 ;
			}	
			
			LevelWordInfo wordInfo = new LevelWordInfo();
			WordParser wordParser = new WordParser();
			
			string[] mBreakArray = wordParser.Parse(words[i]);
			
			List<string> mWordArrayList = new List<string>();
			if(mBreakArray.Length > 1)
			{
				for(int s=0 ; s < mBreakArray.Length ; s++)
				{
					// Parts 0 to 3 are start x, start y, end x and end y, and each part from 4 on
					// is one piece of the word. For example, parts {"4","10","4","8","l","il","t"}
					// give start (4,10), end (4,8) and pieces l, il, t.
					startPos = new Vector2(float.Parse(mBreakArray[0]),float.Parse(mBreakArray[1])); 
					EndPos = new Vector2(float.Parse(mBreakArray[2]),float.Parse(mBreakArray[3]));
					if(s > 3)
					{
						word+= mBreakArray[s];
						mWordArrayList.Add(mBreakArray[s]);
					}
				}
				
				wordInfo.SetWord(count , mWordArrayList.ToArray() ,startPos ,EndPos);	
				levelWordsList.Add(wordInfo);	
			}
		}
	}

	void setPosAndScale()
	{
	 	float x = Screen.width;
		float y = Screen.height;
		// Height over width: a 1080 by 1920 portrait screen gives 1.78 and uses the first
		// placement, while 768 by 1024 gives 1.33 and uses the second.
		float aspectRatio = y/x;
		if (aspectRatio >= 1.7f)
		{
			this.gameObject.transform.position = new Vector3(-4.84f,-8.5f,0.0f);
			this.gameObject.transform.localScale = new Vector3(1.103556f,1.103556f,1.0f);
		}
		else
		{
			this.gameObject.transform.position = new Vector3(-5.37f,-8.35f,0.0f);
			this.gameObject.transform.localScale = new Vector3(1.25f,1.25f,1.0f);
		}
	}

	#endregion CustomMethods
}
