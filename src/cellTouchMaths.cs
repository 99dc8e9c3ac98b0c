/*
 * Handles drag selection across grid cells for the maths puzzle. Pressing a cell records it as the
 * shared StartCell and picks the puzzle entry that starts there. Entering a cell updates EndCell,
 * and dragging recomputes whether start and end share a row, a column or a diagonal. On release,
 * an EndCell matching the entry's end draws a coloured line, removes the entry and recolours its
 * label. An empty list completes the level.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class cellTouchMaths : MonoBehaviour
{
    public int CellIndex_Row, CellIndex_Column;
    /// <summary>
    /// Shared by all cells, since press, enter and release can happen on different cells.
    /// </summary>
    public static GameObject StartCell, EndCell;
    public static bool sameX, sameY, bothXy_Same;
    /// <summary>
    /// Drag endpoints in world space; both are zeroed on release.
    /// </summary>
    public static Vector3 renPos1, renPos2;


    LevelWordInfo selectedWordStart;
    public static bool isCompletedWords;
    public static bool isUp;
    public Material LineMaterial;
    /// <summary>
    /// Only logged; the colour counter actually used is the shared one in mathsLevels.
    /// </summary>
    int ColorCounter;

   
    Animator anim;
    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
            isCompletedWords = false;
    }
	void Update () {
    }
    void OnMouseDown()
    {
        print("OnMouseDown ");

        isUp = false;
        StartCell = transform.gameObject;
        renPos1 = new Vector3(StartCell.transform.position.x, StartCell.transform.position.y, 0);
        renPos2 = renPos1;

        for (int i = 0; i < mathsLevels.levelWordsList.Count; i++)
        {
            // If several entries start at this cell, the last one in the list is kept.
            if (StartCell.GetComponent<cellTouchMaths>().CellIndex_Row == mathsLevels.levelWordsList[i].start_XY.x && StartCell.GetComponent<cellTouchMaths>().CellIndex_Column == mathsLevels.levelWordsList[i].start_XY.y)
            {
                selectedWordStart = mathsLevels.levelWordsList[i];
                print(selectedWordStart.id + " Size of  list : " + mathsLevels.levelWordsList.Count);
            }
        }


    }
    void OnMouseUp()
    {
        renPos2 = Vector3.zero;
        renPos1 = Vector3.zero;

            isUp = true;
        // A release where the end cell is the start cell, or where no cell was ever entered,
        // selects nothing.
        if (EndCell != null && StartCell != null && EndCell != StartCell)
        {
            if (selectedWordStart != null && EndCell.GetComponent<cellTouchMaths>().CellIndex_Row == selectedWordStart.end_XY.x && EndCell.GetComponent<cellTouchMaths>().CellIndex_Column == selectedWordStart.end_XY.y)
            {
                print(selectedWordStart.wordString + " is  " + mathsLevels.levelWordsList.Contains(selectedWordStart));
                if (mathsLevels.levelWordsList.Contains(selectedWordStart))
                {
                    
                        GameObject temp = new GameObject("Strip");
                        LineRenderer line = temp.AddComponent<LineRenderer>();

                        line.SetColors(mathsLevels.colList[mathsLevels.ColorCounter], mathsLevels.colList[mathsLevels.ColorCounter]);
                        line.material = LineMaterial;
                        line.SetWidth(1, 1);
                        line.SetPosition(0, StartCell.transform.position);
                        line.SetPosition(1, EndCell.transform.position);

                        // Colours cycle, so with four colours the counter runs 0, 1, 2, 3 and
                        // wraps back to 0.
                        if (mathsLevels.ColorCounter < mathsLevels.colList.Length - 1)
                            mathsLevels.ColorCounter++;
                        else
                            mathsLevels.ColorCounter = 0;



                     


                        print("ColorCount " + ColorCounter);

                        print("selectedWordStart.id " + selectedWordStart.id);

                }

                    // Once removed, the entry no longer counts toward the remaining words checked
                    // below.
                    for (int i = 0; i < selectedWordStart.wordString.Length; i++)
                    {
                        Color tempCol = new Color(205 / 255f, 154 / 255f, 249 / 255f);

                        mathsLevels.levelWordsList.Remove(selectedWordStart);

                        GameObject.Find("word" + selectedWordStart.id).GetComponent<TextMesh>().color = tempCol;
                    }

            }
        }
        else
        {

            print("same cell .........");
        }




        


        // An empty list ends the level. The next level is unlocked if it is above the stored
        // maximum, levels up to 250 are logged, and a loaded interstitial ad is shown. Win's latch
        // is reset so its strip appears.
        if (mathsLevels.levelWordsList.Count == 0)
        {
            print("You Win ... ");

            isCompletedWords = true;

            // For level 7 with MaxLevelUnlock 5 the stored maximum becomes 8; with a maximum of 9
            // it stays.
            int nextLevel = (loadLevel.levelSwitchValue + 1);
            if (nextLevel > PlayerPrefs.GetInt("MaxLevelUnlock", 1))
            {
                PlayerPrefs.SetInt("MaxLevelUnlock", nextLevel);

            }

            if (loadLevel.levelSwitchValue <= 250)
            {
                FlurryManager.logEvent("level_success_" + loadLevel.levelSwitchValue);
            }

            if (loadAdd.interstitial_game_start.IsLoaded())
            {
                loadAdd.interstitial_game_start.Show();
            }


            Win.Once = false;

        }


    }
    void OnMouseEnter()
    {
        EndCell = transform.gameObject;
        // The hover animation flag is cleared 1.5 seconds later by DelayForAnimation.
        anim.SetBool("cellEffect", true);
        StartCoroutine(DelayForAnimation());
    }
    void OnMouseDrag()
    {
        isUp = false;
        renPos2 = new Vector3(EndCell.transform.position.x, EndCell.transform.position.y, 0);



        if (StartCell.GetComponent<cellTouchMaths>().CellIndex_Row == EndCell.GetComponent<cellTouchMaths>().CellIndex_Row)
        {
            sameX = true;
        }
        else
        {
            sameX = false;
        }
        if (StartCell.GetComponent<cellTouchMaths>().CellIndex_Column == EndCell.GetComponent<cellTouchMaths>().CellIndex_Column)
        {
            sameY = true;
        }
        else
        {
            sameY = false;
        }

        // Equal absolute row and column differences mean a 45-degree diagonal, for example rows 2
        // to 5 with columns 1 to 4.
        if (Mathf.Abs(StartCell.GetComponent<cellTouchMaths>().CellIndex_Row - EndCell.GetComponent<cellTouchMaths>().CellIndex_Row) == Mathf.Abs(StartCell.GetComponent<cellTouchMaths>().CellIndex_Column - EndCell.GetComponent<cellTouchMaths>().CellIndex_Column))
        {
            bothXy_Same = true;
        }
        else
        {
            bothXy_Same = false;
        }
    }
    IEnumerator DelayForAnimation()
    {
        yield return new WaitForSeconds(1.5f);
        anim.SetBool("cellEffect", false);
    }
}
