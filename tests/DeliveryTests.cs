/*
 * Covers crate loading, the delivery drive and the SolbeRel helpers. The crate tests add collider
 * to crate, fire its trigger at each box and wait six seconds so the box can come to rest; the
 * chosen count decides which boxes count toward next13. The drive test holds and releases the
 * right button and checks that the background and wheels move only while held and stop at the end.
 * The helper tests call each static helper on a named object and read back the component it
 * changes, or the log line where nothing can be read.
 */
using System.Linq;
using solberel_namespace;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The crates, the drive and the scene helpers.</summary>
public class DeliveryTests : Scene
{
    /// <summary>
    /// Picks the shape, starts the loading step, gives the crate its collider and waits two seconds
    /// before any box is triggered.
    /// </summary>
    static void LoadCrate(int count)
    {
        Player.Choose(count);
        Add<Loading>();
        Add<collider>("crate");
        Engine.Run(2);
    }

    /// <summary>
    /// Fires crate against the named box, then runs six seconds by default so the box can settle on
    /// the crate.
    /// </summary>
    static void Enter(string box, float seconds = 6)
    {
        Engine.Trigger(GameObject.Find("crate"), GameObject.Find(box));
        Engine.Run(seconds);
    }

    [Fact]
    public void TheThreeBoxesOfTheShapesSetGoOnTheCrateThenNext13()
    {
        LoadCrate(2);
        // Count 2's boxes wait at x 6.2 until triggered.
        Assert.Equal(6.2f, Local("box2").x, 3);
        Enter("box2");
        Assert.Equal(new Vector3(-1.66f, -2.11f), Local("box2"));
        Enter("box2 (1)");
        // After two of the three boxes, the log must hold no enable line for next13 at all, so
        // even a brief enable would fail.
        Assert.False(Printed("next13: tk2dButton enabled"));
        Enter("box2 (2)");
        // The third box stops at y -1.03.
        Assert.Equal(-1.03f, Local("box2 (2)").y, 3);
        Assert.True(Enabled("next13"));
        // The last box enables next13 at order 17; Scene13 then loads the loading screen and scene
        // 13.
        Assert.Equal(17, Order("next13"));
        Press("next13", "Scene13");
        Assert.Equal(new[] { "LoadingScene", "13" }, Engine.LoadedScenes);
    }

    [Fact]
    public void OnlyTheShapesOwnSetOnTheCrateCounts()
    {
        LoadCrate(1);
        // A second collider on truck is fired at box3 ahead of the crate's triggers, and box3 is
        // later expected at (1.81, -0.08).
        Add<collider>("truck");
        Engine.Run(0.1f);
        Engine.Trigger(GameObject.Find("truck"), GameObject.Find("box3"));
        Enter("box1");
        Enter("box2 (2)");
        Enter("box3");
        Enter("box3 (1)");
        // Four boxes entered, yet next13 never enables, and box1 keeps x 0.
        Assert.False(Printed("next13: tk2dButton enabled"));
        Assert.Equal(new Vector3(1.81f, -0.08f), Local("box3"));
        Assert.Equal(0, Local("box1").x);
    }

    [Fact]
    public void TheHandHintRepeatsEveryTwoSeconds()
    {
        LoadCrate(3);
        Engine.Run(6);
        // Counts the hint slides logged so far; four more seconds must add exactly two, one every
        // two seconds.
        int slides = Engine.Lines.Count(l => l.Contains("hand: move to"));
        Engine.Run(4);
        Assert.Equal(slides + 2, Engine.Lines.Count(l => l.Contains("hand: move to")));
    }

    [Fact]
    public void TheDriveGoesWhileHeldPausesOnReleaseAndAtTheEndShowsHomeAndReplay()
    {
        Player.Choose(1);
        Add<HomeDelivery>();
        Add<Tires>();
        Add<Tyres>();
        Engine.Run(2);
        Assert.True(GameObject.Find("box3 (2)").GetComponent<BoxCollider>().enabled);
        // onMousedOwn is the hold and onMouseUp the release; seconds 0 checks the release with no
        // time passing.
        Press("right", "onMousedOwn", seconds: 4);
        Press("right", "onMouseUp", seconds: 0);
        // Background and tyre angle are captured at release; two idle seconds must change neither.
        var stopped = Local("bg_01");
        float wheel = GameObject.Find("tyre").transform.eulerAngles.z;
        Engine.Run(2);
        Assert.Equal(stopped, Local("bg_01"));
        Assert.Equal(wheel, GameObject.Find("tyre").transform.eulerAngles.z);
        Press("right", "onMousedOwn", seconds: 0.1f);
        // After 0.1 s of holding again, bg_01 must have moved left by more than 0.01 but less than
        // 1, and stay between -49 and -1.
        Assert.InRange(Local("bg_01").x, -49, stopped.x - 0.01f);
        Assert.InRange(Local("bg_01").x, stopped.x - 1, -1);
        // No release is sent, so the hold goes on until the drive ends at x -49.
        Engine.Run(10);
        Assert.Equal(-49, Local("bg_01").x, 3);
        // The right button is disabled exactly once, at the end, when home appears at order 50
        // with replay.
        Assert.Single(Engine.Lines, l => l.Contains("right: tk2dButton disabled"));
        Assert.Equal(50, Order("home"));
        Assert.True(Enabled("home") && Enabled("replay"));
        Assert.NotEqual(0, GameObject.Find("Bolts").transform.eulerAngles.z);
        Assert.NotEqual(0, GameObject.Find("t2").transform.eulerAngles.z);
        Press("home", "Home", seconds: 2);
        Assert.Equal(new[] { "LoadingScene", "0" }, Engine.LoadedScenes);
    }

    [Fact]
    public void TheSceneHelpersActOnTheirObjects()
    {
        // Each helper takes an object name, or a GameObject where overloaded, and is checked by
        // reading back the state it sets.
        SolbeRel.enable_animator("a");
        Assert.True(GameObject.Find("a").GetComponent<Animator>().enabled);
        SolbeRel.disable_animator("a");
        Assert.False(GameObject.Find("a").GetComponent<Animator>().enabled);
        SolbeRel.disable_Rnderer("r");
        Assert.False(GameObject.Find("r").GetComponent<SpriteRenderer>().enabled);
        SolbeRel.enable_Rnderer("r");
        Assert.True(GameObject.Find("r").GetComponent<SpriteRenderer>().enabled);
        SolbeRel.disable_button("b");
        Assert.False(Enabled("b"));
        SolbeRel.enable_button("b");
        Assert.True(Enabled("b"));
        SolbeRel.disable_boxcollider("c");
        Assert.False(GameObject.Find("c").GetComponent<BoxCollider>().enabled);
        SolbeRel.enable_boxcollider("c");
        Assert.True(GameObject.Find("c").GetComponent<BoxCollider>().enabled);
        SolbeRel.enable_gravity("g");
        Assert.True(GameObject.Find("g").GetComponent<Rigidbody>().useGravity);
        SolbeRel.zero_fill_amount("i");
        Assert.Equal(0, GameObject.Find("i").GetComponent<Image>().fillAmount);
        SolbeRel.one_fill_amount("i");
        Assert.Equal(1, GameObject.Find("i").GetComponent<Image>().fillAmount);
        SolbeRel.change_Parent("child", "parent");
        Assert.Equal("parent", GameObject.Find("child").transform.parent.name);
        SolbeRel.change_Layer("r", 7);
        Assert.Equal(7, Order("r"));
        SolbeRel.sprite_color("r", 0.5f, 0.25f);
        // The first value goes to each of red, green and blue, the second to alpha.
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.25f), GameObject.Find("r").GetComponent<SpriteRenderer>().color);
        SolbeRel.change_color("r", new Color32(255, 0, 0, 255));
        // Color32 channel 255 reads back as 1.
        Assert.Equal(new Color(1, 0, 0, 1), GameObject.Find("r").GetComponent<SpriteRenderer>().color);
        var sprite = new Sprite { name = "star" };
        SolbeRel.change_sprite("r", sprite);
        Assert.Same(sprite, GameObject.Find("r").GetComponent<SpriteRenderer>().sprite);
        SolbeRel.flipX("r");
        SolbeRel.flipY("r");
        Assert.True(GameObject.Find("r").GetComponent<SpriteRenderer>().flipX && GameObject.Find("r").GetComponent<SpriteRenderer>().flipY);
        SolbeRel.Set_Position("p", 1, 2, 3);
        Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("p").transform.position);
        SolbeRel.Set_Position(GameObject.Find("p"), 4, 5, 6);
        Assert.Equal(new Vector3(4, 5, 6), GameObject.Find("p").transform.position);
        SolbeRel.play_sound("s");
        SolbeRel.stop_sound("s");
        SolbeRel.play_particle("f");
        SolbeRel.stop_particle("f");
        // Sound and particles leave nothing to read, so they are checked through the log.
        Assert.True(Printed("s: sound stops") && Printed("f: particles stop"));
        // Drag and the box collider are removed and given one frame before the mouse is used; the
        // drag must then leave d at the origin.
        SolbeRel.AddDrag("d");
        SolbeRel.DestroyDrag(GameObject.Find("d"));
        SolbeRel.DestroyBoxCollider(GameObject.Find("d"));
        Engine.Run(Engine.FrameTime);
        Engine.MouseDown(GameObject.Find("d"));
        Engine.MouseDrag(GameObject.Find("d"), new Vector3(3, 3));
        Assert.Equal(new Vector3(0, 0), GameObject.Find("d").transform.position);
        SolbeRel.compl_sound_particle();
        Assert.True(Printed("compl_sound: sound plays") && Printed("c_8: particles play"));
    }

    [Fact]
    public void TheTweenHelpersMoveScaleAndTurnTheirObjects()
    {
        // The path is named route so PathItween can find it by that name; it runs from (0, 2) to
        // (2, 2).
        var path = GameObject.Find("route").AddComponent<iTweenPath>();
        path.pathName = "route";
        path.nodes.AddRange(new[] { new Vector3(0, 2), new Vector3(2, 2) });
        SolbeRel.PathItween("walker", "route", 2);
        Engine.Run(1);
        // One second into the two-second walk, walker is expected near the first node.
        Near(new Vector3(0, 2), GameObject.Find("walker").transform.position);
        SolbeRel.HorizontalItween("h", 2, 1);
        SolbeRel.HorizontalItween(GameObject.Find("h2"), 3, 1);
        SolbeRel.HorizontalItween_bounce("hb", 4);
        SolbeRel.VerticalItween("v", 2, 1);
        SolbeRel.VerticalItween_bounce("vb", 3);
        SolbeRel.ItweenXY("xy", 1, 2, 1);
        SolbeRel.nextItween(5);
        SolbeRel.ItweenSizeIncrease_xy("s", 2, 1);
        SolbeRel.ItweenSizeIncrease_x("sx", 3, 1);
        SolbeRel.ItweenSizeIncrease_y("sy", 4, 1);
        SolbeRel.rotation("r", 90, 1);
        SolbeRel.RotateTo("r2", 45, 1);
        SolbeRel.tyre_rotation("t", 360, -0.5f);
        SolbeRel.Shake_Rotation("k", 10);
        SolbeRel.indicator_movement_x("ix");
        SolbeRel.indicator_movement_y("iy");
        SolbeRel.indicator_movement_xy("ixy", 1, 1, 5);
        SolbeRel.HorizontalItweenLooped("l", 1, 2);
        // All the tweens are checked together 1.5 s on, when each finite one should be near its
        // end value; Near allows a distance of 0.001.
        Engine.Run(1.5f);
        Near(new Vector3(2, 2), GameObject.Find("walker").transform.position);
        Near(new Vector3(2, 0), GameObject.Find("h").transform.position);
        Near(new Vector3(3, 0), GameObject.Find("h2").transform.position);
        Near(new Vector3(4, 0), GameObject.Find("hb").transform.position);
        Near(new Vector3(0, 2), GameObject.Find("v").transform.position);
        Near(new Vector3(0, 3), GameObject.Find("vb").transform.position);
        Near(new Vector3(1, 2), GameObject.Find("xy").transform.position);
        // nextItween moves the object named next, here to x 5.
        Near(new Vector3(5, 0), GameObject.Find("next").transform.position);
        Near(new Vector3(2, 2, 1), GameObject.Find("s").transform.localScale);
        Near(new Vector3(3, 1, 1), GameObject.Find("sx").transform.localScale);
        Near(new Vector3(1, 4, 1), GameObject.Find("sy").transform.localScale);
        Assert.Equal(90, GameObject.Find("r").transform.eulerAngles.z, 3);
        Assert.Equal(45, GameObject.Find("r2").transform.eulerAngles.z, 3);
        Assert.Equal(-180, GameObject.Find("t").transform.eulerAngles.z, 3);
        // The shake, the indicators and the loop never settle, so only a range is checked.
        Assert.InRange(GameObject.Find("k").transform.eulerAngles.z, -10, 10);
        Assert.InRange(GameObject.Find("ix").transform.position.x, 0, 0.2f);
        Assert.InRange(GameObject.Find("iy").transform.position.y, 0, 0.2f);
        Assert.InRange(GameObject.Find("l").transform.position.x, 0, 1);
    }
}
