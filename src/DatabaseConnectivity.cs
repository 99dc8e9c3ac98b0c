/*
 * Loads the words for one level from a local SQLite file into the static allwordsList, first
 * copying the file out of the application package if it is not yet on disk.
 */
using UnityEngine;
using System.Data;
using UnityEngine.UI;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.IO;


public class DatabaseConnectivity : MonoBehaviour
{
	static string conn;
	public static string word1;	
	public static string word2;	
	public static string word3;	
	public static string SingleWord;	
	public static List<string>  allwordsList;	
	public static string[] allWordsFromDb=new string[13];
	public static int counter=0;
	
	void Start ()
	{	
		
	}	
	
	void Update ()
	{
	}

	public static void selectLevel(int levelNo){
		allwordsList = new List<string> ();
		// The file name is appended directly to persistentDataPath, and the same string backs both
		// the connection URI and the existence check.
		conn = "URI=file:" + Application.persistentDataPath + "sample.db";
		string filepath = Application.persistentDataPath + "sample.db";
		if (!File.Exists (filepath)) {			
			WWW loadDb = new WWW ("jar:file://" + Application.dataPath + "!/assets/sample.db");			
			// Blocks the calling frame until the packaged copy has been fully read.
			while (!loadDb.isDone) {}			
			File.WriteAllBytes (filepath, loadDb.bytes);
		}
		IDbConnection dbconn = new SqliteConnection (conn);
		dbconn.Open ();
		IDbCommand dbcmd = dbconn.CreateCommand ();
		
		// Go.whichMode picks the table, and the level number is bound as a parameter rather than
		// spliced into the SQL text.
		if(Go.whichMode=="theme")
			dbcmd.CommandText = "SELECT * FROM theme_table where levelNumber=@levelNo";
		else
			dbcmd.CommandText = "SELECT * FROM levels where levelNumber=@levelNo";
		IDbDataParameter levelParam = dbcmd.CreateParameter ();
		levelParam.ParameterName = "@levelNo";
		levelParam.Value = levelNo;
		dbcmd.Parameters.Add (levelParam);
		
		
		IDataReader reader = dbcmd.ExecuteReader ();
		while (reader.Read ()) {
			// Skips the first two columns and adds every non-null remaining column of every
			// matching row; if no row matches, the list stays empty.
			for (int i = 2; i < reader.FieldCount; i++) {
				if (!reader.IsDBNull (i))
					
					allwordsList.Add(reader.GetString (i));
				
			}
		}
		reader.Close ();
		reader = null;
		dbcmd.Dispose ();
		dbcmd = null;
		dbconn.Close ();
		dbconn = null;		
	}	
}
