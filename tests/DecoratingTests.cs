/*
 * Drives the cutting, decorating and packing steps as a player would. Each test picks a shape
 * count, adds the step's script to the scene object and runs the engine clock. It then presses
 * buttons, fires triggers or drags, and reads back parents, positions, sorting orders, button
 * states and the engine's log. Cut and Enter hold the setup and the trigger-then-wait pattern the
 * cutting tests share. The base Scene constructor resets the engine before every test, so objects
 * found by name start fresh and no scenes are loaded.
 */
using UnityEngine;
using Xunit;

/// <summary>Cutting to packing, and the drag.</summary>
public class DecoratingTests : Scene
{
    /// <summary>
    /// Sets the shape count, adds the cutting step, gives only Extractor the trigger and both tools
    /// Drag, then allows one second of engine time before the test acts.
    /// </summary>
    static void Cut(int count)
    {
        Player.Choose(count);
        Add<Cutting>();
        Add<needle_trigger>("Extractor");
        Add<Drag>("Extractor");
        Add<Drag>("Extractor1");
        Engine.Run(1);
    }

    /// <summary>
    /// Reports obj entering other's trigger and waits one second, so the asserts that follow see
    /// the settled result.
    /// </summary>
    static void Enter(string obj, string other)
    {
        Engine.Trigger(GameObject.Find(obj), GameObject.Find(other));
        Engine.Run(1);
    }

    [Fact]
    public void TheToolPicksTheTreeLayerAndDropsItOnThePlate()
    {
        Cut(1);
        Enter("Extractor", "TreeLayer");
        // Touching the layer makes the tool its parent; the plate trigger then reparents the layer
        // to the plate.
        Assert.Equal("Extractor", GameObject.Find("TreeLayer").transform.parent.name);
        Enter("Extractor", "plate");
        Assert.Equal("plate", GameObject.Find("TreeLayer").transform.parent.name);
        Assert.True(Enabled("next"));
        Assert.Equal(19, Order("next"));
        // The plate drop takes Drag off both tools.
        Assert.Equal(new Vector3(0, 0), Player.DragTo(GameObject.Find("Extractor1"), new Vector3(2, 2)));
        Press("next", "Nextt");
        Assert.Equal(new[] { "LoadingScene", "9" }, Engine.LoadedScenes);
    }

    [Fact]
    public void OnlyTheExtractorActsAndOnlyOnItsLevelsLayer()
    {
        // With count 2 the layer to cut is Layer-8before, so the count-1 TreeLayer must stay
        // unparented.
        Cut(2);
        Add<needle_trigger>("Extractor1");
        Engine.Run(0.1f);
        Enter("Extractor1", "Layer-8before");
        // Extractor1 now carries needle_trigger too, yet its trigger leaves the layer alone: only
        // Extractor acts.
        Assert.Null(GameObject.Find("Layer-8before").transform.parent);
        Enter("Extractor", "TreeLayer");
        Assert.Null(GameObject.Find("TreeLayer").transform.parent);
        Enter("Extractor", "Layer-8before");
        Assert.Equal("Extractor", GameObject.Find("Layer-8before").transform.parent.name);
        Enter("Extractor", "plate");
        // After the drop, the object Layer-8, not the carried Layer-8before, is expected at
        // sorting order 9.
        Assert.Equal(9, Order("Layer-8"));
    }

    [Fact]
    public void TheButterflysCutStartsTheDragHintAndShowsTheCutLayer()
    {
        Cut(3);
        // Count 3 starts the hand2 hint at once, so it is already right of 0 after the first
        // second.
        Assert.True(Local("hand2").x > 0, "the hint drags across toward 1.66");
        Engine.Run(1.5f);
        // 1.5 seconds later the hint is expected at x -2.19, checked to three decimals.
        Assert.Equal(-2.19f, Local("hand2").x, 3);
        Enter("Extractor", "Layer-3");
        Enter("Extractor", "plate");
        // The plate drop shows the cut: Layer-3 goes to order -6 and better to 9.
        Assert.Equal(-6, Order("Layer-3"));
        Assert.Equal(9, Order("better"));
        Assert.True(Enabled("next"));
    }

    [Fact]
    public void DragFollowsThePointerRaisesItsEventsAndGoesBackOnRelease()
    {
        // Drag is tested alone on a plain box, with no step script.
        var drag = Add<Drag>("box");
        GameObject.Find("box").transform.position = new Vector3(1, 2);
        string events = "";
        drag.ActionDownEvent += () => events += "down ";
        drag.ActionMoveEvent += () => events += "move ";
        drag.ActionUpEvent += () => events += $"up at {GameObject.Find("box").transform.position}";
        // DragTo's result is the box's position while it is still held, the pointer's (4, 5);
        // ActionUpEvent also still sees the box there.
        Assert.Equal(new Vector3(4, 5), Player.DragTo(GameObject.Find("box"), new Vector3(4, 5)));
        Assert.Equal("down move up at (4.00, 5.00, 0.00)", events);
        // After release the box is back at the start set above, so a dropped position can only be
        // read inside ActionUpEvent.
        Assert.Equal(new Vector3(1, 2), GameObject.Find("box").transform.position);
    }

    [Fact]
    public void DecorationPoursCreamAndChocolateAddsSprinklesAndMovesOn()
    {
        Player.Choose(3);
        Add<Decoration>();
        Engine.Run(2);
        Press("Cream1", "Cream");
        Assert.True(Printed("cream_layer: scale to"));
        // The first press of the button takes the plate 3.1 on to the chocolate, the second 2.5 on to the sprinkles.
        Press("button", "Button");
        // The plate starts at local x 3.0: 3.0 + 3.1 = 6.1.
        Assert.Equal(6.1f, Local("plate").x, 3);
        Assert.True(Printed("Choco1: tk2dButton enabled"));
        // At this stop only the chocolate button is enabled; on1 stays off until the second move.
        Assert.False(Printed("on1: tk2dButton enabled"));
        Press("Choco1", "Choco");
        Assert.True(Printed("chocolate_layer: scale to"));
        Press("button", "Button");
        // 6.1 + 2.5 = 8.6.
        Assert.Equal(8.6f, Local("plate").x, 3);
        Assert.True(Enabled("on1"));
        Press("on1", "Bunties");
        Assert.Equal(new Vector3(0.9624999f, 1, 1), GameObject.Find("bunties-copy-3").transform.localScale);
        Assert.True(Enabled("next"));
        Press("next", "Next7");
        Assert.Equal(new[] { "LoadingScene", "10" }, Engine.LoadedScenes);
    }

    [Fact]
    public void ColourDecorationPoursTheCreamsAddsTheFaceAndCandlesAndMovesOn()
    {
        Player.Choose(1);
        Add<Decoratin2>();
        Engine.Run(2);
        // The cream press runs until brown_cream_group logs its scale end and button is enabled.
        Press("cream_machine", "ColorCream");
        Assert.True(Printed("brown_cream_group: scale ended"));
        Assert.True(Enabled("button"));
        // The first press takes the plate 3.4 on to the face, the second 3 on to the candles.
        Press("button", "Button2");
        // Again from 3.0: 3.0 + 3.4 = 6.4.
        Assert.Equal(6.4f, Local("plate").x, 3);
        Assert.True(Printed("bunty_face_button: tk2dButton enabled"));
        Assert.False(Printed("candlemachine: tk2dButton enabled"));
        Press("bunty_face_button", "Bunties");
        Assert.True(Printed("treeb: scale to"));
        Press("button", "Button2");
        // 6.4 + 3 = 9.4.
        Assert.Equal(9.4f, Local("plate").x, 3);
        Assert.True(Enabled("candlemachine"));
        Press("candlemachine", "Candle");
        Assert.True(Printed("tc: scale ended"));
        Assert.True(Enabled("next9"));
        Press("next9", "Scene10");
        Assert.Equal(new[] { "LoadingScene", "11" }, Engine.LoadedScenes);
    }

    [Fact]
    public void PackingLowersAndRaisesTheMachineAndStretchesTheBoxOfItsShape()
    {
        Player.Choose(2);
        Add<Packing>();
        Engine.Run(2);
        // Two seconds in, the conveyor waits at 6.2; conveybelt later moves it another 6.2, to
        // 12.4.
        Assert.Equal(6.2f, Local("convey").x, 3);
        Press("ON", "OnMachine");
        // ON lowers the machine to -1.7 and enables OFF1, which raises it back to 0.
        Assert.Equal(-1.7f, Local("Machine").y, 3);
        Assert.True(Enabled("OFF1"));
        Press("OFF1", "OffMachine");
        Assert.Equal(0, Local("Machine").y, 3);
        // Only box2, the count-2 box, is stretched; box1 and box3 keep scale 1.
        Assert.Equal(1.3075f, GameObject.Find("box2").transform.localScale.x, 4);
        Assert.Equal(1, GameObject.Find("box1").transform.localScale.x);
        Assert.Equal(1, GameObject.Find("box3").transform.localScale.x);
        Assert.Equal(25, Order("Next12"));
        Press("conveybelt", "conveybelt");
        Assert.Equal(12.4f, Local("convey").x, 3);
    }
}
