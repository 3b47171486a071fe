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
        Scenes.Register();
        Engine.Load(0);
        PrintScreen();
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0)
                continue;
            Console.WriteLine("> " + line);
            try
            {
                Run(line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
            PrintScreen();
        }
    }

    static void Run(string[] words)
    {
        if (words[0] == "wait")
        {
            for (int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60); frames > 0 && !Application.quitRequested; frames--)
                Engine.Step();
        }
        else if (words[0] == "tap")
        {
            string[] point = words[1].Split(' ');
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
        Type type = typeof(GameManager).Assembly.GetType(parts[0]);
        if (parts.Length != 2 || type == null)
            throw new ArgumentException("unknown command " + command);
        UnityEngine.Object target = UnityEngine.Object.FindObjectsOfType(type).FirstOrDefault();
        MethodInfo method = type.GetMethods().FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == (argument == null ? 0 : 1));
        if (target == null || method == null)
            throw new ArgumentException("no " + command + (argument == null ? "()" : "(arg)") + " in the scene");
        object[] args = null;
        if (argument != null)
        {
            Type parameter = method.GetParameters()[0].ParameterType;
            args = new object[] { parameter == typeof(GameObject) ? GameObject.Find(argument) : Convert.ChangeType(argument, parameter, CultureInfo.InvariantCulture) };
        }
        object result = method.Invoke(target, args);
        if (method.ReturnType != typeof(void))
            Console.WriteLine("= " + result);
        return result;
    }

    // The active panels, then each active Text's name and text
    static void PrintScreen()
    {
        UnityEngine.Object[] canvas = UnityEngine.Object.FindObjectsOfType(typeof(UI_Manager));
        if (canvas.Length > 0)
        {
            Transform panels = ((UI_Manager)canvas[0]).transform;
            Console.WriteLine("[" + string.Join(", ", Enumerable.Range(0, panels.childCount).Select(panels.GetChild).Where(panel => panel.gameObject.activeSelf).Select(panel => panel.name)) + "]");
        }
        foreach (Text text in UnityEngine.Object.FindObjectsOfType(typeof(Text)))
            Console.WriteLine("  " + text.name + ": " + text.text);
    }
}
