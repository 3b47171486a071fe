// Runs the example's real scenes: each test starts as a fresh run of the game would, with its own
// PlayerPrefs file; the tests run one at a time, as the game keeps static state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    static readonly Dictionary<FieldInfo, object> initial = typeof(GameManager).Assembly.GetTypes()
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral && !field.IsInitOnly && !field.FieldType.IsSubclassOf(typeof(UnityEngine.Object)))
        .ToDictionary(field => field, field => field.GetValue(null));

    protected GameTest()
    {
        foreach (KeyValuePair<FieldInfo, object> field in initial)
            field.Key.SetValue(null, field.Value);
        Application.quitRequested = false;
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        Scenes.Register();
    }

    protected static UI_Manager UI { get { return UI_Manager.instance; } }
    protected static GameManager Game { get { return GameManager.instance; } }

    protected static void Frames(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 60); i++)
            Engine.Step();
    }

    protected static object Click(string command, object argument = null)
    {
        return Program.Click(command, argument == null ? null : argument.ToString());
    }

    // What the stand-ins print (sounds, ads, addresses) while the action runs
    protected static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static GameObject Body { get { return Game.getPlayerBody(); } }

    // Presses where the main camera shows this world point
    protected static void TapAt(float x, float y)
    {
        Camera camera = Camera.main;
        Vector3 center = camera.transform.position;
        Input.Press((x - center.x) / (2 * camera.orthographicSize * Screen.width / Screen.height) * Screen.width + Screen.width / 2f,
                    (y - center.y) / (2 * camera.orthographicSize) * Screen.height + Screen.height / 2f);
        Engine.Step();
    }

    protected static GameObject Spawn(GameObject prefab, float x, float y)
    {
        GameObject copy = UnityEngine.Object.Instantiate(prefab);
        copy.transform.position = new Vector3(x, y, 0);
        return copy;
    }

    // The game scene, as the splash leaves it, after its first frame
    protected static void StartGame()
    {
        Engine.Load(1);
        Engine.Step();
    }

    // Chooses a level from the level panel, waits out the loading bar and taps to play
    protected static void Play(int level)
    {
        StartGame();
        Click("UI_Manager.levelsBtnClicked_level", level);
        Frames(3);
        Click("UI_Manager.tapToGamePlayBtnClicked_gamePlay", "target_Panel");
    }
}
