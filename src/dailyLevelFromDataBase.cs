/*
 * Picks and loads the daily word-search level. Start draws a new level number from 100 to 199 only
 * when the stored date string differs from today's, so it draws at most once per day. A mouse-up
 * clears Go.whichMode, fills the static DailyWordList for the stored number through selectLevel,
 * then loads the DailyWordSearch scene. selectLevel copies sample.db out of the app package if it
 * is absent, reads the level's row from SQLite and appends its words.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using Mono.Data.Sqlite;


public class dailyLevelFromDataBase: MonoBehaviour
{

	static  string conn;

	public static List<string> DailyWordList;


	int randLevelNo;
	void Start ()
	{
		
		if (System.DateTime.Today.ToString ("dd/MM/yyyy") != PlayerPrefs.GetString ("currDate")) {

			PlayerPrefs.SetString ("currDate", System.DateTime.Today.ToString ("dd/MM/yyyy"));


			randLevelNo = UnityEngine.Random.Range (100, 200);
			PlayerPrefs.SetInt ("randLevelNo", randLevelNo);

		} else {
		
		
		
		
		}



	}


	private void OnMouseUp ()
	{
		
		FlurryManager.logEvent ("btn_today_level");
		Go.whichMode = string.Empty;
		selectLevel (PlayerPrefs.GetInt ("randLevelNo"));
		print ("random no is = " + randLevelNo);
		
		Application.LoadLevel ("DailyWordSearch");
		
		
	}


	private void selectLevel (int levelNo)
	{

		// The list starts with the date and the level number, and words follow from index 2.
		DailyWordList = new List<string> { PlayerPrefs.GetString ("currDate"), levelNo.ToString () };


		conn = "URI=file:" + Application.persistentDataPath + "sample.db"; //Path to database.

		string dstPath = Application.persistentDataPath + "sample.db";
		string srcPath;


		if (!File.Exists (dstPath)) {
			srcPath = "jar:file://" + Application.dataPath + "!/assets/" + "sample.db";
			WWW www = new WWW (srcPath);
			// Blocks until the packaged file is fully read, so the copy is complete before the
			// connection opens.
			while (!www.isDone) {
			}
			File.WriteAllBytes (dstPath, www.bytes);
		}

		IDbConnection dbconn;

		dbconn = new SqliteConnection (conn);
		dbconn.Open (); 

		IDbCommand dbcmd = dbconn.CreateCommand ();

		string sqlQuery;
		// When called from OnMouseUp, whichMode has just been emptied, so the levels table is
		// queried.
		if(Go.whichMode== "theme"){
			sqlQuery = "SELECT * FROM theme_table where levelNumber=@levelNo";
		}else{
			sqlQuery = "SELECT * FROM levels where levelNumber=@levelNo";
		}

		dbcmd.CommandText = sqlQuery;
		IDbDataParameter levelParam = dbcmd.CreateParameter ();
		levelParam.ParameterName = "@levelNo";
		levelParam.Value = levelNo;
		dbcmd.Parameters.Add (levelParam);
		IDataReader reader = dbcmd.ExecuteReader ();

		while (reader.Read ()) {

			print ("sec word " + reader.GetString (2));

			if (!reader.IsDBNull (6)) {

			}

			print ("before count " + DailyWordList.Count);

			// Columns 0 and 1 are skipped and each later non-null column is added, so a row of 8
			// columns with two nulls adds 4 words.
			for (int i = 2; i < reader.FieldCount; i++) {

				if (!reader.IsDBNull (i)) {
					DailyWordList.Add (reader.GetString (i));
					print ("reader in foor loop " + reader.GetString (i));
					

				}




			}
			print ("after count " + DailyWordList.Count);

		}

		reader.Close ();
		reader = null;
		dbcmd.Dispose ();
		dbcmd = null;
		dbconn.Close ();
		dbconn = null;

	}
}
