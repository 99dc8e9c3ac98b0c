/*
 * Shows a best completion time for the current level as mm:ss on this object's TextMesh. Start
 * reads the stored best and displays it, choosing the theme store and
 * loadLevelUI.levelSwitchValueTheme when Go.whichMode is "theme", and the regular store with
 * loadLevelUI.levelSwitchValue otherwise. Update watches the static CellTouch.isCompletedWords
 * flag, which other scripts set and clear. While it is set, Update compares inGameTime.time with
 * the same mode's stored best, saves a lower value, and shows the finished time from
 * inGameTime.min and inGameTime.sec.
 */
using UnityEngine;

public class bestTime : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Start shows the stored best time; Update stores a new best when CellTouch reports
        // completion.
        print(" for level " + loadLevelUI.levelSwitchValue + "    best time is : " + PreferenceManager.GetLevelBestTime(loadLevelUI.levelSwitchValue));
        // These read PlayerPrefs directly under the keys best_time_1 to best_time_5, so an unset
        // key logs 0 rather than the int.MaxValue marker.
        print("l1 " + PlayerPrefs.GetInt("best_time_1"));
        print("l2 " + PlayerPrefs.GetInt("best_time_2"));
        print("l3 " + PlayerPrefs.GetInt("best_time_3"));
        print("l4 " + PlayerPrefs.GetInt("best_time_4"));
        print("l5 " + PlayerPrefs.GetInt("best_time_5"));
        // The mode picks both the store and the level index: theme mode uses
        // levelSwitchValueTheme, every other mode uses levelSwitchValue.
        if (Go.whichMode == "theme")
        {
            // int.MaxValue marks a level with no best time yet, so any finished time beats it.
            if (PreferenceManager.GetThemeLevelBestTime(loadLevelUI.levelSwitchValueTheme) == int.MaxValue)
            {
                GetComponent<TextMesh>().text = "00:00";


            }
            else
            {
                int time = PreferenceManager.GetThemeLevelBestTime(loadLevelUI.levelSwitchValueTheme);
                // Stored values are whole seconds. For example, 125 gives 2 and 5, shown as
                // "02:05".
                int min = time / 60;
                int sec = time % 60;
                print("MinFromPref " + min);
                print("SecFromPref " + sec);
                // A single-digit second is padded first, with minutes forced to two digits. For
                // example, 605 gives 10 and 5, shown as "10:05".
                if (sec <= 9)
                {
                    GetComponent<TextMesh>().text = min.ToString("00") + ":0" + sec;
                }
                else if (min <= 9)
                {
                    // Reached only when seconds already have two digits, so only the minute needs
                    // a leading zero, e.g. 62 gives "01:02"? No: 62 has sec 2 and takes the branch
                    // above; 102 gives 1 and 42, shown as "01:42".
                    GetComponent<TextMesh>().text = "0" + min + ":" + sec;
                }
                else
                {
                    // Both parts have two or more digits here, e.g. 754 gives "12:34".
                    GetComponent<TextMesh>().text = string.Empty + min + ":" + sec;
                }
            }
        }
        else
        {
            // Same display steps as the theme branch, but against the regular level store.
            if (PreferenceManager.GetLevelBestTime(loadLevelUI.levelSwitchValue) == int.MaxValue)
            {
                GetComponent<TextMesh>().text = "00:00";


            }
            else
            {
                int time = PreferenceManager.GetLevelBestTime(loadLevelUI.levelSwitchValue);
                int min = time / 60;
                int sec = time % 60;
                print("MinFromPref " + min);
                print("SecFromPref " + sec);
                if (sec <= 9)
                {
                    GetComponent<TextMesh>().text = min.ToString("00") + ":0" + sec;
                }
                else if (min <= 9)
                {
                    GetComponent<TextMesh>().text = "0" + min + ":" + sec;
                }
                else
                {
                    GetComponent<TextMesh>().text = string.Empty + min + ":" + sec;
                }
            }
        }
    }




    // Update is called once per frame
    void Update()
    {
        // Runs every frame while the flag is set, so the comparison repeats. Strict less-than
        // means a tie never rewrites the stored value.
        if (CellTouch.isCompletedWords)
        {
            print(CellTouch.isCompletedWords);

            // This unpadded text is replaced later in the same frame by one of the padded branches
            // below.
            GetComponent<TextMesh>().text = string.Empty + inGameTime.min + ":" + inGameTime.sec;

            // All three branches run the same best-time check and differ only in how the text is
            // padded, matching the cases in Start.
            if (inGameTime.sec <= 9)
            {
                if (Go.whichMode == "theme")
                {
                    // The time is truncated to whole seconds when stored, but compared before
                    // truncation.
                    if (inGameTime.time < PreferenceManager.GetThemeLevelBestTime(loadLevelUI.levelSwitchValueTheme))
                        PreferenceManager.SetThemeLevelBestTime(loadLevelUI.levelSwitchValueTheme, (int)inGameTime.time);
                }
                else
                {
                    // Because the stored value is truncated, a run of 64.8 s is saved as 64, and a
                    // later run of 64.5 s still counts as faster.
                    if (inGameTime.time < PreferenceManager.GetLevelBestTime(loadLevelUI.levelSwitchValue))
                        PreferenceManager.SetLevelBestTime(loadLevelUI.levelSwitchValue, (int)inGameTime.time);
                }
                GetComponent<TextMesh>().text = inGameTime.min.ToString("00") + ":0" + inGameTime.sec;

            }
            else if (inGameTime.min <= 9)
            {
                if (Go.whichMode == "theme")
                {
                    if (inGameTime.time < PreferenceManager.GetThemeLevelBestTime(loadLevelUI.levelSwitchValueTheme))
                        PreferenceManager.SetThemeLevelBestTime(loadLevelUI.levelSwitchValueTheme, (int)inGameTime.time);
                }
                else
                {
                    if (inGameTime.time < PreferenceManager.GetLevelBestTime(loadLevelUI.levelSwitchValue))
                        PreferenceManager.SetLevelBestTime(loadLevelUI.levelSwitchValue, (int)inGameTime.time);
                }
                GetComponent<TextMesh>().text = "0" + inGameTime.min + ":" + inGameTime.sec;
            }
            else
            {
                if (Go.whichMode == "theme")
                {
                    if (inGameTime.time < PreferenceManager.GetThemeLevelBestTime(loadLevelUI.levelSwitchValueTheme))
                        PreferenceManager.SetThemeLevelBestTime(loadLevelUI.levelSwitchValueTheme, (int)inGameTime.time);
                }
                else
                {
                    if (inGameTime.time < PreferenceManager.GetLevelBestTime(loadLevelUI.levelSwitchValue))
                        PreferenceManager.SetLevelBestTime(loadLevelUI.levelSwitchValue, (int)inGameTime.time);
                }
                // Minutes and seconds both have two or more digits here, so no padding is added.
                GetComponent<TextMesh>().text = string.Empty + inGameTime.min + ":" + inGameTime.sec;
            }

            // Logs once per frame for as long as the completion flag stays set.
            print("level number is : " + loadLevelUI.levelSwitchValue);
        }
    }
}
