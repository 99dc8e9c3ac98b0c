/*
 * Pages through levels 30 at a time, branching on the GameObject's name, "Next" or "Back". Start
 * shows those buttons only when GetCountOfAllRowsInDB reports more than 30 rows. A release then
 * moves the static RunTime_LevelPage.StartLevelRef by 30 and reloads the scene to draw the new
 * page.
 */
using UnityEngine;

public class nextButton : MonoBehaviour {

    public TextMesh txt_Levels_No;
	// Use this for initialization
	void Start () {
        // 30 or fewer rows fit on one page, so both buttons are hidden; objects with any other
        // name are left as they are.
        if (GetCountOfAllRowsInDB.Number_Of_Rows_In_DB <= 30) 
        {
           
                if (transform.name == "Next")
                {

                    transform.gameObject.SetActive(false);
                }
                if (transform.name == "Back")
                {

                    transform.gameObject.SetActive(false);
                }
        }
        else if (GetCountOfAllRowsInDB.Number_Of_Rows_In_DB > 30)
        {




            if (transform.name == "Next")
            {

                transform.gameObject.SetActive(true);
            }
            if (transform.name == "Back")
            {

                transform.gameObject.SetActive(true);
            }


        }
	}

    void OnMouseUp()
    {
        print("StartLevelRef : " + RunTime_LevelPage.StartLevelRef);
        // Acts only when buttonEffect reports inRegion as true at release.
        if (GetComponent<buttonEffect>().inRegion)
        {
            

            if (transform.name == "Next")
            {
                
                // Next advances only while the new start is still below the row count. With 75
                // rows, 0 goes to 30 and 30 goes to 60, but 60 stays because 90 is not below 75.
                int tempLevelTitleNumberAfterNext = RunTime_LevelPage.StartLevelRef + 30;
                if (tempLevelTitleNumberAfterNext < GetCountOfAllRowsInDB.Number_Of_Rows_In_DB)
                {
                    RunTime_LevelPage.StartLevelRef += 30;
                    // StartLevelRef is static, so it keeps its new value across the scene reload
                    // that redraws the page.
                    Application.LoadLevel(Application.loadedLevel);
                }
            }
            else if (transform.name == "Back")
            {
                             
                // Back stops at 0: 60 goes to 30 and 30 goes to 0, but 0 stays because −30 is
                // negative.
                int tempLevelTitleNumberAfterBack = RunTime_LevelPage.StartLevelRef - 30;
                if (tempLevelTitleNumberAfterBack >= 0)
                {
                    RunTime_LevelPage.StartLevelRef -= 30;
                    Application.LoadLevel(Application.loadedLevel);
                }
            }
        }

    }

    void OldLogic()
    {
        if (transform.name == "Next")
        {
            for (int i = 1; i <= 30; i++)
            {
                GameObject tempBtn = GameObject.Find(i.ToString());

                tempBtn.GetComponentInChildren<TextMesh>().text = ((int.Parse(tempBtn.GetComponentInChildren<TextMesh>().text)) + 30).ToString();
                print(" next level  " + (int.Parse(tempBtn.GetComponentInChildren<TextMesh>().text) + 30).ToString());

            }


        }

        else if (transform.name == "Back")
        {

            for (int i = 1; i <= 30; i++)
            {
                GameObject tempBtn = GameObject.Find(i.ToString());

                tempBtn.GetComponentInChildren<TextMesh>().text = ((int.Parse(tempBtn.GetComponentInChildren<TextMesh>().text)) - 30).ToString();

            }
        }
    }
}
