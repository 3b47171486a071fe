// The start: loads the splash scene, then runs frames of 1/60 s and reads one command a line from
// standard input (wait S, tap X Y, Class.method [arg]), printing the screen after each.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // The scene builders are registered before the first load, which asks for scene 0, the
        // splash scene registered as Splash.
        Scenes.Register();
        Engine.Load(0);
        PrintScreen();
        string line;
        // The loop ends at the end of input or once a quit has been requested. Blank lines are
        // skipped without printing the screen.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0)
                continue;
            Console.WriteLine("> " + line);
            try
            {
                // The line is split into at most two words, the command and the rest. So "tap 100
                // 200" gives "tap" and "100 200", and "X.m a b" passes "a b" as one argument.
                Run(line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                // Method.Invoke wraps a handler's exception, so the inner message is printed when
                // there is one. Any failure, including a bad number, is reported and the screen is
                // still printed.
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
            PrintScreen();
        }
    }

    static void Run(string[] words)
    {
        if (words[0] == "wait")
        {
            // Seconds are turned into rounded 60 Hz frames: "wait 0.5" runs 30 steps and "wait
            // 0.01" rounds 0.6 up to 1. Zero or a negative value runs none, and the loop stops
            // early if a step asks to quit.
            for (int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60); frames > 0 && !Application.quitRequested; frames--)
                Engine.Step();
        }
        else if (words[0] == "tap")
        {
            string[] point = words[1].Split(' ');
            // The press is made before a single frame is stepped, so scripts running in that frame
            // can react to it.
            Input.Press(float.Parse(point[0], CultureInfo.InvariantCulture), float.Parse(point[1], CultureInfo.InvariantCulture));
            Engine.Step();
        }
        else
        {
            Click(words[0], words.Length > 1 ? words[1] : null);
        }
    }

    // As a Button's OnClick calls its handler: a public method of the scene's object that holds the component
    public static object Click(string command, string argument)
    {
        string[] parts = command.Split('.');
        // The name is looked up only in the game's assembly, the one that holds GameManager. A
        // command with more than one dot, such as "A.b.c", splits into three parts and is refused.
        Type type = typeof(GameManager).Assembly.GetType(parts[0]);
        if (parts.Length != 2 || type == null)
            throw new ArgumentException("unknown command " + command);
        UnityEngine.Object target = UnityEngine.Object.FindObjectsOfType(type).FirstOrDefault();
        // The overload is picked by parameter count alone: no argument needs a parameterless
        // method, and an argument needs a one-parameter method. The first match in GetMethods
        // order wins, and the first object of the type found is the target.
        MethodInfo method = type.GetMethods().FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == (argument == null ? 0 : 1));
        if (target == null || method == null)
            throw new ArgumentException("no " + command + (argument == null ? "()" : "(arg)") + " in the scene");
        object[] args = null;
        if (argument != null)
        {
            Type parameter = method.GetParameters()[0].ParameterType;
            // A GameObject parameter is resolved by name through GameObject.Find. Any other type
            // goes through Convert.ChangeType with the invariant culture, so "2" becomes 2 for an
            // int and "1.5" needs a dot.
            args = new object[] { parameter == typeof(GameObject) ? GameObject.Find(argument) : Convert.ChangeType(argument, parameter, CultureInfo.InvariantCulture) };
        }
        object result = method.Invoke(target, args);
        if (method.ReturnType != typeof(void))
            Console.WriteLine("= " + result);
        return result;
    }

    // The active panels, then each active Text, Slider and Image, the locked levels, and in play the world
    static void PrintScreen()
    {
        UnityEngine.Object[] canvas = UnityEngine.Object.FindObjectsOfType(typeof(UI_Manager));
        if (canvas.Length > 0)
        {
            Transform panels = ((UI_Manager)canvas[0]).transform;
            // Lists the canvas's direct children whose own active flag is set, in child order, and
            // these are the panels.
            Console.WriteLine("[" + string.Join(", ", Enumerable.Range(0, panels.childCount).Select(panels.GetChild).Where(panel => panel.gameObject.activeSelf).Select(panel => panel.name)) + "]");
        }
        foreach (Text text in UnityEngine.Object.FindObjectsOfType(typeof(Text)))
            Console.WriteLine("  " + text.name + ": " + text.text);
        foreach (Slider slider in UnityEngine.Object.FindObjectsOfType(typeof(Slider)))
            Console.WriteLine("  " + slider.name + ": " + slider.value.ToString("0.##", CultureInfo.InvariantCulture));
        foreach (Image image in UnityEngine.Object.FindObjectsOfType(typeof(Image)))
            Console.WriteLine("  " + image.name + ": " + (image.sprite == null ? "no sprite" : image.sprite.name));
        // Texts, sliders and images are printed even in the splash scene, which has no UI_Manager.
        // The locked levels and the world need the canvas.
        if (canvas.Length == 0)
            return;
        UI_Manager ui = (UI_Manager)canvas[0];
        if (ui.level_panel.activeInHierarchy)
            Console.WriteLine("  locked: " + string.Join(" ", ui.levels.Where(level => level.transform.FindChild("lock")?.gameObject.activeSelf == true).Select(level => level.name)));
        if (ui.gamePlay_panel.activeInHierarchy)
            PrintWorld(GameManager.instance);
    }

    // The player, the open umbrella, the rope's end, and what the camera shows, at the pixel that `tap X Y` takes
    static void PrintWorld(GameManager game)
    {
        // While the rocket is active it stands for the player, otherwise the body does.
        Show("player", Pixel((game.rocket.activeSelf ? game.rocket : game.getPlayerBody()).transform.position));
        if (game.umbrella.activeInHierarchy)
            Show("umbrella", Pixel(game.umbrella.transform.position));
        GameObject chain = GameObject.Find("Chain");
        if (chain != null)
            Show("rope end", Pixel(chain.transform.GetChild(0).GetComponent<HingeJoint2D>().connectedBody.transform.position));
        foreach (Transform item in UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
        {
            string name = item.name.Replace("(Clone)", "");
            BoxCollider box = item.GetComponent<BoxCollider>();
            if (item.gameObject.tag == "Building")
            {
                (int x, int y) low = Pixel(item.position + box.center - box.size / 2), high = Pixel(item.position + box.center + box.size / 2);
                // A building is shown if any part of it overlaps the screen's width. Other items
                // are shown only if their position lies on the screen.
                if (high.x >= 0 && low.x <= Screen.width)
                    Console.WriteLine("  " + name + ": x " + low.x + " to " + high.x + ", top " + high.y);
            }
            else if (item.gameObject.tag == "AirPlane" || item.gameObject.tag == "coin" || item.gameObject.tag == "powerUp" || item.GetComponent<destroySelf>() != null)
            {
                (int x, int y) pixel = Pixel(item.position);
                if (pixel.x >= 0 && pixel.x <= Screen.width && pixel.y >= 0 && pixel.y <= Screen.height)
                    Show(name, pixel);
            }
        }
    }

    static void Show(string name, (int x, int y) pixel)
    {
        Console.WriteLine("  " + name + ": " + pixel.x + " " + pixel.y);
    }

    // The screen pixel of a world point, from the bottom left, as `tap X Y` takes it
    static (int x, int y) Pixel(Vector3 world)
    {
        Camera camera = Camera.main;
        // The orthographic camera spans twice orthographicSize world units from bottom to top.
        // With size 11 and a height of 1100 that gives 50 pixels per unit, so a point 1 unit right
        // of the camera lands at width/2 + 50.
        float perUnit = Screen.height / 2f / camera.orthographicSize;
        return ((int)Math.Round(Screen.width / 2f + (world.x - camera.transform.position.x) * perUnit), (int)Math.Round(Screen.height / 2f + (world.y - camera.transform.position.y) * perUnit));
    }
}
