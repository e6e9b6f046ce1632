/*
 * Maps each level name to an action that builds its objects, and Build, set as the engine's
 * LevelBuilder by Host, runs the one asked for. Builders make objects with Make and then set
 * fields directly, as an inspector would. After a build, Build compares the live objects with a
 * snapshot taken before. It then gives each new component's empty public texture fields a blank
 * texture named after the field, so drawn output shows those names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The levels the game loads, as an editor's scenes would hold them: objects, tags, components and
/// the wiring set in the inspector. Texture fields left empty get blank placeholders named after
/// the field, so what is drawn reads like the code.
/// </summary>
public static class Levels
{
    /// <summary>
    /// The engine calls Build while it holds back Awake, so fields set here right after Make are in
    /// place before any script's Awake or Main runs.
    /// </summary>
    private static readonly Dictionary<string, Action> table = new Dictionary<string, Action>
    {
        ["Intro"] = Intro,
        ["MenuGF"] = () => Menu("MenuGF", typeof(Rolover_GameCamp), typeof(Click_Menu)),
        ["MenuGF_Perfil"] = () => Menu("MenuGF_Perfil", typeof(Relover_Acept), typeof(Click_Menu_Perfil)),
        ["MenuGF_Identification"] = () => Menu("MenuGF_Identification", typeof(Relover_Ident), typeof(Click_Menu_Ident)),
        ["MenuGF_Load"] = () => Menu("MenuGF_Load", typeof(Cargar), typeof(Click_Menu_Load)),
        ["MenuGF_Options"] = () => Menu("MenuGF_Options", typeof(Relover_Options_Back), typeof(Click_Menu_Options)),
        ["MenuGF_Options_Sound"] = () => Menu("MenuGF_Options_Sound", typeof(Selectors_Options_Sound), typeof(Relover_Sound_Back), typeof(Click_Menu_Options_Sound)),
        ["MenuGF_Options_Video"] = () => Menu("MenuGF_Options_Video", typeof(Selectors_Options_Video), typeof(Relover_Video_Back), typeof(Click_Menu_Options_Video)),
        ["MenuGF_Options_Controler"] = () => Menu("MenuGF_Options_Controler", typeof(Relover_Control_Back), typeof(Click_Menu_Options_Controler)),
        ["MenuGF_Credits"] = () => Menu("MenuGF_Credits", typeof(Credits_Video), typeof(Relover_Credits_Back), typeof(Click_Menu_Credits)),
        ["Video_Campanna"] = VideoCampanna,
        ["Loading_Nivel1"] = () => Make("Loading", "Loading", typeof(Loading_Nivel)).GetComponent<Loading_Nivel>().levelToLoad = "Nivel1",
        ["Nivel1"] = Nivel1,
    };

    public static IEnumerable<string> Names => table.Keys;

    public static void Build(string level)
    {
        // An unknown name builds nothing, but the engine has already destroyed the old level's
        // objects and still reports the load.
        if (!table.TryGetValue(level, out var build))
        {
            Debug.LogError($"Level '{level}' is not in the table");
            return;
        }
        // Objects alive before the build, such as ones kept across loads, are left out of the
        // placeholder pass.
        var before = new HashSet<GameObject>(Engine.LiveObjects());
        build();
        foreach (var go in Engine.LiveObjects().Where(go => !before.Contains(go)))
            foreach (var c in go.GetComponents<Component>())
                Placeholders(c);
    }

    public static GameObject Make(string name, string tag, params Type[] components)
    {
        var go = new GameObject(name, components);
        // A null tag leaves whatever tag the GameObject constructor gave.
        if (tag != null) go.tag = tag;
        return go;
    }

    private static void Placeholders(Component c)
    {
        // Only public instance fields of a Texture type that hold null are filled; a field already
        // set keeps its texture.
        foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            if (typeof(Texture).IsAssignableFrom(f.FieldType) && f.GetValue(c) == null)
            {
                // A MovieTexture field gets a MovieTexture, and every other texture field gets a
                // 32 by 32 Texture2D.
                Texture blank = f.FieldType == typeof(MovieTexture) ? new MovieTexture() : new Texture2D(32, 32);
                blank.name = f.Name;
                f.SetValue(c, blank);
            }
    }

    private static void Intro()
    {
        Make("GameControl", "GameControl", typeof(GameControl));
        Make("Menu_Sound", null, typeof(AudioSource), typeof(Menu_Sound));
        Make("Present_Video", null, typeof(Present_Video));
    }

    // A menu screen: its scripts, its click sound and the menu cursor.
    private static void Menu(string name, params Type[] scripts)
    {
        // Components go on in this order: AudioSource, the screen's scripts, then Cursor_Menu. For
        // example, MenuGF gets AudioSource, Rolover_GameCamp, Click_Menu and Cursor_Menu.
        var go = Make(name, null, new[] { typeof(AudioSource) }.Concat(scripts).Append(typeof(Cursor_Menu)).ToArray());
        // Only the main menu has a Rolover_GameCamp, and its click field is wired to the
        // Click_Menu on the same object.
        if (go.GetComponent<Rolover_GameCamp>() is Rolover_GameCamp menu) menu.click = go.GetComponent<Click_Menu>();
        // The Sound and Video back buttons sit at (320, 485) and the Credits one at (310, 534),
        // each 188 by 32; other screens set no rect.
        foreach (var c in go.GetComponents<Component>())
            if (c is Relover_Sound_Back || c is Relover_Video_Back) Place(c, 320, 485, 188, 32);
            else if (c is Relover_Credits_Back) Place(c, 310, 534, 188, 32);
    }

    // The back buttons keep their rect in four fields; the width goes in startHeight, as they use it.
    private static void Place(Component back, float x, float y, float width, float height)
    {
        // Fields are found by name on the runtime type. Place(c, 320, 485, 188, 32) sets pocisionX
        // 320, pocisionY 485, startHeight 188 and startWidth 32.
        foreach (var (field, value) in new[] { ("pocisionX", x), ("pocisionY", y), ("startHeight", width), ("startWidth", height) })
            back.GetType().GetField(field).SetValue(back, value);
    }

    private static GameObject Camera()
    {
        // Camera.mainCamera looks up the MainCamera tag, and ShaderDatabase gives this camera its
        // fades.
        return Make("Main Camera", "MainCamera", typeof(Camera), typeof(AudioListener), typeof(ShaderDatabase));
    }

    private static void VideoCampanna()
    {
        Camera();
        var change = Make("Scene_Change", null, typeof(Scene_Change)).GetComponent<Scene_Change>();
        change.time_sec = 10;
        // This names a table entry: Loading_Nivel1 builds a Loading_Nivel object whose levelToLoad
        // is Nivel1.
        change.scene = "Loading_Nivel1";
        Make("Provisional", null, typeof(Provisional));
    }

    private static void Nivel1()
    {
        // EnemyAI and Host.Move find the player by the Player tag, and the radar is centred on
        // this player.
        var player = Make("Player", "Player", typeof(SphereCollider), typeof(Radar), typeof(Interaction));
        player.transform.position = new Vector3(0, 0, -50);
        var radar = player.GetComponent<Radar>();
        radar.centerObject = player.transform;
        radar.checkObjectiveScript = true;
        radar.checkSupplyScript = true;
        // The camera follows the player rather than hanging under it, so it outlives the player.
        var follower = Camera().AddComponent<StaticFollower>();
        // This is five units behind and two above the player's start at (0, 0, -50).
        follower.transform.position = new Vector3(0, 2, -55);
        follower.target = player.transform;
        Make("Spawn", null, typeof(StartAnother));
        Make("Pause menu", null, typeof(AudioSource), typeof(Menu_Pausa));
        Make("Objectives", null, typeof(Panel)).GetComponent<Panel>().objetivos = new[]
        {
            new Objetivo { description = "Llegar al objetivo", visibilidad = true },
            new Objetivo { description = "Recoger suministros", secundario = true },
            new Objetivo { description = "Volver a la base" },
        };
        Make("Objective", "Objective", typeof(ObjectiveSc)).transform.position = new Vector3(0, 0, 40);
        Make("Supply", "Supply", typeof(SupplySc)).transform.position = new Vector3(-20, 0, 10);
        // With EnemyAI's default chaseDistance of 30, the enemy starts about 111.8 units from the
        // player (sqrt(50² + 100²)), so it is not chasing.
        Make("Enemy", "Enemy", typeof(EnemyAI)).transform.position = new Vector3(50, 0, 50);
        Make("Nivel_Star", null, typeof(Nivel_Star));
        Make("Message", null, typeof(Mensaje1_nivel_1)).GetComponent<Mensaje1_nivel_1>().time_sec = 5;
    }
}
