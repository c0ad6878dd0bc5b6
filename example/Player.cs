// Stands in for the Unity player: builds what each scene holds, runs the scripts and feeds them typed input.
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Player
{
    /// <summary>
    /// Seconds per frame; each Frame sets deltaTime to this times timeScale, so one frame at
    /// timeScale 1 lasts 0.1 s and a paused frame at timeScale 0 lasts 0.
    /// </summary>
    public const float FrameTime = 0.1f;

    // The messages each command sends to the scene's objects.
    private static readonly Dictionary<string, string[]> commands = new()
    {
        ["play"] = ["Play"], ["pause"] = ["Pause"], ["resume"] = ["Resume"], ["menu"] = ["GoToMainMenu"], ["esc"] = [],
        ["down"] = ["OnMouseDown"], ["up"] = ["OnMouseUp", "OnMouseUpAsButton"],
        ["click"] = ["OnMouseDown", "OnMouseUp", "OnMouseUpAsButton"], ["tap"] = ["OnPointerDown", "OnPointerUp", "OnPointerClick"], [""] = [],
    };

    public string scene;
    /// <summary>
    /// The current scene's objects, replaced on each Load; the order of Add calls is the order in
    /// which Send reaches them.
    /// </summary>
    private List<GameObject> objects;
    public Cookie cookie;
    public ParticleSystem particles;
    public CookieButton button;
    public Rotation rotation;

    public Player()
    {
        // Runs every static non-public method marked RuntimeInitializeOnLoadMethod in the scripts'
        // assembly before the menu loads, so each new Player starts the scripts' static state
        // over.
        foreach (var type in typeof(GameLogic).Assembly.GetTypes())
            foreach (var method in type.GetMethods(BindingFlags.Static | BindingFlags.NonPublic))
                if (method.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute)))
                    method.Invoke(null, null);
        Load("MainMenu");
    }

    private GameObject Add() { objects.Add(new()); return objects[^1]; }

    private void Load(string name)
    {
        (scene, objects) = (name, new());
        if (name == "MainMenu")
            Add().AddComponent<MainMenu>();
        else
        {
            Camera.main = Add().AddComponent<Camera>();
            // The gradient needs at least two colors; Gradient.Evaluate reads colors[i + 1].
            Add().AddComponent<GameLogic>().bgColor = new() { colors = [new(1f, 0.8f, 0.6f), new(0.6f, 0.4f, 0.2f)] };
            var ui = Add().AddComponent<GameUI>();
            var hud = ui.gameUI = Add();
            (ui.scoreText, ui.sliderText, ui.levelSlider) = (hud.AddComponent<TMP_Text>(), hud.AddComponent<TMP_Text>(), hud.AddComponent<Slider>());
            // One object is both the PauseMenu's pausePanel and the GameUI's pauseUI, so either
            // script toggling it shows in Show.
            Add().AddComponent<PauseMenu>().pausePanel = ui.pauseUI = Add();
            var sprite = Add();
            sprite.AddComponent<Collider2D>();
            (cookie, particles) = (sprite.AddComponent<Cookie>(), sprite.AddComponent<ParticleSystem>());
            // The Cookie's particles field is not public, so it is set by reflection; if that
            // field is renamed, GetField returns null and SetValue throws.
            typeof(Cookie).GetField("particles", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cookie, particles);
            button = Add().AddComponent<CookieButton>();
            button.shine = new();
            rotation = Add().AddComponent<Rotation>();
        }
        // Start is sent only after every object and reference above exists, whereas Awake already
        // ran inside each AddComponent, before those fields were assigned.
        Send("Start");
    }

    private void Send(string message)
    {
        // Inactive objects get no message at all, Update included.
        foreach (var gameObject in objects)
            if (gameObject.activeSelf)
                gameObject.SendMessage(message);
    }

    public string Frame(string input)
    {
        // Unknown input returns help text and does not advance a frame; the empty key makes the
        // list end in ", " so it reads "..., tap, an empty line".
        if (!commands.TryGetValue(input = input.Trim(), out var messages))
            return "commands: " + string.Join(", ", commands.Keys) + "an empty line";
        // Escape counts as pressed only during this frame's Update, because keysDown is cleared
        // right after it.
        if (input == "esc")
            Input.keysDown.Add(KeyCode.Escape);
        foreach (var message in messages)
            Send(message);
        Time.deltaTime = FrameTime * Time.timeScale;
        Send("Update");
        Input.keysDown.Clear();
        // A LoadScene call made during the messages or Update takes effect only here, after
        // Update; the new scene gets Start now and its first Update on the next frame.
        if (SceneManager.pending != null)
            Load(SceneManager.pending);
        SceneManager.pending = null;
        return Show();
    }

    public string Show()
    {
        if (scene == "MainMenu")
            return scene + " " + GameLogic.gameState;
        // Reads the GameUI from The.gameUI and the color from whichever camera the last Load set
        // as main.
        var (ui, bg) = (The.gameUI, Camera.main.backgroundColor);
        return $"{scene} {GameLogic.gameState} | {ui.scoreText.text} | {ui.sliderText.text} {ui.levelSlider.value:0.0} | paused "
            + $"{ui.pauseUI.activeSelf} | cookie {cookie.transform.localScale.x} | {rotation.transform.eulerAngles.z:0.0}° | {bg.r:0.00} {bg.g:0.00} {bg.b:0.00}";
    }

    public static void Main()
    {
        // Prints the starting state, then runs one frame per input line until the input ends.
        var player = new Player();
        Console.WriteLine(player.Show());
        for (string input; (input = Console.ReadLine()) != null;)
            Console.WriteLine(player.Frame(input));
    }
}
