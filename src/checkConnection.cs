/*
 * When the button is released inside its region, this shows a loader panel and queries the Parse
 * class dailyWordSearch for the row whose date equals today's date string. The query's
 * continuation fills a shared static list with that row's date, level number and twelve words. It
 * then sets a flag that Update polls to load the DailyWordSearch scene. Separately, Update counts
 * a 10 second timeout from the tap; when it expires, Update moves the loader away and shows a
 * connection message for 3 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class checkConnection : MonoBehaviour {

    private float TimeOut = 0;
    private bool ThreadEnded = false;
    private bool TimeOutBool = false;
    public static string CurrentDate = "0/0/0";
    public static List<string> DailyWordList;		
    public static float deleteAfterTest;
    // Use this for initialization
    void Start () {
        // The format is day first with zero padding, so the stored date column must hold the same
        // dd/MM/yyyy text for the equality query to match a row.
        CurrentDate = System.DateTime.Today.ToString("dd/MM/yyyy");
    }

    void OnMouseUp() {

        // Only a release inside the region reported by buttonEffect starts the request and arms
        // the timeout.
        if(GetComponent<buttonEffect>().inRegion) {
            TimeOutBool = true;
            GameObject obj = GameObject.Find("Panel_loader");
            obj.transform.position = new Vector3(0,0,obj.transform.position.z);
            ReadFromParse();
        }
    }
    IEnumerator Notify_Connection_Problem_Text() {
        GameObject.Find("txt_ConnectionException").GetComponent<TextMesh>().text = "Connection Problem";
        yield return new WaitForSeconds(3.0f);
        GameObject.Find("txt_ConnectionException").GetComponent<TextMesh>().text = string.Empty;
    }
	// Update is called once per frame
	void Update () {
        deleteAfterTest = Time.timeSinceLevelLoad;
        if(TimeOutBool) {
            // TimeOut adds each frame's deltaTime while armed, so the message appears about 10
            // seconds after the tap.
            if(TimeOut >= 10f) {
                TimeOutBool = false;
                TimeOut = 0;
                
                GameObject obj = GameObject.Find("Panel_loader");
                obj.transform.position = new Vector3(0,15,obj.transform.position.z);
                StartCoroutine(Notify_Connection_Problem_Text());
            } else {
                TimeOut += Time.deltaTime;
            }
        }
        // The continuation only raises this flag; the scene change itself happens here, in Unity's
        // per-frame Update.
        if(ThreadEnded) {
            Application.LoadLevel("DailyWordSearch");
        }
	}


    /// <summary>
    /// Reads from parse.
    /// </summary>
    private void ReadFromParse() {
        // Both statics point at one new list, so entries added by the continuation are also
        // visible through dailyLevelFromDataBase.
        dailyLevelFromDataBase.DailyWordList = DailyWordList = new List<string>();

        Parse.ParseQuery<Parse.ParseObject> query = Parse.ParseObject.GetQuery("dailyWordSearch")
        .WhereEqualTo("date",CurrentDate);
        query.FirstAsync().ContinueWith((task) =>
        {
            Parse.ParseObject dailyRow = task.Result;
            string currentdate = dailyRow.Get<string>("date");
            string str = dailyRow.Get<string>("word_1")+"  "+dailyRow.Get<string>("word_2");

            if(currentdate == CurrentDate) {
                print(currentdate + " " + str);
            }
            print( "  count " + DailyWordList.Count + " dgf");
            // The list ends up in this order: index 0 is the date, 1 is level_No, and 2 to 13 are
            // word_1 to word_12, 14 entries in all.
            DailyWordList.Add(dailyRow.Get<string>("date"));
            DailyWordList.Add(dailyRow.Get<string>("level_No"));
            DailyWordList.Add(dailyRow.Get<string>("word_1"));
            DailyWordList.Add(dailyRow.Get<string>("word_2"));
            DailyWordList.Add(dailyRow.Get<string>("word_3"));
            DailyWordList.Add(dailyRow.Get<string>("word_4"));
            DailyWordList.Add(dailyRow.Get<string>("word_5"));
            DailyWordList.Add(dailyRow.Get<string>("word_6"));
            DailyWordList.Add(dailyRow.Get<string>("word_7"));
            DailyWordList.Add(dailyRow.Get<string>("word_8"));
            DailyWordList.Add(dailyRow.Get<string>("word_9"));
            DailyWordList.Add(dailyRow.Get<string>("word_10"));
            DailyWordList.Add(dailyRow.Get<string>("word_11"));
            DailyWordList.Add(dailyRow.Get<string>("word_12"));

            print(currentdate + " " +DailyWordList[1] + "  count " + DailyWordList.Count + " dgf");
            ThreadEnded = true;
        });
    }

}
