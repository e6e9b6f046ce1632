/*
 * Drives Nivel1's game flow through GameTest's simulated engine. The tests load scenes or move
 * through the menus, then act by typing, pressing keys, clicking, moving the player and waiting.
 * They assert on Application.loadedLevelName, Time.timeScale, the Engine.Happenings log and what
 * the engine drew in the last frame. The helpers read that drawing record: Cover gives the opacity
 * of the full-screen fade, Frames samples one drawn name frame by frame, and Tex names textures so
 * that scripts' draws can be matched by name. Covered are the menus and save file, GameControl's
 * level bookkeeping, the loading screen, camera fades, timed scene changes, level messages that
 * freeze time and warning zones that fail the mission.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelFlowTests : GameTest
{
    /// <summary>
    /// Looks up the object tagged GameControl on every call, so after a level load it returns
    /// whichever instance is live at that moment.
    /// </summary>
    private static GameControl Game => GameObject.FindWithTag("GameControl").GetComponent<GameControl>();

    // Opacity of the camera's black cover in the last frame (0 when not drawn).
    private static float Cover => Engine.Drawn.Where(d => d.What == "cover").Select(d => d.Color.a).DefaultIfEmpty(0f).Last();

    // Whether `what` was drawn, frame by frame, over the given seconds.
    private static bool[] Frames(string what, float seconds) =>
        Enumerable.Range(0, (int)(seconds / 0.02f)).Select(_ => { Engine.Frame(); return Engine.Drawn.Any(d => d.What == what); }).ToArray();

    /// <summary>
    /// T is appended after the extra types, so the object carries T plus any collider the test asks
    /// for. Only z is set, leaving x and y at 0 on the line the player walks along z.
    /// </summary>
    private static T Make<T>(string name, float z, params Type[] more) where T : Component
    {
        var go = Levels.Make(name, null, more.Append(typeof(T)).ToArray());
        go.transform.position = new Vector3(0, 0, z);
        return go.GetComponent<T>();
    }

    /// <summary>
    /// First throws when no live object has that name, so the test fails at the lookup itself.
    /// </summary>
    private static GameObject Named(string name) => Engine.LiveObjects().First(go => go.name == name);

    /// <summary>
    /// Only the name is read back by the tests, through Drawn and Engine.Drawn.
    /// </summary>
    private static Texture2D Tex(string name) => new Texture2D(8, 8) { name = name };

    [Fact]
    public void PlayerGoesFromNameEntryThroughTheLevelAndExitsToTheMenu()
    {
        Load("MenuGF_Identification");
        host.Type("Ana");
        Keys(KeyCode.DownArrow, KeyCode.Return);            // Accept
        Assert.Equal("Video_Campanna", Application.loadedLevelName);
        // The video moves on by itself within 10.1 s. The loading screen loads Nivel1 beneath
        // itself, so Nivel1 is already the loaded level while the screen still waits for Return.
        host.Wait(10.1f);
        Assert.True(Happened("level: Loading_Nivel1"));
        Assert.Equal("Nivel1", Application.loadedLevelName);
        host.Key(KeyCode.Return);                           // leave the loading screen
        host.Wait(1);

        // Pause, Save, New, a name, Save
        Keys(KeyCode.Escape, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.Return, KeyCode.Return);
        host.Type("Bob");
        Keys(KeyCode.DownArrow, KeyCode.Return);
        // Carriage returns are stripped so the name and level lines match whether the save file
        // was written with CRLF or LF endings.
        Assert.Contains("<Nombre>Bob</Nombre>\n<Nivel>Nivel1</Nivel>", SaveFile.Replace("\r", ""));

        // Back, Load, the save, Load
        Keys(KeyCode.LeftArrow, KeyCode.Return, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.Return);
        Assert.True(Drawn("Bob") && Drawn("background_Save"));
        host.Mouse(200, 160);
        host.Click();
        // Cleared between the two clicks, so the loads asserted below can only come from the
        // second click.
        Engine.Happenings.Clear();
        host.Mouse(250, 490);
        host.Click();
        // A single frame after the click is enough for both the loading screen and Nivel1 to load.
        Engine.Frame();
        Assert.True(Happened("level: Loading_Nivel1") && Happened("level: Nivel1"));
        host.Key(KeyCode.Return);
        host.Wait(1);

        Engine.Happenings.Clear();
        Keys(KeyCode.Escape, KeyCode.DownArrow, KeyCode.Return);   // Restart
        // Restart goes back through the loading screen, within about a second.
        host.Wait(1.1f);
        Assert.True(Happened("level: Loading_Nivel1"));
        host.Key(KeyCode.Return);
        host.Wait(1);

        Keys(KeyCode.Escape, KeyCode.UpArrow, KeyCode.Return, KeyCode.LeftArrow, KeyCode.Return);   // Exit, Accept
        Assert.Equal("MenuGF", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void GameControlKeepsTheProfileAcrossLoadsAndPlacesAndRemovesThePlayer()
    {
        // MenuGF, MenuGF_Perfil, next profile, Accept
        Keys(KeyCode.Escape, KeyCode.Return, KeyCode.UpArrow, KeyCode.Return, KeyCode.DownArrow, KeyCode.Return);
        Assert.Equal("MenuGF_Identification", Application.loadedLevelName);
        // Set before loading Nivel1, so the reads after the load show that GameControl keeps these
        // values across the scene change.
        Game.SendMessage("SetLoadTo", "Nivel1");
        Game.SendMessage("UpdateDestroyPlayer", false);
        Load("Nivel1");
        // SendMessage cannot return a value, so the getters fill these one-element arrays.
        int[] selected = new int[1];
        string[] loadTo = new string[1];
        Game.SendMessage("GetSelected2", selected);
        Game.SendMessage("GetLoadTo", loadTo);
        // Both ways of reading the profile index agree on 2 after the key sequence picked the next
        // profile.
        Assert.Equal((2, 2, "Nivel1", false), (selected[0], Game.GetSelected(), loadTo[0], Game.IsDestroyPlayer()));

        var player = GameObject.FindWithTag("Player");
        var place = Levels.Make("Place", null);
        place.transform.position = new Vector3(5, 1, 7);
        place.transform.rotation = Quaternion.Euler(0, 90, 0);
        Game.SendMessage("SetPlayer", player);
        // ChargePlayer copies place's position and rotation onto the player passed to SetPlayer.
        Game.SendMessage("ChargePlayer", place);
        Assert.Equal((place.transform.position, place.transform.rotation), (player.transform.position, player.transform.rotation));
        host.Wait(3);
        // Because the player is kept across loads, its absence after LoadLevel can only come from
        // GameControl and not from the scene change.
        UnityEngine.Object.DontDestroyOnLoad(player);
        Engine.Happenings.Clear();
        Game.SendMessage("LoadLevel", "Nivel1");
        // Half a second into LoadLevel the old level is still up, without a pause menu, and the
        // cover is 0.6 to 0.8 opaque. The switch to Nivel1 comes between 0.5 and 1 s.
        host.Wait(0.5f);
        Assert.Null(Find<Menu_Pausa>());
        Assert.True(player && Cover > 0.6f && Cover < 0.8f);
        host.Wait(0.5f);
        Assert.True(Happened("level: Nivel1"));
        Assert.False(player);
        player = GameObject.FindWithTag("Player");
        // PlayerDie removes the new level's player within one frame.
        Game.SendMessage("PlayerDie");
        Engine.Frame();
        Assert.False(player);
        NoErrors();
    }

    [Fact]
    public void LoadingScreenLoadsItsLevelFrozenThenReturnStartsIt()
    {
        // Loading_Nivel1 loads Nivel1 beneath itself and holds time at 0 until Return is pressed.
        Load("Loading_Nivel1");
        var screen = Find<Loading_Nivel>();
        Assert.Equal(("Nivel1", 0f), (Application.loadedLevelName, Time.timeScale));
        Assert.True(Drawn("background") && Drawn("point1a") && Drawn("point2") && Drawn("point3"));

        var loaded = screen.async;
        screen.async = new AsyncOperation();   // as if the level were still loading
        // While loading is unfinished, the highlighted dot moves on every 0.7 to 0.8 s. It is
        // point1a at the start, point2a after 0.8 s, point3a after 1.5 s and point1a again after
        // 2.2 s.
        host.Wait(0.8f);
        Assert.True(Drawn("point1") && Drawn("point2a") && Drawn("point3"));
        host.Wait(0.7f);
        Assert.True(Drawn("point3a") && !Drawn("point2a"));
        host.Wait(0.7f);
        Assert.True(Drawn("point1a"));
        // Putting the finished operation back swaps background for background2 on the next frame.
        screen.async = loaded;
        Engine.Frame();
        Assert.True(Drawn("background2") && !Drawn("background"));

        Engine.Happenings.Clear();
        // Return plays the pause-menu sound, restores time and destroys the screen in one step. A
        // second later the level's fade-in cover is about half opaque.
        host.Key(KeyCode.Return);
        Assert.True(Happened("sound: Pause menu"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(screen);
        host.Wait(1);
        Assert.True(Cover > 0.4f && Cover < 0.6f && !Drawn("background2"));
        NoErrors();
    }

    [Fact]
    public void EachLoadingScreenRaisesItsOwnLevelFlagAndAnUnknownLevelNone()
    {
        // Each level is paired with the GameControl flag its screen should raise. Nivel9 has no
        // flag of its own, so its entry ORs all five and expects none of them set.
        var flags = new (string, Func<GameControl, bool>)[]
        {
            ("Nivel1", g => g.level1), ("Cinematic_Nivel2", g => g.level2), ("Cinematic_Nivel3", g => g.level3),
            ("Nivel4", g => g.level4), ("Nivel5_1", g => g.level5), ("Nivel9", g => g.level1 || g.level2 || g.level3 || g.level4 || g.level5),
        };
        foreach (var (level, flag) in flags)
        {
            Load("Loading_Nivel1");
            // Game.myLoad is the screen GameControl holds; retargeting it before Return decides
            // which flag goes up.
            var screen = Game.myLoad;
            screen.levelToLoad = level;
            // The key goes straight to the engine and frames are stepped one at a time. The flag
            // is checked after the first frame and the screen's removal after the second.
            Engine.Key(KeyCode.Return, EventType.KeyDown);
            Engine.Frame();
            Assert.Equal(level != "Nivel9", flag(Game));
            Engine.Frame();
            // A destroyed Unity object converts to false, so only the unknown Nivel9 leaves the
            // screen alive.
            Assert.Equal(level == "Nivel9", (bool)screen);
        }
        NoErrors();
    }

    [Fact]
    public void LevelStartUnfreezesOnlyWithoutLoadingScreenAndSpawnFadesIn()
    {
        // A disabled AudioSource is kept across the load to show that starting the level plays
        // only enabled sources: Pause menu sounds, Muted stays silent.
        var muted = Levels.Make("Muted", null, typeof(AudioSource));
        muted.GetComponent<AudioSource>().enabled = false;
        UnityEngine.Object.DontDestroyOnLoad(muted);
        Time.timeScale = 0;
        Load("Nivel1");
        // Loading Nivel1 directly, without the loading screen, lifts the freeze set above.
        // Nivel_Star is gone once its start work is done.
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Happened("sound: Pause menu") && !Happened("sound: Muted"));
        Assert.Null(Find<Nivel_Star>());
        Assert.Equal(Named("Spawn").transform.position, GameObject.FindWithTag("Player").transform.position);
        // The cover starts nearly opaque, is about half opaque at 2.5 s and is gone by 5.1 s.
        Assert.True(Cover > 0.95f);
        host.Wait(2.5f);
        Assert.True(Cover > 0.45f && Cover < 0.55f);
        host.Wait(2.6f);
        Assert.Equal(0f, Cover);

        Engine.Happenings.Clear();
        // Through the loading screen, Nivel_Star still removes itself, but time stays frozen and
        // no sound plays.
        Load("Loading_Nivel1");
        Engine.Frame();
        Assert.Null(Find<Nivel_Star>());
        Assert.Equal(0f, Time.timeScale);
        Assert.DoesNotContain(Engine.Happenings, h => h.StartsWith("sound: "));
        NoErrors();
    }

    [Fact]
    public void FadesReachTheAskedOpacityAndReBirthWhitensItsCamera()
    {
        Load("Video_Campanna");
        var camera = Camera.mainCamera;
        // The array holds duration, then target opacity. Going from 0 to 0.8 over 2 s gives 0.4
        // after 1 s, inside 0.35–0.45, and exactly 0.8 once the fade ends.
        camera.SendMessage("FadeOut", new float[] { 2, 0.8f });
        host.Wait(1);
        Assert.InRange(Cover, 0.35f, 0.45f);
        host.Wait(1.5f);
        Assert.Equal(0.8f, Cover, 3);
        // FadeIn takes the same pair and clears the cover to 0 within its 1 s.
        camera.SendMessage("FadeIn", new float[] { 1, 0 });
        host.Wait(0.5f);
        Assert.InRange(Cover, 0.45f, 0.55f);
        host.Wait(0.6f);
        Assert.Equal(0f, Cover);

        AudioListener.volume = 0.3f;
        // This camera has no AudioListener on its object, and ReBirth leaves the listener volume
        // at 0.3.
        var deaf = Levels.Make("Deaf camera", null, typeof(Camera), typeof(ShaderDatabase), typeof(ReBirth));
        Engine.Frame();
        Assert.Equal(0.3f, AudioListener.volume);
        // With an AudioListener present, ReBirth sets the volume to 1, paints the camera
        // background white and draws the cover nearly opaque; the cover is gone within a second.
        var reborn = Levels.Make("Reborn camera", null, typeof(Camera), typeof(AudioListener), typeof(ShaderDatabase), typeof(ReBirth));
        // The cover texture is assigned before the next frame, in which ReBirth draws it.
        reborn.GetComponent<ShaderDatabase>().cover = Tex("white");
        Engine.Frame();
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(Color.white, reborn.GetComponent<Camera>().backgroundColor);
        var white = Engine.Drawn.Last(d => d.What == "white").Color;
        Assert.True(white.r == 1f && white.b == 1f && white.a > 0.9f);
        host.Wait(1);
        Assert.False(Drawn("white"));
        NoErrors();
    }

    [Fact]
    public void SceneTimersFadeOutTwoSecondsBeforeLoadingTheirScene()
    {
        Load("Video_Campanna");
        var dead = Levels.Make("Dead", null, typeof(Dead_Camera)).GetComponent<Dead_Camera>();
        // With time_sec 3, the fade starts at 1 s, between the 0.9 and 1.1 s checks. The scene
        // loads at 3 s, between the 2.9 and 3.1 s checks.
        dead.time_sec = 3;
        dead.scene = "MenuGF_Credits";
        host.Wait(0.9f);
        Assert.Equal(0f, Cover);
        host.Wait(0.2f);
        Assert.True(Cover > 0f);
        host.Wait(1.8f);
        Assert.Equal("Video_Campanna", Application.loadedLevelName);
        host.Wait(0.2f);
        Assert.Equal("MenuGF_Credits", Application.loadedLevelName);

        Load("Video_Campanna");
        var change = Find<Scene_Change>();
        // Scene_Change is kept across loads, so its absence at the end shows that it destroys
        // itself. Its timer starts the fade at 8 s and loads Loading_Nivel1 at 10 s.
        UnityEngine.Object.DontDestroyOnLoad(change.gameObject);
        host.Wait(7.9f);
        Assert.Equal(0f, Cover);
        host.Wait(0.2f);
        Assert.True(Cover > 0f);
        host.Wait(1.8f);
        Assert.False(Happened("level: Loading_Nivel1"));
        host.Wait(0.2f);
        Assert.True(Happened("level: Loading_Nivel1"));
        Assert.False(change);
        NoErrors();
    }

    [Fact]
    public void LevelMessagesFreezeTimeUntilReturnThenGo()
    {
        Load("Nivel1");
        // The message shows between 4 and 6 units from the player: at z 14 it is 6 away and
        // nothing shows, at z 16 it is 4 away and the message appears.
        var near = Make<Mensajes_Nivel_1>("Near", 20);
        near.menssage = Tex("near");
        host.Move(0, 0, 14);
        Assert.False(Drawn("near"));
        host.Move(0, 0, 16);
        Assert.True(Drawn("near"));
        Assert.Equal(0f, Time.timeScale);
        // Return unfreezes time and destroys the message object.
        host.Key(KeyCode.Return);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(near);

        // Mensaje1_nivel_1 shows menssage between 4.5 and 5.1 s of waiting. It then freezes time
        // until Return, which removes it.
        host.Wait(4.5f);
        Assert.False(Drawn("menssage"));
        host.Wait(0.6f);
        Assert.True(Drawn("menssage"));
        Assert.Equal(0f, Time.timeScale);
        host.Key(KeyCode.Return);
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Find<Mensaje1_nivel_1>());
        NoErrors();
    }

    [Fact]
    public void WarningZonesBlinkWhilePlayerIsInsideAndTouchingFailsTheMission()
    {
        // The level is started through the loading screen, and Return unfreezes it before the
        // zones are placed.
        Load("Loading_Nivel1");
        host.Key(KeyCode.Return);
        var round = Make<Mensaje_Aviso2>("Round", 30, typeof(SphereCollider));
        // The zone has radio 10 around z 30. At z 25 the player is inside: the alert blinks and
        // the Pause menu music stops. At z 15 the player is outside and the music plays again. At
        // z 29.5 the player touches the trigger and the mission fails.
        round.radio = 10;
        (round.menssage_Alert, round.mision_Failed1) = (Tex("alert"), Tex("failed"));
        round.GetComponent<SphereCollider>().isTrigger = true;
        var music = Named("Pause menu").GetComponent<AudioSource>();
        // Frames runs seconds / 0.02 frames, about 75 here. Blinking therefore shows up as a mix
        // of true and false in the result.
        Assert.DoesNotContain(true, Frames("alert", 1.5f));
        Assert.True(music.isPlaying);
        host.Move(0, 0, 25);
        var seen = Frames("alert", 1.5f);
        Assert.True(seen.Contains(true) && seen.Contains(false));
        Assert.False(music.isPlaying);
        host.Move(0, 0, 15);
        Assert.True(music.isPlaying);
        host.Move(0, 0, 29.5f);
        Assert.True(Drawn("failed") && Time.timeScale == 0f);
        Engine.Happenings.Clear();
        // Return after the failure reloads Nivel1 and restores time.
        host.Key(KeyCode.Return);
        Assert.True(Happened("level: Nivel1") && Time.timeScale == 1f);

        // The box zone has radio 5 and aumenta set. At z 26 the player is 4 away and the alert
        // blinks. At z 30 the player is inside the box, which fails the mission with the alert
        // hidden.
        var line = Make<mensaje_aviso>("Line", 30, typeof(BoxCollider));
        line.radio = 5;
        line.aumenta = true;
        (line.menssage_Alert, line.mision_Failed1) = (Tex("alert"), Tex("failed"));
        line.GetComponent<BoxCollider>().isTrigger = true;
        Assert.DoesNotContain(true, Frames("alert", 1.5f));
        host.Move(0, 0, 26);
        seen = Frames("alert", 1.5f);
        Assert.True(seen.Contains(true) && seen.Contains(false));
        host.Move(0, 0, 30);
        Assert.True(Drawn("failed") && !Drawn("alert") && Time.timeScale == 0f);
        Engine.Happenings.Clear();
        host.Key(KeyCode.Return);
        Assert.True(Happened("level: Nivel1") && Time.timeScale == 1f);
        NoErrors();
    }
}
