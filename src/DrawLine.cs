/*
 * Draws the live drag line and its two rounded end caps each frame from the static drag state of
 * CellTouch. Update copies CellTouch.renPos1 and renPos2 into the pos1 and pos2 transforms and
 * shows the caps only while the button is down. It colors the line and caps with
 * LoadGridAndSetWordsZoomCamera.colList at its current ColorCounter, then SetRoundedCircleAtEnds
 * places and rotates them. The caps are created once in Start and reused every frame.
 */
using UnityEngine;

public class DrawLine : MonoBehaviour {
    public LineRenderer lineRenderer;
    public Transform pos1, pos2;

    public GameObject roundedCircleRight;
    public GameObject roundedCircleLeft;
    GameObject roundEndStart;
    GameObject roundEndStop;

    void Awake()
    {
       
    }

	// Use this for initialization
	void Start () {
        // Starts with a zero-length line so nothing shows before the first drag.
        lineRenderer.SetPosition(0, Vector3.zero);
        lineRenderer.SetPosition(1, Vector3.zero);

        roundEndStart = (GameObject)Instantiate(roundedCircleLeft, pos1.position, Quaternion.identity);
        roundEndStop = (GameObject)Instantiate(roundedCircleRight, pos2.position,Quaternion.identity);
        // The caps are parked at (100, 100) until a straight or diagonal drag moves them onto the
        // line ends.
        roundEndStart.transform.position = new Vector3(100, 100, 0);
        roundEndStop.transform.position = new Vector3(100, 100, 0);
		print ("Vanish .. ");
    }
	
	// Update is called once per frame
	void Update () {
        
        // pos1 and pos2 are overwritten here every frame, so any other placement of them lasts at
        // most one frame.
        pos1.position = CellTouch.renPos1;
        pos2.position = CellTouch.renPos2;

        
		// Hides the cap sprites between drags while leaving the cap objects where they are.
		if (CellTouch.isUp) {
			roundEndStart.GetComponent<SpriteRenderer> ().enabled = false;    
			roundEndStop.GetComponent<SpriteRenderer> ().enabled = false;       
        
		} else {
			roundEndStart.GetComponent<SpriteRenderer> ().enabled = true;    
			roundEndStop.GetComponent<SpriteRenderer> ().enabled = true; 
		}
      

        // The line and caps read the palette entry at the current counter every frame, so they
        // change color as soon as the counter advances.
        lineRenderer.SetColors(LoadGridAndSetWordsZoomCamera.colList[LoadGridAndSetWordsZoomCamera.ColorCounter], LoadGridAndSetWordsZoomCamera.colList[LoadGridAndSetWordsZoomCamera.ColorCounter]);
     
        roundEndStart.GetComponent<SpriteRenderer>().color = LoadGridAndSetWordsZoomCamera.colList[LoadGridAndSetWordsZoomCamera.ColorCounter];
        roundEndStop.GetComponent<SpriteRenderer>().color = LoadGridAndSetWordsZoomCamera.colList[LoadGridAndSetWordsZoomCamera.ColorCounter];
        SetRoundedCircleAtEnds();
        
     
	
	}


    /// <summary>
    /// Only a straight or diagonal drag with both cells set moves the line and caps. For any other
    /// shape the line keeps its last endpoints while the button is held, and it collapses to the
    /// origin once CellTouch.isUp is true.
    /// </summary>
    void SetRoundedCircleAtEnds()
    {
        
        if (CellTouch.bothXy_Same || CellTouch.sameX || CellTouch.sameY)
        {
        
            if (CellTouch.StartCell != null && CellTouch.EndCell != null)
            {
          
                lineRenderer.SetPosition(0, pos1.position);
                lineRenderer.SetPosition(1, pos2.position);
            
                roundEndStart.transform.position = pos1.position;  
                roundEndStop.transform.position = pos2.position; 
            
                // sameX is checked before sameY and the diagonal; the caps turn -90 when the
                // column index falls from start to end and 90 otherwise.
                if (CellTouch.sameX)
                {
              
                        if (CellTouch.StartCell.GetComponent<CellTouch>().CellIndex_Column > CellTouch.EndCell.GetComponent<CellTouch>().CellIndex_Column)
                        {
                            print("p1 > p2");
                         
                            roundEndStart.transform.eulerAngles = new Vector3(0, 0, -90);
                            roundEndStop.transform.eulerAngles = new Vector3(0, 0, -90);
                        }
                        else
                        {
                            print("p1 < p2");
                            
                            roundEndStart.transform.eulerAngles = new Vector3(0,0,90);
                            roundEndStop.transform.eulerAngles = new Vector3(0, 0, 90);

                        }
                    }
                    else if (CellTouch.sameY)
                    {
                        // Same column index: 180 when the row index falls, 0 otherwise.
                        if (CellTouch.StartCell.GetComponent<CellTouch>().CellIndex_Row > CellTouch.EndCell.GetComponent<CellTouch>().CellIndex_Row)
                        {
                            roundEndStart.transform.eulerAngles = new Vector3(0,0,180);
                            roundEndStop.transform.eulerAngles = new Vector3(0, 0, 180);

                        }
                        else
                        {
                            roundEndStart.transform.eulerAngles = new Vector3(0, 0, 0);
                            roundEndStop.transform.eulerAngles = new Vector3(0, 0, 0);
                           
                        }
                    }
                    else if (CellTouch.bothXy_Same)
                    {
                        // Diagonal angles follow the signs of the index changes: column down and
                        // row up gives -45, both down gives 225, row down and column up gives 135,
                        // both up gives 45.
                        if (CellTouch.StartCell.GetComponent<CellTouch>().CellIndex_Column > CellTouch.EndCell.GetComponent<CellTouch>().CellIndex_Column
                            && CellTouch.StartCell.GetComponent<CellTouch>().CellIndex_Row < CellTouch.EndCell.GetComponent<CellTouch>().CellIndex_Row)
                        {
                            print("block 1");
                            roundEndStart.transform.eulerAngles = new Vector3(0, 0, -45);
                            roundEndStop.transform.eulerAngles = new Vector3(0, 0, -45);
                           
                        }
                            else if (CellTouch.StartCell.GetComponent<CellTouch>().CellIndex_Column > CellTouch.EndCell.GetComponent<CellTouch>().CellIndex_Column
                            && CellTouch.StartCell.GetComponent<CellTouch>().CellIndex_Row > CellTouch.EndCell.GetComponent<CellTouch>().CellIndex_Row)
                        {
                            print("block 2");
                            roundEndStart.transform.eulerAngles = new Vector3(0, 0, 225);
                            roundEndStop.transform.eulerAngles = new Vector3(0, 0, 225);
                           
                        }
                            else if (CellTouch.StartCell.GetComponent<CellTouch>().CellIndex_Row > CellTouch.EndCell.GetComponent<CellTouch>().CellIndex_Row
                            && CellTouch.StartCell.GetComponent<CellTouch>().CellIndex_Column < CellTouch.EndCell.GetComponent<CellTouch>().CellIndex_Column)
                        {
                            print("block 3");
                            roundEndStart.transform.eulerAngles = new Vector3(0, 0, 135);
                            roundEndStop.transform.eulerAngles = new Vector3(0, 0, 135);
                            
                        }
                        else if (CellTouch.StartCell.GetComponent<CellTouch>().CellIndex_Row < CellTouch.EndCell.GetComponent<CellTouch>().CellIndex_Row
                        && CellTouch.StartCell.GetComponent<CellTouch>().CellIndex_Column < CellTouch.EndCell.GetComponent<CellTouch>().CellIndex_Column)
                        {
                            print("block 4");
                            roundEndStart.transform.eulerAngles = new Vector3(0, 0, 45);
                            roundEndStop.transform.eulerAngles = new Vector3(0, 0, 45);
                           
                        }
                    }
                }
            }
            else if (CellTouch.isUp)
            {
                lineRenderer.SetPosition(0, Vector2.zero);
                lineRenderer.SetPosition(1, Vector2.zero);
            }

		
    }
	
}
