/*
 * Shows the win strip once a grid reports that all its words are found. Update polls three static
 * completion flags. The static Once latch, which cellTouchMaths resets to false when it sets its
 * flag, lets the strip, the star effect and the time display run once per win.
 */
using UnityEngine;

public class Win : MonoBehaviour {
    public static bool Once = false;

    public GameObject WinStrip;
    public GameObject starEffect;




    // Use this for initialization
    void Start () {
        WinStrip.SetActive(false);
       
    }
	
	// Update is called once per frame
	void Update () {
        if (CellTouch.isCompletedWords || cellTouchMaths.isCompletedWords || CellTouchDailyWord.isCompletedWords)
        {


            if (!Once)
            {
                WinStrip.SetActive(true);
                Once = true;
                // All three flags are cleared so the next win is detected afresh.
                CellTouch.isCompletedWords = cellTouchMaths.isCompletedWords = CellTouchDailyWord.isCompletedWords = false;
                
                



                GameObject temp = Instantiate(starEffect) as GameObject;
                temp.GetComponent<SpriteRenderer>().enabled = false;



                if (inGameTime.sec <= 9)
                {
                    WinStrip.GetComponentInChildren<TextMesh>().text = inGameTime.min.ToString("00") + ":0" + inGameTime.sec;

                }
                else if (inGameTime.min <= 9)
                {
                    WinStrip.GetComponentInChildren<TextMesh>().text = "0" + inGameTime.min + ":" + inGameTime.sec;

                }
                else
                {
                    WinStrip.GetComponentInChildren<TextMesh>().text = string.Empty + inGameTime.min + ":" + inGameTime.sec;
                }

                // Moves the main camera to a fixed x and y while keeping its depth.
                Camera.main.transform.position = new Vector3(-1, 30, Camera.main.transform.position.z);
             

            }

          


        }
       
       
	}
}
