/*
 * Draws the selection line for the daily-word grid and puts a rounded cap on each end. Each frame,
 * Update copies the endpoints and direction flags that CellTouchDailyWord publishes statically
 * into pos1 and pos2. It tints the line and the caps with the current colList entry of
 * DailyWordFromParse, and SetRoundedCircleAtEnds then moves and turns the caps. Start must run
 * first, because it creates the two cap objects that the other methods use.
 */
using UnityEngine;

public class DrawLineDailyWord : MonoBehaviour {

	#region Variables
	public LineRenderer lineRenderer;
	public Transform pos1;
	public Transform pos2;
	public GameObject roundedCircleRight;
	public GameObject roundedCircleLeft;

	/// <summary>
	/// Cap instances created in Start from the left and right prefabs; every later step moves,
	/// turns, shows or tints these two objects.
	/// </summary>
	GameObject roundEndStart;
	GameObject roundEndStop;
	#endregion Variables


	#region APICalls
	void Start () 
	{
		// Both points start at the origin, so no segment shows before the first selection.
		lineRenderer.SetPosition(0, Vector3.zero);
		lineRenderer.SetPosition(1, Vector3.zero);

		roundEndStart = Instantiate(roundedCircleLeft, pos1.position, Quaternion.identity) as GameObject;
		roundEndStop  = Instantiate(roundedCircleRight, pos2.position, Quaternion.identity) as GameObject;

		// The caps spawn at pos1 and pos2 and are then parked at (100,100,0) until
		// SetRoundedCircleAtEnds places them on a valid selection.
		roundEndStart.transform.position = new Vector3(100f,100f,0f);
		roundEndStop.transform.position = new Vector3(100f,100f,0f);

	}

	void Update () 
	{
		pos1.position = CellTouchDailyWord.renPos1;
		pos2.position = CellTouchDailyWord.renPos2;
		// ColorCounter indexes colList, so it must stay inside that array's bounds or this line
		// throws every frame.
		lineRenderer.SetColors(DailyWordFromParse.colList[DailyWordFromParse.ColorCounter],DailyWordFromParse.colList[DailyWordFromParse.ColorCounter]);

		// Caps are hidden while isUp is set and shown otherwise; their position is not touched
		// here.
		if (CellTouchDailyWord.isUp)
		{
			roundEndStart.GetComponent<SpriteRenderer>().enabled = false;
			roundEndStop.GetComponent<SpriteRenderer>().enabled = false;
		}
		else
		{
			roundEndStart.GetComponent<SpriteRenderer>().enabled = true;
			roundEndStop.GetComponent<SpriteRenderer>().enabled = true;
		}

		// The segment is drawn only for a vertical, horizontal or diagonal pick; any other drag
		// collapses both points to the origin.
		if (CellTouchDailyWord.bothXy_Same || CellTouchDailyWord.sameX || CellTouchDailyWord.sameY)
		{
			lineRenderer.SetPosition(0, pos1.position);
			lineRenderer.SetPosition(1, pos2.position);
		}
		else
		{
			lineRenderer.SetPosition(0, Vector2.zero);
			lineRenderer.SetPosition(1, Vector2.zero);
		}

		roundEndStart.GetComponent<SpriteRenderer>().color = DailyWordFromParse.colList[DailyWordFromParse.ColorCounter];
		roundEndStop.GetComponent<SpriteRenderer>().color = DailyWordFromParse.colList[DailyWordFromParse.ColorCounter];

		SetRoundedCircleAtEnds();



	}
	#endregion APICalls


	#region Cutom_Methods
	/// <summary>
	/// Puts each cap on its end of the line and turns both caps the same way. The flags are checked
	/// in the order sameX, sameY, bothXy_Same, so the first one set decides the angle. Nothing
	/// moves unless StartCell and EndCell are both set.
	/// </summary>
	void SetRoundedCircleAtEnds()
	{
		if (CellTouchDailyWord.bothXy_Same || CellTouchDailyWord.sameX || CellTouchDailyWord.sameY)
		{
			if (CellTouchDailyWord.StartCell != null && CellTouchDailyWord.EndCell != null)
			{
				lineRenderer.SetPosition(0, pos1.position);
				lineRenderer.SetPosition(1, pos2.position);

				roundEndStart.transform.position = pos1.position;
				roundEndStop.transform.position = pos2.position;

				if (CellTouchDailyWord.sameX)
				{
					// Compares columns: start column 5 and end column 2 give -90 degrees, while
					// equal or rising columns give 90.
					if (CellTouchDailyWord.StartCell.GetComponent<CellTouchDailyWord>().CellIndex_Column > CellTouchDailyWord.EndCell.GetComponent<CellTouchDailyWord>().CellIndex_Column)
					{
						print("p1 > p2");
						roundEndStart.transform.eulerAngles = new Vector3(0,0,-90);
						roundEndStop.transform.eulerAngles = new Vector3(0,0,-90);
					}
					else
					{
						print("p1 < p2");
						roundEndStart.transform.eulerAngles = new Vector3(0,0,90);
						roundEndStop.transform.eulerAngles = new Vector3(0,0,90);
					}

				}
				else if (CellTouchDailyWord.sameY)
				{
					// Compares rows: a start row greater than the end row gives 180 degrees,
					// otherwise 0.
					if (CellTouchDailyWord.StartCell.GetComponent<CellTouchDailyWord>().CellIndex_Row > CellTouchDailyWord.EndCell.GetComponent<CellTouchDailyWord>().CellIndex_Row)
					{
						roundEndStart.transform.eulerAngles = new Vector3(0,0,180);
						roundEndStop.transform.eulerAngles = new Vector3(0,0,180);
					}
					else
					{
						roundEndStart.transform.eulerAngles = new Vector3(0,0,0);
						roundEndStop.transform.eulerAngles = new Vector3(0,0,0);
					}

				}
				else if (CellTouchDailyWord.bothXy_Same)
				{
					// Each diagonal case pairs the sign of the column change with the sign of the
					// row change. Start (column 3, row 1) to end (column 1, row 3) matches this
					// first case and turns the caps -45 degrees. If either index is equal, no case
					// matches and the caps keep their last rotation.
					if (CellTouchDailyWord.StartCell.GetComponent<CellTouchDailyWord>().CellIndex_Column > CellTouchDailyWord.EndCell.GetComponent<CellTouchDailyWord>().CellIndex_Column
					    && CellTouchDailyWord.StartCell.GetComponent<CellTouchDailyWord>().CellIndex_Row < CellTouchDailyWord.EndCell.GetComponent<CellTouchDailyWord>().CellIndex_Row)
					{
						print("block 1");
						roundEndStart.transform.eulerAngles = new Vector3(0,0,-45);
						roundEndStop.transform.eulerAngles = new Vector3(0,0,-45);
					}
					else if (CellTouchDailyWord.StartCell.GetComponent<CellTouchDailyWord>().CellIndex_Column > CellTouchDailyWord.EndCell.GetComponent<CellTouchDailyWord>().CellIndex_Column
					         && CellTouchDailyWord.StartCell.GetComponent<CellTouchDailyWord>().CellIndex_Row > CellTouchDailyWord.EndCell.GetComponent<CellTouchDailyWord>().CellIndex_Row)
					{
						print("block 2");
						roundEndStart.transform.eulerAngles = new Vector3(0,0,225);
						roundEndStop.transform.eulerAngles = new Vector3(0,0,225);
					}
					else if (CellTouchDailyWord.StartCell.GetComponent<CellTouchDailyWord>().CellIndex_Row > CellTouchDailyWord.EndCell.GetComponent<CellTouchDailyWord>().CellIndex_Row
					         && CellTouchDailyWord.StartCell.GetComponent<CellTouchDailyWord>().CellIndex_Column < CellTouchDailyWord.EndCell.GetComponent<CellTouchDailyWord>().CellIndex_Column)
					{
						print("block 3");
						roundEndStart.transform.eulerAngles = new Vector3(0,0,135);
						roundEndStop.transform.eulerAngles = new Vector3(0,0,135);
					}
					else if (CellTouchDailyWord.StartCell.GetComponent<CellTouchDailyWord>().CellIndex_Row < CellTouchDailyWord.EndCell.GetComponent<CellTouchDailyWord>().CellIndex_Row
					         && CellTouchDailyWord.StartCell.GetComponent<CellTouchDailyWord>().CellIndex_Column < CellTouchDailyWord.EndCell.GetComponent<CellTouchDailyWord>().CellIndex_Column)
					{
						print("block 4");
						roundEndStart.transform.eulerAngles = new Vector3(0,0,45);
						roundEndStop.transform.eulerAngles = new Vector3(0,0,45);
					}
				}
			}


		}
		else if(CellTouchDailyWord.isUp)
		{
			// Reached only when no direction flag is set; on release, the line collapses to the
			// origin.
			lineRenderer.SetPosition(0, Vector2.zero);
			lineRenderer.SetPosition(1, Vector2.zero);
		}
	}



	#endregion Cutom_Methods
}
