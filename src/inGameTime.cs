/*
 * Runs the level clock while CellTouch.isCompletedWords is false, counting fixed steps to advance
 * static seconds and minutes and writing them as mm:ss to this object's TextMesh. The static time
 * field holds seconds since level load and is read by the level-clear score.
 */
using UnityEngine;

public class inGameTime : MonoBehaviour {

	private float counter = 0;
	public static float sec = 0;
	public static float min = 0;
	public static float time = 0;
    private string RoundedTime = string.Empty;
    private float delay = 50;
    private TextMesh curDate;

    // Use this for initialization
    void Start () {
        time = 0;
        min = 0;
        sec = 0;
        RoundedTime = string.Empty;
        GetComponent<TextMesh>().text = "00:00";
        if(Application.loadedLevelName == "DailyWordSearch") {
            curDate = GameObject.Find("CurrentDate_text").GetComponent<TextMesh>();
        }
    }

    private void FixedUpdate()
    {
        if(!CellTouch.isCompletedWords) {
            Timer();
        }
    }

    private void Timer() {
        // counter runs from 0 to 50 and resets on reaching delay, so the clock ticks once per 51
        // fixed steps rather than from real elapsed time.
        if(counter >= delay) {
            counter = 0;
            if(sec >= 59) {
                sec = 0;
                print("min ");
                // Minutes wrap from 59 to 0, so the clock never shows hours.
                if(min >= 59) {
                    print("hours ");
                    min = 0;
                } else {
                    min++;
                }
            } else {
                sec++;
            }
            time = Time.timeSinceLevelLoad;
            RoundedTime = string.Format("{0:0.00}",time);
            // Only the smaller field is padded: 3 min 7 s shows 03:07, 3 min 12 s shows 03:12, and
            // 12 min 30 s shows 12:30.
            if(sec <=9)
            {
                GetComponent<TextMesh>().text =min.ToString("00")+":0"+sec;
            }
            else if(min <= 9)
            {
                GetComponent<TextMesh>().text ="0"+min+":"+sec;
            }
            else
            {
                GetComponent<TextMesh>().text =string.Empty+min+":"+sec;
            }
        } else
        {
            counter++;
        }
    }
}
