/*
 * Escape toggles between pause and play. Pausing freezes time and shows the panel, resuming
 * reverses both, and leaving restores time before loading the menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    public GameObject pausePanel;

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // In the main menu state, Escape does nothing.
            if (GameLogic.gameState == GameState.Pause)
                Resume();
            else if (GameLogic.gameState == GameState.GamePlay)
                Pause();
        }
    }

    public void Pause()
    {
        GameLogic.gameState = GameState.Pause;
        Time.timeScale = 0f;
        // The panel must be assigned, since it is used without a null check.
        pausePanel.SetActive(true);
    }

    public void Resume()
    {
        Time.timeScale = 1f;
        GameLogic.gameState = GameState.GamePlay;
        pausePanel.SetActive(false);
    }

    public void GoToMainMenu()
    {
        // Time is restored first so the menu scene does not start frozen.
        Time.timeScale = 1f;
        GameLogic.gameState = GameState.MainMenu;
        SceneManager.LoadScene("MainMenu");
    }
}
