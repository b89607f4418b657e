/*
 * Runs Player.Main on command-line arguments: a script name, count=N, then button:message presses.
 * It checks for exit code 0 and the baking results on success, and for 2 when the script is
 * unknown or a step is malformed.
 */
using Xunit;

public class PlayerTests : Scene
{
    [Fact]
    public void TheExampleRunBakesTheTreeAndLoadsScene8ThroughTheLoadingScreen()
    {
        Assert.Equal(0, Player.Main(new[] { "Baking", "count=1", "On:on", "Next5:Scene8" }));
        Assert.True(Printed("Treebefore: hidden"));
        Assert.True(Printed("treeafter: order 5"));
        Assert.True(Printed("Next5: tk2dButton enabled"));
        Assert.Equal(8, LoadingScene.SceneNumber);
        Assert.Equal(new[] { "LoadingScene", "8" }, UnityEngine.Engine.LoadedScenes);
    }

    [Theory]
    [InlineData("Bakin")]
    [InlineData("Baking", "On:")]
    [InlineData("Baking", "drag:On:1")]
    public void WhatIsNoScriptOrStepIsRefused(params string[] args)
    {
        Assert.Equal(2, Player.Main(args));
    }
}
