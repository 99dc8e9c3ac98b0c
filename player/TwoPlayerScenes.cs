using UnityEngine;

public static partial class Scenes
{
    static void TwoPlayerNames()
    {
        MainCamera();
    }

    static void TwoPlayerMode()
    {
        MainCamera();
    }

    static void TwoPlayerWiningScene()
    {
        MainCamera();
    }

}
