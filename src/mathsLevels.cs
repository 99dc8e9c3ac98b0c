/*
 * Sets up a number-grid puzzle board. Start fills the six shared highlight colours and shows an
 * interstitial if one is loaded. It then builds an 8-column by 11-row grid of cell objects holding
 * random digits and loads the hard-coded entries for the level in loadLevel.levelSwitchValue. Each
 * entry carries an index, a sequence of pieces and a start and end cell; loadLevelWords collects
 * them in the static levelWordsList and passes each to PuzzleCreator. Every cell is parented to
 * this object, so setPosAndScale fits the whole grid to the screen's aspect ratio by moving and
 * scaling this one transform.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class mathsLevels : MonoBehaviour
{
	//Cell Prefab
	public GameObject CellPrefab;
	/// <summary>
	/// Six pastel colours filled in Start. The array is static, so all scripts read the same one,
	/// and it holds default Color values (transparent black) until a mathsLevels Start has run.
	/// </summary>
	public static Color[] colList=new Color[6];
	public static int ColorCounter=0;
	/// <summary>
	/// Pool that GetRandomChar draws from. It holds only the ten decimal digits, so each filler
	/// cell shows a single digit.
	/// </summary>
	List<string> RandomLetters = new List<string>()
	{"0","1","2","3","4","5","6","7","8","9"};
	/// <summary>
	/// Entries of the current level. loadLevelWords replaces it with a fresh list on every call, so
	/// a previous level's entries don't carry over.
	/// </summary>
	public static List<LevelWordInfo> levelWordsList;
	int randomAlpha;
	/// <summary>
	/// The grid has 11 rows and 8 columns, so y runs 0–10 and x runs 0–7. The coordinates of every
	/// entry in loadLevelWords stay inside these ranges.
	/// </summary>
	int GridRow = 11;
	int GridColum = 8;
	public TextMesh txt_Level_No;
	public GameObject nextLevelButton;
	// Use this for initialization
	void Start ()
	{
		// Channels are written as 0–255 values divided by 255 because Color takes floats from 0 to
		// 1; for example, 201/255 ≈ 0.788.
		colList[0]=new Color(201f/255f, 168f/255f, 230f/255f);//violet
		colList[1]=new Color(163f/255f, 230f/255f, 204f/255f);//green
		colList[2]=new Color(224f/255f, 170f/255f, 168f/255f);//pink
		colList[3]=new Color(111f/255f, 222f/255f, 233f/255f);//blue
		colList[4]=new Color(247f/255f, 235f/255f, 101f/255f);//yellow
		colList[5]=new Color(224f/255f, 130f/255f, 220f/255f);//purplish
		// The interstitial is shown only when it has finished loading; otherwise the level starts
		// without it.
		if(loadAdd.interstitial_game_start.IsLoaded())
		{
			loadAdd.interstitial_game_start.Show();
		}
		// The grid is created and fitted to the screen first, then the level's entries are handed
		// to PuzzleCreator, and the level label is set last.
		FillGarabage ();
		loadLevelWords (loadLevel.levelSwitchValue);
        // Concatenating with an empty string turns the level number into text, so 3 becomes "3".
        txt_Level_No.text = "" + loadLevel.levelSwitchValue;
	}
	
	// Update is called once per frame
	void Update ()
	{
        // In Unity, GetKeyDown(KeyCode.Escape) also reports the Android back button, so either one
        // leaves for the levelSelection scene.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("levelSelection");  
        }    
	}

	public string GetRandomChar(){
		// Range with int arguments excludes its upper bound, so the index runs 0–9 and each digit
		// is equally likely.
		randomAlpha = UnityEngine.Random.Range(0,RandomLetters.Count);
		return RandomLetters[randomAlpha];
	}

	void FillGarabage()
	{
		// Builds the 11-row by 8-column grid, filling every cell with a random digit before the
		// level's sequences are loaded.
		for (int row = 0; row < GridRow; row++)
		{
			for (int col = 0; col < GridColum; col++)
			{
				// Cells are placed one unit apart at world (col, row). Moving and scaling the
				// parent later carries all of them together.
				GameObject tempCell = (GameObject)Instantiate (CellPrefab, new Vector3 (col, row, 0), Quaternion.identity);
				// The name gives the column first, then the row, so x 3, y 8 becomes "Cell_3_8".
				// next.cs rebuilds the same pattern to look cells up with GameObject.Find.
				tempCell.transform.name = "Cell_" + (col) + "_" + (row);
				tempCell.transform.parent = this.gameObject.transform;
				tempCell.GetComponent<cellTouchMaths> ().CellIndex_Row = col;
				tempCell.GetComponent<cellTouchMaths> ().CellIndex_Column = row;
				tempCell.GetComponent<TextMesh> ().text =  GetRandomChar();
	

			}
		}

		// Runs once, after the last cell is parented, so the screen fit applies to the whole grid.
		setPosAndScale ();
	
	}
	/// <summary>
	/// Classifies the line between two cells. Equal x gives Vertical; otherwise equal y gives
	/// Horizontal; anything else gives Diagonal. Because x is tested first, a start equal to the
	/// end reports Vertical. For example, (0,4)→(0,1) is Vertical, (0,6)→(2,6) is Horizontal and
	/// (3,8)→(6,5) is Diagonal. None of these paths returns unDefined.
	/// </summary>
	Direction GetDirection(Vector2 Start_XY, Vector2 End_XY)
	{
		
		Direction tempDir = Direction.unDefined;
		if (End_XY.x == Start_XY.x) {
			tempDir = Direction.Vertical;
		} else if (Start_XY.y == End_XY.y) {
			tempDir = Direction.Horizontal;
		} else {
			tempDir = Direction.Diagonal;
		}
		
		return tempDir;
	}

	/// <summary>
	/// Each level below calls SetWord(index, pieces, start, end) with indexes 1 to 6 in order;
	/// start and end are (x, y) grid cells. In every entry the number of pieces equals the number
	/// of cells the line spans, one piece per cell.
	/// </summary>
	public void loadLevelWords(int levelNo)
	{
		levelWordsList=new List<LevelWordInfo>();

		switch (levelNo) {


		// Level 1 uses single digits only. Entry 1 runs diagonally from (3,8) to (6,5), stepping
		// x+1 and y−1 across four cells for its four pieces.
		case 1: 
            LevelWordInfo S1W1 = new LevelWordInfo();
            S1W1.SetWord(1, new string[] { "1", "2", "3", "4" }, new Vector2(3, 8), new Vector2(6, 5));
            levelWordsList.Add(S1W1);

            LevelWordInfo S1W2 = new LevelWordInfo();
            S1W2.SetWord(2, new string[] { "2", "8", "5" }, new Vector2(0, 6), new Vector2(2, 6));
            levelWordsList.Add(S1W2);

            LevelWordInfo S1W3 = new LevelWordInfo();
            S1W3.SetWord(3, new string[] { "7", "6", "5", "3" }, new Vector2(2, 4), new Vector2(5, 4));
            levelWordsList.Add(S1W3);

            LevelWordInfo S1W4 = new LevelWordInfo();
            S1W4.SetWord(4, new string[] { "7", "2", "5", "3" }, new Vector2(0, 4), new Vector2(0, 1));
            levelWordsList.Add(S1W4);

            LevelWordInfo S1W5 = new LevelWordInfo();
            S1W5.SetWord(5, new string[] { "1", "3", "4", "5" }, new Vector2(7, 4), new Vector2(7, 1));
            levelWordsList.Add(S1W5);

            LevelWordInfo S1W6 = new LevelWordInfo();
            S1W6.SetWord(6, new string[] { "7", "3", "4" }, new Vector2(2, 2), new Vector2(4, 0));
            levelWordsList.Add(S1W6);


            break;
		// From level 2 on, a piece can be several characters long and still fills one cell. Entry
		// 1 here puts five pieces along row 9, from x 0 to x 4.
		case 2: 
			LevelWordInfo S2W1	= new LevelWordInfo ();
			S2W1.SetWord(1,new string[]{ "xu","w","da","y","k"}, new Vector2(0,9) ,new Vector2(4,9));
			levelWordsList.Add(S2W1);

			LevelWordInfo S2W2=new LevelWordInfo();
			S2W2.SetWord(2,new string[]{ "s","da","n.","d" }, new Vector2(1,8), new Vector2(4,5));
			levelWordsList.Add(S2W2);

			LevelWordInfo S2W3=new LevelWordInfo();
			S2W3.SetWord(3,new string[]{ "w","KtI"}, new Vector2(5,7), new Vector2(6,7));
			levelWordsList.Add(S2W3);


			LevelWordInfo S2W4=new LevelWordInfo();
			S2W4.SetWord(4,new string[]{ "k","3","dae","ra" }, new Vector2(0,5), new Vector2(3,5));
			levelWordsList.Add(S2W4);

			LevelWordInfo S2W5=new LevelWordInfo();
			S2W5.SetWord(5,new string[]{ "k","4a","n","k" }, new Vector2(0,4), new Vector2(3,1));
			levelWordsList.Add(S2W5);

			LevelWordInfo S2W6=new LevelWordInfo();
			S2W6.SetWord(6,new string[]{ "Aa","k","l","n" }, new Vector2(6,3), new Vector2(6,0));
			levelWordsList.Add(S2W6);
			break;
		case 3: 
			LevelWordInfo S3W1 = new LevelWordInfo();
			S3W1.SetWord(1,new string[]{ "ka","r","va","{"}, new Vector2(1,8),new Vector2(1,5));
			levelWordsList.Add(S3W1);		

			LevelWordInfo S3W2 = new LevelWordInfo();
			S3W2.SetWord(2,new string[]{ "va","v","De"}, new Vector2(1,6) ,new Vector2(3,6));
			levelWordsList.Add(S3W2);		

			LevelWordInfo S3W3 = new LevelWordInfo();
			S3W3.SetWord(3,new string[]{ "m","n","mae","h","k"}, new Vector2(0,4) ,new Vector2(0,0));
			levelWordsList.Add(S3W3);		

			LevelWordInfo S3W4 = new LevelWordInfo();
			S3W4.SetWord(4,new string[]{ "m","2u","ra"}, new Vector2(3,4) ,new Vector2(5,4));
			levelWordsList.Add(S3W4);		

			LevelWordInfo S3W5 = new LevelWordInfo();
			S3W5.SetWord(5,new string[]{ "ca","t","k"}, new Vector2(6,8) ,new Vector2(6,6));
			levelWordsList.Add(S3W5);		

			LevelWordInfo S3W6 = new LevelWordInfo();
			S3W6.SetWord(6,new string[]{ "Aa","ra","q","Da"}, new Vector2(5,5) ,new Vector2(5,2));
			levelWordsList.Add(S3W6);		
			break;

		case 4: 
			LevelWordInfo S4W1 = new LevelWordInfo();
			S4W1.SetWord(1,new string[]{ "m","ha","n","g","r"}, new Vector2(0,10),new Vector2(4,10));
			levelWordsList.Add(S4W1);		

			LevelWordInfo S4W2= new LevelWordInfo();
			S4W2.SetWord(2,new string[]{ "ha","pU","s"}, new Vector2(1,10) ,new Vector2(1,8));
			levelWordsList.Add(S4W2);		

			LevelWordInfo S4W3 = new LevelWordInfo();
			S4W3.SetWord(3,new string[]{ "s","na","t","n"}, new Vector2(1,8) ,new Vector2(4,8));
			levelWordsList.Add(S4W3);		

			LevelWordInfo S4W4 = new LevelWordInfo();
			// Entries can share an end cell, and then both carry the same piece there. Entry 3
			// ends at (4,8) with "n", and this entry starts at (4,8) with "n".
			S4W4.SetWord(4,new string[]{ "n","r","m"}, new Vector2(4,8) ,new Vector2(4,6));
			levelWordsList.Add(S4W4);		

			LevelWordInfo S4W5 = new LevelWordInfo();
			S4W5.SetWord(5,new string[]{ "s","h","wa","g"}, new Vector2(2,6) ,new Vector2(2,3));
			levelWordsList.Add(S4W5);		

			LevelWordInfo S4W6 = new LevelWordInfo();
			S4W6.SetWord(6,new string[]{ "sa","g","r"}, new Vector2(1,3) ,new Vector2(3,3));
			levelWordsList.Add(S4W6);		
			break;


		case 5: 
			LevelWordInfo S5W1 = new LevelWordInfo();
			S5W1.SetWord(1,new string[]{ "qa","n","da","n"}, new Vector2(2,9),new Vector2(5,6));
			levelWordsList.Add(S5W1);		

			LevelWordInfo S5W2= new LevelWordInfo();
			S5W2.SetWord(2,new string[]{ "t","p","xaI","l"}, new Vector2(1,7) ,new Vector2(1,4));
			levelWordsList.Add(S5W2);		

			LevelWordInfo S5W3 = new LevelWordInfo();
			S5W3.SetWord(3,new string[]{ "]","xI","r"}, new Vector2(0,5) ,new Vector2(2,5));
			levelWordsList.Add(S5W3);		

			LevelWordInfo S5W4 = new LevelWordInfo();
			S5W4.SetWord(4,new string[]{ "b.","d","r"}, new Vector2(6,4) ,new Vector2(6,2));
			levelWordsList.Add(S5W4);		

			LevelWordInfo S5W5 = new LevelWordInfo();
			S5W5.SetWord(5,new string[]{ "s","n","d"}, new Vector2(4,3) ,new Vector2(6,3));
			levelWordsList.Add(S5W5);		

			LevelWordInfo S5W6 = new LevelWordInfo();
			S5W6.SetWord(6,new string[]{ "t",";","m",";"}, new Vector2(0,2) ,new Vector2(3,2));
			levelWordsList.Add(S5W6);		
			break;
		case 6: 
			LevelWordInfo S6W1 = new LevelWordInfo();
			S6W1.SetWord(1,new string[]{ "im",";","k","t"}, new Vector2(3,10),new Vector2(3,7));
			levelWordsList.Add(S6W1);		

			LevelWordInfo S6W2= new LevelWordInfo();
			S6W2.SetWord(2,new string[]{ "k","v","DI","pU","t"}, new Vector2(3,8) ,new Vector2(7,8));
			levelWordsList.Add(S6W2);		

			LevelWordInfo S6W3 = new LevelWordInfo();
			S6W3.SetWord(3,new string[]{ "dI","p","k"}, new Vector2(4,5) ,new Vector2(6,5));
			levelWordsList.Add(S6W3);		

			LevelWordInfo S6W4 = new LevelWordInfo();
			S6W4.SetWord(4,new string[]{ "dI","n","du","b",";a"}, new Vector2(2,5) ,new Vector2(2,1));
			levelWordsList.Add(S6W4);		

			LevelWordInfo S6W5 = new LevelWordInfo();
			S6W5.SetWord(5,new string[]{ "b.","dae","b","St"}, new Vector2(0,2) ,new Vector2(3,2));
			levelWordsList.Add(S6W5);		

			LevelWordInfo S6W6 = new LevelWordInfo();
			S6W6.SetWord(6,new string[]{ "maE","n"}, new Vector2(1,4) ,new Vector2(2,4));
			levelWordsList.Add(S6W6);		
			break;

		case 7: 
			LevelWordInfo S7W1 = new LevelWordInfo();
			S7W1.SetWord(1,new string[]{ "ba","s","m","tI"}, new Vector2(0,10),new Vector2(3,10));
			levelWordsList.Add(S7W1);		

			LevelWordInfo S7W2= new LevelWordInfo();
			S7W2.SetWord(2,new string[]{ "ba","ra","q","DI"}, new Vector2(7,10) ,new Vector2(7,7));
			levelWordsList.Add(S7W2);		

			LevelWordInfo S7W3 = new LevelWordInfo();
			S7W3.SetWord(3,new string[]{ "k","Nya","ku","ma","rI"}, new Vector2(1,5) ,new Vector2(1,1));
			levelWordsList.Add(S7W3);		

			LevelWordInfo S7W4 = new LevelWordInfo();
			S7W4.SetWord(4,new string[]{ "Nya","ya","l","y"}, new Vector2(1,4) ,new Vector2(4,4));
			levelWordsList.Add(S7W4);		

			LevelWordInfo S7W5 = new LevelWordInfo();
			S7W5.SetWord(5,new string[]{ "n","Xv","r"}, new Vector2(5,2) ,new Vector2(7,2));
			levelWordsList.Add(S7W5);		

			LevelWordInfo S7W6 = new LevelWordInfo();
			S7W6.SetWord(6,new string[]{ "r","ka","na"}, new Vector2(7,2) ,new Vector2(7,0));
			levelWordsList.Add(S7W6);		
			break;
		case 8: 
			LevelWordInfo S8W1 = new LevelWordInfo();
			S8W1.SetWord(1,new string[]{ "m","g","r"}, new Vector2(0,8),new Vector2(2,8));
			levelWordsList.Add(S8W1);		

			LevelWordInfo S8W2= new LevelWordInfo();
			S8W2.SetWord(2,new string[]{ "m","ha","l"}, new Vector2(0,6) ,new Vector2(0,4));
			levelWordsList.Add(S8W2);		

			LevelWordInfo S8W3 = new LevelWordInfo();
			S8W3.SetWord(3,new string[]{ "s","r","ka","r"}, new Vector2(2,9) ,new Vector2(2,6));
			levelWordsList.Add(S8W3);		

			LevelWordInfo S8W4 = new LevelWordInfo();
			S8W4.SetWord(4,new string[]{ "r","`","ix.","g"}, new Vector2(2,6) ,new Vector2(5,6));
			levelWordsList.Add(S8W4);		

			LevelWordInfo S8W5 = new LevelWordInfo();
			S8W5.SetWord(5,new string[]{ "g","ja","n","n"}, new Vector2(5,6) ,new Vector2(5,3));
			levelWordsList.Add(S8W5);		

			LevelWordInfo S8W6 = new LevelWordInfo();
			S8W6.SetWord(6,new string[]{ "ka","r","`"}, new Vector2(1,3) ,new Vector2(1,1));
			levelWordsList.Add(S8W6);		
			break;

            
		case 9: 
			LevelWordInfo S9W1 = new LevelWordInfo();
			S9W1.SetWord(1,new string[]{ "n","v","nI","t"}, new Vector2(1,10),new Vector2(4 ,10));
			levelWordsList.Add(S9W1);		

			LevelWordInfo S9W2= new LevelWordInfo();
			S9W2.SetWord(2,new string[]{ "v","3","va","6U",";"}, new Vector2(2,10) ,new Vector2(2,6));
			levelWordsList.Add(S9W2);		

			LevelWordInfo S9W3 = new LevelWordInfo();
			S9W3.SetWord(3,new string[]{ "p","r","v","D"}, new Vector2(5,8) ,new Vector2(5,5));
			levelWordsList.Add(S9W3);		

			LevelWordInfo S9W4 = new LevelWordInfo();
			S9W4.SetWord(4,new string[]{ "gae","l","ma","l"}, new Vector2(4,4) ,new Vector2(4,1));
			levelWordsList.Add(S9W4);		

			LevelWordInfo S9W5 = new LevelWordInfo();
			S9W5.SetWord(5,new string[]{ "Jv","l","n","xI","l"}, new Vector2(0,3) ,new Vector2(4,3));
			levelWordsList.Add(S9W5);		

			LevelWordInfo S9W6 = new LevelWordInfo();
			S9W6.SetWord(6,new string[]{ "ma","tI"}, new Vector2(6,1) ,new Vector2(7,0));
			levelWordsList.Add(S9W6);		
			break;
		case 10: 
			LevelWordInfo S10W1 = new LevelWordInfo();
			S10W1.SetWord(1,new string[]{ "A","k","b","r"}, new Vector2(0,10),new Vector2(3,10));
			levelWordsList.Add(S10W1);		

			LevelWordInfo S10W2= new LevelWordInfo();
			S10W2.SetWord(2,new string[]{ "r","Tna","k","r"}, new Vector2(3,10) ,new Vector2(3,7));
			levelWordsList.Add(S10W2);		

			LevelWordInfo S10W3 = new LevelWordInfo();
			S10W3.SetWord(3,new string[]{ "s","mI","r"}, new Vector2(5,9) ,new Vector2(5,7));
			levelWordsList.Add(S10W3);		

			LevelWordInfo S10W4 = new LevelWordInfo();
			S10W4.SetWord(4,new string[]{ "sa","v","r","k","r"}, new Vector2(1,7) ,new Vector2(5,7));
			levelWordsList.Add(S10W4);		

			LevelWordInfo S10W5 = new LevelWordInfo();
			S10W5.SetWord(5,new string[]{ "m","r","g",";"}, new Vector2(1,5) ,new Vector2(4,2));
			levelWordsList.Add(S10W5);		

			LevelWordInfo S10W6 = new LevelWordInfo();
			S10W6.SetWord(6,new string[]{ "3","ma","3","r"}, new Vector2(0,3) ,new Vector2(0,0));
			levelWordsList.Add(S10W6);		
			break;
		// Any other level number leaves the list empty, so the loop below creates nothing and the
		// board keeps only its random digits.
		default:
			break;
		}

		// Each entry goes through MakeWord and then MakeListWord, in list order, so index 1 is
		// handled first.
		for(int l=0;l<levelWordsList.Count;l++)
		{
			PuzzleCreator.MakeWord(levelWordsList[l]);
			PuzzleCreator.MakeListWord(levelWordsList[l]);
		}

	}
	/// <summary>
	/// Chooses one of two fixed layouts by height divided by width. A ratio of 1.7 or more, such as
	/// 1920 by 1080 in portrait (1.78), gets the first layout. A lower ratio, such as 1280 by 800
	/// (1.6), gets a larger scale and a different position, and the next-level button moves to y 3
	/// while its x and z stay as they were.
	/// </summary>
	void setPosAndScale(){
		float width=Screen.width;
		float height=Screen.height;
		float heightByWidth=(height/width);
		print ("width "+width);
		print ("height "+height);
		print ("ratio "+heightByWidth);
		if (heightByWidth>=1.7f) {
			print ("1.7 ratio");
			this.gameObject.transform.position=new Vector3(-4.84f,-8.5f,0);
			this.gameObject.transform.localScale=new Vector3(1.103556f,1.103556f,1.0f);
		} else {
			print ("1.6 ratio");
			this.gameObject.transform.position=new Vector3(-5.37f,-8.35f,0f);
			this.gameObject.transform.localScale=new Vector3(1.25f,1.25f,1.0f);
			nextLevelButton.transform.position=new Vector3(nextLevelButton.transform.position.x,3,nextLevelButton.transform.position.z);
		}

	}
}
