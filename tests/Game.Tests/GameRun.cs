using UI;
using UnityEngine;

// Starts the game as the player does (a fresh scene with the start component, run until the login screen is up),
// and opens the naming screen through FaceCenter; the tests that open it destroy it when they end.
public static class GameRun
{
    public static void Start()
    {
        PlayerLoop.Reset();
        new GameObject("GameStart").AddComponent<GameStart>();
        PlayerLoop.Run(1f);
    }

    public static CreateRoleFaceMdt OpenCreateRoleFace()
    {
        Start();
        ALDAREX.FaceCenter.OpenCreateRoleFace();
        // AssetMgr hands a prefab not loaded before on the next frame.
        PlayerLoop.Frame();
        return ALDAREX.FaceCenter.createRoleFaceMdt;
    }
}
