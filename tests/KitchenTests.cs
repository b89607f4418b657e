/*
 * Tests the early kitchen steps: milk, sugar and cream, dry ingredients, mixing, filling and
 * baking. Each test adds the step's scripts to the scene, presses buttons by message name and
 * reads back sorting orders, positions, button states and the engine log. Press waits six seconds
 * unless told otherwise.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Milk to baking.</summary>
public class KitchenTests : Scene
{
    [Fact]
    public void MilkSugarAndCreamGoInAndMoveOnToLevel3()
    {
        Add<MoveToMILK>();
        Add<MoveToSugar>();
        Add<MoveToCeam>();
        Add<S3>();
        Engine.Run(1);
        Press("MILK1", "milking");
        // Milking puts MILK at order -1 and raises milk-layer to local (0, 1).
        Assert.Equal(-1, Order("MILK"));
        Assert.Equal(new Vector3(0, 1), Local("milk-layer"));
        Press("sugar", "Sugar");
        Assert.True(Enabled("button 1"));
        Press("cream1", "Creaming");
        Assert.Equal(2, Order("cream_layer1"));
        Assert.True(Enabled("off"));
        // Creaming enables off and leaves cream1 disabled.
        Assert.False(Enabled("cream1"));
        Press("nexts", "Scene3");
        // This step loads scene 3 directly, without the loading screen.
        Assert.Equal(new[] { "3" }, Engine.LoadedScenes);
    }

    [Fact]
    public void DryIngredientsGoInOrderAndUnlockNext()
    {
        Player.Choose(1);
        Add<MoveSoda>();
        Engine.Run(1);
        Press("baking_soda", "Baking_Powder");
        // The conveyor's first run takes the container to flour, the second to butter.
        Press("Switch", "MoveSodaContainer");
        // The first conveyor run stops at x 1.1 and enables flour1 but not butter; the second
        // stops at 4.27.
        Assert.Equal(1.1f, Local("container").x, 3);
        Assert.True(Printed("flour1: tk2dButton enabled"));
        Assert.False(Printed("butter: tk2dButton enabled"));
        Press("flour1", "FlourButton");
        Assert.Equal(0, GameObject.Find("flour1").transform.eulerAngles.z, 2);
        Press("Switch", "MoveSodaContainer");
        Assert.Equal(4.27f, Local("container").x, 3);
        Assert.True(Printed("butter: tk2dButton enabled"));
        Press("butter", "Butter_Button");
        Assert.True(Enabled("Next"));
        Assert.Equal(12, Order("Next"));
        // With butter in, Next is enabled at order 12 and Switch is disabled.
        Assert.False(Enabled("Switch"));
    }

    [Fact]
    public void MixingRunsPassesUntilCount25ThenEnablesNext3AndStops()
    {
        Add<GrinfingMachine>();
        Engine.Run(1);
        Press("button", "mix", seconds: 5);
        // Five seconds into the mix Next3 has never been enabled; one more second enables it.
        Assert.False(Printed("Next3: tk2dButton enabled"));
        Engine.Run(1);
        Assert.True(Enabled("Next3"));
        Assert.Equal(15, Order("Next3"));
        // Each pass logs an after_mixing colour line; 26 are expected, and three further seconds
        // must add none, showing the passes have stopped.
        int passes = Engine.Lines.Count(l => l.Contains("after_mixing: colour"));
        Assert.Equal(26, passes);
        Engine.Run(3);
        Assert.Equal(passes, Engine.Lines.Count(l => l.Contains("after_mixing: colour")));
        Assert.Equal(2.600247f, Local("mixing_machine").y, 3);
    }

    [Fact]
    public void TheFillingMachinesFillTheShapesMouldsInOrderAndEnableNext4()
    {
        Player.Choose(2);
        Add<Filling>();
        Engine.Run(1);
        // on (1) is disabled first, so its enabling half a second after the first fill can only
        // come from the first machine's run.
        GameObject.Find("on (1)").GetComponent<tk2dButton>().enabled = false;
        Press("on", "button1", seconds: 1);
        Assert.False(Enabled("on (1)"));
        Engine.Run(0.5f);
        Assert.True(Enabled("on (1)"));
        Assert.True(Printed("mixture: scale to"));
        Press("on (1)", "button2");
        Assert.True(Printed("mixture2: scale to"));
        Assert.True(Enabled("Next4"));
        Assert.Equal(15, Order("Next4"));
    }

    [Fact]
    public void TheBakeHidesTheRawTreeRaisesTheBakedOneAndOnlyThenEnablesNext5()
    {
        Player.Choose(1);
        Add<Baking>();
        Engine.Run(1);
        // Four seconds after On, the raw tree is hidden and the baked one sits at order 5, yet
        // Next5 has never been enabled.
        Press("On", "on", seconds: 4);
        Assert.False(GameObject.Find("Treebefore").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(5, Order("treeafter"));
        Assert.False(Printed("Next5: tk2dButton enabled"));
        Engine.Run(0.5f);
        Assert.True(Enabled("Next5"));
        Assert.Equal(9, Order("Next5"));
        Assert.False(Enabled("On"));
    }
}
