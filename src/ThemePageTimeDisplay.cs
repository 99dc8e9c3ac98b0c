/*
 * Shows a theme level's best time as minutes and seconds, taking the level number from the
 * object's name. A stored value of int.MaxValue means no time yet and shows 00:00.
 */
using UnityEngine;
using UnityEngine.UI;
public class ThemePageTimeDisplay : MonoBehaviour {

	// Use this for initialization
	void Start () {
        print("parent.parent " + transform.name);
        if (PreferenceManager.GetThemeLevelBestTime(int.Parse(gameObject.transform.name)) == int.MaxValue)
        {
            GetComponent<Text>().text = "00:00";
            print("here ");

        }
        else
        {
            print("here 2 " + (gameObject.transform.name));
            int time = PreferenceManager.GetThemeLevelBestTime(int.Parse(gameObject.transform.name));
            print("unformat " + time);
            // For 125 seconds, min is 2 and sec is 5, so the first branch shows 02:05.
            int min = time / 60;
            int sec = time % 60;
            if (sec <= 9)
            {
                GetComponent<Text>().text = min.ToString("00") + ":0" + sec;
            }
            else if (min <= 9)
            {
                GetComponent<Text>().text = "0" + min + ":" + sec;
            }
            else
            {
                GetComponent<Text>().text = string.Empty + min + ":" + sec;
            }
        }
    }
	
}
