/*
 * Logs the stored record count and asks Parse for the DB_Info row whose primary_id is 1, keeping
 * its records_count in the static recordCount. It then loads HomeScene after five seconds whether
 * or not that query has finished.
 */
using UnityEngine;
using System.Collections;
using Parse;




public class RecordsCountFromParse : MonoBehaviour {
    public static int recordCount;
    void Start()
    {
        print("recordCount at start from pref : " + PreferenceManager.GetRecordsCount());
        GetRecordsCountFromParse();
        StartCoroutine(LoadHomeScene());
        
    }



    void OnMouseDown()
    {
       
       
    }

    void GetRecordsCountFromParse()
    {
        var query = from DB_Info in ParseObject.GetQuery("DB_Info")
                    where DB_Info.Get<string>("primary_id") == "1"
                    select DB_Info;
        query.FirstAsync().ContinueWith(t =>
        {
            ParseObject obj = t.Result;
            string number = obj.Get<string>("records_count");
            // int.Parse throws if the stored text is not a number.
            recordCount = int.Parse(number);
            print("records count on parse : " + recordCount);
           
        });
    }

    IEnumerator LoadHomeScene()
    {
        yield return new WaitForSeconds(5f);
        Application.LoadLevel("HomeScene");
    }


}
