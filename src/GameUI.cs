/*
 * Shows the score, the level and progress toward the next level, and toggles the pause and
 * gameplay panels to match the global state. Each reference is null-checked.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class GameUI : MonoBehaviour
{
    public TMP_Text scoreText;
    public TMP_Text sliderText;
    public Slider   levelSlider;
    public GameObject gameUI;
    public GameObject pauseUI;

    private void Awake() { The.gameUI = this; }
    private void Start() { UpdateScore(); Refresh(); }

    public void UpdateScore()
    {
        if (scoreText)
            scoreText.text = Var.score.ToString("N0") + " Clicks";

        if (sliderText)
            sliderText.text = "Level " + (1 + Var.score / Var.scorePerLevel);

        if (levelSlider)
            levelSlider.value = (float)(Var.score % Var.scorePerLevel) / Var.scorePerLevel;
    }

    public void Refresh()
    {
        if (pauseUI)
            pauseUI.SetActive(GameLogic.gameState == GameState.Pause);

        if (gameUI)
            gameUI.SetActive(GameLogic.gameState == GameState.GamePlay);
    }
}
