/*
 * Renames each button in btnArray, in order, after the second column of the theme_table rows in
 * the local SQLite file. If no local copy exists, it first copies the packaged database out of the
 * app package.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine.UI;

public class NameButtonsAsPerTheme : MonoBehaviour {

	#region Variables
	public Button[] btnArray;
	string	conn = string.Empty;
	List<string> namesOfThemeLevel = new List<string>();

	#endregion Variables
	
	#region UnityApiCalls
	// Use this for initialization
	void Awake () 
	{
		getAllNamesFromThemeTable();
		for(int i=0;i<btnArray.Length;i++)
		{
			// Needs at least as many theme rows as buttons; with fewer rows, the index runs past
			// the list and throws.
			btnArray[i].name = namesOfThemeLevel[i];
		}
	}

	#endregion UnityApiCalls
	#region CustomMethods

	void getAllNamesFromThemeTable()
	{
		conn = "URI=file:" + Application.persistentDataPath+"sample.db";
		
		string filepath =Application.persistentDataPath +"sample.db";
		if(! File.Exists(filepath))
		{
			WWW loadDB = new WWW("jar:file://" +Application.dataPath +"!/assets/sample.db");
			while(!loadDB.isDone){}
			
			//then save to Application.persistentDataPath
			File.WriteAllBytes(filepath, loadDB.bytes);
		}
		IDbConnection dbconn = new SqliteConnection (conn);
		dbconn.Open ();
		IDbCommand dbcmd = dbconn.CreateCommand ();
		string sqlQuery = "SELECT * FROM theme_table";
		dbcmd.CommandText = sqlQuery;
		IDataReader reader = dbcmd.ExecuteReader ();
		while(reader.Read())
		{
			// Reads column index 1 as text in row order, so row n names button n.
			namesOfThemeLevel.Add(reader.GetString(1));
		}
		reader.Close ();
		reader = null;
		dbcmd.Dispose ();
		dbcmd = null;
		dbconn.Close ();
		dbconn = null;
		
	}
	#endregion CustomMethod

}
