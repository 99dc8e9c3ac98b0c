/*
 * Builds a grid of level buttons from the count of database rows, naming each button with a
 * running number in row-major order.
 */
using UnityEngine;

public class levelPageRuntime : MonoBehaviour {
	private int NameCounter = 0;
	public GameObject LevelButtonPrefab;
	private int numberOfRows ;
	private int numberOfColumn;
	
	void Start () {
		print("Records in database "+GetCountOfAllRowsInDB.Number_Of_Rows_In_DB);
		print("Records in parse DB "+ParseDemo.Number_Of_Rows_IN_Parse_DB);
		// Rows of 5 buttons, one button for each record: 25 records give a 5 by 5 grid.
		numberOfRows = GetCountOfAllRowsInDB.Number_Of_Rows_In_DB/5;
		numberOfColumn = 5;
		print(numberOfRows+" ");
		print(numberOfColumn+" ");
		// Integer division drops the remainder, so 27 records give 5 rows and 25 buttons.
		for(int i=1;i<=numberOfRows ;i++)
		{
			for(int j=1; j<=numberOfColumn ;j++)
			{
				NameCounter++;
				print(" i  "+i+" j  "+j);
				GameObject levelThumb = Instantiate(LevelButtonPrefab) as GameObject;
				// Buttons are placed at x = column and y = row. The parent is then shifted left
				// and its y scale flipped to -1, so row 1 sits above row 2 on screen.
				levelThumb.transform.position = new Vector3(j,i,0);
				levelThumb.name = NameCounter.ToString();
				levelThumb.transform.parent = gameObject.transform;
			}
		}
		gameObject.transform.position = new Vector3(-5.25f,0,0);
		gameObject.transform.localScale = new Vector3(1,-1,1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
