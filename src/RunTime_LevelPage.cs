/*
 * Builds a level-select grid of button prefabs, one per row of the levels table, numbered from the
 * StartLevelRef offset. Start counts the rows first, then fills up to six rows by five columns,
 * top row first and left to right. Each button is named and labelled with its level number, and
 * the parent is then shifted so the grid sits around the origin.
 */
using UnityEngine;
using System.IO;
using Mono.Data.Sqlite;
using System.Data;

public class RunTime_LevelPage : MonoBehaviour
{
    public GameObject PrefabButton;
    int counter;
    int numberOfRows = 6;
    int numberOfColumns = 5;

    public static int StartLevelRef = 0;
    // Use this for initialization
    void Start()
    {
        print("Started");
        int rowCount = GetCountOfAllRowsInDBMethod();
  
        for (int i = numberOfRows; i >= 1; i--)
        {
            for (int j = 1; j <= numberOfColumns; j++)
            {
                // With StartLevelRef 30 and 40 rows, only ten buttons appear, numbered 31 to 40.
                if ((counter + StartLevelRef) < rowCount)
                {
                    GameObject btn = Instantiate(PrefabButton) as GameObject;
                    btn.transform.parent = this.gameObject.transform;

                    btn.transform.position = new Vector3(j, i, 0);
                    counter = counter + 1;
                    btn.name = (counter + StartLevelRef).ToString();
                    btn.GetComponentInChildren<TextMesh>().text = (counter + StartLevelRef).ToString();
                }


            }
        }
        // With 5 columns and 6 rows the parent moves to (-3, -3.5), the middle of buttons placed
        // at x 1 to 5 and y 1 to 6.
        gameObject.transform.position = new Vector3(-numberOfColumns / 2f - 0.5f, -numberOfRows / 2f - 0.5f, 0f);

    }

    int GetCountOfAllRowsInDBMethod()
    {


        
        GetCountOfAllRowsInDB.Number_Of_Rows_In_DB = 0;
        string conn = string.Empty;




      
        conn = "URI=file:" + Application.persistentDataPath + "sample.db";

       
        string filepath = Application.persistentDataPath + "sample.db";


        // On first run the bundled database is copied out of the package into persistent storage,
        // busy-waiting until the read completes, because the connection string points at that
        // copy.
        if (!File.Exists(filepath))
        {
            WWW load = new WWW("jar:file://" + Application.dataPath + "!/assets/" + "sample.db");
            while (!load.isDone) { }
            File.WriteAllBytes(filepath, load.bytes);
        }



        IDbConnection dbcon;
        dbcon = new SqliteConnection(conn);
        dbcon.Open();

        IDataReader reader;
        string sqlQuery = "SELECT * FROM levels";



        IDbCommand cmnd_read = dbcon.CreateCommand();


        cmnd_read.CommandText = sqlQuery;





        reader = cmnd_read.ExecuteReader();


        // Rows are counted by reading each one, and the total is also left in the shared static
        // Number_Of_Rows_In_DB.
        while (reader.Read())
        {
            GetCountOfAllRowsInDB.Number_Of_Rows_In_DB++;
        


        }

        print(" Number_Of_Rows_In_DB  == " + GetCountOfAllRowsInDB.Number_Of_Rows_In_DB);




        reader.Close();
        reader = null;

        cmnd_read.Dispose();




        dbcon.Close();
        dbcon = null;



        return GetCountOfAllRowsInDB.Number_Of_Rows_In_DB;
    }


    // Update is called once per frame
    void Update()
    {

    }


}
