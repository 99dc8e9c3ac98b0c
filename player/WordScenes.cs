using UnityEngine;

public static partial class Scenes
{
    static void PackScene()
    {
        MainCamera();
    }

    static void LevelSelectionUI()
    {
        MainCamera();
    }

    static void ThemeLevelSelection()
    {
        MainCamera();
    }

    static void WordGame()
    {
        MainCamera();
    }

}
