/*
 * Drives a Player through the same text commands the console takes, then checks what the scripts
 * changed: scene, game state, score and level text, slider, pause panel, cookie scale, particles,
 * rotation and background color. Each test gets a fresh Player from the field initializer, whose
 * constructor runs the static reset methods and opens MainMenu, so most tests begin with "play".
 * The properties read the current GameUI and transforms after each batch of frames.
 */
using UnityEngine;
using Xunit;

// One class: the tests share the scripts' static state and must not run in parallel.
public class JobTests
{
    private readonly Player player = new();
    private GameUI ui => The.gameUI;
    private float cookieScale => player.cookie.transform.localScale.x;
    /// <summary>
    /// The z angles of the rotating object and of the button's shine.
    /// </summary>
    private (float, float) angles => (player.rotation.transform.eulerAngles.z, player.button.shine.eulerAngles.z);

    private void Frames(params string[] inputs) { foreach (var input in inputs) player.Frame(input); }

    [Fact]
    public void StartRunsTheResetsAndOpensTheMenu()
    {
        Var.score = 7;
        Time.timeScale = 0f;
        // The field's Player was built first, so the score and timeScale set here are undone only
        // by the reset methods this second Player runs.
        Assert.Equal(("MainMenu", GameState.MainMenu, 0, 1f), (new Player().scene, GameLogic.gameState, Var.score, Time.timeScale));
    }

    [Fact]
    public void PlayLoadsTheGameFromZero()
    {
        Frames("play");
        Assert.Equal(("CookieGame", GameState.GamePlay, "0 Clicks", "Level 1", 0f, true, false), (player.scene, GameLogic.gameState,
            ui.scoreText.text, ui.sliderText.text, ui.levelSlider.value, ui.gameUI.activeSelf, ui.pauseUI.activeSelf));
    }

    [Fact]
    public void ClickingTheCookieShrinksItAndScores()
    {
        Frames("play", "down");
        Assert.Equal((0.95f, true), (cookieScale, player.particles.isPlaying));
        Frames("up");
        Assert.Equal((1f, "1 Clicks"), (cookieScale, ui.scoreText.text));
        Assert.InRange(Camera.main.backgroundColor.r, 0.6f, 1f);
        // Pausing between the press and the release still leaves the cookie at full scale.
        Frames("down", "esc", "up");
        Assert.Equal(1f, cookieScale);
    }

    [Fact]
    public void TappingTheButtonScoresAndTurnsTheShine()
    {
        Frames("play");
        player.button.OnPointerDown(null);
        Assert.Equal(0.94f, player.button.transform.localScale.x);
        player.button.OnPointerExit(null);
        Assert.Equal(1f, player.button.transform.localScale.x);
        Frames("tap");
        // The "play" frame's Update ran in the menu, so "tap" is the first game frame and the
        // shine turns 12 × 0.1 = 1.2 degrees.
        Assert.Equal(("1 Clicks", 1f, 12f * Player.FrameTime), (ui.scoreText.text, player.button.transform.localScale.x, angles.Item2));
    }

    [Fact]
    public void ScoreAndLevelShowWithSeparatorsAndTurnOverAtScorePerLevel()
    {
        Frames("play");
        Var.score = 1233;
        Frames("click");
        // The expected values fit ten clicks per level: 1233 + 1 = 1234 gives level 123 + 1 and a
        // slider of 4 / 10 = 0.4, while 9 + 1 = 10 gives level 2 and 0.
        Assert.Equal(("1,234 Clicks", "Level 124", 0.4f), (ui.scoreText.text, ui.sliderText.text, ui.levelSlider.value));
        Var.score = 9;
        Frames("click");
        Assert.Equal(("Level 2", 0f), (ui.sliderText.text, ui.levelSlider.value));
    }

    [Fact]
    public void PauseFreezesPlayAndResumeGoesOn()
    {
        Frames("play", "esc");
        var paused = angles;
        Frames("click", "down", "tap");
        Assert.Equal((GameState.Pause, 0f, true), (GameLogic.gameState, Time.timeScale, ui.pauseUI.activeSelf));
        // While paused, deltaTime is 0 and clicks do nothing, so the score stays 0 and both angles
        // stay as they were.
        Assert.Equal((0, 1f, false, paused), (Var.score, cookieScale, player.particles.isPlaying, angles));
        Frames("resume");
        Assert.Equal((GameState.GamePlay, 1f, false), (GameLogic.gameState, Time.timeScale, ui.pauseUI.activeSelf));
        // The pause command followed by Escape leaves the game running, so this click scores one.
        Frames("pause", "esc", "click");
        Assert.Equal(1, Var.score);
    }

    [Fact]
    public void MenuGoesBackAndPlayStartsANewGame()
    {
        // Escape and a click in the main menu change nothing; leaving the game puts timeScale back
        // to 1.
        Frames("play", "click", "esc", "menu", "esc", "click");
        Assert.Equal(("MainMenu", GameState.MainMenu, 1f), (player.scene, GameLogic.gameState, Time.timeScale));
        Frames("play");
        Assert.Equal("0 Clicks", ui.scoreText.text);
    }

    [Fact]
    public void RotationTurnsDuringPlay()
    {
        Frames("play", "");
        // The empty line is a frame with no messages, only Update, and it is the first game frame:
        // 25 × 0.1 = 2.5 degrees.
        Assert.Equal(25f * Player.FrameTime, angles.Item1);
    }
}
