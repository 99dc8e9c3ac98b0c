/*
 * Counts the rows of the levels table in the local SQLite file at start-up and publishes the total
 * in the static Number_Of_Rows_In_DB. If no local copy exists yet, it first copies the bundled
 * database out of the app package.
 */
using UnityEngine;
using System.IO;
using Mono.Data.Sqlite;
using System.Data;

public class GetCountOfAllRowsInDB : MonoBehaviour {

	#region Variables

	public static int Number_Of_Rows_In_DB; 
	static string conn =null;
	#endregion Variables

	void Start () 
	{
		Number_Of_Rows_In_DB =0;
		conn = "URI=file:" + Application.persistentDataPath+"sample.db";
		string filepath =Application.persistentDataPath +"sample.db";
		if(! File.Exists(filepath))
		{
			WWW loadDB = new WWW("jar:file://" +Application.dataPath +"!/assets/sample.db");
			// Spins until the packaged file has been read, which blocks the frame, so the bytes
			// written below are complete.
			while(!loadDB.isDone){}
			
			//then save to Application.persistentDataPath
			File.WriteAllBytes(filepath, loadDB.bytes);
		}
		IDbConnection dbconn = new SqliteConnection (conn);
		dbconn.Open ();
		string sqlQuery = "SELECT * FROM levels";
		IDbCommand dbcmd = dbconn.CreateCommand ();
		dbcmd.CommandText = sqlQuery;
		IDataReader reader = dbcmd.ExecuteReader ();
		while(reader.Read())
		{
			Number_Of_Rows_In_DB ++;

		}
		print(" Number_Of_Rows_In_DB  == " + Number_Of_Rows_In_DB);

		reader.Close ();
		reader = null;
		dbcmd.Dispose ();
		dbcmd = null;
		dbconn.Close ();
		dbconn = null;
	}
}
