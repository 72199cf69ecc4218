/*
 * Drives uScript graph components through the Engine test clock and checks what they visibly
 * change. The graphs cover an NPC's staged partial-death effects, a component toggle delayed by
 * leftover boost time, click-to-shoot spawning and a coin burst that fans out. Each test builds
 * its scene with small factory helpers, then advances time with Engine.Frame or Engine.Run. It
 * then asserts on activeSelf flags, transforms and exposed fields. Static inputs such as
 * DistanceBoost.UsedBoostTime are set by the test itself before the graph is built.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GraphTests : World
{
    /// <summary>
    /// Fx objects are created inactive so that a stage turning them on is observable, and hide
    /// objects are created active so that hiding them is observable.
    /// </summary>
    static GameObject Go(string name, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Each call creates one more uScript master object before the graph, and the graph component
    /// sits on its own object named graph.
    /// </summary>
    static T Graph<T>() where T : Component
    {
        new GameObject("uScript").AddComponent<uScript_MasterComponent>();
        return new GameObject("graph").AddComponent<T>();
    }

    /// <summary>
    /// The owner carries the NPCControl the graph watches, starting at health 100, and each stage
    /// gets one fx and one hide object from the arrays. Both arrays need at least three entries.
    /// Returns the exposed variables so a test can set further inputs such as the rotation source.
    /// </summary>
    NPC_PartialDeath Npc(GameObject[] fx, GameObject[] hide, out NPCControl npc)
    {
        NPC_PartialDeath_Component c = Graph<NPC_PartialDeath_Component>();
        npc = c.gameObject.AddComponent<NPCControl>();
        npc.Health = 100;
        NPC_PartialDeath g = c.ExposedVariables;
        g.NPCControl_Owner = c.gameObject;
        g.step1_FX = new[] { fx[0] };
        g.step2_FX = new[] { fx[1] };
        g.step3_FX = new[] { fx[2] };
        g.step1_hide = new[] { hide[0] };
        g.step2_hide = new[] { hide[1] };
        g.step3_hide = new[] { hide[2] };
        return g;
    }

    [Fact]
    public void PartialDeathShowsEachStageOnceInOrder()
    {
        GameObject[] fx = { Go("fx1", false), Go("fx2", false), Go("fx3", false) };
        GameObject[] hide = { Go("h1"), Go("h2"), Go("h3") };
        NPC_PartialDeath g = Npc(fx, hide, out NPCControl npc);
        GameObject from = Go("from");
        from.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        g.step3_copyRotationFrom = from;
        // At full health the first run must leave stage one unshown.
        Engine.Run(0.1f);
        Assert.False(fx[0].activeSelf);

        // Dropping health to 50 is expected to fire stage one only. hide[0] is then turned back on
        // by hand, so the later check proves stage one is not replayed.
        npc.Health = 50;
        Engine.Run(0.1f);
        Assert.True(fx[0].activeSelf && !hide[0].activeSelf);
        Assert.False(fx[1].activeSelf || !hide[1].activeSelf);
        hide[0].SetActive(true);

        // At zero health stage two is expected on the first frame and stage three on the next one,
        // not both at once.
        npc.Health = 0;
        Engine.Frame();
        Assert.True(fx[1].activeSelf && !hide[1].activeSelf && !fx[2].activeSelf);
        Engine.Frame();
        Assert.True(fx[2].activeSelf && !hide[2].activeSelf && hide[0].activeSelf);
        // Stage three's fx is expected to take the 90 degree yaw of step3_copyRotationFrom.
        Assert.Equal(90f, fx[2].transform.eulerAngles.y, 3);
    }

    [Fact]
    public void PartialDeathStageThreeWithoutRotationSourceKeepsFxRotation()
    {
        GameObject[] fx = { Go("fx1", false), Go("fx2", false), Go("fx3", false) };
        // With no rotation source set, the fx is expected to keep this 30 degree yaw after stage
        // three.
        fx[2].transform.rotation = Quaternion.Euler(0f, 30f, 0f);
        Npc(fx, new[] { Go("h1"), Go("h2"), Go("h3") }, out NPCControl npc);
        Engine.Frame();
        npc.Health = 0;
        Engine.Run(0.1f);
        Assert.True(fx[2].activeSelf);
        Assert.Equal(30f, fx[2].transform.eulerAngles.y, 3);
    }

    [Fact]
    public void PartialDeathOfAnOwnerWithoutNPCControlRunsOnBesideAnotherNpc()
    {
        // This graph's owner has no NPCControl. The test expects the second, fully wired graph to
        // still reach stage one beside it.
        NPC_PartialDeath_Component lone = Graph<NPC_PartialDeath_Component>();
        lone.ExposedVariables.NPCControl_Owner = lone.gameObject;
        GameObject[] fx = { Go("fx1", false), Go("fx2", false), Go("fx3", false) };
        Npc(fx, new[] { Go("h1"), Go("h2"), Go("h3") }, out NPCControl npc);
        Engine.Run(0.1f);
        npc.Health = 50;
        Engine.Run(0.1f);
        Assert.True(fx[0].activeSelf && !fx[1].activeSelf);
    }

    /// <summary>
    /// The single SimpleMove, named by a type string, and the single object both start in the state
    /// opposite to on, so that a switch shows as a change.
    /// </summary>
    ToggleComponentTimeDelay Toggle(float time, bool on, out SimpleMove move, out GameObject obj)
    {
        ToggleComponentTimeDelay_Component c = Graph<ToggleComponentTimeDelay_Component>();
        move = c.gameObject.AddComponent<SimpleMove>();
        move.enabled = !on;
        obj = Go("obj", !on);
        ToggleComponentTimeDelay g = c.ExposedVariables;
        g.ComponentsName = new[] { "SimpleMove" };
        g.Objects = new[] { obj };
        g.time = time;
        g.on = on;
        return g;
    }

    [Fact]
    public void TimedToggleSwitchesOnAfterTimeLessUsedBoost()
    {
        // With 2 seconds of boost already used and a delay of 5, the switch is expected at 5 − 2 =
        // 3 seconds: still off after 2.9 seconds, on after 3.1.
        DistanceBoost.UsedBoostTime = 2f;
        Toggle(5f, true, out SimpleMove move, out GameObject obj);
        // Console output is captured only for the run and restored before any assertion, so a
        // failing check cannot leave stdout redirected. The captured log is expected to contain
        // the used boost value 2.
        TextWriter stdout = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        Engine.Run(2.9f);
        Console.SetOut(stdout);
        Assert.Contains("2", log.ToString());
        Assert.False(move.enabled || obj.activeSelf);
        Engine.Run(0.2f);
        Assert.True(move.enabled && obj.activeSelf);
    }

    [Fact]
    public void TimedToggleWithNothingLeftSwitchesOffAtOnce()
    {
        // Used boost time 3 exceeds the delay of 2, so the switch is expected on the very first
        // frame.
        DistanceBoost.UsedBoostTime = 3f;
        Toggle(2f, false, out SimpleMove move, out GameObject obj);
        Engine.Frame();
        Assert.False(move.enabled || obj.activeSelf);
    }

    /// <summary>
    /// Places a camera 10 units above (3, 0, 4) looking straight down and a box collider on layer
    /// 11 under it. It loads a Bullet prefab as the graph's asset, then holds the left mouse button
    /// at a fixed screen point.
    /// </summary>
    FX_test Shooter(out GameObject prefab)
    {
        GameObject cam = Go("GameCamera");
        cam.AddComponent<Camera>();
        cam.transform.position = new Vector3(3f, 10f, 4f);
        cam.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
        GameObject ground = Go("ground");
        ground.layer = 11;
        ground.transform.position = new Vector3(3f, 0f, 4f);
        ground.AddComponent<BoxCollider>().size = new Vector3(2f, 1f, 2f);
        prefab = Engine.MakePrefab("shot");
        prefab.AddComponent<Bullet>();
        FX_test g = Graph<FX_test_Component>().ExposedVariables;
        g.loadedAsset = prefab;
        Engine.SetMouse(new Vector3(512f, 384f, 0f));
        Engine.SetMouseButton(0, true);
        return g;
    }

    static void Near(Vector3 a, Vector3 b)
    {
        // Compares positions within 1e-4 instead of exactly, so rounding in transforms does not
        // fail the check, and prints both vectors on failure.
        Assert.True(Vector3.Distance(a, b) < 1e-4f, a + " != " + b);
    }

    static Bullet[] Shots()
    {
        return UnityEngine.Object.FindObjectsOfType<Bullet>();
    }

    [Fact]
    public void ClickToShootSpawnsAtAimPointWithRandomDirection()
    {
        Shooter(out _);
        Engine.Run(1f, 0.05f);
        Bullet[] shots = Shots();
        // Holding the button for the one second run is expected to produce exactly ten bullets.
        Assert.Equal(10, shots.Length);
        foreach (Bullet b in shots)
        {
            // The expected spawn point (3, 0.5, 4) is the top face of the box, which is centred at
            // y 0 with a height of 1.
            Near(new Vector3(3f, 0.5f, 4f), b.transform.position);
            Assert.InRange(b.Direction.x, -1f, 1f);
            // Each direction is expected to have a random x in [-1, 1], zero y and a z of 1. Two
            // shots differing in x shows that the x is drawn per shot.
            Assert.Equal(0f, b.Direction.y);
            Assert.Equal(1f, b.Direction.z);
        }
        Assert.NotEqual(shots[0].Direction.x, shots[1].Direction.x);
    }

    [Fact]
    public void ClickToShootKeepsLastAimPointAndUsesCurentPlace()
    {
        FX_test g = Shooter(out _);
        Engine.Frame();
        // After one frame the mouse moves off the box, and later the button is released. Every
        // shot must still sit on the last hit point.
        Engine.SetMouse(Vector3.zero);
        Engine.Run(0.5f);
        Engine.SetMouseButton(0, false);
        Engine.Run(0.5f);
        foreach (Bullet b in Shots())
        {
            Near(new Vector3(3f, 0.5f, 4f), b.transform.position);
        }
        // Once Curent_place is set, new shots are expected at its position rather than at the aim
        // point. This is checked on the last bullet returned.
        g.Curent_place = Go("place");
        g.Curent_place.transform.position = new Vector3(7f, 0f, 7f);
        int n = Shots().Length;
        Engine.Run(0.2f);
        Bullet[] shots = Shots();
        Assert.True(shots.Length > n);
        Assert.Equal(new Vector3(7f, 0f, 7f), shots[shots.Length - 1].transform.position);
    }

    /// <summary>
    /// Each child gets a disabled move component. The flight graph sits on the group itself, and
    /// the tests expect it to enable the children and later destroy the group.
    /// </summary>
    testCoinsFlight Coins(int count, out GameObject group, out testCoinsFlight_move_Component[] coins)
    {
        new GameObject("uScript").AddComponent<uScript_MasterComponent>();
        group = Go("coins");
        coins = new testCoinsFlight_move_Component[count];
        for (int i = 0; i < count; i++)
        {
            GameObject coin = Go("coin" + i);
            coin.transform.SetParent(group.transform, false);
            coins[i] = coin.AddComponent<testCoinsFlight_move_Component>();
            coins[i].enabled = false;
        }
        return group.AddComponent<testCoinsFlight_Component>().ExposedVariables;
    }

    [Fact]
    public void CoinBurstFansChildrenOutAndDestroysGroup()
    {
        Coins(3, out GameObject group, out testCoinsFlight_move_Component[] coins);
        Engine.Frame();
        // Three children are expected to fan out left, forward and right, in child order.
        Vector3[] arc = { Vector3.left, Vector3.forward, Vector3.right };
        for (int i = 0; i < 3; i++)
        {
            Assert.True(coins[i].enabled);
            Near(arc[i], coins[i].ImpulsVector);
            // The ranges are 0.15 ± 10 % for impulse power and −1 ± 0.1 for the downward z. Each
            // range is widened by 1e-5 for float error.
            Assert.InRange(coins[i].impulsPower, 0.135f - 1e-5f, 0.165f + 1e-5f);
            Assert.InRange(coins[i].ForceMoveDirection.z, -1.1f - 1e-5f, -0.9f + 1e-5f);
        }
        Engine.Run(1f);
        Vector3 p = coins[0].transform.position;
        Assert.True(p.x < -0.1f && p.z < -0.8f && coins[2].transform.position.x > 0.1f);
        // The group must survive 4.8 seconds in total and be gone by 5.1.
        Engine.Run(3.8f);
        Assert.True(group != null);
        Engine.Run(0.3f);
        Assert.True(group == null);
    }

    [Fact]
    public void CoinBurstWithoutRandomUsesExactValuesAndWithoutChildrenDoesNothing()
    {
        testCoinsFlight g = Coins(1, out GameObject group, out testCoinsFlight_move_Component[] coins);
        // With both randomisations off, the values pass through unchanged, so MoveDownSpeed 2
        // becomes a move direction of (0, 0, -2).
        g.impulsPower_Random = false;
        g.MoveDown_Random = false;
        g.impulsPower = 0.2f;
        g.MoveDownSpeed = 2f;
        // A group with no children is expected to do nothing, and to still exist after the full
        // six seconds.
        Coins(0, out GameObject empty, out _);
        Engine.Run(6f);
        Assert.Equal(0.2f, coins[0].impulsPower);
        Assert.Equal(new Vector3(0f, 0f, -2f), coins[0].ForceMoveDirection);
        Assert.True(group == null && empty != null);
    }
}
