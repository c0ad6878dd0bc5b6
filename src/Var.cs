/*
 * Shared score counters and rates, read by the logic and the UI. The startup reset restores
 * defaults before the first scene loads.
 */
using UnityEngine;

public static class Var
{
    public static int score          = 0;
    public static int scorePerClick  = 1;
    public static int scorePerLevel  = 10;

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void ResetStatics() { score = 0; scorePerClick = 1; scorePerLevel = 10; }
}
