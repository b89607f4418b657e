// The start: a player that does the engine's part for the game's scripts from the command line.
// It puts the given scripts into a scene, runs the simulated frames, and presses buttons, keys,
// triggers and drags as a player would. The lines printed are the engine stand-in's.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Player
{
    const string Usage =
        "usage: dotnet run --project example -- <script>[@object]... [count=N] [step]...\n" +
        "  script     a class of the game; without @object the scripts share one object\n" +
        "  count=N    GameManager.Instance.count (1 tree, 2 star, 3 butterfly), as the menu leaves it\n" +
        "  steps, each after the scene has run 6 simulated seconds:\n" +
        "  <object>:<Message>      press that object's button, aimed at the first script's object\n" +
        "  Escape                  press the back key\n" +
        "  enter:<object>:<other>  send other's collider into object's OnTriggerEnter\n" +
        "  drag:<object>:<x>,<y>   press on the object, drag it to x,y and release it\n" +
        "  wait:<seconds>          run that many more seconds";

    /// <summary>Fills a newly loaded scene: the loading screen gets its script.</summary>
    public static void FillScene(string scene)
    {
        // A scene loaded by build index arrives here as its number in text, such as "2", matches
        // nothing and stays empty.
        if (scene == "LoadingScene") new GameObject("LoadingScene").AddComponent<LoadingScene>();
    }

    /// <summary>Leaves count and the flag of its shape, as the menu does.</summary>
    public static void Choose(int count)
    {
        // Exactly one flag is set for a count of 1, 2 or 3; any other count sets all three to
        // false.
        GameManager.Instance.count = count;
        GameManager.Instance.shape1 = count == 1;
        GameManager.Instance.shape2 = count == 2;
        GameManager.Instance.shape3 = count == 3;
    }

    public static int Main(string[] args)
    {
        // Set first, so each scene loaded while the steps run is filled.
        Engine.SceneLoaded = FillScene;
        GameObject first = null, shared = null;
        var steps = new List<Action>();
        foreach (var arg in args)
        {
            var parts = arg.Split(':');
            Action step = null;
            // count=N acts while the arguments are read, not as a timed step, so it may stand
            // anywhere and the last one wins; an unreadable N fails below.
            if (arg.StartsWith("count=") && int.TryParse(arg.Substring(6), out var count))
                Choose(count);
            else if (arg == "Escape") step = () => Engine.PressKey(KeyCode.Escape);
            else if (parts.Length == 3 && parts[0] == "enter")
                step = () => Engine.Trigger(GameObject.Find(parts[1]), GameObject.Find(parts[2]));
            else if (parts.Length == 3 && parts[0] == "drag" && Point(parts[2], out var pointer))
                step = () => DragTo(GameObject.Find(parts[1]), pointer);
            else if (parts.Length == 2 && parts[0] == "wait" && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
                step = () => Engine.Run(seconds);
            else if (parts.Length == 2 && parts[0] != "" && parts[1] != "")
                step = () =>
                {
                    var button = GameObject.Find(parts[0]).GetComponent<tk2dButton>();
                    // Read when the step runs, after all arguments are read, so it is the object
                    // of the first script given.
                    button.targetObject = first;
                    button.messageName = parts[1];
                    button.Press();
                };
            else if (parts.Length == 1 && steps.Count == 0)
            {
                var names = arg.Split('@');
                var type = typeof(GameManager).Assembly.GetType(names[0]);
                // Besides a name that is no MonoBehaviour type of the game's assembly, rejects two
                // or more @ and an empty object name as in "Menu@".
                if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type) || names.Length > 2 || names[^1] == "")
                    return Fail($"'{arg}' is no script of the game");
                // Without @ all such scripts share one object named after the first of them: the
                // arguments Menu Sound put both scripts on an object named Menu.
                var obj = names.Length == 2 ? GameObject.Find(names[1]) : shared ??= new GameObject(names[0]);
                first ??= obj;
                obj.AddComponent(type);
            }
            else return Fail($"'{arg}' is no step that the player can read");
            // Each step prints its argument first, so the lines after it can be traced to it.
            if (step != null) steps.Add(() => { Engine.Log("player: " + arg); step(); });
        }
        if (first == null) return Fail("no script given");
        // 6 seconds are 300 frames of 0.02 s, run before the first step and after each one.
        Engine.Run(6);
        foreach (var step in steps)
        {
            step();
            Engine.Run(6);
        }
        return 0;
    }

    /// <summary>Presses on the object, drags it to the pointer and releases it; returns where it stood before the release.</summary>
    public static Vector3 DragTo(GameObject obj, Vector3 pointer)
    {
        Engine.MouseDown(obj);
        Engine.MouseDrag(obj, pointer);
        // Read before MouseUp, since OnMouseUp may move the object again.
        var dropped = obj.transform.position;
        Engine.Log($"{obj.name} stands at {dropped} before the release");
        Engine.MouseUp(obj);
        Engine.Log($"{obj.name} stands at {obj.transform.position} after the release");
        return dropped;
    }

    static bool Point(string text, out Vector3 point)
    {
        var xy = text.Split(',');
        point = default;
        // Needs exactly two invariant-format numbers, so "1.5,-2" gives (1.5, -2, 0); otherwise
        // point stays default and false is returned.
        if (xy.Length != 2 || !float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
            || !float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var y)) return false;
        point = new Vector3(x, y);
        return true;
    }

    static int Fail(string message)
    {
        Console.Error.WriteLine(message);
        Console.Error.WriteLine(Usage);
        // Exit code 2 marks unreadable arguments; a finished run returns 0.
        return 2;
    }
}
