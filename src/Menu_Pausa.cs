/*
 * Runs an in-game pause menu drawn with Unity's immediate-mode GUI. Escape opens it, steps back
 * through its screens and closes it. While it is open, Time.timeScale is 0 and the audio sources
 * that were playing are paused. OnGUI draws one screen at a time, chosen by the menu field: main
 * list, options, sound, video, controls, save list, load list and new-save name. An exit
 * confirmation can also be laid over the main screen. Update records whether the mouse moved since
 * the last frame, and OnGUI uses that to let either hover or arrow keys set the highlight. Saves
 * are three lines each in Save/Save.xml; the list screens reread that file on every GUI pass, Leer
 * and Guardar append to it, and Eliminar removes one save.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Array = UnityScript.Lang.Array;
using Object = UnityEngine.Object;

/// <summary>
/// All state lives in public fields, most hidden from the Inspector, and is shared across the many
/// OnGUI passes of each frame. Highlight counters hold small ranges noted on each field, and a
/// value outside its range falls into a default branch that draws every button of that screen plain
/// and lets none of them react.
/// </summary>
[Serializable]
public class Menu_Pausa : MonoBehaviour
{
    /// <summary>
    /// Full-screen backgrounds, each drawn at 800x600 from the top-left corner: one for the main
    /// screen, options, sound, video and controls.
    /// </summary>
    public Texture2D pausaBackground;
    public Texture2D optionsBackground;
    public Texture2D soundBackground;
    public Texture2D videoBackground;
    public Texture2D controlBackground;
    /// <summary>
    /// 1 while the menu is shown and 0 while hidden. OnGUI returns right after the Escape handling
    /// whenever this is not 1, so no screen and no software cursor are drawn while the game runs.
    /// </summary>
    [HideInInspector]
    public int see;
    [HideInInspector]
    public bool stop;
    [HideInInspector]
    public bool star;
    /// <summary>
    /// Highlighted main-screen button, 1 to 6 from Continue down to Exit. 0 draws all six plain and
    /// lets none react, which is how the exit dialog silences the main screen. The load screen (7)
    /// reuses it for its two bottom buttons: 1 for Load, 2 for Back.
    /// </summary>
    [HideInInspector]
    public int contVer = 1;
    /// <summary>
    /// Button textures come in pairs: the 1 texture is the plain look, and the 2 texture is the one
    /// shown during the bright phase of the highlight blink.
    /// </summary>
    public Texture2D conti1;
    public Texture2D conti2;
    public Texture2D recharge1;
    public Texture2D recharge2;
    public Texture2D save1;
    public Texture2D save2;
    public Texture2D charge1;
    public Texture2D charge2;
    public Texture2D option1;
    public Texture2D option2;
    public Texture2D exit1;
    public Texture2D exit2;
    /// <summary>
    /// Debounce for arrow keys. A move clears it and only a KeyUp event sets it again, so holding a
    /// key, which keeps sending KeyDown events, moves the highlight one step only.
    /// </summary>
    [HideInInspector]
    public bool press = true;
    /// <summary>
    /// Current screen: 1 main, 2 options, 3 sound, 4 video, 5 controls, 6 save list, 7 load list, 8
    /// new-save name. The exit dialog has no value of its own; it is drawn over screen 1 while
    /// contSalir is 1.
    /// </summary>
    [HideInInspector]
    public int menu = 1;
    /// <summary>
    /// Set when a screen is entered with Return. While it is set, enterUp is turned back on by the
    /// block after the main screen, on the first pass whose event is not the Return key.
    /// </summary>
    [HideInInspector]
    public bool entreMenu;
    [HideInInspector]
    public bool entreMenu1;
    /// <summary>
    /// Screens 2 to 6 and 8 are drawn and take input only while this is true. Holding it false for
    /// the rest of the pass that carried a Return keeps that same Return KeyDown from also firing
    /// the new screen's highlighted button.
    /// </summary>
    [HideInInspector]
    public bool enterUp = true;
    [HideInInspector]
    public bool enterUp1 = true;
    /// <summary>
    /// False while the exit dialog is open, which stops hover and arrow keys from moving the
    /// main-screen highlight under the dialog.
    /// </summary>
    [HideInInspector]
    public bool nav = true;
    public Texture2D back1;
    public Texture2D back2;
    public Texture2D sound1;
    public Texture2D sound2;
    public Texture2D video1;
    public Texture2D video2;
    public Texture2D control1;
    public Texture2D control2;
    /// <summary>
    /// Highlighted options item: 1 Sound, 2 Video, 3 Controls, 4 Back. 0 draws all four plain.
    /// </summary>
    [HideInInspector]
    public int contVerOptions;
    /// <summary>
    /// Shared by two screens. On the sound screen it is 1 while Back is highlighted. On the name
    /// screen it is 1 for the text field, 2 for Save and 3 for Cancel, which is why returning from
    /// either screen resets it to 0.
    /// </summary>
    [HideInInspector]
    public int contVerSound;
    [HideInInspector]
    public float soundpc;
    [HideInInspector]
    public static float volume;
    /// <summary>
    /// Master volume slider value, 0 to 10, always ten times AudioListener.volume.
    /// </summary>
    [HideInInspector]
    public float scala;
    public Texture2D backAudio;
    /// <summary>
    /// 1 while Back is highlighted on the video screen.
    /// </summary>
    [HideInInspector]
    public int contVerVideo;
    public Texture2D backVideo;
    /// <summary>
    /// Quality slider value, 0 to 10. It is rebuilt every pass from the current quality level
    /// before the slider is drawn.
    /// </summary>
    [HideInInspector]
    public float calidadGame;
    [HideInInspector]
    public float videopc;
    [HideInInspector]
    public static int masterTextureLimit;
    [HideInInspector]
    public static QualityLevel currentLevel;
    [HideInInspector]
    public float hScrollbarValue;
    /// <summary>
    /// Highlighted controls item: 1 to 4 for the four categories on the left, 5 for Back.
    /// </summary>
    [HideInInspector]
    public int contVerControl;
    /// <summary>
    /// Category buttons of the controls screen, each paired with a background panel that is shown
    /// beside the list once that category is chosen.
    /// </summary>
    public Texture2D mov1;
    public Texture2D mov2;
    public Texture2D movBackground;
    public Texture2D see1;
    public Texture2D see2;
    public Texture2D seeBackground;
    public Texture2D atack1;
    public Texture2D atack2;
    public Texture2D atackBackground;
    public Texture2D others1;
    public Texture2D others2;
    public Texture2D othersBackground;
    /// <summary>
    /// Which category panel, 1 to 4, the controls screen shows. It starts at 1 and is reset to 1
    /// whenever the screen is left.
    /// </summary>
    [HideInInspector]
    public int menuControl = 1;
    /// <summary>
    /// True while the exit dialog takes input. A mouse press on Exit sets it at once; a Return on
    /// Exit sets it only after the key is released, so that press cannot also choose a dialog
    /// button.
    /// </summary>
    [HideInInspector]
    public bool enterUpSalir;
    /// <summary>
    /// Dialog highlight: 1 accept, 2 cancel. The dialog opens with cancel highlighted.
    /// </summary>
    [HideInInspector]
    public int contVerSalir;
    /// <summary>
    /// 1 while the exit dialog is open, 0 otherwise. Escape checks it so that, with the dialog
    /// open, it closes the dialog rather than the whole menu.
    /// </summary>
    [HideInInspector]
    public int contSalir;
    /// <summary>
    /// Second arrow-key debounce flag, used by the save and load row lists, the name screen and the
    /// exit dialog. Keeping it apart from press lets the row list and the bottom buttons of the
    /// same screen each move on their own keys.
    /// </summary>
    [HideInInspector]
    public bool press1 = true;
    public Texture2D exitsBackground;
    public Texture2D aceptar1;
    public Texture2D aceptar2;
    public Texture2D cancelar1;
    public Texture2D cancelar2;
    [HideInInspector]
    public bool pause = false;
    /// <summary>
    /// Last value handed to Pause: true while the menu holds game time at 0.
    /// </summary>
    [HideInInspector]
    public bool paused = false;
    [HideInInspector]
    public static float timeScale;
    [HideInInspector]
    public ArrayList[] objects;
    [HideInInspector]
    public string nombres = "Tobren";
    /// <summary>
    /// Lines of Save/Save.xml other than the wrapper tags, in file order, three per save: name,
    /// level, date. So datos.length / 3 is the number of saves; 12 lines mean 4 saves. The list
    /// screens refill it from index 0 on every pass.
    /// </summary>
    [HideInInspector]
    public Array datos = new Array();
    /// <summary>
    /// background_load is drawn behind the save list (screen 6), background_load_name behind the
    /// name screen (8), and background_Save behind the load list (7).
    /// </summary>
    public Texture2D background_load;
    public Texture2D background_load_name;
    public Texture2D background_Save;
    public Texture2D acept1;
    public Texture2D acept2;
    public Texture2D aceptBlock;
    public Texture2D cancel1;
    public Texture2D cancel2;
    /// <summary>
    /// saveDown marks the row under the hover or keyboard highlight; saveUp blinks over the
    /// selected row.
    /// </summary>
    public Texture2D saveDown;
    public Texture2D saveUp;
    /// <summary>
    /// Scroll arrows for lists of more than ten saves; flechaDown and flechaDown2 replace flechaUp
    /// and flechaUp2 while the pointer is over them.
    /// </summary>
    public Texture2D flechaUp;
    public Texture2D flechaDown;
    public Texture2D flechaUp2;
    public Texture2D flechaDown2;
    /// <summary>
    /// Name typed on the name screen. It becomes the Nombre line of the new save and is cleared on
    /// Save or Cancel, but not when Escape leaves that screen.
    /// </summary>
    public string textFieldString = string.Empty;
    /// <summary>
    /// mySkin styles the name field and the name and level columns of both lists; mySkin1 styles
    /// the date column.
    /// </summary>
    public GUISkin mySkin;
    public GUISkin mySkin1;
    /// <summary>
    /// Set by KeyPress: true only while the current event is Backspace. The name field uses it to
    /// allow deleting once the name is over 30 characters.
    /// </summary>
    [HideInInspector]
    public bool press2;
    /// <summary>
    /// Length of textFieldString, refreshed each pass of the name screen. 0 blocks the Save button
    /// and makes navigation skip it.
    /// </summary>
    [HideInInspector]
    public int leng;
    [HideInInspector]
    public int contVert = 1;
    /// <summary>
    /// Mouse-release guards. OnGUI runs once per GUI event while Input.GetMouseButtonUp stays true
    /// for the whole frame. lastRelease records whether the previous pass already saw the release,
    /// and releaseUp copies it, so only the first pass of that frame acts. The releaseUp1 and
    /// lastRelease1 pair does the same for the bottom buttons of screens 6 and 7.
    /// </summary>
    [HideInInspector]
    public bool releaseUp = true;
    [HideInInspector]
    public bool lastRelease = true;
    [HideInInspector]
    public bool releaseUp1 = true;
    [HideInInspector]
    public bool lastRelease1 = true;
    [HideInInspector]
    public bool releaseUp3 = true;
    [HideInInspector]
    public bool lastRelease3 = true;
    [HideInInspector]
    public int menuSave = 1;
    [HideInInspector]
    public int menuSave1 = 1;
    /// <summary>
    /// True while a save row is selected; dir says which one.
    /// </summary>
    [HideInInspector]
    public bool focus;
    [HideInInspector]
    public static bool eatKeyPressOnTextFieldFocus;
    [HideInInspector]
    public int cont = 1;
    [HideInInspector]
    public int contHor = 1;
    [HideInInspector]
    public int parp;
    /// <summary>
    /// Selected save row, 1 to 10 counted from the top of the visible list; 0 means nothing is
    /// selected.
    /// </summary>
    [HideInInspector]
    public int contS;
    /// <summary>
    /// Row under the hover or keyboard highlight, 1 to 10 from the top of the visible list.
    /// </summary>
    [HideInInspector]
    public int contF = 1;
    /// <summary>
    /// Index in datos of the first line shown. It moves in steps of 3, one save at a time, so index
    /// range is always a name line and the column counter used when drawing stays aligned.
    /// </summary>
    [HideInInspector]
    public int range;
    /// <summary>
    /// Text of the rect of the last clicked row. A second click whose rect text matches deselects
    /// that row instead of selecting it again.
    /// </summary>
    [HideInInspector]
    public string dir = string.Empty;
    /// <summary>
    /// Indexes in datos of the three lines of the selected save, read by Eliminar. While it is
    /// empty the Delete button is drawn blocked and does not react.
    /// </summary>
    [HideInInspector]
    public Array porDelete = new Array();

    /// <summary>
    /// Mouse position in GUI coordinates. Input.mousePosition counts y up from the bottom, while
    /// GUI rects count down from the top, so y becomes Screen.height minus the input y. On a
    /// 600-pixel-high screen, input y 450 becomes 150, the top edge of the first save row.
    /// </summary>
    [HideInInspector]
    private Vector2 correctedMousePosition;
    [HideInInspector]
    public bool enter;
    [HideInInspector]
    public bool sup = true;
    public Texture2D nueva1;
    public Texture2D nueva2;
    public Texture2D guardar1;
    public Texture2D guardar2;
    public Texture2D eliminar1;
    public Texture2D eliminar2;
    public Texture2D eliminar_Block;
    public Texture2D cargar1;
    public Texture2D cargar2;
    public Texture2D cargar_Block;
    public Texture2D guardarBlock;
    [HideInInspector]
    public int contVerx = 1;
    [HideInInspector]
    public bool releaseUp2 = true;
    [HideInInspector]
    public bool lastRelease2 = true;
    /// <summary>
    /// Whole seconds of real time at which the current blink cycle began. Because the clock is
    /// truncated to an int, a cycle that starts at 12.9 s stores 12, and its first bright phase is
    /// already over by 12.7.
    /// </summary>
    [HideInInspector]
    public int time;
    /// <summary>
    /// Request to start a new blink cycle. It is set when a cycle ends or when row 1 is selected,
    /// and the next check that copies the clock into time clears it.
    /// </summary>
    [HideInInspector]
    public bool timeCont = false;
    /// <summary>
    /// Used only by the selected-row blink: true after the bright phase has shown, so the row then
    /// stays dark until 1.4 s before a new cycle is asked for. While it is false, every pass asks
    /// for a new cycle.
    /// </summary>
    [HideInInspector]
    public bool timeUP = true;
    [HideInInspector]
    public bool mouseCont = false;
    /// <summary>
    /// Mouse position seen by the previous Update, compared each frame to detect movement.
    /// </summary>
    [HideInInspector]
    public float posX;
    [HideInInspector]
    public float posY;
    /// <summary>
    /// True when the mouse has not moved since the previous frame. OnGUI then reads arrow keys;
    /// otherwise hover sets the highlight. So in any one frame only one of the two moves it.
    /// </summary>
    [HideInInspector]
    public bool mouseORtecl;
    /// <summary>
    /// Highlighted bottom button of the save list: 1 New, 2 Delete, 3 Back.
    /// </summary>
    [HideInInspector]
    public int contVerF = 1;
    /// <summary>
    /// Drawn at the pointer over everything while the menu is visible. Start hides the system
    /// cursor only if the menu starts visible; every close path hides it.
    /// </summary>
    public Texture cursorImage;
    /// <summary>
    /// Sources that were playing when the menu last opened and were paused by it. Each close plays
    /// every one of them that is still enabled.
    /// </summary>
    public Array audio_Source_Component;

    /// <summary>
    /// Runs once per frame before OnGUI. An unchanged pointer means keyboard mode. Any movement
    /// means mouse mode, and the new position is stored for the next comparison.
    /// </summary>
    public virtual void Update()
    {
        if (posX == Input.mousePosition.x && posY == Input.mousePosition.y)
        {
            mouseORtecl = true;
            return;
        }
        posX = Input.mousePosition.x;
        posY = Input.mousePosition.y;
        mouseORtecl = false;
    }

    /// <summary>
    /// Hands this menu's game object to the object tagged GameControl through RegisterMenuPause.
    /// RequireReceiver makes Unity log an error if nothing there has that method. If no object
    /// carries the tag, FindWithTag returns null and the transform access throws.
    /// </summary>
    public virtual void Awake()
    {
        GameObject gameControl = GameObject.FindWithTag("GameControl");
        gameControl.transform.SendMessage("RegisterMenuPause", gameObject, SendMessageOptions.RequireReceiver);
    }

    /// <summary>
    /// The menu normally starts hidden with see at 0, so the system cursor is left alone here.
    /// </summary>
    public virtual void Start()
    {
        if (see != 0)
        {
            Screen.showCursor = false;
        }
    }

    /// <summary>
    /// Unity calls this several times per frame, once per GUI event such as layout, repaint, key or
    /// mouse, so every block below runs on each of those passes. Key checks read Event.current,
    /// which changes per pass. Mouse checks read Input, whose button-up state holds for the whole
    /// frame, which is why clicks that change state go through the release guards.
    /// </summary>
    public virtual void OnGUI()
    {
        // Index in datos of the selected save's level line on the load screen. It starts at 0 on
        // every pass and is recomputed there; 0 means no usable selection and keeps Load blocked.
        int levelIndex = 0;
        Event current = Event.current;
        // Escape is acted on only on its KeyDown event, so each press makes one step.
        if (current.keyCode == KeyCode.Escape && Event.current.type == EventType.KeyDown)
        {
            // Escape only acts when the clock agrees with the menu state: time running with the
            // menu hidden opens the menu, and time stopped with the menu shown steps back or
            // closes it. With timeScale at any other value, such as 0.5, Escape does nothing.
            if ((Time.timeScale == 1f && see == 0) || (Time.timeScale == 0f && see == 1))
            {
                if (see == 0)
                {
                    // Opening always lands on the main screen with Continue highlighted and stops
                    // game time before the audio is paused.
                    see = 1;
                    contVer = 1;
                    menu = 1;
                    enterUp = true;
                    paused = true;
                    Pause(paused);
                    // Only enabled sources that are playing are paused and recorded, so that resuming
                    // plays them alone. Sources added later while paused are not touched.
                    AudioSource[] sources = (AudioSource[])Object.FindObjectsOfType(typeof(AudioSource));
                    audio_Source_Component = new Array();
                    for (int i = 0; i < sources.Length; i++)
                    {
                        if (sources[i].enabled && sources[i].isPlaying)
                        {
                            sources[i].Pause();
                            audio_Source_Component.Add(sources[i]);
                        }
                    }
                }
                else if (menu == 2)
                {
                    // From options back to the main screen, with Continue highlighted.
                    menu = 1;
                    contVer = 1;
                }
                else if (menu == 3)
                {
                    // From sound back to options, with Sound highlighted. contVerSound is cleared
                    // because the name screen reads it too.
                    menu = 2;
                    contVerOptions = 1;
                    contVerSound = 0;
                    enterUp = true;
                }
                else if (menu == 4)
                {
                    // From video back to options, handled the same way as from sound.
                    menu = 2;
                    contVerOptions = 1;
                    contVerSound = 0;
                    enterUp = true;
                }
                else if (menu == 5)
                {
                    // From controls back to options; the panel choice returns to the first
                    // category for the next visit.
                    menu = 2;
                    menuControl = 1;
                    contVerOptions = 1;
                    contVerControl = 0;
                    enterUp = true;
                }
                else if (menu == 8)
                {
                    // From the name screen back to the save list; the typed name is kept.
                    menu = 6;
                }
                else if (menu == 6)
                {
                    // From the save list back to the main screen, with Continue highlighted.
                    menu = 1;
                    contVer = 1;
                }
                else if (contSalir != 1)
                {
                    // Any other screen, which here means the main screen or the load list, closes
                    // the menu when no exit dialog is open. Game time resumes and each recorded
                    // source that is still enabled plays again.
                    see = 0;
                    contVer = 0;
                    menu = 1;
                    Screen.showCursor = false;
                    paused = false;
                    Pause(paused);
                    foreach (AudioSource source in audio_Source_Component)
                    {
                        if (source.enabled)
                        {
                            source.Play();
                        }
                    }
                }
                else
                {
                    // With the exit dialog open, Escape only closes the dialog, highlights
                    // Continue and gives the main screen its navigation back.
                    contSalir = 0;
                    contVer = 1;
                    menu = 1;
                    enterUpSalir = false;
                    nav = true;
                }
            }
        }
        // Everything below draws the visible menu; while it is hidden, OnGUI ends here.
        if (see != 1)
        {
            return;
        }
        // Starts the blink cycle that a previous pass asked for; see time.
        if (timeCont)
        {
            time = (int)Time.realtimeSinceStartup;
            timeCont = false;
        }
        correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
        if (menu == 1)
        {
            // Main screen: six buttons 55 pixels apart, from y 145 down to y 420. entreMenu is
            // cleared on each pass here, so the Return guard only stays set while another screen
            // is shown.
            GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), pausaBackground);
            entreMenu = false;
            // Hover and arrow keys move the highlight only while nav is true, that is while no
            // exit dialog is open.
            if (nav)
            {
                // Mouse mode: the highlight follows the first button rect under the pointer.
                // Outside all of them it keeps its last value, so moving into empty space does not
                // clear it.
                if (!mouseORtecl)
                {
                    if (new Rect(320f, 145f, 188f, 32f).Contains(correctedMousePosition))
                    {
                        contVer = 1;
                    }
                    else if (new Rect(320f, 200f, 188f, 32f).Contains(correctedMousePosition))
                    {
                        contVer = 2;
                    }
                    else if (new Rect(335f, 255f, 188f, 32f).Contains(correctedMousePosition))
                    {
                        contVer = 3;
                    }
                    else if (new Rect(328f, 310f, 188f, 32f).Contains(correctedMousePosition))
                    {
                        contVer = 4;
                    }
                    else if (new Rect(360f, 365f, 188f, 32f).Contains(correctedMousePosition))
                    {
                        contVer = 5;
                    }
                    else if (new Rect(385f, 420f, 188f, 32f).Contains(correctedMousePosition))
                    {
                        contVer = 6;
                    }
                }
                // Keyboard mode: Up from Continue wraps to Exit, and Down from Exit wraps to
                // Continue.
                if (mouseORtecl)
                {
                    if (current.keyCode == KeyCode.UpArrow && press)
                    {
                        if (contVer == 1)
                        {
                            contVer = 6;
                            press = false;
                        }
                        else if (press)
                        {
                            contVer--;
                            press = false;
                        }
                    }
                    else if (current.keyCode == KeyCode.DownArrow && press)
                    {
                        if (contVer == 6)
                        {
                            contVer = 1;
                            press = false;
                        }
                        else if (press)
                        {
                            contVer++;
                            press = false;
                        }
                    }
                    else if (Event.current.type == EventType.KeyUp)
                    {
                        // Any key release re-arms the arrows.
                        press = true;
                    }
                }
            }
            // Each case draws its own button with the blink and the other five plain, then checks
            // whether it was activated.
            switch (contVer)
            {
                case 1:
                    // Blink: the highlight texture shows until 0.7 s after time, the plain one
                    // until 1.4 s, then the highlight again while timeCont asks for a new cycle.
                    // With time = 12: at 12.5 conti2 shows, at 13.0 conti1, and at 13.5 conti2
                    // with a restart, which sets time to 13. Real time is used because game time
                    // is stopped.
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), conti2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), conti1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), conti2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), recharge1);
                    GUI.DrawTexture(new Rect(335f, 255f, 188f, 32f), charge1);
                    GUI.DrawTexture(new Rect(328f, 310f, 188f, 32f), save1);
                    GUI.DrawTexture(new Rect(360f, 365f, 188f, 32f), option1);
                    GUI.DrawTexture(new Rect(385f, 420f, 188f, 32f), exit1);
                    // Click sound; it plays only when this pass has a left-button release.
                    PressClick();
                    // Continue fires on a left-button release inside a rect 162 wide rather than
                    // the drawn 188, or on a Return KeyDown.
                    if ((Input.GetMouseButtonUp(0) && new Rect(320f, 145f, 162f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        // Same close as Escape: hide, restart game time and replay each recorded
                        // source that is still enabled.
                        see = 0;
                        contVer = 0;
                        Screen.showCursor = false;
                        paused = false;
                        Pause(paused);
                        foreach (AudioSource source in audio_Source_Component)
                        {
                            if (source.enabled)
                            {
                                source.Play();
                            }
                        }
                    }
                    break;
                case 2:
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), recharge2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), recharge1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), recharge2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), conti1);
                    GUI.DrawTexture(new Rect(335f, 255f, 188f, 32f), charge1);
                    GUI.DrawTexture(new Rect(328f, 310f, 188f, 32f), save1);
                    GUI.DrawTexture(new Rect(360f, 365f, 188f, 32f), option1);
                    GUI.DrawTexture(new Rect(385f, 420f, 188f, 32f), exit1);
                    PressClick();
                    if ((Input.GetMouseButtonUp(0) && new Rect(320f, 200f, 162f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        // Restart keeps only the scene name up to its first underscore, so a scene
                        // named Forest_2 is restarted as Forest, and a name without an underscore
                        // passes whole. timeScale is set back to 1 before GameControl receives the
                        // name.
                        string levelName = Application.loadedLevelName;
                        string[] parts = levelName.Split('_');
                        levelName = parts[0];
                        GameObject gameControl = GameObject.FindWithTag("GameControl");
                        Time.timeScale = 1f;
                        gameControl.transform.SendMessage("RestartLevel", levelName, SendMessageOptions.RequireReceiver);
                    }
                    break;
                case 3:
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(335f, 255f, 188f, 32f), charge2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(335f, 255f, 188f, 32f), charge1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(335f, 255f, 188f, 32f), charge2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), conti1);
                    GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), recharge1);
                    GUI.DrawTexture(new Rect(328f, 310f, 188f, 32f), save1);
                    GUI.DrawTexture(new Rect(360f, 365f, 188f, 32f), option1);
                    GUI.DrawTexture(new Rect(385f, 420f, 188f, 32f), exit1);
                    PressClick();
                    if ((Input.GetMouseButtonUp(0) && new Rect(320f, 255f, 162f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        // The release guard lets one click open the load list exactly once.
                        releaseUp = lastRelease;
                        if (releaseUp)
                        {
                            menu = 7;
                            contVer = 1;
                        }
                    }
                    // lastRelease is written after the check, so later passes in the same frame
                    // see false and ignore this release. That includes the load screen's row
                    // clicks, which share this guard.
                    lastRelease = !Input.GetMouseButtonUp(0);
                    break;
                case 4:
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(328f, 310f, 188f, 32f), save2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(328f, 310f, 188f, 32f), save1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(328f, 310f, 188f, 32f), save2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), conti1);
                    GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), recharge1);
                    GUI.DrawTexture(new Rect(335f, 255f, 188f, 32f), charge1);
                    GUI.DrawTexture(new Rect(360f, 365f, 188f, 32f), option1);
                    GUI.DrawTexture(new Rect(385f, 420f, 188f, 32f), exit1);
                    PressClick();
                    // Save opens the save list with New highlighted.
                    if ((Input.GetMouseButtonUp(0) && new Rect(328f, 310f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        releaseUp = lastRelease;
                        if (releaseUp)
                        {
                            // With Return, enterUp stays false for the rest of this pass, so the
                            // save list is not processed in it and cannot take the same Return as
                            // a press of New. With the mouse, the new screen is live at once.
                            if (Event.current.keyCode == KeyCode.Return)
                            {
                                menu = 6;
                                contVer = 1;
                                entreMenu = true;
                                enterUp = false;
                            }
                            else
                            {
                                enterUp = true;
                                menu = 6;
                                contVer = 1;
                            }
                        }
                    }
                    lastRelease = !Input.GetMouseButtonUp(0);
                    break;
                case 5:
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(360f, 365f, 188f, 32f), option2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(360f, 365f, 188f, 32f), option1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(360f, 365f, 188f, 32f), option2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), conti1);
                    GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), recharge1);
                    GUI.DrawTexture(new Rect(335f, 255f, 188f, 32f), charge1);
                    GUI.DrawTexture(new Rect(328f, 310f, 188f, 32f), save1);
                    GUI.DrawTexture(new Rect(385f, 420f, 188f, 32f), exit1);
                    PressClick();
                    // Options opens the options screen with Sound highlighted. The Return path
                    // holds enterUp false as Save does; otherwise the same Return would open the
                    // sound screen at once.
                    if ((Input.GetMouseButtonUp(0) && new Rect(320f, 365f, 162f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        menu = 2;
                        contVer = 0;
                        contVerOptions = 1;
                        if (Event.current.keyCode == KeyCode.Return)
                        {
                            menu = 2;
                            contVer = 0;
                            contVerOptions = 1;
                            entreMenu = true;
                            enterUp = false;
                        }
                        else
                        {
                            enterUp = true;
                            menu = 2;
                            contVer = 0;
                            contVerOptions = 1;
                        }
                    }
                    break;
                case 6:
                    // Exit plays its click sound before the blink, unlike the other cases; it
                    // still sounds only on a left-button release.
                    PressClick();
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(385f, 420f, 188f, 32f), exit2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(385f, 420f, 188f, 32f), exit1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(385f, 420f, 188f, 32f), exit2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), conti1);
                    GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), recharge1);
                    GUI.DrawTexture(new Rect(335f, 255f, 188f, 32f), charge1);
                    GUI.DrawTexture(new Rect(328f, 310f, 188f, 32f), save1);
                    GUI.DrawTexture(new Rect(360f, 365f, 188f, 32f), option1);
                    // Exit reacts on the button press, not the release, and a mouse press also
                    // needs enterUp. It opens the dialog with Cancel highlighted, sets contVer to
                    // 0 so the main buttons stop reacting, and turns nav off. Only the mouse path
                    // turns dialog input on at once; for Return it waits for the key release.
                    if ((Input.GetMouseButtonDown(0) && new Rect(385f, 420f, 188f, 32f).Contains(correctedMousePosition) && enterUp) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        if (Event.current.keyCode == KeyCode.Return)
                        {
                            contVerSalir = 2;
                            contSalir = 1;
                            contVer = 0;
                            nav = false;
                        }
                        else
                        {
                            enterUpSalir = true;
                            contVerSalir = 2;
                            contSalir = 1;
                            contVer = 0;
                            nav = false;
                        }
                    }
                    break;
                default:
                    // contVer 0, as while the exit dialog is open, draws all six buttons plain and
                    // checks none of them.
                    GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), conti1);
                    GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), recharge1);
                    GUI.DrawTexture(new Rect(335f, 255f, 188f, 32f), charge1);
                    GUI.DrawTexture(new Rect(328f, 310f, 188f, 32f), save1);
                    GUI.DrawTexture(new Rect(360f, 365f, 188f, 32f), option1);
                    GUI.DrawTexture(new Rect(385f, 420f, 188f, 32f), exit1);
                    break;
            }
        }
        // After a screen change made by Return, enterUp comes back when Return is released or on
        // the first pass whose event is not the Return key, such as the next repaint. The pass
        // that carried the Return KeyDown keeps it false.
        if (entreMenu)
        {
            if (Input.GetKeyUp(KeyCode.Return))
            {
                enterUp = true;
            }
            if (Event.current.keyCode != KeyCode.Return)
            {
                enterUp = true;
            }
        }
        // Options screen: Sound, Video and Controls 55 pixels apart from y 145, and Back at 420.
        // Here the arrow keys are read before the hover check, the reverse of the main screen's
        // order.
        if (menu == 2 && enterUp)
        {
            GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), optionsBackground);
            if (mouseORtecl)
            {
                // Up from Sound wraps to Back, and Down from Back wraps to Sound.
                if (current.keyCode == KeyCode.UpArrow && press)
                {
                    if (contVerOptions == 1)
                    {
                        contVerOptions = 4;
                        press = false;
                    }
                    else if (press)
                    {
                        contVerOptions--;
                        press = false;
                    }
                }
                else if (current.keyCode == KeyCode.DownArrow && press)
                {
                    if (contVerOptions == 4)
                    {
                        contVerOptions = 1;
                        press = false;
                    }
                    else if (press)
                    {
                        contVerOptions++;
                        press = false;
                    }
                }
                else if (Event.current.type == EventType.KeyUp)
                {
                    press = true;
                }
            }
            correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            // Hover highlights the item under the pointer. Back is tested first, but the four
            // rects do not overlap, so the order does not matter.
            if (!mouseORtecl)
            {
                if (new Rect(320f, 420f, 188f, 32f).Contains(correctedMousePosition))
                {
                    contVerOptions = 4;
                }
                else if (new Rect(320f, 200f, 188f, 32f).Contains(correctedMousePosition))
                {
                    contVerOptions = 2;
                }
                else if (new Rect(320f, 145f, 188f, 32f).Contains(correctedMousePosition))
                {
                    contVerOptions = 1;
                }
                else if (new Rect(320f, 255f, 188f, 32f).Contains(correctedMousePosition))
                {
                    contVerOptions = 3;
                }
            }
            switch (contVerOptions)
            {
                // Back returns to the main screen with Continue highlighted, by mouse or by
                // Return.
                case 4:
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 420f, 188f, 32f), back2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 420f, 188f, 32f), back1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(320f, 420f, 188f, 32f), back2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), video1);
                    GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), sound1);
                    GUI.DrawTexture(new Rect(320f, 255f, 188f, 32f), control1);
                    // A mouse press over Back fires it; the other options items wait for the
                    // release.
                    if ((Input.GetMouseButtonDown(0) && new Rect(320f, 420f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        PressClick();
                        if (Input.GetMouseButtonDown(0))
                        {
                            menu = 1;
                            contVer = 1;
                        }
                        else
                        {
                            menu = 1;
                            contVer = 1;
                        }
                    }
                    break;
                case 2:
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), video2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), video1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), video2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(320f, 420f, 188f, 32f), back1);
                    GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), sound1);
                    GUI.DrawTexture(new Rect(320f, 255f, 188f, 32f), control1);
                    // Video opens the video screen with Back highlighted. The Return path holds
                    // enterUp false so that screen's Back does not fire on the same key.
                    if ((Input.GetMouseButtonUp(0) && new Rect(320f, 200f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        PressClick();
                        if (Event.current.keyCode == KeyCode.Return)
                        {
                            contVerVideo = 1;
                            contVerOptions = 0;
                            menu = 4;
                            enterUp = false;
                            entreMenu = true;
                        }
                        else
                        {
                            enterUp = true;
                            menu = 4;
                            contVerVideo = 1;
                            contVerOptions = 0;
                        }
                    }
                    break;
                case 1:
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), sound2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), sound1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), sound2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(320f, 420f, 188f, 32f), back1);
                    GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), video1);
                    GUI.DrawTexture(new Rect(320f, 255f, 188f, 32f), control1);
                    // Sound opens the sound screen with Back highlighted, guarded against the same
                    // Return in the same way as Video.
                    if ((Input.GetMouseButtonUp(0) && new Rect(320f, 145f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        PressClick();
                        if (Event.current.keyCode == KeyCode.Return)
                        {
                            contVerSound = 1;
                            contVerOptions = 0;
                            menu = 3;
                            enterUp = false;
                            entreMenu = true;
                        }
                        else
                        {
                            enterUp = true;
                            menu = 3;
                            contVerSound = 1;
                            contVerOptions = 0;
                        }
                    }
                    break;
                case 3:
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 255f, 188f, 32f), control2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 255f, 188f, 32f), control1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(320f, 255f, 188f, 32f), control2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(320f, 420f, 188f, 32f), back1);
                    GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), video1);
                    GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), sound1);
                    // Controls opens the controls screen with its first category highlighted.
                    // enterUp is left as it is, so that screen runs later in this same pass. A
                    // Return here therefore also picks category 1 there, which is already the
                    // panel shown.
                    if ((Input.GetMouseButtonUp(0) && new Rect(320f, 255f, 162f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        PressClick();
                        menu = 5;
                        contVerControl = 1;
                    }
                    break;
                default:
                    GUI.DrawTexture(new Rect(320f, 420f, 188f, 32f), back1);
                    GUI.DrawTexture(new Rect(320f, 200f, 188f, 32f), video1);
                    GUI.DrawTexture(new Rect(320f, 145f, 188f, 32f), sound1);
                    GUI.DrawTexture(new Rect(320f, 255f, 188f, 32f), control1);
                    break;
            }
        }
        // Sound screen: a master volume slider, a second slider whose value is kept in soundpc,
        // and Back below. contVerSound is 1 on entry and hovering Back sets it to 1 again; no key
        // changes it.
        if (menu == 3 && enterUp)
        {
            GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), soundBackground);
            correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            if (new Rect(320f, 500f, 188f, 32f).Contains(correctedMousePosition))
            {
                contVerSound = 1;
            }
            // The slider works on a 0 to 10 scale, ten times AudioListener.volume, and writes back
            // at once: dragging to 7 sets the volume to 0.7 on the same pass. Reading the live
            // volume each pass keeps the handle in step with the listener.
            scala = GUI.HorizontalScrollbar(new Rect(192f, 273f, 415f, 10f), AudioListener.volume * 10f, 0.1f, 0f, 10f);
            AudioListener.volume = scala / 10f;
            // This slider keeps its own 0 to 10 value in soundpc from one pass to the next.
            soundpc = GUI.HorizontalScrollbar(new Rect(192f, 391f, 415f, 10f), soundpc, 0.1f, 0f, 10f);
            if (contVerSound == 1)
            {
                if (time + 0.7f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back2);
                }
                else if (time + 1.4f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back1);
                }
                else
                {
                    GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back2);
                    timeCont = true;
                }
                // Back, by release or Return, returns to options with Sound highlighted.
                if ((Input.GetMouseButtonUp(0) && new Rect(320f, 500f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                {
                    PressClick();
                    menu = 2;
                    contVerOptions = 1;
                    contVerSound = 0;
                    enterUp = true;
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back1);
            }
        }
        // Video screen: a quality slider mapped to QualitySettings.currentLevel, a second slider
        // at y 396 that is always drawn at 5, and Back below.
        if (menu == 4 && enterUp)
        {
            GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), videoBackground);
            GUI.HorizontalScrollbar(new Rect(144f, 396f, 507f, 10f), 5f, 0.1f, 0f, 10f);
            // Each quality level has an anchor on the slider: 0, 2, 4, 6, 8 and 9.9, from Fastest
            // to Fantastic. The handle is placed there on every pass.
            QualityLevel level = QualitySettings.currentLevel;
            if (level == QualityLevel.Fastest)
            {
                calidadGame = 0f;
            }
            else if (level == QualityLevel.Fast)
            {
                calidadGame = 2f;
            }
            else if (level == QualityLevel.Simple)
            {
                calidadGame = 4f;
            }
            else if (level == QualityLevel.Good)
            {
                calidadGame = 6f;
            }
            else if (level == QualityLevel.Beautiful)
            {
                calidadGame = 8f;
            }
            else if (level == QualityLevel.Fantastic)
            {
                calidadGame = 9.9f;
            }
            // The slider result is mapped back to a level through bands 2 wide around each anchor.
            // Dragging to 4.5 falls in 3.1 to 5.1, which selects Simple, and the next pass draws
            // the handle at Simple's anchor, 4. A value above 9.9, up to the slider's 10, falls in
            // no band and leaves the level as it was.
            calidadGame = GUI.HorizontalScrollbar(new Rect(144f, 278f, 507f, 10f), calidadGame, 0.1f, 0f, 10f);
            if (calidadGame >= 0f && calidadGame < 1.1f)
            {
                QualitySettings.currentLevel = QualityLevel.Fastest;
            }
            else if (calidadGame >= 1.1f && calidadGame < 3.1f)
            {
                QualitySettings.currentLevel = QualityLevel.Fast;
            }
            else if (calidadGame >= 3.1f && calidadGame < 5.1f)
            {
                QualitySettings.currentLevel = QualityLevel.Simple;
            }
            else if (calidadGame >= 5.1f && calidadGame < 7.1f)
            {
                QualitySettings.currentLevel = QualityLevel.Good;
            }
            else if (calidadGame >= 7.1f && calidadGame < 9.1f)
            {
                QualitySettings.currentLevel = QualityLevel.Beautiful;
            }
            else if (calidadGame >= 9.1f && calidadGame <= 9.9f)
            {
                QualitySettings.currentLevel = QualityLevel.Fantastic;
            }
            correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            // Back is highlighted on entry and again whenever it is hovered.
            if (new Rect(320f, 500f, 188f, 32f).Contains(correctedMousePosition))
            {
                contVerVideo = 1;
            }
            if (contVerVideo == 1)
            {
                if (time + 0.7f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back2);
                }
                else if (time + 1.4f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back1);
                }
                else
                {
                    GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back2);
                    timeCont = true;
                }
                // Back, by release or Return, returns to options with Sound highlighted.
                if ((Input.GetMouseButtonUp(0) && new Rect(320f, 500f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                {
                    PressClick();
                    menu = 2;
                    contVerOptions = 1;
                    contVerSound = 0;
                    enterUp = true;
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back1);
            }
        }
        // Controls screen: four categories at x 50, 50 pixels apart from y 200, Back at the
        // bottom, and the chosen category's panel to the right.
        if (menu == 5 && enterUp)
        {
            GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), controlBackground);
            correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            // Hover highlights the item under the pointer, Back included.
            if (!mouseORtecl)
            {
                if (new Rect(50f, 200f, 188f, 32f).Contains(correctedMousePosition))
                {
                    contVerControl = 1;
                }
                else if (new Rect(50f, 250f, 188f, 32f).Contains(correctedMousePosition))
                {
                    contVerControl = 2;
                }
                else if (new Rect(50f, 300f, 188f, 32f).Contains(correctedMousePosition))
                {
                    contVerControl = 3;
                }
                else if (new Rect(50f, 350f, 188f, 32f).Contains(correctedMousePosition))
                {
                    contVerControl = 4;
                }
                else if (new Rect(320f, 500f, 188f, 32f).Contains(correctedMousePosition))
                {
                    contVerControl = 5;
                }
            }
            // The arrow keys cycle through all five items: Up from the first goes to Back, and
            // Down from Back goes to the first.
            if (mouseORtecl)
            {
                if (current.keyCode == KeyCode.UpArrow && press)
                {
                    if (contVerControl == 1)
                    {
                        contVerControl = 5;
                        press = false;
                    }
                    else if (press)
                    {
                        contVerControl--;
                        press = false;
                    }
                }
                else if (current.keyCode == KeyCode.DownArrow && press)
                {
                    if (contVerControl == 5)
                    {
                        contVerControl = 1;
                        press = false;
                    }
                    else if (press)
                    {
                        contVerControl++;
                        press = false;
                    }
                }
                else if (Event.current.type == EventType.KeyUp)
                {
                    press = true;
                }
            }
            // Cases 1 to 4 switch the panel only on a release or Return; moving the highlight
            // alone leaves the panel as it is.
            switch (contVerControl)
            {
                case 1:
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(50f, 200f, 188f, 32f), mov2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(50f, 200f, 188f, 32f), mov1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(50f, 200f, 188f, 32f), mov2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(50f, 250f, 188f, 32f), see1);
                    GUI.DrawTexture(new Rect(50f, 300f, 188f, 32f), atack1);
                    GUI.DrawTexture(new Rect(50f, 350f, 188f, 32f), others1);
                    GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back1);
                    // The first category's click rect is 162 wide, narrower than its 188-wide
                    // texture; the other three use the full width.
                    if ((Input.GetMouseButtonUp(0) && new Rect(50f, 200f, 162f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        PressClick();
                        menuControl = 1;
                    }
                    break;
                case 2:
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(50f, 250f, 188f, 32f), see2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(50f, 250f, 188f, 32f), see1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(50f, 250f, 188f, 32f), see2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(50f, 200f, 188f, 32f), mov1);
                    GUI.DrawTexture(new Rect(50f, 300f, 188f, 32f), atack1);
                    GUI.DrawTexture(new Rect(50f, 350f, 188f, 32f), others1);
                    GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back1);
                    if ((Input.GetMouseButtonUp(0) && new Rect(50f, 250f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        PressClick();
                        menuControl = 2;
                    }
                    break;
                case 3:
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(50f, 300f, 188f, 32f), atack2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(50f, 300f, 188f, 32f), atack1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(50f, 300f, 188f, 32f), atack2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(50f, 250f, 188f, 32f), see1);
                    GUI.DrawTexture(new Rect(50f, 200f, 188f, 32f), mov1);
                    GUI.DrawTexture(new Rect(50f, 350f, 188f, 32f), others1);
                    GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back1);
                    if ((Input.GetMouseButtonUp(0) && new Rect(50f, 300f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        PressClick();
                        menuControl = 3;
                    }
                    break;
                case 4:
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(50f, 350f, 188f, 32f), others2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(50f, 350f, 188f, 32f), others1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(50f, 350f, 188f, 32f), others2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(50f, 300f, 188f, 32f), atack1);
                    GUI.DrawTexture(new Rect(50f, 250f, 188f, 32f), see1);
                    GUI.DrawTexture(new Rect(50f, 200f, 188f, 32f), mov1);
                    GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back1);
                    if ((Input.GetMouseButtonUp(0) && new Rect(50f, 350f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        PressClick();
                        menuControl = 4;
                    }
                    break;
                case 5:
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back2);
                        timeCont = true;
                    }
                    GUI.DrawTexture(new Rect(50f, 200f, 188f, 32f), mov1);
                    GUI.DrawTexture(new Rect(50f, 250f, 188f, 32f), see1);
                    GUI.DrawTexture(new Rect(50f, 300f, 188f, 32f), atack1);
                    GUI.DrawTexture(new Rect(50f, 350f, 188f, 32f), others1);
                    // Back returns to options and resets the panel to the first category.
                    if ((Input.GetMouseButtonUp(0) && new Rect(320f, 500f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        PressClick();
                        menu = 2;
                        menuControl = 1;
                        contVerOptions = 1;
                        contVerControl = 0;
                        enterUp = true;
                    }
                    break;
                default:
                    GUI.DrawTexture(new Rect(320f, 500f, 188f, 32f), back1);
                    GUI.DrawTexture(new Rect(50f, 200f, 188f, 32f), mov1);
                    GUI.DrawTexture(new Rect(50f, 250f, 188f, 32f), see1);
                    GUI.DrawTexture(new Rect(50f, 300f, 188f, 32f), atack1);
                    GUI.DrawTexture(new Rect(50f, 350f, 188f, 32f), others1);
                    break;
            }
            // All four panels share one rect, so only the chosen one is visible; a menuControl
            // outside 1 to 4 draws none.
            if (menuControl == 1)
            {
                GUI.DrawTexture(new Rect(215f, 165f, 512f, 317f), movBackground);
            }
            else if (menuControl == 2)
            {
                GUI.DrawTexture(new Rect(215f, 165f, 512f, 317f), seeBackground);
            }
            else if (menuControl == 3)
            {
                GUI.DrawTexture(new Rect(215f, 165f, 512f, 317f), atackBackground);
            }
            else if (menuControl == 4)
            {
                GUI.DrawTexture(new Rect(215f, 165f, 512f, 317f), othersBackground);
            }
        }
        // Save list: shows the saves in Save/Save.xml, lets one be selected and deleted, opens the
        // name screen for a new save, or goes back. The file is opened and read again on every
        // pass, so the list follows each write by Guardar or Eliminar at once.
        if (menu == 6 && enterUp)
        {
            GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), background_load);
            // The relative path is resolved against the process's current directory. If the file
            // or its folder does not exist, this constructor throws and nothing after it in this
            // pass is drawn.
            StreamReader streamReader = new StreamReader("Save/Save.xml");
            // Running total of characters read. While it is still 0, blank lines are dropped, so
            // only blank lines before the first non-empty line are skipped.
            int readLength = 0;
            int count = 0;
            string line = string.Empty;
            int column = 0;
            // The loop stops when it reads a line equal to "</Datos>", or at the end of a file
            // that lacks that closing line.
            while (line != "</Datos>" && !streamReader.EndOfStream)
            {
                line = streamReader.ReadLine();
                readLength += line.Length;
                // Wrapper tags are skipped, so only the name, level and date lines reach datos, in
                // file order.
                if (readLength != 0 && line != "<Datos>" && line != "</Datos>" && line != "<User>" && line != "</User>")
                {
                    datos[count] = line;
                    count++;
                }
            }
            // With an empty list, rows and scrolling are skipped, but the bottom buttons below are
            // still drawn.
            if (datos.length != 0)
            {
                if (sup)
                {
                    correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
                    // The arrows appear only with more than 10 saves, more than 30 lines, since
                    // ten rows fit on screen; with 10 or fewer saves, range is pinned to 0.
                    if (datos.length / 3 > 10)
                    {
                        // Up arrow: each release scrolls back one save, 3 lines, until range
                        // reaches 0.
                        if (new Rect(685f, 130f, 20f, 20f).Contains(correctedMousePosition))
                        {
                            GUI.DrawTexture(new Rect(685f, 130f, 20f, 20f), flechaDown);
                            if (Input.GetMouseButtonUp(0) && new Rect(685f, 130f, 20f, 20f).Contains(correctedMousePosition))
                            {
                                releaseUp = lastRelease;
                                if (releaseUp && range > 0)
                                {
                                    range -= 3;
                                }
                            }
                            lastRelease = !Input.GetMouseButtonUp(0);
                        }
                        else
                        {
                            GUI.DrawTexture(new Rect(685f, 130f, 20f, 20f), flechaUp);
                        }
                        // Down arrow: scrolls on by one save while lines remain past the 30 shown.
                        // With 12 saves, 36 lines, range goes 0, 3, 6 and stops, because 30 + 6 =
                        // 36 is not below 36. Saves 3 to 12 are then visible.
                        if (new Rect(685f, 436f, 20f, 20f).Contains(correctedMousePosition))
                        {
                            GUI.DrawTexture(new Rect(685f, 436f, 20f, 20f), flechaDown2);
                            if (Input.GetMouseButtonUp(0) && new Rect(685f, 436f, 20f, 20f).Contains(correctedMousePosition))
                            {
                                releaseUp = lastRelease;
                                if (releaseUp && 30 + range < datos.length)
                                {
                                    range += 3;
                                }
                            }
                            lastRelease = !Input.GetMouseButtonUp(0);
                        }
                        else
                        {
                            GUI.DrawTexture(new Rect(685f, 436f, 20f, 20f), flechaUp2);
                        }
                    }
                    else
                    {
                        range = 0;
                    }
                    // Hovering a row highlights it only if that row holds a save: with 4 saves,
                    // rows 5 to 10 ignore the pointer. Rows start at y 150 and are 30 pixels
                    // apart.
                    if (!mouseORtecl)
                    {
                        if (new Rect(110f, 150f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 1)
                        {
                            contF = 1;
                        }
                        else if (new Rect(110f, 180f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 2)
                        {
                            contF = 2;
                        }
                        else if (new Rect(110f, 210f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 3)
                        {
                            contF = 3;
                        }
                        else if (new Rect(110f, 240f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 4)
                        {
                            contF = 4;
                        }
                        else if (new Rect(110f, 270f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 5)
                        {
                            contF = 5;
                        }
                        else if (new Rect(110f, 300f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 6)
                        {
                            contF = 6;
                        }
                        else if (new Rect(110f, 330f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 7)
                        {
                            contF = 7;
                        }
                        else if (new Rect(110f, 360f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 8)
                        {
                            contF = 8;
                        }
                        else if (new Rect(110f, 390f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 9)
                        {
                            contF = 9;
                        }
                        else if (new Rect(90f, 420f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 10)
                        {
                            contF = 10;
                        }
                    }
                }
                // A release on the highlighted row toggles its selection. A first click selects it
                // and sets focus, dir and contS; a second click on the same row deselects it and
                // empties porDelete. The highlighted row gets saveDown unless it is the selected
                // one, which blinks instead.
                switch (contF)
                {
                    case 1:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 150f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                // dir is compared as text to tell whether the click hit the row
                                // that is already selected.
                                if (focus && dir == "Rect(110,150,570,20)")
                                {
                                    focus = false;
                                    porDelete = new Array();
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,150,570,20)";
                                    contS = 1;
                                    // Only row 1 restarts the blink when it is selected; the other
                                    // rows join the cycle already running.
                                    timeCont = true;
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 1)
                        {
                            GUI.DrawTexture(new Rect(110f, 150f, 570f, 20f), saveDown);
                        }
                        break;
                    case 2:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 180f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                // contS is set before the same-row test, so a second click ends
                                // with 0 and a first click ends with this row.
                                contS = 2;
                                if (focus && dir == "Rect(110,180,570,20)")
                                {
                                    focus = false;
                                    porDelete = new Array();
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,180,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 2)
                        {
                            GUI.DrawTexture(new Rect(110f, 180f, 570f, 20f), saveDown);
                        }
                        break;
                    case 3:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 210f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 3;
                                if (focus && dir == "Rect(110,210,570,20)")
                                {
                                    focus = false;
                                    porDelete = new Array();
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,210,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 3)
                        {
                            GUI.DrawTexture(new Rect(110f, 210f, 570f, 20f), saveDown);
                        }
                        break;
                    case 4:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 240f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 4;
                                if (focus && dir == "Rect(110,240,570,20)")
                                {
                                    focus = false;
                                    porDelete = new Array();
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,240,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 4)
                        {
                            GUI.DrawTexture(new Rect(110f, 240f, 570f, 20f), saveDown);
                        }
                        break;
                    case 5:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 270f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 5;
                                if (focus && dir == "Rect(110,270,570,20)")
                                {
                                    focus = false;
                                    porDelete = new Array();
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,270,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 5)
                        {
                            GUI.DrawTexture(new Rect(110f, 270f, 570f, 20f), saveDown);
                        }
                        break;
                    case 6:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 300f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 6;
                                if (focus && dir == "Rect(110,300,570,20)")
                                {
                                    focus = false;
                                    porDelete = new Array();
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,300,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 6)
                        {
                            GUI.DrawTexture(new Rect(110f, 300f, 570f, 20f), saveDown);
                        }
                        break;
                    case 7:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 330f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 7;
                                if (focus && dir == "Rect(110,330,570,20)")
                                {
                                    focus = false;
                                    porDelete = new Array();
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,330,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 7)
                        {
                            GUI.DrawTexture(new Rect(110f, 330f, 570f, 20f), saveDown);
                        }
                        break;
                    case 8:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 360f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 8;
                                if (focus && dir == "Rect(110,360,570,20)")
                                {
                                    focus = false;
                                    porDelete = new Array();
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,360,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 8)
                        {
                            GUI.DrawTexture(new Rect(110f, 360f, 570f, 20f), saveDown);
                        }
                        break;
                    case 9:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 390f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 9;
                                if (focus && dir == "Rect(110,390,570,20)")
                                {
                                    focus = false;
                                    porDelete = new Array();
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,390,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 9)
                        {
                            GUI.DrawTexture(new Rect(110f, 390f, 570f, 20f), saveDown);
                        }
                        break;
                    case 10:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 420f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 10;
                                if (focus && dir == "Rect(110,420,570,20)")
                                {
                                    focus = false;
                                    porDelete = new Array();
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,420,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 10)
                        {
                            GUI.DrawTexture(new Rect(110f, 420f, 570f, 20f), saveDown);
                        }
                        break;
                }
                // Arrow keys move the row highlight among the rows that hold a save and wrap at
                // the last one, at most the tenth. Selecting still needs a mouse release on the
                // row. With 4 saves, Up from row 1 goes to row 4, and Down from row 4 goes back to
                // row 1.
                if (sup && mouseORtecl)
                {
                    if (current.keyCode == KeyCode.UpArrow && press1)
                    {
                        if (datos.length / 3 >= 1)
                        {
                            if (contF == 1)
                            {
                                if (datos.length / 3 >= 10)
                                {
                                    contF = 10;
                                }
                                else
                                {
                                    contF = datos.length / 3;
                                }
                                press1 = false;
                            }
                            else
                            {
                                contF--;
                                press1 = false;
                            }
                        }
                    }
                    else if (current.keyCode == KeyCode.DownArrow && press1)
                    {
                        // With 10 or more saves every visible row holds one, so Down wraps at row
                        // 10.
                        if (datos.length / 3 >= 10)
                        {
                            if (contF == 10)
                            {
                                contF = 1;
                                press1 = false;
                            }
                            else
                            {
                                contF++;
                                press1 = false;
                            }
                        }
                        else if (contF == datos.length / 3)
                        {
                            contF = 1;
                            press1 = false;
                        }
                        else
                        {
                            contF++;
                            press1 = false;
                        }
                    }
                    else if (Event.current.type == EventType.KeyUp)
                    {
                        press1 = true;
                    }
                }
                // The blink restart is also done here, so the selected row's cycle below sees the
                // fresh time in this same pass.
                if (timeCont)
                {
                    time = (int)Time.realtimeSinceStartup;
                    timeCont = false;
                }
                // Selected row: saveUp shows during the first 0.7 s of each cycle while focus
                // holds, then nothing until 1.4 s, when a new cycle is asked for. timeUP keeps
                // that dark phase from restarting early.
                if (contS == 1 && datos.length / 3 >= 1)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 150f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // porDelete gets the three datos indexes of the selected save, 3 x (row - 1) +
                    // range onward. Row 1 with range 0 gives 0, 1, 2.
                    for (int i = 0; i < 3; i++)
                    {
                        porDelete[i] = i + range;
                    }
                }
                else if (contS == 2 && datos.length / 3 >= 2)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 180f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 2: contS + 1 + range = 3 + range, then 4 and 5 plus range, the lines of
                    // the second visible save.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            porDelete[i] = contS + (1 + range);
                        }
                        else if (i == 1)
                        {
                            porDelete[i] = contS + (2 + range);
                        }
                        else
                        {
                            porDelete[i] = contS + (3 + range);
                        }
                    }
                }
                else if (contS == 3 && datos.length / 3 >= 3)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 210f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 3: 6, 7, 8 plus range.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            porDelete[i] = contS + (3 + range);
                        }
                        else if (i == 1)
                        {
                            porDelete[i] = contS + (4 + range);
                        }
                        else
                        {
                            porDelete[i] = contS + (5 + range);
                        }
                    }
                }
                else if (contS == 4 && datos.length / 3 >= 4)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 240f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 4: 9, 10, 11 plus range. With range 3 that is 12 to 14, the fifth save
                    // in the file.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            porDelete[i] = contS + (5 + range);
                        }
                        else if (i == 1)
                        {
                            porDelete[i] = contS + (6 + range);
                        }
                        else
                        {
                            porDelete[i] = contS + (7 + range);
                        }
                    }
                }
                else if (contS == 5 && datos.length / 3 >= 5)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 270f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 5: 12, 13, 14 plus range.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            porDelete[i] = contS + (7 + range);
                        }
                        else if (i == 1)
                        {
                            porDelete[i] = contS + (8 + range);
                        }
                        else
                        {
                            porDelete[i] = contS + (9 + range);
                        }
                    }
                }
                else if (contS == 6 && datos.length / 3 >= 6)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 300f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 6: 15, 16, 17 plus range.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            porDelete[i] = contS + (9 + range);
                        }
                        else if (i == 1)
                        {
                            porDelete[i] = contS + (10 + range);
                        }
                        else
                        {
                            porDelete[i] = contS + (11 + range);
                        }
                    }
                }
                else if (contS == 7 && datos.length / 3 >= 7)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 330f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 7: 18, 19, 20 plus range.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            porDelete[i] = contS + (11 + range);
                        }
                        else if (i == 1)
                        {
                            porDelete[i] = contS + (12 + range);
                        }
                        else
                        {
                            porDelete[i] = contS + (13 + range);
                        }
                    }
                }
                else if (contS == 8 && datos.length / 3 >= 8)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 360f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 8: 21, 22, 23 plus range.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            porDelete[i] = contS + (13 + range);
                        }
                        else if (i == 1)
                        {
                            porDelete[i] = contS + (14 + range);
                        }
                        else
                        {
                            porDelete[i] = contS + (15 + range);
                        }
                    }
                }
                else if (contS == 9 && datos.length / 3 >= 9)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 390f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 9: 24, 25, 26 plus range.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            porDelete[i] = contS + (15 + range);
                        }
                        else if (i == 1)
                        {
                            porDelete[i] = contS + (16 + range);
                        }
                        else
                        {
                            porDelete[i] = contS + (17 + range);
                        }
                    }
                }
                else if (contS == 10 && datos.length / 3 >= 10)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 420f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 10: 27, 28, 29 plus range, the last three lines on screen.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            porDelete[i] = contS + (17 + range);
                        }
                        else if (i == 1)
                        {
                            porDelete[i] = contS + (18 + range);
                        }
                        else
                        {
                            porDelete[i] = contS + (19 + range);
                        }
                    }
                }
                // Draws the 30 lines from range onward as rows of three columns: name at x 120,
                // level at 360, date at 475. column cycles 0, 1, 2, and because range is a
                // multiple of 3, index range always lands on column 0.
                for (int i = 0; i < datos.length; i++)
                {
                    if (i < range || i > 29 + range || column >= 3)
                    {
                        continue;
                    }
                    string entry = string.Empty;
                    if (column == 0)
                    {
                        entry = (string)datos[i];
                        // A name line is written as <Nombre>text</Nombre>. Substring(8) drops the
                        // 8-character opening tag, and the loop stops 9 characters early to drop
                        // the closing tag. A line shorter than 8 characters makes Substring throw.
                        char[] chars = entry.Substring(8).ToCharArray();
                        string label = string.Empty;
                        for (int j = 0; j < chars.Length - 9; j++)
                        {
                            label += chars[j];
                        }
                        if (range > 0)
                        {
                            GUI.skin = mySkin;
                            GUI.Label(new Rect(120f, 150 + 10 * (i - range), 190f, 20f), label);
                        }
                        else
                        {
                            GUI.skin = mySkin;
                            GUI.Label(new Rect(120f, 150 + 10 * i, 190f, 20f), label);
                        }
                    }
                    else if (column == 1)
                    {
                        entry = (string)datos[i];
                        // Level and date lines have 7-character opening tags and 8-character
                        // closing tags, as Guardar writes them.
                        char[] chars = entry.Substring(7).ToCharArray();
                        string label = string.Empty;
                        for (int j = 0; j < chars.Length - 8; j++)
                        {
                            label += chars[j];
                        }
                        if (range > 0)
                        {
                            GUI.skin = mySkin;
                            GUI.Label(new Rect(360f, 150 + 10 * (i - (1 + range)), 190f, 20f), label);
                        }
                        else
                        {
                            GUI.skin = mySkin;
                            GUI.Label(new Rect(360f, 150 + 10 * (i - 1), 190f, 20f), label);
                        }
                    }
                    else if (column == 2)
                    {
                        entry = (string)datos[i];
                        char[] chars = entry.Substring(7).ToCharArray();
                        string label = string.Empty;
                        for (int j = 0; j < chars.Length - 8; j++)
                        {
                            label += chars[j];
                        }
                        if (range > 0)
                        {
                            // The date column alone uses mySkin1.
                            GUI.skin = mySkin1;
                            GUI.Label(new Rect(475f, 150 + 10 * (i - (2 + range)), 190f, 20f), label);
                        }
                        else
                        {
                            GUI.skin = mySkin1;
                            GUI.Label(new Rect(475f, 150 + 10 * (i - 2), 190f, 20f), label);
                        }
                    }
                    column++;
                    if (column == 3)
                    {
                        column = 0;
                    }
                }
            }
            // Closing the reader before the buttons lets Eliminar, called further down in this
            // same pass, open the file again for writing.
            streamReader.Close();
            correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            // Bottom buttons at y 480, 200 pixels apart: New, Delete, Back.
            if (!mouseORtecl)
            {
                if (new Rect(117.5f, 480f, 188f, 32f).Contains(correctedMousePosition))
                {
                    contVerF = 1;
                }
                else if (new Rect(317.5f, 480f, 188f, 32f).Contains(correctedMousePosition))
                {
                    contVerF = 2;
                }
                else if (new Rect(517.5f, 480f, 188f, 32f).Contains(correctedMousePosition))
                {
                    contVerF = 3;
                }
            }
            // Left and Right wrap across the three buttons using press, while the rows use press1.
            if (mouseORtecl)
            {
                if (current.keyCode == KeyCode.LeftArrow && press)
                {
                    if (contVerF == 1)
                    {
                        contVerF = 3;
                        press = false;
                    }
                    else
                    {
                        contVerF--;
                        press = false;
                    }
                }
                else if (current.keyCode == KeyCode.RightArrow && press)
                {
                    if (contVerF == 3)
                    {
                        contVerF = 1;
                        press = false;
                    }
                    else
                    {
                        contVerF++;
                        press = false;
                    }
                }
                else if (Event.current.type == EventType.KeyUp)
                {
                    press = true;
                }
            }
            // New opens the name screen with the text field highlighted.
            if (contVerF == 1)
            {
                if (time + 0.7f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(117.5f, 480f, 188f, 32f), nueva2);
                }
                else if (time + 1.4f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(117.5f, 480f, 188f, 32f), nueva1);
                }
                else
                {
                    GUI.DrawTexture(new Rect(117.5f, 480f, 188f, 32f), nueva2);
                    timeCont = true;
                }
                GUI.DrawTexture(new Rect(517.5f, 480f, 188f, 32f), back1);
                // Delete is drawn blocked until a save is selected.
                if (porDelete.length <= 0)
                {
                    GUI.DrawTexture(new Rect(317.5f, 480f, 188f, 32f), eliminar_Block);
                }
                else
                {
                    GUI.DrawTexture(new Rect(317.5f, 480f, 188f, 32f), eliminar1);
                }
                if ((Input.GetMouseButtonUp(0) && new Rect(117.5f, 480f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                {
                    PressClick();
                    // The Return path holds enterUp false for this pass, as the other screen
                    // changes made by Return do.
                    if (Event.current.keyCode == KeyCode.Return)
                    {
                        contVerSound = 1;
                        menu = 8;
                        enterUp = false;
                        entreMenu = true;
                    }
                    else
                    {
                        enterUp = true;
                        menu = 8;
                        contVerSound = 1;
                    }
                }
            }
            else if (contVerF == 2)
            {
                // Delete blinks and reacts only while a save is selected; it rewrites the file
                // without that save.
                if (porDelete.length > 0)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(317.5f, 480f, 188f, 32f), eliminar2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(317.5f, 480f, 188f, 32f), eliminar1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(317.5f, 480f, 188f, 32f), eliminar2);
                        timeCont = true;
                    }
                }
                else
                {
                    GUI.DrawTexture(new Rect(317.5f, 480f, 188f, 32f), eliminar_Block);
                }
                GUI.DrawTexture(new Rect(117.5f, 480f, 188f, 32f), nueva1);
                GUI.DrawTexture(new Rect(517.5f, 480f, 188f, 32f), back1);
                if (porDelete.length > 0)
                {
                    if ((Input.GetMouseButtonUp(0) && new Rect(317.5f, 480f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    {
                        PressClick();
                        // Guard so that one release deletes once, however many passes the frame
                        // has. Return gets through too, because lastRelease1 stays true unless the
                        // previous pass saw a release.
                        releaseUp1 = lastRelease1;
                        if (releaseUp1 && porDelete.length != 0)
                        {
                            Eliminar();
                        }
                    }
                    lastRelease1 = !Input.GetMouseButtonUp(0);
                }
            }
            else if (contVerF == 3)
            {
                if (time + 0.7f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(517.5f, 480f, 188f, 32f), back2);
                }
                else if (time + 1.4f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(517.5f, 480f, 188f, 32f), back1);
                }
                else
                {
                    GUI.DrawTexture(new Rect(517.5f, 480f, 188f, 32f), back2);
                    timeCont = true;
                }
                GUI.DrawTexture(new Rect(117.5f, 480f, 188f, 32f), nueva1);
                if (porDelete.length <= 0)
                {
                    GUI.DrawTexture(new Rect(317.5f, 480f, 188f, 32f), eliminar_Block);
                }
                else
                {
                    GUI.DrawTexture(new Rect(317.5f, 480f, 188f, 32f), eliminar1);
                }
                // Back returns to the main screen once per release; contVer is set to 1 even when
                // the guard holds the screen change back.
                if ((Input.GetMouseButtonUp(0) && new Rect(517.5f, 480f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                {
                    releaseUp1 = lastRelease1;
                    if (releaseUp1)
                    {
                        menu = 1;
                    }
                    contVer = 1;
                }
                lastRelease1 = !Input.GetMouseButtonUp(0);
            }
            else
            {
                GUI.DrawTexture(new Rect(117.5f, 480f, 188f, 32f), nueva1);
                GUI.DrawTexture(new Rect(517.5f, 480f, 188f, 32f), back1);
                GUI.DrawTexture(new Rect(317.5f, 480f, 188f, 32f), eliminar1);
            }
        }
        // Name screen: a text field for the new save's name, with Save and Cancel below it. Focus
        // is asked for the control named TextField on every pass.
        if (menu == 8 && enterUp)
        {
            GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), background_load_name);
            GUI.SetNextControlName("TextField");
            GUI.FocusControl("TextField");
            correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            // Hovering Save with an empty name highlights Cancel instead, since Save cannot act
            // without a name.
            if (new Rect(220f, 350f, 188f, 32f).Contains(correctedMousePosition))
            {
                if (leng == 0)
                {
                    contVerSound = 3;
                }
                else
                {
                    contVerSound = 2;
                    GUI.SetNextControlName("guardar");
                }
            }
            else if (new Rect(400f, 350f, 188f, 32f).Contains(correctedMousePosition))
            {
                contVerSound = 3;
                GUI.SetNextControlName("cancelar");
            }
            // Up and Down move between the field and the buttons: from the field they go to Save,
            // or to Cancel while the name is empty, and from either button back to the field.
            if (mouseORtecl)
            {
                if (current.keyCode == KeyCode.UpArrow && press1)
                {
                    if (contVerSound == 1)
                    {
                        if (leng == 0)
                        {
                            contVerSound = 3;
                            press1 = false;
                        }
                        else
                        {
                            contVerSound = 2;
                            press1 = false;
                        }
                    }
                    else if (contVerSound == 2)
                    {
                        contVerSound = 1;
                        press1 = false;
                    }
                    else if (contVerSound == 3)
                    {
                        contVerSound = 1;
                        press1 = false;
                    }
                }
                else if (current.keyCode == KeyCode.DownArrow && press1)
                {
                    if (contVerSound == 2)
                    {
                        contVerSound = 1;
                        press1 = false;
                    }
                    else if (contVerSound == 1)
                    {
                        if (leng == 0)
                        {
                            contVerSound = 3;
                            press1 = false;
                        }
                        else
                        {
                            contVerSound = 2;
                            press1 = false;
                        }
                    }
                    else if (contVerSound == 3)
                    {
                        contVerSound = 1;
                        press1 = false;
                    }
                }
                else if (current.keyCode == KeyCode.LeftArrow && press1)
                {
                    // Left and Right toggle between Save and Cancel and stay on Cancel while the
                    // name is empty; from the field they do nothing.
                    if (contVerSound == 2)
                    {
                        contVerSound = 3;
                        press1 = false;
                    }
                    else if (contVerSound != 1)
                    {
                        if (leng == 0)
                        {
                            contVerSound = 3;
                            press1 = false;
                        }
                        else
                        {
                            contVerSound = 2;
                            press1 = false;
                        }
                    }
                }
                else if (current.keyCode == KeyCode.RightArrow && press1)
                {
                    if (contVerSound != 1)
                    {
                        if (contVerSound == 3)
                        {
                            if (leng == 0)
                            {
                                contVerSound = 3;
                                press1 = false;
                            }
                            else
                            {
                                contVerSound = 2;
                                press1 = false;
                            }
                        }
                        else if (press1)
                        {
                            contVerSound++;
                            press1 = false;
                        }
                    }
                }
                else if (Event.current.type == EventType.KeyUp)
                {
                    press1 = true;
                }
            }
            GUI.skin = mySkin;
            // Names are held to about 30 characters. Up to 30 the field edits normally, which lets
            // one more key take it to 31. Past 30 the field is editable only on a Backspace event,
            // so the text can shrink but not grow; on any other event it is drawn read-only.
            leng = textFieldString.Length;
            if (leng <= 30)
            {
                textFieldString = GUI.TextField(new Rect(216f, 302f, 368f, 30f), textFieldString);
                leng = textFieldString.Length;
            }
            else if (leng > 30)
            {
                KeyPress();
                if (press2)
                {
                    textFieldString = GUI.TextField(new Rect(216f, 302f, 368f, 30f), textFieldString);
                    leng = textFieldString.Length;
                    KeyPress();
                }
                else
                {
                    GUI.TextField(new Rect(216f, 302f, 368f, 30f), textFieldString);
                }
            }
            // Save blinks only when a name exists; otherwise it is drawn blocked.
            if (contVerSound == 2)
            {
                if (leng > 0)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(220f, 350f, 188f, 32f), guardar2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(220f, 350f, 188f, 32f), guardar1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(220f, 350f, 188f, 32f), guardar2);
                        timeCont = true;
                    }
                }
                else
                {
                    GUI.DrawTexture(new Rect(220f, 350f, 188f, 32f), guardarBlock);
                }
                GUI.DrawTexture(new Rect(400f, 350f, 188f, 32f), cancel1);
                // Save needs a name and fires on a release over it or on any event whose key is
                // Return, KeyDown or KeyUp alike. Leer rereads the file and Guardar appends the
                // new save, then the list returns with the field cleared.
                if (leng != 0 && ((Input.GetMouseButtonUp(0) && new Rect(220f, 350f, 188f, 32f).Contains(correctedMousePosition)) || Event.current.keyCode == KeyCode.Return))
                {
                    // The mouse path brings the list back live at once; the Return path holds
                    // enterUp false for this pass so the list does not read the same Return.
                    if (Input.GetMouseButtonUp(0))
                    {
                        PressClick();
                        Leer();
                        textFieldString = string.Empty;
                        menu = 6;
                        contVerSound = 0;
                        enterUp = true;
                    }
                    else
                    {
                        PressClick();
                        Leer();
                        textFieldString = string.Empty;
                        menu = 6;
                        enterUp = false;
                        contVerSound = 0;
                        entreMenu = true;
                    }
                }
            }
            else if (contVerSound == 3)
            {
                if (time + 0.7f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(400f, 350f, 188f, 32f), cancelar2);
                }
                else if (time + 1.4f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(400f, 350f, 188f, 32f), cancelar1);
                }
                else
                {
                    GUI.DrawTexture(new Rect(400f, 350f, 188f, 32f), cancelar2);
                    timeCont = true;
                }
                if (leng > 0)
                {
                    GUI.DrawTexture(new Rect(220f, 350f, 188f, 32f), guardar1);
                }
                else
                {
                    GUI.DrawTexture(new Rect(220f, 350f, 188f, 32f), guardarBlock);
                }
                // Cancel discards the name and returns to the save list; the mouse path also puts
                // the highlight back on New.
                if ((Input.GetMouseButtonUp(0) && new Rect(400f, 350f, 188f, 32f).Contains(correctedMousePosition)) || Event.current.keyCode == KeyCode.Return)
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        PressClick();
                        textFieldString = string.Empty;
                        menu = 6;
                        contVerF = 1;
                        contVerSound = 0;
                        enterUp = true;
                    }
                    else if (Event.current.keyCode == KeyCode.Return)
                    {
                        PressClick();
                        textFieldString = string.Empty;
                        menu = 6;
                        enterUp = false;
                        contVerSound = 0;
                        entreMenu = true;
                    }
                }
            }
            else
            {
                if (leng > 0)
                {
                    GUI.DrawTexture(new Rect(220f, 350f, 188f, 32f), guardar1);
                }
                else
                {
                    GUI.DrawTexture(new Rect(220f, 350f, 188f, 32f), guardarBlock);
                }
                GUI.DrawTexture(new Rect(400f, 350f, 188f, 32f), cancel1);
            }
        }
        // Load list: the same file, list and scrolling as the save list, but a selection picks a
        // save to load. This screen is drawn without the enterUp condition.
        if (menu == 7)
        {
            GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), background_Save);
            // Read on every pass with the same filter as the save list; see there.
            StreamReader streamReader2 = new StreamReader("Save/Save.xml");
            int readLength = 0;
            int count = 0;
            string line = string.Empty;
            int column = 0;
            while (line != "</Datos>" && !streamReader2.EndOfStream)
            {
                line = streamReader2.ReadLine();
                readLength += line.Length;
                if (readLength != 0 && line != "<Datos>" && line != "</Datos>" && line != "<User>" && line != "</User>")
                {
                    datos[count] = line;
                    count++;
                }
            }
            if (datos.length != 0)
            {
                correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
                // Arrows and range behave exactly as on the save list, so scrolling here also
                // moves the save list.
                if (datos.length / 3 > 10)
                {
                    if (new Rect(685f, 130f, 20f, 20f).Contains(correctedMousePosition))
                    {
                        GUI.DrawTexture(new Rect(685f, 130f, 20f, 20f), flechaDown);
                        if (Input.GetMouseButtonUp(0) && new Rect(685f, 130f, 20f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp && range > 0)
                            {
                                range -= 3;
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(685f, 130f, 20f, 20f), flechaUp);
                    }
                    if (new Rect(685f, 436f, 20f, 20f).Contains(correctedMousePosition))
                    {
                        GUI.DrawTexture(new Rect(685f, 436f, 20f, 20f), flechaDown2);
                        if (Input.GetMouseButtonUp(0) && new Rect(686f, 435f, 20f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp && 30 + range < datos.length)
                            {
                                range += 3;
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(685f, 436f, 20f, 20f), flechaUp2);
                    }
                }
                else
                {
                    range = 0;
                }
                if (!mouseORtecl)
                {
                    if (new Rect(110f, 150f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 1)
                    {
                        contF = 1;
                    }
                    else if (new Rect(110f, 180f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 2)
                    {
                        contF = 2;
                    }
                    else if (new Rect(110f, 210f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 3)
                    {
                        contF = 3;
                    }
                    else if (new Rect(110f, 240f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 4)
                    {
                        contF = 4;
                    }
                    else if (new Rect(110f, 270f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 5)
                    {
                        contF = 5;
                    }
                    else if (new Rect(110f, 300f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 6)
                    {
                        contF = 6;
                    }
                    else if (new Rect(110f, 330f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 7)
                    {
                        contF = 7;
                    }
                    else if (new Rect(110f, 360f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 8)
                    {
                        contF = 8;
                    }
                    else if (new Rect(110f, 390f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 9)
                    {
                        contF = 9;
                    }
                    else if (new Rect(110f, 420f, 570f, 20f).Contains(correctedMousePosition) && datos.length / 3 >= 10)
                    {
                        contF = 10;
                    }
                }
                // Row clicks toggle the selection as on the save list; deselecting here leaves
                // porDelete as it is.
                switch (contF)
                {
                    case 1:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 150f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                if (focus && dir == "Rect(110,150,570,20)")
                                {
                                    focus = false;
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,150,570,20)";
                                    contS = 1;
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 1)
                        {
                            GUI.DrawTexture(new Rect(110f, 150f, 570f, 20f), saveDown);
                        }
                        break;
                    case 2:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 180f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 2;
                                if (focus && dir == "Rect(110,180,570,20)")
                                {
                                    focus = false;
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,180,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 2)
                        {
                            GUI.DrawTexture(new Rect(110f, 180f, 570f, 20f), saveDown);
                        }
                        break;
                    case 3:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 210f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 3;
                                if (focus && dir == "Rect(110,210,570,20)")
                                {
                                    focus = false;
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,210,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 3)
                        {
                            GUI.DrawTexture(new Rect(110f, 210f, 570f, 20f), saveDown);
                        }
                        break;
                    case 4:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 240f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 4;
                                if (focus && dir == "Rect(110,240,570,20)")
                                {
                                    focus = false;
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,240,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 4)
                        {
                            GUI.DrawTexture(new Rect(110f, 240f, 570f, 20f), saveDown);
                        }
                        break;
                    case 5:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 270f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 5;
                                if (focus && dir == "Rect(110,270,570,20)")
                                {
                                    focus = false;
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,270,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 5)
                        {
                            GUI.DrawTexture(new Rect(110f, 270f, 570f, 20f), saveDown);
                        }
                        break;
                    case 6:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 300f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 6;
                                if (focus && dir == "Rect(110,300,570,20)")
                                {
                                    focus = false;
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,300,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 6)
                        {
                            GUI.DrawTexture(new Rect(110f, 300f, 570f, 20f), saveDown);
                        }
                        break;
                    case 7:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 330f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 7;
                                if (focus && dir == "Rect(110,330,570,20)")
                                {
                                    focus = false;
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,330,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 7)
                        {
                            GUI.DrawTexture(new Rect(110f, 330f, 570f, 20f), saveDown);
                        }
                        break;
                    case 8:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 360f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 8;
                                if (focus && dir == "Rect(110,360,570,20)")
                                {
                                    focus = false;
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,360,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 8)
                        {
                            GUI.DrawTexture(new Rect(110f, 360f, 570f, 20f), saveDown);
                        }
                        break;
                    case 9:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 390f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 9;
                                if (focus && dir == "Rect(110,390,570,20)")
                                {
                                    focus = false;
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,390,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 9)
                        {
                            GUI.DrawTexture(new Rect(110f, 390f, 570f, 20f), saveDown);
                        }
                        break;
                    case 10:
                        if (Input.GetMouseButtonUp(0) && new Rect(110f, 420f, 570f, 20f).Contains(correctedMousePosition))
                        {
                            releaseUp = lastRelease;
                            if (releaseUp)
                            {
                                contS = 10;
                                if (focus && dir == "Rect(110,420,570,20)")
                                {
                                    focus = false;
                                    contS = 0;
                                }
                                else
                                {
                                    focus = true;
                                    dir = "Rect(110,420,570,20)";
                                }
                            }
                        }
                        lastRelease = !Input.GetMouseButtonUp(0);
                        if (contS != 10)
                        {
                            GUI.DrawTexture(new Rect(110f, 420f, 570f, 20f), saveDown);
                        }
                        break;
                }
                // Arrow keys move the row highlight and wrap as on the save list.
                if (mouseORtecl)
                {
                    if (current.keyCode == KeyCode.UpArrow && press1)
                    {
                        if (datos.length / 3 >= 1)
                        {
                            if (contF == 1)
                            {
                                if (datos.length / 3 >= 10)
                                {
                                    contF = 10;
                                }
                                else
                                {
                                    contF = datos.length / 3;
                                }
                                press1 = false;
                            }
                            else
                            {
                                contF--;
                                press1 = false;
                            }
                        }
                    }
                    else if (current.keyCode == KeyCode.DownArrow && press1)
                    {
                        if (datos.length / 3 >= 10)
                        {
                            if (contF == 10)
                            {
                                contF = 1;
                                press1 = false;
                            }
                            else
                            {
                                contF++;
                                press1 = false;
                            }
                        }
                        else if (contF == datos.length / 3)
                        {
                            contF = 1;
                            press1 = false;
                        }
                        else
                        {
                            contF++;
                            press1 = false;
                        }
                    }
                    else if (Event.current.type == EventType.KeyUp)
                    {
                        press1 = true;
                    }
                }
                if (contS == 1 && datos.length / 3 >= 1)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 150f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    levelIndex = 1 + range;
                }
                else if (contS == 2 && datos.length / 3 >= 2)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 180f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 2: 4 + range.
                    levelIndex = contS + (2 + range);
                }
                else if (contS == 3 && datos.length / 3 >= 3)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 210f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 3: 7 + range.
                    levelIndex = contS + (4 + range);
                }
                else if (contS == 4 && datos.length / 3 >= 4)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 240f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 4: 10 + range.
                    levelIndex = contS + (6 + range);
                }
                else if (contS == 5 && datos.length / 3 >= 5)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 270f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 5: 13 + range.
                    levelIndex = contS + (8 + range);
                }
                else if (contS == 6 && datos.length / 3 >= 6)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 300f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 6: 16 + range.
                    levelIndex = contS + (10 + range);
                }
                else if (contS == 7 && datos.length / 3 >= 7)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 330f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 7: 19 + range.
                    levelIndex = contS + (12 + range);
                }
                else if (contS == 8 && datos.length / 3 >= 8)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 360f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 8: 22 + range.
                    levelIndex = contS + (14 + range);
                }
                else if (contS == 9 && datos.length / 3 >= 9)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 390f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 9: 25 + range.
                    levelIndex = contS + (16 + range);
                }
                else if (contS == 10 && datos.length / 3 >= 10)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup && focus)
                    {
                        GUI.DrawTexture(new Rect(110f, 420f, 570f, 20f), saveUp);
                        timeUP = true;
                    }
                    else if (time + 1.4f < Time.realtimeSinceStartup || !timeUP)
                    {
                        timeCont = true;
                        timeUP = false;
                    }
                    // Row 10: 28 + range, the level line of the tenth visible save.
                    levelIndex = contS + (18 + range);
                }
                else
                {
                    // No selection, or a selected row that no longer holds a save, leaves
                    // levelIndex at 0 and Load blocked.
                    levelIndex = 0;
                }
                // Same three-column drawing as on the save list.
                for (int i = 0; i < datos.length; i++)
                {
                    if (i < range || i > 29 + range || column >= 3)
                    {
                        continue;
                    }
                    string entry = string.Empty;
                    if (column == 0)
                    {
                        entry = (string)datos[i];
                        char[] chars = entry.Substring(8).ToCharArray();
                        string label = string.Empty;
                        for (int j = 0; j < chars.Length - 9; j++)
                        {
                            label += chars[j];
                        }
                        if (range > 0)
                        {
                            GUI.skin = mySkin;
                            GUI.Label(new Rect(120f, 150 + 10 * (i - range), 190f, 20f), label);
                        }
                        else
                        {
                            GUI.skin = mySkin;
                            GUI.Label(new Rect(120f, 150 + 10 * i, 190f, 20f), label);
                        }
                    }
                    else if (column == 1)
                    {
                        entry = (string)datos[i];
                        char[] chars = entry.Substring(7).ToCharArray();
                        string label = string.Empty;
                        for (int j = 0; j < chars.Length - 8; j++)
                        {
                            label += chars[j];
                        }
                        if (range > 0)
                        {
                            GUI.skin = mySkin;
                            GUI.Label(new Rect(360f, 150 + 10 * (i - (1 + range)), 190f, 20f), label);
                        }
                        else
                        {
                            GUI.skin = mySkin;
                            GUI.Label(new Rect(360f, 150 + 10 * (i - 1), 190f, 20f), label);
                        }
                    }
                    else if (column == 2)
                    {
                        entry = (string)datos[i];
                        char[] chars = entry.Substring(7).ToCharArray();
                        string label = string.Empty;
                        for (int j = 0; j < chars.Length - 8; j++)
                        {
                            label += chars[j];
                        }
                        if (range > 0)
                        {
                            GUI.skin = mySkin1;
                            GUI.Label(new Rect(475f, 150 + 10 * (i - (2 + range)), 190f, 20f), label);
                        }
                        else
                        {
                            GUI.skin = mySkin1;
                            GUI.Label(new Rect(475f, 150 + 10 * (i - 2), 190f, 20f), label);
                        }
                    }
                    column++;
                    if (column == 3)
                    {
                        column = 0;
                    }
                }
            }
            // The reader is closed before Load can change scenes.
            streamReader2.Close();
            correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            if (!mouseORtecl)
            {
                // Bottom buttons: Load at x 183.5 and Back at 437.5, chosen by hover.
                if (new Rect(183.5f, 480f, 188f, 32f).Contains(correctedMousePosition))
                {
                    contVer = 1;
                }
                else if (new Rect(437.5f, 480f, 193f, 32f).Contains(correctedMousePosition))
                {
                    contVer = 2;
                }
            }
            // With two buttons, Left only moves from Load to Back and Right only from Back to
            // Load.
            if (mouseORtecl)
            {
                if (current.keyCode == KeyCode.LeftArrow && press)
                {
                    if (contVer == 1)
                    {
                        contVer = 2;
                        press = false;
                    }
                }
                else if (current.keyCode == KeyCode.RightArrow && press)
                {
                    if (contVer == 2)
                    {
                        contVer = 1;
                        press = false;
                    }
                }
                else if (Event.current.type == EventType.KeyUp)
                {
                    press = true;
                }
            }
            // Load blinks only while a save is selected; otherwise it is drawn blocked.
            if (contVer == 1)
            {
                if (levelIndex != 0)
                {
                    if (time + 0.7f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(183.5f, 480f, 188f, 32f), cargar2);
                    }
                    else if (time + 1.4f >= Time.realtimeSinceStartup)
                    {
                        GUI.DrawTexture(new Rect(183.5f, 480f, 188f, 32f), cargar1);
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(183.5f, 480f, 188f, 32f), cargar2);
                        timeCont = true;
                    }
                }
                else
                {
                    GUI.DrawTexture(new Rect(183.5f, 480f, 188f, 32f), cargar_Block);
                }
                GUI.DrawTexture(new Rect(437.5f, 480f, 188f, 32f), back1);
                // Load needs a selection and is guarded so one release acts once.
                if ((Input.GetMouseButtonUp(0) && new Rect(183.5f, 480f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                {
                    PressClick();
                    releaseUp1 = lastRelease1;
                    if (releaseUp1 && levelIndex != 0)
                    {
                        // The level line is trimmed as the list trims it: 7 characters off the
                        // front, 8 off the end.
                        string levelEntry = (string)datos[levelIndex];
                        char[] levelChars = levelEntry.Substring(7).ToCharArray();
                        string levelName = string.Empty;
                        for (int p = 0; p < levelChars.Length - 8; p++)
                        {
                            levelName += levelChars[p];
                        }
                        // Loads the scene named Loading_ followed by the saved level name, so
                        // <Nivel>Forest</Nivel> loads Loading_Forest. timeScale is set back to 1
                        // because the menu had it at 0.
                        Application.LoadLevel("Loading_" + levelName);
                        Time.timeScale = 1f;
                    }
                }
                lastRelease1 = !Input.GetMouseButtonUp(0);
            }
            else if (contVer == 2)
            {
                if (time + 0.7f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(437.5f, 480f, 188f, 32f), back2);
                }
                else if (time + 1.4f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(437.5f, 480f, 188f, 32f), back1);
                }
                else
                {
                    GUI.DrawTexture(new Rect(437.5f, 480f, 188f, 32f), back2);
                    timeCont = true;
                }
                if (levelIndex != 0)
                {
                    GUI.DrawTexture(new Rect(183.5f, 480f, 188f, 32f), cargar1);
                }
                else
                {
                    GUI.DrawTexture(new Rect(183.5f, 480f, 188f, 32f), cargar_Block);
                }
                // Back returns to the main screen, and contVer is set to 1 so Continue is
                // highlighted there.
                if ((Input.GetMouseButtonUp(0) && new Rect(437.5f, 480f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                {
                    releaseUp1 = lastRelease1;
                    if (releaseUp1)
                    {
                        menu = 1;
                    }
                    contVer = 1;
                }
                lastRelease1 = !Input.GetMouseButtonUp(0);
            }
            else
            {
                GUI.DrawTexture(new Rect(437.5f, 480f, 188f, 32f), cargar1);
                GUI.DrawTexture(new Rect(183.5f, 480f, 188f, 32f), back1);
            }
        }
        // A Return on Exit opens the dialog with enterUpSalir false; releasing that key turns
        // dialog input on.
        if (contSalir == 1 && Input.GetKeyUp(KeyCode.Return))
        {
            enterUpSalir = true;
        }
        // The dialog is drawn and takes input only while enterUpSalir holds.
        if (enterUpSalir)
        {
            // Left and Right each toggle between accept and cancel.
            if (current.keyCode == KeyCode.LeftArrow && press1)
            {
                if (contVerSalir == 1)
                {
                    contVerSalir = 2;
                    press1 = false;
                }
                else
                {
                    contVerSalir = 1;
                    press1 = false;
                }
            }
            else if (current.keyCode == KeyCode.RightArrow && press1)
            {
                if (contVerSalir == 1)
                {
                    contVerSalir = 2;
                    press1 = false;
                }
                else
                {
                    contVerSalir = 1;
                    press1 = false;
                }
            }
            else if (Event.current.type == EventType.KeyUp)
            {
                press1 = true;
            }
            // Hover uses the mouse position computed earlier in this pass.
            if (new Rect(200f, 300f, 188f, 32f).Contains(correctedMousePosition))
            {
                contVerSalir = 1;
            }
            else if (new Rect(400f, 300f, 188f, 32f).Contains(correctedMousePosition))
            {
                contVerSalir = 2;
            }
            cont = 0;
            // Drawn after the main screen, so the dialog covers it.
            GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), exitsBackground);
            if (contVerSalir == 1)
            {
                if (time + 0.7f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(200f, 300f, 188f, 32f), aceptar2);
                }
                else if (time + 1.4f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(200f, 300f, 188f, 32f), aceptar1);
                }
                else
                {
                    GUI.DrawTexture(new Rect(200f, 300f, 188f, 32f), aceptar2);
                    timeCont = true;
                }
                GUI.DrawTexture(new Rect(400f, 300f, 188f, 32f), cancelar1);
                // Accept, by release or Return KeyDown, loads the scene MenuGF.
                if ((Input.GetMouseButtonUp(0) && new Rect(200f, 300f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                {
                    PressClick();
                    Application.LoadLevel("MenuGF");
                }
            }
            else if (contVerSalir == 2)
            {
                if (time + 0.7f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(400f, 300f, 188f, 32f), cancelar2);
                }
                else if (time + 1.4f >= Time.realtimeSinceStartup)
                {
                    GUI.DrawTexture(new Rect(400f, 300f, 188f, 32f), cancelar1);
                }
                else
                {
                    GUI.DrawTexture(new Rect(400f, 300f, 188f, 32f), cancelar2);
                    timeCont = true;
                }
                GUI.DrawTexture(new Rect(200f, 300f, 188f, 32f), aceptar1);
                // Cancel closes the dialog, restores navigation and highlights Continue, as Escape
                // does in this state.
                if ((Input.GetMouseButtonUp(0) && new Rect(400f, 300f, 188f, 32f).Contains(correctedMousePosition)) || (Event.current.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                {
                    PressClick();
                    contSalir = 0;
                    contVer = 1;
                    menu = 1;
                    enterUpSalir = false;
                    nav = true;
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(200f, 300f, 188f, 32f), aceptar1);
                GUI.DrawTexture(new Rect(400f, 300f, 188f, 32f), cancelar1);
            }
        }
        // The software cursor is drawn last, with its top-left corner at the pointer, so it lies
        // above every menu texture.
        Vector3 mouse = Input.mousePosition;
        Rect cursorRect = new Rect(mouse.x, Screen.height - mouse.y, cursorImage.width, cursorImage.height);
        GUI.Label(cursorRect, cursorImage);
    }

    /// <summary>
    /// True freezes time; false sets the time scale back to 1.
    /// </summary>
    public virtual void Pause(bool paused)
    {
        // With timeScale at 0, game time stops, but Time.realtimeSinceStartup keeps running, which
        // is the clock the blink timer reads.
        if (paused)
        {
            Time.timeScale = 0f;
        }
        else
        {
            Time.timeScale = 1f;
        }
    }

    /// <summary>
    /// Plays this object's own AudioSource through the audio shortcut, and only on a left-button
    /// release, so keyboard activations stay silent.
    /// </summary>
    public virtual void PressClick()
    {
        if (Input.GetMouseButtonUp(0))
        {
            audio.Play();
        }
    }

    /// <summary>
    /// Backspace, which Unity reports as a function key, sets press2 to true. Every other key sets
    /// it to false.
    /// </summary>
    public virtual void KeyPress()
    {
        // Only the current event is read, so press2 is updated again on each pass of the name
        // screen.
        Event current = Event.current;
        if (current.functionKey)
        {
            if (current.keyCode == KeyCode.Backspace)
            {
                press2 = true;
            }
            else
            {
                press2 = false;
            }
        }
        else
        {
            press2 = false;
        }
    }

    /// <summary>
    /// Refreshes datos from the file with the same filter as the list screens and then calls
    /// Guardar. The read must come first: Guardar's StreamWriter truncates the file, so datos has
    /// to hold every old line before it opens.
    /// </summary>
    public virtual void Leer()
    {
        StreamReader streamReader = new StreamReader("Save/Save.xml");
        int readLength = 0;
        int count = 0;
        string text = string.Empty;
        while (text != "</Datos>" && !streamReader.EndOfStream)
        {
            text = streamReader.ReadLine();
            readLength += text.Length;
            if (readLength != 0 && text != "<Datos>" && text != "</Datos>" && text != "<User>" && text != "</User>")
            {
                datos[count] = text;
                count++;
            }
        }
        streamReader.Close();
        Guardar();
    }

    /// <summary>
    /// Rewrites Save/Save.xml from scratch: the wrapper tags, every line in datos, then one new
    /// save of three lines holding textFieldString, the current scene name and DateTime.Now in its
    /// default string form. All saves share a single User element. Afterwards datos is an empty
    /// Array again; the list screens refill it on their next pass.
    /// </summary>
    public virtual void Guardar()
    {
        StreamWriter streamWriter = new StreamWriter("Save/Save.xml");
        // An empty datos writes only the new save; otherwise the old lines come first, so a new
        // save always appears at the bottom of the list.
        if (datos.length == 0)
        {
            streamWriter.WriteLine("<Datos>");
            streamWriter.WriteLine("<User>");
            streamWriter.Write("<Nombre>");
            streamWriter.Write(textFieldString);
            streamWriter.WriteLine("</Nombre>");
            streamWriter.Write("<Nivel>");
            streamWriter.Write(Application.loadedLevelName);
            streamWriter.WriteLine("</Nivel>");
            streamWriter.Write("<Fecha>");
            streamWriter.Write(DateTime.Now);
            streamWriter.WriteLine("</Fecha>");
            streamWriter.WriteLine("</User>");
            streamWriter.WriteLine("</Datos>");
            datos = new Array();
            streamWriter.Close();
        }
        else
        {
            streamWriter.WriteLine("<Datos>");
            streamWriter.WriteLine("<User>");
            for (int i = 0; i < datos.length; i++)
            {
                streamWriter.WriteLine(datos[i]);
            }
            streamWriter.Write("<Nombre>");
            streamWriter.Write(textFieldString);
            streamWriter.WriteLine("</Nombre>");
            streamWriter.Write("<Nivel>");
            streamWriter.Write(Application.loadedLevelName);
            streamWriter.WriteLine("</Nivel>");
            streamWriter.Write("<Fecha>");
            streamWriter.Write(DateTime.Now);
            streamWriter.WriteLine("</Fecha>");
            streamWriter.WriteLine("</User>");
            streamWriter.WriteLine("</Datos>");
            datos = new Array();
            streamWriter.Close();
        }
    }

    public virtual void Eliminar()
    {
        StreamReader streamReader = new StreamReader("Save/Save.xml");
        int readLength = 0;
        int count = 0;
        string text = string.Empty;
        while (text != "</Datos>" && !streamReader.EndOfStream)
        {
            text = streamReader.ReadLine();
            readLength += text.Length;
            if (readLength != 0 && text != "<Datos>" && text != "</Datos>" && text != "<User>" && text != "</User>")
            {
                datos[count] = text;
                count++;
            }
        }
        streamReader.Close();
        // The reader is closed just before the writer opens the same path.
        StreamWriter streamWriter = new StreamWriter("Save/Save.xml");
        streamWriter.WriteLine("<Datos>");
        streamWriter.WriteLine("<User>");
        for (int i = 0; i < datos.length; i++)
        {
            // porDelete holds the line numbers boxed, so they are unboxed for the comparison.
            if (i < (int)porDelete[0] || i > (int)porDelete[2])
            {
                streamWriter.WriteLine(datos[i]);
            }
        }
        streamWriter.WriteLine("</User>");
        streamWriter.WriteLine("</Datos>");
        datos = new Array();
        streamWriter.Close();
        // Clearing porDelete and contS ends the selection, so Delete is drawn blocked again.
        porDelete = new Array();
        contS = 0;
        // range drops by one slot to follow the shorter list, unless the list already shows from
        // the top.
        if (range > 0)
        {
            range -= 3;
        }
        // Called from the Delete button, where contVerF is 2, so contF moves up one row. From row
        // 1 it becomes 0, which matches no row case until hover sets it again.
        if (contVerF > 1)
        {
            contF--;
        }
    }
}
