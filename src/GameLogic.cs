/*
 * Holds the global game state and awards points. Each click tints the camera background with a
 * random gradient colour, then adds the per-click score and refreshes the display if one exists.
 */
using UnityEngine;

public enum GameState { MainMenu, GamePlay, Pause }

public class GameLogic : MonoBehaviour
{
    public static GameState gameState = GameState.GamePlay;
    public Gradient bgColor;

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
    private static void ResetStatics() { gameState = GameState.GamePlay; }

    private void Awake()
    {
        The.gameLogic = this;
        Time.timeScale = 1f;
        gameState      = GameState.GamePlay;
    }

    public void GetPoints()
    {
        // The tint is applied before the state check, so it changes even outside play.
        Camera.main.backgroundColor = bgColor.Evaluate(Random.value);

        if (gameState != GameState.GamePlay) return;

        Var.score += Var.scorePerClick;

        if (The.gameUI)
            The.gameUI.UpdateScore();
    }
}
