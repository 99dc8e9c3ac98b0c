/*
 * Downloads word-level records from the Parse class WordDataBase and inserts each one into the
 * levels table of the local SQLite file. A tap shows the loader panel and starts an asynchronous
 * query. Its continuation runs off Unity's main thread, so it only writes to the database and sets
 * ThreadEnded. On the next frame, Update hides the loader, turns off the fetch button and raises
 * the stored record count. A 10-second timer started by the tap hides the loader and shows a
 * connection message if the fetch has not finished by then.
 */
using UnityEngine;
using System.Collections;
using Parse;
using System;
using System.IO;
using Mono.Data.Sqlite;
using System.Data;
using System.Collections.Generic;

public class ParseDemo : MonoBehaviour {

	#region Variables
	IDbConnection dbconn;
	static string conn =null;
	public static int Number_Of_Rows_IN_Parse_DB;
	/// <summary>
	/// Seconds since the tap, summed from Time.deltaTime while TimeOutBool is set.
	/// </summary>
	float TimeOut = 0f ;
	/// <summary>
	/// Set by the background continuation and read by Update, which does the scene work that has to
	/// run on the main thread.
	/// </summary>
	bool ThreadEnded = false;
	bool TimeOutBool = false;
	#endregion Variables

	#region EnumersatorMethods
	
	IEnumerator Notify_Connection_Problem_Text()
	{
		GameObject.Find("txt_ConnectionException").GetComponent<TextMesh>().text = "Connection Problem";
		// Shows the message, then clears it three seconds later.
		yield return new WaitForSeconds(3f);
		GameObject.Find("txt_ConnectionException").GetComponent<TextMesh>().text = string.Empty;
	} 
	#endregion EnumersatorMethods

	#region APICalls
	void Start () 
	{
		GameObject.Find("txt_ConnectionException").GetComponent<TextMesh>().text = string.Empty;
		// The connection opened here stays open until OnDestroy and is reused by the background callback.
		conn = "URI=file:" + Application.persistentDataPath+"sample.db";
		string filepath =Application.persistentDataPath +"sample.db";
		if(! File.Exists(filepath))
		{
			WWW loadDB = new WWW("jar:file://" +Application.dataPath +"!/assets/sample.db");
			while(!loadDB.isDone){}
			
			//then save to Application.persistentDataPath
			File.WriteAllBytes(filepath, loadDB.bytes);
		}

		dbconn = new SqliteConnection (conn);
		dbconn.Open ();

	}

	void OnMouseDown()
	{
		print("Down Detected");
		TimeOutBool = true;
		ReadFromParseDataBase();
	}

	void Update()
	{
		if(TimeOutBool)
		{
			// Fires once after about 10 seconds and resets the flag and the timer, so a later tap
			// starts a fresh count.
			if(TimeOut >= 10f)
			{
				TimeOutBool =false;
				TimeOut = 0f ;
				GameObject parentObject = GameObject.Find("Panel_loader");
				parentObject.transform.position = new Vector3(0f,15,parentObject.transform.position.z);
				StartCoroutine(Notify_Connection_Problem_Text());
			}
			else
			{
				TimeOut = TimeOut + Time.deltaTime ;
			}
		}
		
		if(ThreadEnded)
		{
			GameObject parentObject = GameObject.Find("Panel_loader");
			parentObject.transform.position = new Vector3(0f,15,parentObject.transform.position.z);
			GameObject clickToCallParse = GameObject.Find("ClickToCallParse");
			clickToCallParse.SetActive(false);
			ThreadEnded = false;
			TimeOutBool = false;
			
			// The stored count only grows; an equal or smaller remote count leaves the preference
			// unchanged.
			if(RecordsCountFromParse.recordCount > PreferenceManager.GetRecordsCount())
			{
				PreferenceManager.SetRecordsCount(RecordsCountFromParse.recordCount);
			}
		}
	}

	void OnDestroy()
	{
		dbconn.Close ();
	}

	#endregion APICalls

	/// <summary>
	/// Writes one sample level with three word strings to the remote class; SaveAsync is not
	/// awaited.
	/// </summary>
	void createParseObject() //This is for demo database purpose
	{
		ParseObject testObject = new ParseObject("WordDataBase");
		testObject["level_No"] = "1";
		
		testObject["word_1"] = "4,10,4,8,l,il,t";
		testObject["word_2"] = "0,0,2,0,s,im,r";
		testObject["word_3"] = "1,8,1,6,s,im,r";
		
		
		testObject.SaveAsync();
	}


	void ReadOneRecordFromParseDataBase()
	{
	}

	void ReadFromParseDataBase()
	{
		GameObject parentObject = GameObject.Find("Panel_loader");
		parentObject.transform.position = new Vector3(0f,0,parentObject.transform.position.z);		

		ParseQuery<ParseObject> query = ParseObject.GetQuery("WordDataBase");
		// One fetch returns at most 1000 objects.
		ParseQuery<ParseObject> limitQuery = query.Limit(1000);
		limitQuery.FindAsync().ContinueWith(t => {
			
			// If the query failed, reading Result throws here, ThreadEnded is never set, and only
			// the timeout in Update closes the loader.
			IEnumerable<ParseObject> results = t.Result;
			foreach(ParseObject entry in results)
			{
				// Incremented for each fetched entry and never reset here, so repeated taps add
				// up.
				Number_Of_Rows_IN_Parse_DB ++;
				string level_No = entry.Get<string>("level_No");
				string word_1 = entry.Get<string>("word_1");
				string word_2 = entry.Get<string>("word_2");
				string word_3 = entry.Get<string>("word_3");
				string word_4 = entry.Get<string>("word_4");
				string word_5 = entry.Get<string>("word_5");
				string word_6 = entry.Get<string>("word_6");
				string word_7 = entry.Get<string>("word_7");
				string word_8 = entry.Get<string>("word_8");
				string word_9 = entry.Get<string>("word_9");
				string word_10 = entry.Get<string>("word_10");
				string word_11 = entry.Get<string>("word_11");
				string word_12 = entry.Get<string>("word_12");
				
				IDbCommand dbcmd = dbconn.CreateCommand ();

				try
				{
					// Thirteen parameters fill the columns in table order: the level number, then
					// word_1 to word_12.
					string sqlQuery = "insert into levels values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)";
					
					dbcmd.CommandText = sqlQuery;
					string[] values = { level_No, word_1, word_2, word_3, word_4, word_5, word_6, word_7, word_8, word_9, word_10, word_11, word_12 };
					for(int p = 0; p < values.Length; p++)
					{
						IDbDataParameter param = dbcmd.CreateParameter();
						param.ParameterName = "@p" + p;
						// Null field values are stored as empty strings.
						param.Value = values[p] ?? string.Empty;
						dbcmd.Parameters.Add(param);
					}
					dbcmd.ExecuteNonQuery ();
					
					print("parse o/p :" + 
					      level_No + "   " + word_1 + "   " + word_2 + "  " + word_3 + "  " + word_4 + "   " + word_5 + "  " + word_6 + "  " + word_7 + "  " + word_8 + "  " + word_9 + "  " + word_10 + "  " + word_11 + "  " + word_12 
					      );
					print("Record Fetched ");
				}
				catch(Exception e)
				{
					// A failed insert, such as one with a duplicate primary key, is logged and
					// skipped, and the loop goes on with the next entry.
					print(" ! Please check for duplicate records in Primary Key " + e.Message);
				}
				dbcmd.Dispose ();
				
			}
			ThreadEnded = true;
			return;
		});
	}
}
