using UnityEngine;

public static partial class Scenes
{
    /// <summary>The maths build's level page: RunTime_LevelPage's thumbnails (loadLevel, lock prefab), made before
    /// Next and Back, whose nextButton reads the count that RunTime_LevelPage.Start sets; and its own loadAdd.</summary>
    static void LevelSelection()
    {
        MainCamera();
        Add<loadAdd>(Obj("loadAdd"));
        GameObject thumb = Prefab("Thumb");
        Label("label", string.Empty, 0, 0, thumb);
        Add<BoxCollider>(thumb);
        Add<loadLevel>(thumb).SpritePrefabLock = Cap("lock");
        Add<RunTime_LevelPage>(Obj("RunTime_LevelPage")).PrefabButton = thumb;
        TextMesh levelsNo = Label("txt_Levels_No", string.Empty, 0, 4.5f);
        foreach (string name in new[] { "Back", "Next" })
        {
            GameObject go = Tappable(name, name == "Back" ? -3 : 3, -4.5f);
            Add<buttonEffect>(go);
            Add<nextButton>(go).txt_Levels_No = levelsNo;
        }
    }

    /// <summary>The older level page: GetCountOfAllRowsInDB made before levelPageRuntime, which reads its count;
    /// thumbnails with LevelLockStatus; three placed thumbnails with level_lock_status; its own loadAdd.</summary>
    static void LevelPage()
    {
        MainCamera();
        Add<loadAdd>(Obj("loadAdd"));
        Add<GetCountOfAllRowsInDB>(Obj("GetCountOfAllRowsInDB"));
        GameObject thumb = Prefab("Thumb");
        Add<BoxCollider>(thumb);
        Add<LevelLockStatus>(thumb).SpritePrefabLock = Cap("lock");
        Add<levelPageRuntime>(Obj("levelPageRuntime")).LevelButtonPrefab = thumb;
        for (int id = 1; id <= 3; id++)
        {
            level_lock_status placed = Add<level_lock_status>(Tappable("thumb" + id, 2 * id - 4, -5));
            placed.levelThumbId = id;
            placed.SpritePrefabLock = Cap("lock");
        }
    }

    /// <summary>The maths build's game: mathsLevels' digit grid (cellTouchMaths cells), the sequence list,
    /// DrawLineMaths, inGameTime, and Win over a strip with its time (no next).</summary>
    static void MathsGame()
    {
        MainCamera();
        GameObject strip = Obj("WinStrip", -1, 30);
        Label("txt_WinTime", string.Empty, 0, 1, strip);
        mathsLevels grid = Add<mathsLevels>(Obj("Grid"));
        grid.CellPrefab = CellPrefab<cellTouchMaths>();
        grid.CellPrefab.GetComponent<cellTouchMaths>().LineMaterial = new Material("strip");
        grid.txt_Level_No = Label("txt_Level_No", string.Empty, -3, 10);
        grid.nextLevelButton = Obj("nextLevelButton", 0, -1, strip);
        WordList();
        GameObject line = Obj("DrawLineMaths");
        DrawLineMaths drawLine = Add<DrawLineMaths>(line);
        drawLine.lineRenderer = Add<LineRenderer>(line);
        drawLine.pos1 = Obj("pos1").transform;
        drawLine.pos2 = Obj("pos2").transform;
        Add<inGameTime>(Label("inGameTime", string.Empty, 3, 10).gameObject);
        WinObject(strip);
    }
}
