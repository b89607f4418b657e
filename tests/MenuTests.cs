using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void TreePicksTheTreeAndGoesThroughTheLoadingScreenToScene2()
    {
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
}
