/*
 * Checks Nivel1's in-level scripts against exact screen positions, world positions and timings:
 * radar, objectives panel, FPS text, pickup labels, planes and patrols, locks, triggers, damage
 * and small helper behaviours. LoadWith hooks Engine.LevelBuilder so that a test's objects are
 * created while Nivel1 is built. The test keeps references to those objects through captured
 * locals. Put, Trigger, Near and Corner keep setup and float rounding short, and Blip turns radar
 * offsets in world units into the pixel corner a drawing must have. Time moves on through
 * host.Wait and single Engine.Frame steps; the player is placed with host.Move.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelObjectsTests : GameTest
{
    // Nivel1 with the objects a test adds, built with the level so that Awake sees them wired.
    private void LoadWith(Action build)
    {
        // The level's own objects are built first; the test's objects are added only when the
        // level is Nivel1.
        Engine.LevelBuilder = level => { Levels.Build(level); if (level == "Nivel1") build(); };
        Load("Nivel1");
    }

    private static GameObject Put(string name, float x, float y, float z, params Type[] types)
    {
        var go = Levels.Make(name, null, types);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// The object must already carry a SphereCollider, or c is null and the property sets throw.
    /// The collider is returned so tests can watch its radius change.
    /// </summary>
    private static SphereCollider Trigger(GameObject go, float radius)
    {
        var c = go.GetComponent<SphereCollider>();
        c.isTrigger = true;
        c.radius = radius;
        return c;
    }

    /// <summary>
    /// xUnit rounds both sides to the given number of decimals. With 0 decimals a reading of -0.6
    /// passes for -1.
    /// </summary>
    private static void Near(Vector3 v, float x, float y, float z, int digits = 2)
    {
        Assert.Equal(x, v.x, digits);
        Assert.Equal(y, v.y, digits);
        Assert.Equal(z, v.z, digits);
    }

    /// <summary>
    /// Only the top-left corner is compared, to two decimals; width and height are not checked.
    /// </summary>
    private static void Corner(Rect r, float x, float y)
    {
        Assert.Equal(x, r.x, 2);
        Assert.Equal(y, r.y, 2);
    }

    // Nivel1's radar: bottom left, 120 px (15% of 800) around (60, 540), 0.3 px a unit.
    private void Blip(string texture, float right, float ahead, int size) =>
        Corner(DrawnAt(texture), 60 + right * 0.3f - size / 2, 540 - ahead * 0.3f - size / 2);

    [Fact]
    public void RadarPlacesBlipsAroundThePlayerAndFollowsItsHeading()
    {
        Load("Nivel1");
        var player = GameObject.FindWithTag("Player").transform; // at the spawn: the origin, facing +z
        // The background is the full 120 px square: 60 ± 60 across and 540 ± 60 down.
        Assert.Equal(new Rect(0, 480, 120, 120), DrawnAt("radarBG"));
        // In Blip, size / 2 is integer division. For this 10-px objFar, 40 ahead: 60 + 0 − 5 = 55
        // and 540 − 12 − 5 = 523. For the 5-px blip at 50, 50: 60 + 15 − 2 = 73 and 523.
        Blip("objFar", 0, 40, 10);
        Blip("supFar", -20, 10, 10);
        Blip("blip", 50, 50, 5);
        Corner(DrawnAt("compassArrow"), 53, 480);

        player.rotation = Quaternion.Euler(0, 90, 0); // facing +x: +z is on the left
        Engine.Frame();
        // After the turn, the objective 40 ahead sits 40 to the left, and the enemy at (50, 50)
        // lands 50 left and 50 ahead.
        Blip("objFar", -40, 0, 10);
        Blip("blip", -50, 50, 5);
        Corner(DrawnAt("compassArrow"), 120, 533);

        host.Move(40, 0, 40); // 14 from the enemy, 40 from the objective
        // Close in, the enemy's blip becomes blipChasing. At z 20 the enemy is about 58 away and
        // reverts to blip, while the objective, 20 away, becomes objNear.
        Assert.True(Drawn("blipChasing") && Drawn("objFar") && !Drawn("blip"));
        host.Move(0, 0, 20);
        Assert.True(Drawn("objNear") && Drawn("blip") && !Drawn("blipChasing"));
        host.Move(0, 0, -170); // objective 210 and enemy 225 away, beyond 60 px / 0.3
        // The supply, 20 left and 10 ahead of the origin, is about 181 away from z −170. That is
        // still inside 200, so supFar stays drawn.
        Assert.True(Drawn("supFar") && !Drawn("objFar") && !Drawn("objNear") && !Drawn("blip"));

        host.Key(KeyCode.Escape); // the pause menu freezes time
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Drawn("radarBG") || Drawn("compassArrow") || Drawn("supFar"));
        NoErrors();
    }

    [Fact]
    public void TabTogglesTheObjectivesAndDoneOnesShowTheirFollower()
    {
        Load("Nivel1");
        Assert.False(Drawn("background"));
        host.Key(KeyCode.Tab);
        // The background spans from x 563 to the right edge at 800 and is 200 px tall. The first
        // row puts its icon at (570, 40) and its text at (590, 38).
        Assert.Equal(new Rect(563, 0, 237, 200), DrawnAt("background"));
        Corner(DrawnAt("disable"), 570, 40);
        Corner(DrawnAt("Llegar al objetivo"), 590, 38);
        Assert.False(Drawn("Recoger suministros") || Drawn("enable"));

        // Completing objective 0 swaps its icon to enable and reveals the next objective. The new
        // row is 23 px lower and indented 15 px: icon at 585, 63 and text at 605, 61.
        Find<Panel>().SendMessage("Objetivo_Cumplido", 0);
        Engine.Frame();
        Corner(DrawnAt("enable"), 570, 40);
        Corner(DrawnAt("disable"), 585, 63); // the second is secondary: indented
        Corner(DrawnAt("Recoger suministros"), 605, 61);
        Assert.False(Drawn("Volver a la base"));

        host.Key(KeyCode.Escape); // frozen: hidden, and Tab does nothing
        Assert.False(Drawn("background"));
        host.Key(KeyCode.Tab);
        // Unpausing shows the panel again, so the Tab pressed while frozen did not toggle it.
        host.Key(KeyCode.Escape);
        Assert.True(Drawn("background"));
        host.Key(KeyCode.Tab);
        Assert.False(Drawn("background") || Drawn("Llegar al objetivo"));
        NoErrors();
    }

    [Fact]
    public void PanelShowsTheFirstAlwaysAndALaterOneWhenVisible()
    {
        Load("Nivel1");
        var objetivos = Find<Panel>().objetivos;
        objetivos[0].visibilidad = false;
        objetivos[0].secundario = true; // the first is never indented
        // The first row shows even though visibilidad is false. The hidden second row keeps its
        // slot, so the visible third is drawn at 38 + 2 × 23 = 84, with its icon at 86 once done.
        objetivos[2].visibilidad = true;
        host.Key(KeyCode.Tab);
        Corner(DrawnAt("Llegar al objetivo"), 590, 38);
        Assert.False(Drawn("Recoger suministros"));
        Corner(DrawnAt("Volver a la base"), 590, 84);
        Find<Panel>().SendMessage("Objetivo_Cumplido", 2);
        Engine.Frame();
        Corner(DrawnAt("enable"), 570, 86);
        NoErrors();
    }

    [Fact]
    public void FpsDisplayReadsEachSecondOfRealTime()
    {
        // ShowFps creates its text only after a full second, between the 0.9 and 1.1 s checks.
        LoadWith(() => Levels.Make("FPS", null, typeof(ShowFps)));
        host.Wait(0.9f);
        Assert.Null(Find<GUIText>());
        host.Wait(0.2f);
        Assert.EndsWith("FPS", Find<GUIText>().text);
        host.Wait(1f);
        // The text gives milliseconds per frame to one decimal and frames per second to two, both
        // from Engine.FrameLength. With 0.02 s frames it would read 20.0ms 50.00FPS. Only one
        // GUIText exists after two updates.
        float fps = (float)(1 / Engine.FrameLength);
        Assert.Equal($"{1000 / fps:f1}ms {fps:f2}FPS", Find<GUIText>().text);
        Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(GUIText)));
        NoErrors();
    }

    [Fact]
    public void LookingAtAPickupFadesInItsLabel()
    {
        LoadWith(() =>
        {
            // The box sits 4 ahead of the player at the origin. Its default 1-unit collider puts
            // the near face 3.5 away.
            var box = Put("Box", 0, 0, 4, typeof(BoxCollider), typeof(PickupObject));
            box.tag = "Pickup";
            box.GetComponent<PickupObject>().type = "Municion";
        });
        Engine.Frame(); // the label's script draws from its second frame
        var label = Engine.Drawn.Single(d => d.What == "Objeto: Municion");
        // The label is drawn at (420, 290) and starts almost transparent; it reaches full opacity
        // within a second of looking at the box.
        Corner(label.Rect, 420, 290);
        Assert.True(label.Color.a < 0.1f);
        host.Wait(1f);
        Assert.True(Engine.Drawn.Single(d => d.What == "Objeto: Municion").Color.a >= 1f);

        var player = GameObject.FindWithTag("Player").transform;
        // Turning away hides the label at once. So does backing off to 5.5 from the face, so the
        // reach lies between 3.5 and 5.5.
        player.rotation = Quaternion.Euler(0, 180, 0);
        Engine.Frame();
        Assert.False(Drawn("Objeto: Municion"));
        player.rotation = Quaternion.identity;
        host.Move(0, 0, -2); // 5.5 from the box's face
        Engine.Frame();
        Assert.False(Drawn("Objeto: Municion"));
        NoErrors();
    }

    [Fact]
    public void PlanesAndPatrolsRunTheirLegsAndThePlaneSoundWaits()
    {
        Avion plane = null;
        Transform patrol = null;
        LoadWith(() =>
        {
            plane = Put("Plane", 0, 0, 0, typeof(AudioSource), typeof(Avion)).GetComponent<Avion>();
            plane.speed = 10; plane.time_dif = 1; plane.wait_time = 1;
            var p = Put("Patrol", 0, 0, 0, typeof(Patrulla_Aliado_3)).GetComponent<Patrulla_Aliado_3>();
            p.speed = 4; p.dif = 2; p.sumaD = 1; p.sumaH = 1.5f;
            patrol = p.transform;
        });
        Engine.Happenings.Clear(); // Nivel_Star's start played every sound; the plane stopped its own
        Assert.False(plane.audio.isPlaying);
        host.Wait(0.9f);
        // The plane stays put and silent until between 0.9 and 1.5 s. It then runs along z at 10
        // units a second, so half a second into the leg it is at z 5.
        Near(plane.transform.position, 0, 0, 0);
        Assert.False(Happened("sound: Plane"));
        host.Wait(0.6f); // 1.5 s: half a second into the first leg
        Assert.True(Happened("sound: Plane") && plane.audio.isPlaying);
        Near(plane.transform.position, 0, 0, 5, 0);
        Near(patrol.position, -1, 0, -3, 0); // half speed along -z, drifting -x after 1 s
        host.Wait(1f); // 2.5 s: back along -z in the other lane; the patrol has restarted
        // z is read one frame apart. The plane moves 0.2 in that frame, at 10 units a second, so
        // each frame lasts 0.02 s.
        float z = plane.transform.position.z;
        Engine.Frame();
        Assert.Equal(49.3738f, plane.transform.position.x, 3);
        Assert.Equal(z - 0.2f, plane.transform.position.z, 3);
        Near(patrol.position, 51.52f, 0, 151.8f, 0);
        host.Wait(0.6f); // reset to the start and out again
        Assert.Equal(29.3738f, plane.transform.position.x, 3);
        Assert.InRange(plane.transform.position.z, -120f, -118f);

        host.Wait(2f); // the level's message freezes time at 5 s
        Assert.Equal(0f, Time.timeScale);
        // The frozen message pauses the plane's audio; Return restarts it and logs the sound
        // again.
        Assert.False(plane.audio.isPlaying);
        Engine.Happenings.Clear();
        host.Key(KeyCode.Return);
        Assert.True(Happened("sound: Plane") && plane.audio.isPlaying);
        NoErrors();
    }

    [Fact]
    public void SecondPlaneDipsAndPatrolWaitsEachLap()
    {
        Avion2 plane = null;
        Transform patrol = null;
        LoadWith(() =>
        {
            plane = Put("Plane2", 0, 88.71473f, 0, typeof(AudioSource), typeof(Avion2)).GetComponent<Avion2>();
            plane.speed = 10; plane.time_dif = 22;
            var p = Put("Patrol2", 0, 0, 0, typeof(Patrulla_Aliado_2)).GetComponent<Patrulla_Aliado_2>();
            p.speed = 4; p.dif = 3; p.sumaP = 1; p.sumaD = 1.5f; p.sumaH = 2;
            patrol = p.transform;
        });
        host.Wait(0.9f);
        Near(patrol.position, 0, 0, 0); // waits sumaP
        host.Wait(1.6f);
        // Moving from 1 s on at 2 units a second, the patrol has gone 1.5 s by 2.5 s, so z ≈ −3.
        Near(patrol.position, -1, 0, -3, 0);
        host.Wait(1f); // lap done at 3 s: reset, then waits sumaP again
        Near(patrol.position, 34.19507f, 0, 168.9835f);
        // The wait after the reset ends at 4 s. By 4.5 s the patrol has moved 1 unit, to z ≈
        // 167.98.
        host.Wait(1f);
        Assert.InRange(patrol.position.z, 167.5f, 168.5f); // 2 units a second for half a second
        host.Wait(1f);
        host.Key(KeyCode.Return); // the level's message

        host.Wait(11.7f); // 17 s: nose down, sinking at its speed, holding z
        // Diving reads as eulerAngles.x 27 and climbing as 333 (−27). Each frame changes y by 0.2,
        // which is speed 10 over a 0.02 s frame.
        Vector3 before = plane.transform.position;
        Engine.Frame();
        Assert.Equal(27f, plane.transform.eulerAngles.x, 1);
        Near(plane.transform.position, 0, before.y - 0.2f, before.z);
        host.Wait(3.6f); // 20.7 s: nose up, rising
        before = plane.transform.position;
        Engine.Frame();
        Assert.Equal(333f, plane.transform.eulerAngles.x, 1);
        Assert.Equal(before.y + 0.2f, plane.transform.position.y, 2);
        host.Wait(2f); // 22.7 s: back in the return lane at the start height
        before = plane.transform.position;
        Engine.Frame();
        Near(plane.transform.position, 30.3738f, 88.71473f, before.z - 0.2f);
        NoErrors();
    }

    [Fact]
    public void OpenLocksSignalTheirReceiversOnce()
    {
        GameObject a = null, b = null, crate = null, fx = null, door = null;
        LoadWith(() =>
        {
            // The gate acts only once both of its locks are open. Each lock signals the gate, and
            // the gate signals the smoke, the breaker that destroys the crate, and the door with
            // its Open clip.
            var thing = Put("Gate", 0, 0, 0, typeof(LockedThing)).GetComponent<LockedThing>();
            a = Put("Lock A", 0, 0, 0, typeof(Lock));
            b = Put("Lock B", 0, 0, 0, typeof(Lock));
            thing.locks = new[] { a.GetComponent<Lock>(), b.GetComponent<Lock>() };
            a.GetComponent<Lock>().unlockedSignal.receivers = new[] { thing.gameObject };
            b.GetComponent<Lock>().unlockedSignal.receivers = new[] { thing.gameObject };
            fx = Put("Smoke", 0, 0, 0, typeof(ParticleEmitter), typeof(EmitParticles));
            crate = Put("Crate", 0, 0, 0);
            var breaker = Put("Breaker", 0, 0, 0, typeof(DestroyObject));
            breaker.GetComponent<DestroyObject>().objectToDestroy = crate;
            door = Put("Door", 0, 0, 0, typeof(Animation), typeof(PlayAnimation));
            door.GetComponent<PlayAnimation>().clip = "Open";
            thing.conditionalSignal.receivers = new[] { fx, breaker, door };
        });
        // The first lock unlocks, but with one lock still closed the gate does nothing.
        a.SendMessage("OnSignal");
        Engine.Frame();
        Assert.False(a.GetComponent<Lock>().locked);
        Assert.False(fx.GetComponent<ParticleEmitter>().emit || door.GetComponent<Animation>().IsPlaying("Open"));
        Assert.True(crate);

        b.SendMessage("OnSignal");
        Engine.Frame();
        Assert.True(fx.GetComponent<ParticleEmitter>().emit && door.GetComponent<Animation>().IsPlaying("Open"));
        Assert.False(crate);

        // Clearing emit first makes any repeated firing visible.
        fx.GetComponent<ParticleEmitter>().emit = false;
        b.SendMessage("OnSignal"); // already open: sends nothing
        Assert.False(fx.GetComponent<ParticleEmitter>().emit);
        NoErrors();
    }

    [Fact]
    public void TriggersPlayAndAreasWakeTheirObjectsOneAFrame()
    {
        GameObject s1 = null, s2 = null, tent = null, guard = null;
        SphereCollider zone = null;
        LoadWith(() =>
        {
            Trigger(Put("Alarm", 10, 0, 0, typeof(SphereCollider), typeof(PlaySoundOnTrigger)), 1);
            var area = Put("Area", 20, 0, 0, typeof(SphereCollider), typeof(EnemyArea));
            Trigger(area, 3);
            s1 = Put("Soldier 1", 60, 0, 0);
            s2 = Put("Soldier 2", 61, 0, 0);
            area.GetComponent<EnemyArea>().affected.AddRange(new[] { s1, s2 });
            tent = Put("Tent", 20, 0, 0);
            tent.transform.parent = area.transform;
            guard = Put("Guard", 40, 0, 0);
            var z = Put("Zone", 40, 0, 0, typeof(SphereCollider), typeof(DisableOutsideRadius));
            z.transform.parent = guard.transform;
            zone = Trigger(z, 4);
        });
        Engine.Happenings.Clear(); // Nivel_Star's start played every sound
        Engine.Frame();
        // After the first frame, every object the area and the zone control is switched off until
        // the player arrives.
        Assert.False(s1.active || s2.active || tent.active || guard.active);

        host.Move(10, 0, 0);
        host.Move(0, 0, 0);
        host.Move(10, 0, 0);
        // With onlyPlayOnce untouched, two entries into the alarm give a single sound. The next
        // test sets it false and hears two.
        Assert.Single(Engine.Happenings, "sound: Alarm");

        host.Move(20, 0, 0);
        // Entering the area wakes one object a frame: Soldier 1 at once, Soldier 2 on the next
        // frame, then the child Tent.
        Assert.True(s1.active && !s2.active);
        Engine.Frame();
        Assert.True(s2.active && !tent.active);
        Engine.Frame();
        Assert.True(tent.active);

        host.Move(43, 0, 0); // leaves the area, enters the zone
        Assert.True(guard.active);
        // While the player is inside, the zone's radius grows from 4 to 4.4, so the player can go
        // past the original radius before the guard sleeps. On leaving, the radius returns to 4.
        Assert.Equal(4.4f, zone.radius, 3);
        // Two frames after the player leaves, the area has switched all three of its objects off
        // again.
        Engine.Frame();
        Engine.Frame();
        Assert.False(s1.active || s2.active || tent.active);
        host.Move(44.7f, 0, 0); // still within the enlarged radius
        Assert.True(guard.active);
        host.Move(45.5f, 0, 0);
        Assert.False(guard.active);
        Assert.Equal(4f, zone.radius, 3);
        NoErrors();
    }

    [Fact]
    public void OnlyThePlayerSwitchesAreasAndRepeatSoundsReplay()
    {
        GameObject s1 = null, guard = null, rock = null;
        LoadWith(() =>
        {
            Trigger(Put("Alarm", 10, 0, 0, typeof(SphereCollider), typeof(PlaySoundOnTrigger)), 1)
                .GetComponent<PlaySoundOnTrigger>().onlyPlayOnce = false;
            s1 = Put("Soldier", 60, 0, 0);
            Trigger(Put("Area", 20, 0, 0, typeof(SphereCollider), typeof(EnemyArea)), 3).GetComponent<EnemyArea>().affected.Add(s1);
            guard = Put("Guard", 40, 0, 0);
            var zone = Put("Zone", 40, 0, 0, typeof(SphereCollider), typeof(DisableOutsideRadius));
            zone.transform.parent = guard.transform;
            Trigger(zone, 4);
            rock = Put("Rock", 0, 0, 100, typeof(SphereCollider));
        });
        // The rock starts far away and is carried into the area and then the zone. It is not the
        // player, so it wakes neither.
        rock.transform.position = new Vector3(20, 0, 0);
        Engine.Frame();
        rock.transform.position = new Vector3(40, 0, 0);
        Engine.Frame();
        Assert.False(s1.active || guard.active);

        Engine.Happenings.Clear();
        host.Move(10, 0, 0);
        host.Move(0, 0, 0);
        host.Move(10, 0, 0);
        // With onlyPlayOnce false, every entry replays the alarm.
        Assert.Equal(2, Engine.Happenings.Count(h => h == "sound: Alarm"));
        NoErrors();
    }

    [Fact]
    public void DamagePulsesFallWithDistanceAndAMineWrecksItsTarget()
    {
        Damage_Fire near = null, far = null, outside = null;
        GameObject mine = null, warehouse = null;
        LoadWith(() =>
        {
            var fire = Put("Fire", 50, 0, 0, typeof(Damage_Life)).GetComponent<Damage_Life>();
            fire.time = 1;
            var smoke = Put("Smoke", 0, -100, 0, typeof(Rigidbody)).GetComponent<Rigidbody>();
            near = Put("Near", 52, 0, 0, typeof(SphereCollider), typeof(Damage_Fire)).GetComponent<Damage_Fire>();
            far = Put("Far", 53.5f, 0, 0, typeof(Damage_Fire)).GetComponent<Damage_Fire>();
            Put("Body", 53.5f, 0, 0, typeof(SphereCollider)).transform.parent = far.transform;
            outside = Put("Outside", 58, 0, 0, typeof(SphereCollider), typeof(Damage_Fire)).GetComponent<Damage_Fire>();
            foreach (var target in new[] { near, far, outside }) { target.hitPoints = 100; target.deadReplacement = smoke; }
            warehouse = Put("Warehouse", 5, 0, 20, typeof(Damage_Fire));
            warehouse.GetComponent<Damage_Fire>().deadReplacement = Put("Ruins", 0, -100, 0, typeof(Rigidbody)).GetComponent<Rigidbody>();
            mine = Put("Mine", 0, 0, 10, typeof(SphereCollider), typeof(Mina));
            Trigger(mine, 1);
            mine.GetComponent<Mina>().mina = warehouse;
        });
        host.Wait(0.9f);
        Assert.Equal(100f, near.hitPoints);
        // The first pulse lands between 0.9 and 1.1 s. The two losses fit 100 × (1 − d / 5): 1.5
        // gives 70 and 3 gives 40.
        host.Wait(0.2f);
        Assert.Equal(30f, near.hitPoints, 3); // 1.5 from the bounds of a radius of 5 takes 70
        Assert.Equal(60f, far.hitPoints, 3); // 3 away takes 40, heard by the collider's parent
        host.Wait(1f);
        Assert.False(near); // the second pulse brings it below zero
        // The template Smoke still lies at y −100, so the list holds it plus one new copy at
        // near's place (52, 0, 0). Far drops from 60 to 20, and Outside, out of reach, keeps 100.
        var smokes = Engine.LiveObjects().Where(g => g.name == "Smoke").Select(g => g.transform.position).ToList();
        Assert.Equal(2, smokes.Count);
        Near(smokes[1], 52, 0, 0);
        Assert.Equal(20f, far.hitPoints, 3);
        Assert.Equal(100f, outside.hitPoints);

        // Stepping on the mine destroys both the mine and the warehouse, leaving a Ruins copy at
        // (5, 0, 20) beside its template.
        host.Move(0, 0, 10);
        Assert.False(warehouse || mine);
        var ruins = Engine.LiveObjects().Where(g => g.name == "Ruins").Select(g => g.transform.position).ToList();
        Assert.Equal(2, ruins.Count);
        Near(ruins[1], 5, 0, 20);
        NoErrors();
    }

    [Fact]
    public void MineDamageAddsUpUntilTheTargetFalls()
    {
        GameObject warehouse = null;
        LoadWith(() =>
        {
            warehouse = Put("Warehouse", 5, 0, 20, typeof(Damage_Fire));
            warehouse.GetComponent<Damage_Fire>().hitPoints = 2;
            warehouse.GetComponent<Damage_Fire>().deadReplacement = Put("Ruins", 0, -100, 0, typeof(Rigidbody)).GetComponent<Rigidbody>();
            foreach (float z in new[] { 10f, 20f })
                Trigger(Put("Mine", 0, 0, z, typeof(SphereCollider), typeof(Mina)), 1).GetComponent<Mina>().mina = warehouse;
        });
        // Each mine takes 1 from the warehouse. The first leaves 1; the second reaches 0, which is
        // enough to destroy it and add Ruins.
        host.Move(0, 0, 10);
        Assert.True(warehouse);
        Assert.Equal(1f, warehouse.GetComponent<Damage_Fire>().hitPoints);
        host.Move(0, 0, 20);
        Assert.False(warehouse);
        Assert.Equal(2, Engine.LiveObjects().Count(g => g.name == "Ruins"));
        NoErrors();
    }

    [Fact]
    public void SmallBehavioursSpinFollowKeepHideAndStopSounds()
    {
        Transform fan = null, follower = null, post = null;
        AudioSource radio = null;
        // The cursor script hides the system cursor once the level loads.
        Assert.True(Screen.showCursor);
        LoadWith(() =>
        {
            fan = Put("Fan", 0, 5, 0, typeof(SimpleRotate)).transform;
            fan.GetComponent<SimpleRotate>().speed = 90;
            follower = Put("Follower", 5, 2, 0).transform;
            follower.gameObject.AddComponent<StaticFollower>().target = GameObject.FindWithTag("Player").transform;
            post = Put("Post", 3, 0, 4, typeof(PatrolPoint)).transform;
            Put("Cursor", 0, 0, 0, typeof(cursor));
            Put("Patch", 0, 0, 0, typeof(ParcheJS));
            radio = Put("Radio", 0, 0, 0, typeof(AudioSource)).audio;
        });
        Assert.False(Screen.showCursor);

        // SimpleRotate turns 90° a second around z and stops while invisible. So 1 s gives +90,
        // the invisible half second adds nothing and the visible half second adds 45.
        float z = fan.eulerAngles.z;
        host.Wait(1f);
        Assert.Equal(z + 90, fan.eulerAngles.z, 1);
        fan.SendMessage("OnBecameInvisible");
        host.Wait(0.5f);
        Assert.Equal(z + 90, fan.eulerAngles.z, 1);
        fan.SendMessage("OnBecameVisible");
        host.Wait(0.5f);
        Assert.Equal(z + 135, fan.eulerAngles.z, 1);

        host.Move(10, 0, 10); // the player sat at the origin at Awake
        // StaticFollower keeps its offset from where the player was at Awake: (5, 2, 0) from the
        // origin. With the player at (10, 0, 10), it sits at (15, 2, 10).
        Near(follower.position, 15, 2, 10);
        post.position = new Vector3(9, 9, 9);
        // PatrolPoint.position keeps the spot read at the start, (3, 0, 4), after the transform
        // moves.
        Near(post.GetComponent<PatrolPoint>().position, 3, 0, 4);

        radio.enabled = false;
        var playing = ((AudioSource[])UnityEngine.Object.FindObjectsOfType(typeof(AudioSource))).Where(s => s.enabled).ToList();
        Assert.True(playing.Any(s => s.isPlaying) && radio.isPlaying); // Nivel_Star started them
        var patch = Find<ParcheJS>();
        // The radio was disabled before StopSound, so it keeps playing while every enabled source
        // stops. audio_Source_Component then holds the AudioSource type followed by those enabled
        // sources.
        patch.SendMessage("StopSound");
        Assert.True(Happened("log: Entro") && radio.isPlaying && !playing.Any(s => s.isPlaying));
        Assert.Equal(new object[] { typeof(AudioSource) }.Concat(playing), patch.audio_Source_Component.Cast<object>());
        NoErrors();
    }
}
