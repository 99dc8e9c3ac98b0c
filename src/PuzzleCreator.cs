/*
 * Writes a word's letters into grid cell objects found by name and fills a list label with the
 * whole word. MakeWord classifies the segment from the start cell to the end cell, then walks it
 * cell by cell and places letter j at each step. Cells are looked up by the name Cell_x_y, so
 * those objects must exist before either method is called.
 */
using UnityEngine;
public class PuzzleCreator : MonoBehaviour {

    public static void MakeWord(LevelWordInfo word)
    {
        // Horizontal walks x upward from start to end inclusive along the start row; only this
        // branch tags its cells validCell.
        if (GetDirection(word.start_XY, word.end_XY) == Direction.Horizontal)
        {

            int startX = (int)word.start_XY.x;
            int endX = (int)word.end_XY.x;
            int j = 0;
            for (int i = startX; i < endX + 1; i++)
            {
                GameObject obj = GameObject.Find("Cell_" + i + "_" + word.start_XY.y);
                obj.GetComponent<TextMesh>().text = word.wordString[j];
                obj.tag = "validCell";
                j++;

            }
        }
        else if (GetDirection(word.start_XY, word.end_XY) == Direction.Vertical)
        {


            int startY = (int)word.start_XY.y;
            int endY = (int)word.end_XY.y;
            int j = 0;
            // Vertical walks y downward, so a start of (2,5) and an end of (2,3) fills cells 2_5,
            // 2_4 and 2_3 with letters 0, 1 and 2.
            for (int i = startY; i >= endY; i--)
            {

                GameObject obj = GameObject.Find("Cell_" + word.start_XY.x + "_" + i);
                obj.GetComponent<TextMesh>().text = word.wordString[j];
                j++;
            }
        }
        else if (GetDirection(word.start_XY, word.end_XY) == Direction.Diagonal)
        {

            int startX = (int)word.start_XY.x;
            int endX = (int)word.end_XY.x;
            int startY = (int)word.start_XY.y;
            int j = 0;
            int k = startY;


            // When both x and y fall, x steps down; otherwise x steps up. In both loops y is
            // recomputed as startY minus the letters placed so far, so y descends each step.
            if (startX > endX && startY > (int)word.end_XY.y)
            {
                for (int i = startX; i >= endX; i--)
                {
                    GameObject obj = GameObject.Find("Cell_" + i + "_" + k);
                    obj.GetComponent<TextMesh>().text = word.wordString[j];
                    j++;
                    k = startY - j;
                }
            }
            else
            {
                for (int i = startX; i <= endX; i++)
                {
                    GameObject obj = GameObject.Find("Cell_" + i + "_" + k);
                    obj.GetComponent<TextMesh>().text = word.wordString[j];
                    j++;
                    k = startY - j;
                }
            }


        }

    }



    public static void MakeListWord(LevelWordInfo listWord)
    {
        GameObject temp = GameObject.Find("word" + listWord.id);
        if (temp != null)
        {
            // Letters are appended to whatever text the label already holds, and a missing label
            // is skipped silently.
            for (int i = 0; i < listWord.wordString.Length; i++)
            {
                temp.GetComponent<TextMesh>().text += listWord.wordString[i];
            }
        }
    }


    static Direction GetDirection(Vector2 Start_XY, Vector2 End_XY)
    {
        Direction tempDirection = Direction.unDefined;

        // Equal x is tested first, so a word whose start and end are the same cell counts as
        // vertical.
        if (End_XY.x == Start_XY.x)
        {
            tempDirection = Direction.Vertical;
        }
        else if (Start_XY.y == End_XY.y)
        {
            tempDirection = Direction.Horizontal;

        }
        else
        {

            tempDirection = Direction.Diagonal;

        }

        return tempDirection;
    }


}
