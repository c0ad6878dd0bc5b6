/*
 * Entering the menu sets the menu state with normal time. Play resets the score, switches to play
 * and loads the game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    private void Awake()
    {
        Time.timeScale = 1f;
        GameLogic.gameState = GameState.MainMenu;
    }

    public void Play()
    {
        Var.score = 0;
        Time.timeScale = 1f;
        GameLogic.gameState = GameState.GamePlay;
        SceneManager.LoadScene("CookieGame");
    }
}
