/*
 * Checks the effect components by building their objects in code, advancing time with Engine.Frame
 * or Engine.Run, and reading transforms, velocities, colours and AudioSource state. Components
 * find cameras by tag, so Cam tags each camera with its name. The sound cases put the
 * AudioListener on a MainCamera, and the AudioSources they check are read from that object. Some
 * cases change Time.timeScale or GameEnvironment.Sfx.Volume, which the components under test read.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectsTests : World
{
    /// <summary>
    /// A tolerance of 1e-3 on the length of the difference absorbs float error from rotations and
    /// projections.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 1e-3f, expected + " != " + actual);
    }

    /// <summary>
    /// Name and tag are the same string, so passing that string to a component as a camera tag lets
    /// it find this camera.
    /// </summary>
    static Camera Cam(string tag, Vector3 position, Vector3 euler)
    {
        GameObject go = new GameObject(tag);
        go.tag = tag;
        go.transform.position = position;
        go.transform.rotation = Quaternion.Euler(euler.x, euler.y, euler.z);
        return go.AddComponent<Camera>();
    }

    // A camera 10 m behind the origin looking +Z, and one 10 m above it looking down: the point (x, y, 0)
    // seen through the first falls on (x, 0, y) through the second.
    static void TwoCams()
    {
        Cam("CamFrom", new Vector3(0, 0, -10), Vector3.zero);
        Cam("CamTo", new Vector3(0, 10, 0), new Vector3(90, 0, 0));
    }

    static AudioClip Clip(float seconds)
    {
        // Mono at 1000 samples per second, so seconds × 1000 samples give a clip of that length:
        // Clip(0.5f) has 500 samples.
        return AudioClip.Create("clip", (int)(seconds * 1000), 1, 1000, false);
    }

    static GameObject Listener()
    {
        Camera cam = Cam("MainCamera", Vector3.zero, Vector3.zero);
        cam.gameObject.AddComponent<AudioListener>();
        return cam.gameObject;
    }

    static PlaySound Sound(GameObject go, Action<PlaySound> set)
    {
        // The one-second clip is in place before set runs, so set may replace Sound, even with an
        // empty array.
        PlaySound p = go.AddComponent<PlaySound>();
        p.Sound = new[] { Clip(1f) };
        set(p);
        return p;
    }

    [Fact]
    public void SpinTurnsByAnglePerSecond()
    {
        RandomRotation random = new GameObject("rock").AddComponent<RandomRotation>();
        // Each axis of the random Angle is expected to be nonzero and within ±RotationSpeed, here
        // ±2.
        random.RotationSpeed = 2f;
        RandomRotation given = new GameObject("fan").AddComponent<RandomRotation>();
        given.UseRandom = false;
        // With UseRandom off, 90 degrees per second about Y ends one second at Euler(0, 90, 0).
        given.Angle = new Vector3(0, 90, 0);
        Transform shard = new GameObject("shard").transform;
        // Parented without keeping its world position, so its local 10 along Z is also its
        // distance from the rock's pivot at the origin.
        shard.SetParent(random.transform, false);
        shard.localPosition = new Vector3(0, 0, 10);
        Engine.Run(1f);
        foreach (float a in new[] { random.Angle.x, random.Angle.y, random.Angle.z })
            Assert.True(a != 0 && Math.Abs(a) <= 2f, a.ToString());
        Assert.True(given.transform.rotation == Quaternion.Euler(0, 90, 0), given.transform.eulerAngles.ToString());

        // A minute of turns keeps a child at its distance.
        Engine.Run(59f);
        Assert.Equal(10f, shard.position.magnitude, 3);
    }

    [Fact]
    public void GroundMarkerStandsUnderTheObjectWithItsYaw()
    {
        Cam("MainCamera", new Vector3(0, 10, -10), new Vector3(45, 0, 0));
        GameObject marker = new GameObject("marker");
        ObjectSlider slider = new GameObject("plane").AddComponent<ObjectSlider>();
        slider.transform.position = new Vector3(2, 5, 0);
        slider.transform.rotation = Quaternion.Euler(30, 60, 0);
        slider.GO = marker;
        slider.UseRotation = true;
        Engine.Frame();
        // The marker lies where the line from the camera through the object meets y = 0. From (0,
        // 10, -10) the step to (2, 5, 0) is (2, -5, 10), and falling the full 10 m takes two such
        // steps, reaching (4, 0, 10). Only the 60-degree yaw is kept.
        Near(new Vector3(4, 0, 10), marker.transform.position);
        Assert.True(marker.transform.rotation == Quaternion.Euler(0, 60, 0), marker.transform.eulerAngles.ToString());
    }

    [Fact]
    public void CameraToCameraMarkerFollowsAndStopsWhenGone()
    {
        TwoCams();
        GameObject marker = new GameObject("marker");
        ObjectSliderFromCameraToCamera slider = new GameObject("ship").AddComponent<ObjectSliderFromCameraToCamera>();
        slider.CamFromTag = "CamFrom";
        slider.CamToTag = "CamTo";
        slider.GO = marker;
        slider.transform.position = new Vector3(1, 2, 0);
        slider.transform.rotation = Quaternion.Euler(20, 45, 0);
        Engine.Frame();
        // (1, 2, 0) lies 10 m ahead of CamFrom, and the same screen spot 10 m below CamTo is (1,
        // 0, 2). The 20-degree pitch is dropped and the 45-degree yaw kept.
        Near(new Vector3(1, 0, 2), marker.transform.position);
        Assert.True(marker.transform.rotation == Quaternion.Euler(0, 45, 0), marker.transform.eulerAngles.ToString());
        UnityEngine.Object.Destroy(marker);
        Engine.Frame();
        Engine.Frame();
        Assert.False(slider.enabled);
    }

    [Fact]
    public void CameraToCameraPlacementSpawnsOnTheHit()
    {
        TwoCams();
        GameObject ground = new GameObject("ground");
        ground.transform.position = new Vector3(0, -0.5f, 0);
        // A 1 m box centred at y = -0.5 has its top at y = 0, where the mapped ray hits at (1, 0,
        // 2).
        ground.AddComponent<BoxCollider>().size = new Vector3(100, 1, 100);
        GameObject mark = Engine.MakePrefab("Mark");
        GameObject lost = Engine.MakePrefab("Lost");
        RayCastFromCameraToCamera placer = new GameObject("ship").AddComponent<RayCastFromCameraToCamera>();
        placer.CamFromTag = "CamFrom";
        placer.CamToTag = "CamTo";
        placer.PlaceObject = mark;
        placer.transform.position = new Vector3(1, 2, 0);
        RayCastFromCameraToCamera noCam = new GameObject("ship2").AddComponent<RayCastFromCameraToCamera>();
        noCam.CamFromTag = "CamFrom";
        noCam.CamToTag = "Missing";
        noCam.PlaceObject = lost;
        Engine.Run(0.5f);
        Near(new Vector3(1, 0, 2), GameObject.Find("Mark(Clone)").transform.position);
        Assert.Null(GameObject.Find("Lost(Clone)"));
    }

    static Rigidbody Body(Vector3 position, bool rigid)
    {
        GameObject go = new GameObject("body");
        go.transform.position = position;
        go.AddComponent<SphereCollider>();
        return rigid ? go.AddComponent<Rigidbody>() : null;
    }

    [Fact]
    public void BlastPushesBodiesAwayFallingOffWithDistance()
    {
        PhisycBlast blast = new GameObject("mine").AddComponent<PhisycBlast>();
        blast.BlastRadius = 4f;
        blast.BlastForce = 10f;
        Rigidbody near = Body(new Vector3(2, 0, 0), true);
        Rigidbody far = Body(new Vector3(5, 0, 0), true);
        // This body has no Rigidbody and sits 1 m from the mine, inside the radius, so the blast
        // has to pass it by without failing.
        Body(new Vector3(0, 0, 1), false);
        UnityEngine.Object.Destroy(blast.gameObject);
        Engine.Frame();
        // Force 10 at 2 m inside a 4 m radius gives 5 m/s along +x, away from the mine. The body 5
        // m away lies outside the radius and stays still.
        Near(new Vector3(5, 0, 0), near.velocity);
        Near(Vector3.zero, far.velocity);
    }

    [Fact]
    public void DelayedCleanUpRemovesSpawnsAndReparents()
    {
        GameObject target = new GameObject("wreck");
        GameObject boom = Engine.MakePrefab("Boom");
        GameObject parent = new GameObject("parent");
        DelayDestroyControler ctl = new GameObject("ctl").AddComponent<DelayDestroyControler>();
        ctl.transform.position = new Vector3(3, 0, 1);
        Transform child = new GameObject("smoke").transform;
        child.SetParent(ctl.transform, true);
        ctl.Targets = new[] { target };
        ctl.Delay = 2f;
        ctl.Instance = boom;
        ctl.DestroyThis = true;
        ctl.Childs = new[] { child };
        ctl.Parent = parent.transform;
        // At 1.9 s of the 2 s delay nothing has happened yet. By 2.2 s the target and the
        // controller are gone, Boom has been spawned at the controller's (3, 0, 1), and the child
        // survives under parent.
        Engine.Run(1.9f);
        Assert.True(target && ctl);
        Engine.Run(0.3f);
        Assert.False(target || ctl);
        Near(new Vector3(3, 0, 1), GameObject.Find("Boom(Clone)").transform.position);
        Assert.True(child);
        Assert.Same(parent.transform, child.parent);
    }

    [Fact]
    public void ParticlesRunOnUnscaledTimeWhilePaused()
    {
        GameObject root = new GameObject("fx");
        ParticleSystem rootPs = root.AddComponent<ParticleSystem>();
        GameObject sub = new GameObject("sparks");
        sub.transform.SetParent(root.transform, true);
        ParticleSystem subPs = sub.AddComponent<ParticleSystem>();
        root.AddComponent<ParticleUnscaledTime>();
        // Scaled time stands still at scale 0, so a particle time of 0.5 can only come from
        // unscaled time. The child system advances too, without a ParticleUnscaledTime of its own.
        Time.timeScale = 0f;
        Engine.Run(0.5f, 0.25f);
        Assert.Equal(0.5f, rootPs.time, 4);
        Assert.Equal(0.5f, subPs.time, 4);
    }

    static UIImageColorLerp Fade(string name, bool pingPong)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<Image>();
        UIImageColorLerp fade = go.AddComponent<UIImageColorLerp>();
        fade.Color1 = Color.red;
        fade.Color2 = Color.blue;
        fade.PingPong = pingPong;
        fade.NotLerp = !pingPong;
        return fade;
    }

    [Fact]
    public void ColourFadePingPongsOrSnapsAndEnds()
    {
        UIImageColorLerp pp = Fade("pp", true);
        UIImageColorLerp snap = Fade("snap", false);
        Image img = pp.GetComponent<Image>();
        Image snapImg = snap.GetComponent<Image>();
        Engine.Run(0.5f, 0.25f);
        // Halfway from red to blue after 0.5 s, so one pass takes a second; the snapping fade has
        // not switched yet.
        Assert.Equal(new Color(0.5f, 0, 0.5f).ToString(), img.color.ToString());
        Assert.Equal(Color.white.ToString(), snapImg.color.ToString());
        Engine.Run(0.75f, 0.25f);
        // At 1.25 s the ping-pong is a quarter of the way back from blue; the snapping fade shows
        // blue and has removed itself.
        Assert.Equal(new Color(0.25f, 0, 0.75f).ToString(), img.color.ToString());
        Assert.Equal(Color.blue.ToString(), snapImg.color.ToString());
        Assert.Null(snap.GetComponent<UIImageColorLerp>());
        Engine.Frame(2f);
        // A 2 s step is one whole there-and-back cycle, so the colour matches the 1.25 s reading.
        Assert.Equal(new Color(0.25f, 0, 0.75f).ToString(), img.color.ToString());
        pp.enabled = false;
        pp.enabled = true;
        Engine.Frame(0.25f);
        // Disabling and enabling restarts the fade: a quarter second later it is a quarter of the
        // way from red to blue, not where 1.5 s would put it.
        Assert.Equal(new Color(0.75f, 0, 0.25f).ToString(), img.color.ToString());
    }

    [Fact]
    public void SoundPlaysOnTheSharedSourceAtGroupVolumeAfterItsDelay()
    {
        GameObject listener = Listener();
        GameEnvironment.Sfx.Volume = 0.5f;
        Sound(new GameObject("shot"), p => { p.Volume = 1.6f; p.RandomPitch = 0.2f; p.StartDelay = 0.5f; });
        Engine.Frame();
        AudioSource source = listener.GetComponent<AudioSource>();
        Assert.False(source.isPlaying);
        Engine.Run(0.5f);
        Assert.True(source.isPlaying);
        // Volume 1.6 gives 0.4 at group volume 0.5 and 0.8 at group volume 1. The change reaches
        // the playing source with no frame in between.
        Assert.Equal(0.4f, source.volume, 4);
        Assert.InRange(source.pitch, 1f, 1.2f);
        GameEnvironment.Sfx.Volume = 1f;
        Assert.Equal(0.8f, source.volume, 4);
    }

    [Fact]
    public void SoundWithoutListenerOrClipsRemovesItself()
    {
        GameObject listener = Listener();
        Sound(new GameObject("click"), p => p.PlayOnStart = false);
        GameObject go = new GameObject("shot");
        Sound(go, p => p.Sound = new AudioClip[0]);
        Engine.Frame();
        Assert.Null(go.GetComponent<PlaySound>());
        // The clip-less sound took no count of the shared source, so the click keeps it.
        GameEnvironment.Sfx.Volume = 0.5f;
        Assert.Equal(0.25f, listener.GetComponent<AudioSource>().volume, 4);
        UnityEngine.Object.Destroy(listener);
        Engine.Frame();
        // With the listener destroyed, a fresh sound on the same object removes itself too.
        Sound(go, p => { });
        Engine.Frame();
        Assert.Null(go.GetComponent<PlaySound>());
    }

    [Fact]
    public void ShortSoundsShareOneSourceLoopingOneHasItsOwn()
    {
        GameObject listener = Listener();
        listener.AddComponent<CameraSlider>();
        Sound(new GameObject("a"), p => { });
        AudioClip clipB = Sound(new GameObject("b"), p => { }).Sound[0];
        GameObject engine = new GameObject("engine");
        engine.transform.position = new Vector3(0, 0, -10);
        Sound(engine, p => { p.Loop = true; p.PlayOnStart = false; p.PlayOnScreen = true; });
        Engine.Frame();
        AudioSource[] sources = listener.GetComponents<AudioSource>();
        // The two short sounds share the first source, which is left holding b's clip because b
        // played later. The looping sound gets a second source of its own.
        Assert.Equal(2, sources.Length);
        Assert.Same(clipB, sources[0].clip);
        Assert.True(sources[0].isPlaying);
        AudioSource own = sources[1];
        // PlayOnScreen: at z = -10 the engine is behind the camera, which looks along +Z, so it
        // stays silent. In front, at z = 10, it starts looping, and time scale 0 or moving behind
        // the camera again stops it.
        Assert.False(own.isPlaying);
        engine.transform.position = new Vector3(0, 0, 10);
        Engine.Run(2f);
        Assert.True(own.isPlaying && own.loop);
        Time.timeScale = 0f;
        Engine.Frame();
        Assert.False(own.isPlaying);
        Time.timeScale = 1f;
        Engine.Frame();
        Assert.True(own.isPlaying);
        engine.transform.position = new Vector3(0, 0, -10);
        Engine.Frame();
        Assert.False(own.isPlaying);
    }

    [Fact]
    public void AdditivePitchRisesPerPlayAndResetsAfterAdditivTime()
    {
        GameObject listener = Listener();
        GameObject coin = Engine.MakePrefab("Coin");
        Sound(coin, p => { p.AdditivPitch = 0.1f; p.AdditivTime = 3f; p.PlayOneTime = true; p.Sound = new[] { Clip(0.5f) }; });
        // Each clone plays once and drops its PlaySound. A play within AdditivTime (3 s) of the
        // previous one is 0.1 higher, so the pitches run 1.1, then 1.2 a second later, back to 1
        // after a 4 s gap, and 1.1 straight after that.
        float[] gaps = { 0f, 1f, 4f, 0f };
        float[] pitches = { 1.1f, 1.2f, 1f, 1.1f };
        for (int i = 0; i < gaps.Length; i++)
        {
            Engine.Run(gaps[i]);
            GameObject c = UnityEngine.Object.Instantiate(coin);
            Engine.Frame();
            AudioSource[] sources = listener.GetComponents<AudioSource>();
            Assert.Equal(pitches[i], sources[sources.Length - 1].pitch, 4);
            Assert.Null(c.GetComponent<PlaySound>());
        }

        // One sound played again and again steps up from its own pitch, and back to it after the pause.
        PlaySound bell = Sound(new GameObject("bell"), p => { p.AdditivPitch = 0.1f; p.AdditivTime = 3f; });
        Engine.Frame();
        AudioSource[] all = listener.GetComponents<AudioSource>();
        AudioSource own = all[all.Length - 1];
        // Each pair is a wait and the pitch expected after Play: 1.2 after 1 s, which is within
        // AdditivTime, and 1 again after 4 s.
        foreach (float[] step in new[] { new[] { 1f, 1.2f }, new[] { 4f, 1f } })
        {
            Engine.Run(step[0]);
            bell.Play();
            Assert.Equal(step[1], own.pitch, 4);
        }
    }
}
