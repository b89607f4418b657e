/*
 * Checks the menu, the loading screen and what every step shares. Open sets count 1 and adds a
 * script chosen by Type, so each theory runs one check across many steps. Escape must load the
 * listed scene, each step must ask for its banner at its own position, and each step's next
 * message must set LoadingScene.SceneNumber before LoadingScene loads.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The menu, the loading screen, and what every scene shares: the back key, the banner, the next step.</summary>
public class MenuTests : Scene
{
    static void Open(Type script)
    {
        Player.Choose(1);
        // AddComponent(Type) lets the script come from InlineData, which the generic Add cannot
        // take.
        GameObject.Find("Scene").AddComponent(script);
    }

    [Fact]
    public void TreePicksTheTreeAndGoesThroughTheLoadingScreenToScene2()
    {
        // Count 0 first, so the press must itself set count 1 and raise only shape1.
        Player.Choose(0);
        Add<scenechanger>();
        Engine.Run(1);
        Press("Tree", "Tree", seconds: 3);
        Assert.Equal(1, GameManager.Instance.count);
        Assert.True(GameManager.Instance.shape1);
        Assert.False(GameManager.Instance.shape2 || GameManager.Instance.shape3);
        Assert.Equal(2, LoadingScene.SceneNumber);
        Assert.Equal(new[] { "LoadingScene", "2" }, Engine.LoadedScenes);
    }

    [Fact]
    public void TheMenuClearsTheFlagsAndKeepsTheFlagOfCountRaised()
    {
        // Starting at count 2 with shape1 left raised, the menu must clear shape1 and raise shape2
        // within 0.1 s.
        Player.Choose(2);
        GameManager.Instance.shape1 = true;
        Add<scenechanger>();
        Engine.Run(0.1f);
        Assert.True(GameManager.Instance.shape2);
        Assert.False(GameManager.Instance.shape1 || GameManager.Instance.shape3);
    }

    [Fact]
    public void TheLoadingScreenLoadsSceneNumber()
    {
        LoadingScene.SceneNumber = 7;
        Add<LoadingScene>("LoadingScene");
        Engine.Run(0.5f);
        // The loading screen waits: nothing after 0.5 s, scene 7 after 1.5 s in all.
        Assert.Empty(Engine.LoadedScenes);
        Engine.Run(1);
        Assert.Equal(new[] { "7" }, Engine.LoadedScenes);
    }

    [Theory]
    [InlineData(typeof(scenechanger), "1")]
    [InlineData(typeof(MoveSoda), "2")]
    [InlineData(typeof(GrinfingMachine), "2")]
    [InlineData(typeof(Filling), "2")]
    [InlineData(typeof(Baking), "2")]
    [InlineData(typeof(Cutting), "2")]
    [InlineData(typeof(Decoration), "2")]
    [InlineData(typeof(Decoratin2), "2")]
    [InlineData(typeof(Packing), "2")]
    [InlineData(typeof(Loading), "2")]
    [InlineData(typeof(HomeDelivery), "2")]
    public void EscapeGoesBack(Type script, string scene)
    {
        Open(script);
        Engine.Run(1);
        Engine.PressKey(KeyCode.Escape);
        Engine.Run(0.1f);
        // The menu goes back to scene 1, every later step to scene 2.
        Assert.Equal(new[] { scene }, Engine.LoadedScenes);
    }

    [Theory]
    [InlineData(typeof(scenechanger), "BottomRight")]
    [InlineData(typeof(MoveSoda), "MiddleBottom")]
    [InlineData(typeof(GrinfingMachine), "BOTTOM_RIGHT")]
    [InlineData(typeof(Filling), "BOTTOM_CENTER")]
    [InlineData(typeof(Baking), "POSITION_TOP_CENTER")]
    [InlineData(typeof(Decoration), "BOTTOM_CENTER")]
    [InlineData(typeof(Decoratin2), "centerBottom")]
    [InlineData(typeof(Packing), "Default")]
    [InlineData(typeof(Loading), "BottomCenter")]
    [InlineData(typeof(HomeDelivery), "BottomCenter")]
    public void EachSceneAsksForItsBanner(Type script, string position)
    {
        Open(script);
        Engine.Run(0.1f);
        Assert.True(Printed("banner asked for at " + position));
    }

    [Theory]
    [InlineData(typeof(scenechanger), "Star", 2)]
    [InlineData(typeof(scenechanger), "Butterfly", 2)]
    [InlineData(typeof(MoveSoda), "LastSceneP3", 4)]
    [InlineData(typeof(GrinfingMachine), "Scene6", 6)]
    [InlineData(typeof(Filling), "Scene7", 7)]
    [InlineData(typeof(Baking), "Scene8", 8)]
    [InlineData(typeof(Cutting), "Nextt", 9)]
    [InlineData(typeof(Decoration), "Next7", 10)]
    [InlineData(typeof(Decoratin2), "Scene10", 11)]
    [InlineData(typeof(Packing), "Scene12", 12)]
    [InlineData(typeof(Loading), "Scene13", 13)]
    [InlineData(typeof(HomeDelivery), "Home", 0)]
    [InlineData(typeof(HomeDelivery), "Replay", 1)]
    public void EachStepSetsSceneNumberBeforeItLoadsTheLoadingScreen(Type script, string message, int number)
    {
        Open(script);
        Engine.Run(1);
        // No expected number is -1, so a step that never sets SceneNumber fails; the button is
        // always Next, retargeted by Press.
        LoadingScene.SceneNumber = -1;
        Press("Next", message, seconds: 4);
        Assert.Equal(number, LoadingScene.SceneNumber);
        Assert.Equal(new[] { "LoadingScene", number.ToString() }, Engine.LoadedScenes);
    }
}
