/*
 * Draws the straight selection line for the maths grid: each frame it copies the static endpoints
 * of cellTouchMaths into pos1 and pos2, tints the line with the current colour of mathsLevels, and
 * shows the segment only for a vertical, horizontal or diagonal pick.
 */
using UnityEngine;

public class DrawLineMaths : MonoBehaviour {

	#region Variables
	public LineRenderer lineRenderer;
	public Transform pos1;
	public Transform pos2;

	#endregion Variables
	// Use this for initialization
	void Start () 
	{
		lineRenderer.SetPosition(0, Vector3.zero);
		lineRenderer.SetPosition(1, Vector3.zero);


	}

	// Update is called once per frame
	void Update () 
	{
		pos1.position = cellTouchMaths.renPos1;
		pos2.position = cellTouchMaths.renPos2;
		lineRenderer.SetColors(mathsLevels.colList[mathsLevels.ColorCounter],mathsLevels.colList[mathsLevels.ColorCounter]);

		if (cellTouchMaths.bothXy_Same || cellTouchMaths.sameX || cellTouchMaths.sameY)
		{
			lineRenderer.SetPosition(0, pos1.position);
			lineRenderer.SetPosition(1, pos2.position);
		}
		else
		{
			lineRenderer.SetPosition(0, Vector2.zero);
			lineRenderer.SetPosition(1, Vector2.zero);
		}
	}


}
