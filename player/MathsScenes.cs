using UnityEngine;

public static partial class Scenes
{
    static void LevelSelection()
    {
        MainCamera();
    }

    static void LevelPage()
    {
        MainCamera();
    }

    static void MathsGame()
    {
        MainCamera();
    }

}
