/*
 * Global handles to the scene's logic and UI, assigned in their Awake and cleared before scene
 * load.
 */
using UnityEngine;

public static class The
{
    public static GameLogic gameLogic;
    public static GameUI gameUI;

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void ResetStatics() { gameLogic = null; gameUI = null; }
}
