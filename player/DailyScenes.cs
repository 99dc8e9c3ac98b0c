/*
 * Builds the daily puzzle scene. One pair of cap prefabs is shared by the cell prefab and the live
 * line, and the win strip's children are made before the strip is handed to WinObject.
 */
using UnityEngine;

public static partial class Scenes
{
    /// <summary>The day's puzzle: the grid (DailyWordFromParse with CellTouchDailyWord cells) built from
    /// dailyLevelFromDataBase.DailyWordList, the date, the word list, the live line, the clock, the win and the quit dialog.</summary>
    static void DailyWordSearch()
    {
        MainCamera();
        // The same two caps go to the cell prefab's handler and to DrawLineDailyWord. WordGrid, by
        // contrast, gives caps only to its line.
        GameObject left = Cap("roundedCircleLeft"), right = Cap("roundedCircleRight");
        DailyWordFromParse grid = Add<DailyWordFromParse>(Obj("Grid"));
        grid.CellPrefab = CellPrefab<CellTouchDailyWord>();
        // The handler is read back from the prefab so the caps and the strip material can be set
        // on it directly.
        CellTouchDailyWord cell = grid.CellPrefab.GetComponent<CellTouchDailyWord>();
        cell.roundedCircleLeft = left;
        cell.roundedCircleRight = right;
        cell.LineMaterial = new Material("strip");
        Add<getDate>(Label("CurrentDate_text", string.Empty, -3, 10).gameObject);
        WordList();
        GameObject line = Obj("DrawLineDailyWord");
        DrawLineDailyWord drawLine = Add<DrawLineDailyWord>(line);
        drawLine.lineRenderer = Add<LineRenderer>(line);
        drawLine.pos1 = Obj("pos1").transform;
        drawLine.pos2 = Obj("pos2").transform;
        drawLine.roundedCircleLeft = left;
        drawLine.roundedCircleRight = right;
        Add<inGameTime>(Label("inGameTime", "00:00", 3, 10).gameObject);
        // The strip sits at y 30. Its time label and next button are built as children before
        // WinObject deactivates the strip, so they are hidden along with it.
        GameObject strip = Obj("WinStrip", -1, 30);
        Label("txt_time", string.Empty, 0, 1, strip);
        // The next button is held by the grid, not by Win.
        grid.nextLevelButton = Obj("nextLevelButton", 0, -2, strip);
        WinObject(strip);
        QuitDialog();
    }
}
