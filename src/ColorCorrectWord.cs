/*
 * Recolors the grid letters of one level word, finding each cell object by its "Cell_x_y" name and
 * walking from the word's start to its end in the direction GetDirection reports.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ColorCorrectWord : MonoBehaviour
{		
	public static void ColorCorrectWordInGrid (LevelWordInfo word)
	{				
		// Horizontal walks x upward from start to end inclusive and also tags each cell
		// "validCell"; if the end x is below the start x, no cell is visited.
		if (GetDirection (word.start_XY, word.end_XY) == Direction.Horizontal) {
			int start = (int)word.start_XY.x;
			int End = (int)word.end_XY.x;
			int wordIndex = 0;
			for (int i = start; i <= End; i++) {
				GameObject cellObj = GameObject.Find ("Cell_" + i + "_" + word.start_XY.y);
				Color colorTocolor = new Color (71 / 255f, 200 / 255f, 202 / 255f);
				cellObj.GetComponent<TextMesh> ().color = colorTocolor;
				cellObj.tag = "validCell";
				wordIndex++;
			}
		} else if (GetDirection (word.start_XY, word.end_XY) == Direction.Vertical) {
			int start = (int)word.start_XY.y;
			int End = (int)word.end_XY.y;
			int wordIndex = 0;
			// Vertical walks y downward, so a start y of 7 and an end y of 4 visits 7, 6, 5 and 4.
			for (int i = start; i >= End; i--) {
				GameObject cellObj = GameObject.Find ("Cell_" + word.start_XY.x + "_" + i);
				Color colorTocolor = new Color (71 / 255f, 200 / 255f, 202 / 255f);
				cellObj.GetComponent<TextMesh> ().color = colorTocolor;
				wordIndex++;
			}
		} else if (GetDirection (word.start_XY, word.end_XY) == Direction.Diagonal) {
			int start_Col = (int)word.start_XY.x;
			int end_Col = (int)word.end_XY.x;
			int start_Row = (int)word.start_XY.y;
			int wordIndex = 0;
			int end_Row = start_Row;
			// Diagonal steps x up and y down by one per cell, so (2,6) to (5,3) visits (2,6),
			// (3,5), (4,4) and (5,3); the end y is never read.
			for (int i = start_Col; i <= end_Col; i++) {
				GameObject cellObj = GameObject.Find ("Cell_" + i + "_" + end_Row);
				Color colorTocolor = new Color (71 / 255f, 200 / 255f, 202 / 255f);
				cellObj.GetComponent<TextMesh> ().color = colorTocolor;				
				wordIndex++;
				end_Row = start_Row - wordIndex;
			}
		}
	}

	static Direction GetDirection (Vector2 Start_XY, Vector2 End_XY)
	{
		Direction direction = Direction.unDefined;
		// Equal x means vertical and equal y means horizontal; every other pair counts as
		// diagonal.
		if (End_XY.x == Start_XY.x) {
			direction = Direction.Vertical;
		} else if (Start_XY.y == End_XY.y) {
			direction = Direction.Horizontal;
		} else {
			direction = Direction.Diagonal;
		}
		return direction;
	}
}
