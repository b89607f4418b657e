using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A scene as the player joins it: the engine reset, LoadingScene put into "LoadingScene".</summary>
public abstract class Scene
{
    protected Scene()
    {
        Engine.Reset();
        Engine.Output = null;
        Engine.SceneLoaded = Player.FillScene;
        LoadingScene.SceneNumber = 0;
    }

    protected static T Add<T>(string obj = "Scene") where T : Component => GameObject.Find(obj).AddComponent<T>();

    /// <summary>Presses the button on the object, aimed at the target, then runs the given seconds.</summary>
    protected static void Press(string button, string message, string target = "Scene", float seconds = 6)
    {
        var tk2d = GameObject.Find(button).GetComponent<tk2dButton>();
        tk2d.targetObject = GameObject.Find(target);
        tk2d.messageName = message;
        tk2d.Press();
        Engine.Run(seconds);
    }

    protected static bool Enabled(string button) => GameObject.Find(button).GetComponent<tk2dButton>().enabled;

    protected static int Order(string obj) => GameObject.Find(obj).GetComponent<SpriteRenderer>().sortingOrder;

    protected static Vector3 Local(string obj) => GameObject.Find(obj).transform.localPosition;

    protected static void Near(Vector3 expected, Vector3 actual) =>
        Assert.True(Vector3.Distance(expected, actual) < 1e-3f, $"{actual} is not {expected}");

    protected static bool Printed(string text) => Engine.Lines.Any(l => l.Contains(text));
}
