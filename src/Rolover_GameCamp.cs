/// <summary>
/// Main menu drawn at fixed 800x600 coordinates. cont picks the highlighted button: 1 profile, 2
/// load, 4 options, 5 credits, 6 exit; 3 is never used and 0 means none. enterUp shows the exit
/// dialog, where contVer 1 is accept and 2 is cancel.
/// </summary>
[System.Serializable]
public class Rolover_GameCamp : UnityEngine.MonoBehaviour
{
    [UnityEngine.HideInInspector] public bool condition;
    [UnityEngine.HideInInspector] public int cont;
    [UnityEngine.HideInInspector] public bool enterUp;
    [UnityEngine.HideInInspector] public int contIntermedio;
    [UnityEngine.HideInInspector] public int contIntermedio2;
    [UnityEngine.HideInInspector] public int contSalir;
    [UnityEngine.HideInInspector] public int contVer;
    [UnityEngine.HideInInspector] public bool press1;
    [UnityEngine.HideInInspector] public bool press;
    [UnityEngine.HideInInspector] public bool scaleContentByBoxSize;
    [UnityEngine.HideInInspector] public bool adjustWidthForAspect;
    [UnityEngine.HideInInspector] public float contentScale;
    [UnityEngine.HideInInspector] public UnityEngine.AudioClip otherClip;
    [UnityEngine.HideInInspector] public int vsclick;
    [UnityEngine.HideInInspector] public float posX;
    [UnityEngine.HideInInspector] public float posY;
    [UnityEngine.HideInInspector] public bool mouseORtecl;
    [UnityEngine.HideInInspector] public int time;
    [UnityEngine.HideInInspector] public bool timeCont;
    private UnityEngine.Vector2 correctedMousePosition;
    public Click_Menu click;
    public UnityEngine.Texture2D normalTexture;
    public UnityEngine.Texture2D overTexture;
    public UnityEngine.Texture options1;
    public UnityEngine.Texture options2;
    public UnityEngine.Texture gamecarg1;
    public UnityEngine.Texture gamecarg2;
    public UnityEngine.Texture gameblock;
    public UnityEngine.Texture gamesave1;
    public UnityEngine.Texture gamesave2;

    public UnityEngine.Texture saveblock;
    public UnityEngine.Texture exits1;
    public UnityEngine.Texture exits2;
    public UnityEngine.Texture credits1;
    public UnityEngine.Texture credits2;
    public UnityEngine.Texture aceptar1;
    public UnityEngine.Texture aceptar2;
    public UnityEngine.Texture cancelar1;
    public UnityEngine.Texture cancelar2;
    public UnityEngine.Texture exitsBackground;
    [UnityEngine.HideInInspector] public int x;
    [UnityEngine.HideInInspector] public int y;

    public Rolover_GameCamp()
    {
        condition = true;
        cont = 1;
        contVer = 1;
        press1 = true;
        press = true;
        contentScale = 2f;
        x = 538;
        y = 253;
    }

    public virtual void Start()
    {
        // timeScale is global and survives scene loads, so it is set back to 1 here in case the
        // game was left paused.
        UnityEngine.Time.timeScale = 1;
    }

    public virtual void Update()
    {
        // An unmoved pointer means keyboard mode (mouseORtecl true); any movement switches to
        // hover mode.
        if (posX == UnityEngine.Input.mousePosition.x)
            if (posY == UnityEngine.Input.mousePosition.y)
            {
                mouseORtecl = true;
                return;
            }

        posX = UnityEngine.Input.mousePosition.x;
        posY = UnityEngine.Input.mousePosition.y;
        mouseORtecl = false;
    }

    public virtual void OnGUI()
    {
        // gp is always true, so every "== gp" below is a plain truth test.
        var gp = true;
        if (timeCont == gp)
        {
            // The blink cycle starts from whole seconds. Example: restarted at 5.9 s, time becomes
            // 5, so the highlighted phase (until 5.7) is already over and the plain texture shows
            // until 6.4.
            time = (int) UnityEngine.Time.realtimeSinceStartup;

            timeCont = false;
        }

        var ne = UnityEngine.Event.current;
        // Escape toggles the exit dialog; closing it also clears contSalir and returns the
        // highlight to profile.
        if (ne.keyCode == UnityEngine.KeyCode.Escape && UnityEngine.Event.current.type == UnityEngine.EventType.KeyDown)
            if (!enterUp)
            {
                enterUp = true;
                contVer = 1;
            }
            else
            {
                enterUp = false;
                contVer = 0;
                contSalir = 0;
                cont = 1;
            }

        // Input.mousePosition counts y from the bottom and GUI rectangles from the top, so y is
        // flipped.
        correctedMousePosition = new UnityEngine.Vector2(UnityEngine.Input.mousePosition.x,
            UnityEngine.Screen.height - UnityEngine.Input.mousePosition.y);
        // While an exit started by Enter is pending, neither hover nor arrows move the highlight.
        if (contSalir == 0)
        {
            // Hover applies only while the pointer moves, so a resting pointer does not undo
            // arrow-key choices. These rectangles must match the drawn buttons below.
            if (mouseORtecl == false) vsclick = 0;
            if (mouseORtecl == false)
                if (new UnityEngine.Rect(582f, 405f, 188f, 32f).Contains(correctedMousePosition))
                    cont = 6;
                else if (new UnityEngine.Rect(588f, 368f, 188f, 32f).Contains(correctedMousePosition))
                    cont = 5;
                else if (new UnityEngine.Rect(588f, 330f, 188f, 32f).Contains(correctedMousePosition))
                    cont = 4;
                else if (new UnityEngine.Rect(538f, 253f, 188f, 32f).Contains(correctedMousePosition))
                {
                    cont = 1;
                    // The profile click test reads this flag instead of its rectangle; moving the
                    // pointer off the button or cancelling the exit dialog clears it.
                    vsclick = 1;
                }
                else if (new UnityEngine.Rect(570f, 292f, 188f, 32f).Contains(correctedMousePosition)) cont = 2;
            if (mouseORtecl)
                if (ne.keyCode == UnityEngine.KeyCode.UpArrow && press == gp)
                {
                    // Up wraps from profile to exit and jumps from options to load, skipping 3.
                    if (cont == 1)
                    {
                        cont = 6;
                        press = false;
                    }
                    else
                    {
                        if (cont == 4)
                        {
                            cont = 2;
                            press = false;
                        }
                        else
                        {
                            if (press == gp)
                            {
                                cont--;
                                press = false;
                            }
                        }
                    }
                }
                else if (ne.keyCode == UnityEngine.KeyCode.DownArrow && press == gp)
                {
                    // Down wraps from exit to profile and jumps from load to options, skipping 3.
                    if (cont == 6)
                    {
                        cont = 1;
                        press = false;
                    }
                    else
                    {
                        if (cont == 2)
                        {
                            cont = 4;
                            press = false;
                        }
                        else
                        {
                            if (press == gp)
                            {
                                cont++;
                                press = false;
                            }
                        }
                    }
                }
                else if (UnityEngine.Event.current.type == UnityEngine.EventType.KeyUp) press = true;
        }

        if (cont == 6)
        {
            // Highlighted for up to 0.7 s after time, plain until 1.4 s, then highlighted once
            // more while timeCont restarts the cycle. The other branches repeat this pattern.
            if (time + 0.7f >= UnityEngine.Time.realtimeSinceStartup)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(582f, 405f, 188f, 32f), exits2);
            else if (time + 1.4f >= UnityEngine.Time.realtimeSinceStartup)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(582f, 405f, 188f, 32f), exits1);
            else
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(582f, 405f, 188f, 32f), exits2);
                timeCont = true;
            }
            if ((UnityEngine.Input.GetMouseButtonUp(0) &&
                 new UnityEngine.Rect(582f, 405f, 188f, 32f).Contains(correctedMousePosition)) ||
                (ne.keyCode == UnityEngine.KeyCode.Return && UnityEngine.Event.current.type == UnityEngine.EventType.KeyDown))
                if (ne.keyCode == UnityEngine.KeyCode.Return)
                {
                    // Enter only arms the exit; the dialog opens once Return is released, so the
                    // same keypress cannot also confirm Quit below.
                    contVer = 1;
                    contSalir = 1;
                }
                else
                {
                    // A click opens the dialog at once, with accept highlighted.
                    enterUp = true;
                    contVer = 1;
                }

            // Every button that is not highlighted is drawn plain.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(538f, 253f, 188f, 32f), normalTexture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(570f, 292f, 188f, 32f), gamecarg1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 330f, 188f, 32f), options1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 368f, 188f, 32f), credits1);
        }
        else if (cont == 5)
        {
            if (time + 0.7f >= UnityEngine.Time.realtimeSinceStartup)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 368f, 188f, 32f), credits2);
            else if (time + 1.4f >= UnityEngine.Time.realtimeSinceStartup)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 368f, 188f, 32f), credits1);
            else
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 368f, 188f, 32f), credits2);
                timeCont = true;
            }
            // Enter opens the highlighted button's scene wherever the pointer is; a click must
            // land inside the button.
            if ((UnityEngine.Input.GetMouseButtonUp(0) &&
                 new UnityEngine.Rect(588f, 368f, 188f, 32f).Contains(correctedMousePosition)) ||
                (ne.keyCode == UnityEngine.KeyCode.Return && UnityEngine.Event.current.type == UnityEngine.EventType.KeyDown))
                UnityEngine.Application.LoadLevel("MenuGF_Credits");
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(538f, 253f, 188f, 32f), normalTexture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 330f, 188f, 32f), options1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(582f, 405f, 188f, 32f), exits1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(570f, 292f, 188f, 32f), gamecarg1);
        }
        else if (cont == 4)
        {
            if (time + 0.7f >= UnityEngine.Time.realtimeSinceStartup)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 330f, 188f, 32f), options2);
            else if (time + 1.4f >= UnityEngine.Time.realtimeSinceStartup)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 330f, 188f, 32f), options1);
            else
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 330f, 188f, 32f), options2);
                timeCont = true;
            }
            if ((UnityEngine.Input.GetMouseButtonUp(0) &&
                 new UnityEngine.Rect(588f, 330f, 188f, 32f).Contains(correctedMousePosition)) ||
                (ne.keyCode == UnityEngine.KeyCode.Return && UnityEngine.Event.current.type == UnityEngine.EventType.KeyDown))
                UnityEngine.Application.LoadLevel("MenuGF_Options");
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(538f, 253f, 188f, 32f), normalTexture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(570f, 292f, 188f, 32f), gamecarg1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(582f, 405f, 188f, 32f), exits1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 368f, 188f, 32f), credits1);
        }
        else if (cont == 1)
        {
            if (time + 0.7f >= UnityEngine.Time.realtimeSinceStartup)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(538f, 253f, 188f, 32f), overTexture);
            else if (time + 1.4f >= UnityEngine.Time.realtimeSinceStartup)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(538f, 253f, 188f, 32f), normalTexture);
            else
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(538f, 253f, 188f, 32f), overTexture);
                timeCont = true;
            }
            if ((UnityEngine.Input.GetMouseButtonUp(0) && vsclick == 1) ||
                (ne.keyCode == UnityEngine.KeyCode.Return && UnityEngine.Event.current.type == UnityEngine.EventType.KeyDown))
                UnityEngine.Application.LoadLevel("MenuGF_Perfil");
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 330f, 188f, 32f), options1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(570f, 292f, 188f, 32f), gamecarg1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(582f, 405f, 188f, 32f), exits1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 368f, 188f, 32f), credits1);
        }
        else if (cont == 2)
        {
            if (time + 0.7f >= UnityEngine.Time.realtimeSinceStartup)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(570f, 292f, 188f, 32f), gamecarg2);
            else if (time + 1.4f >= UnityEngine.Time.realtimeSinceStartup)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(570f, 292f, 188f, 32f), gamecarg1);
            else
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(570f, 292f, 188f, 32f), gamecarg2);
                timeCont = true;
            }
            if ((UnityEngine.Input.GetMouseButtonUp(0) &&
                 new UnityEngine.Rect(570f, 292f, 188f, 32f).Contains(correctedMousePosition)) ||
                (ne.keyCode == UnityEngine.KeyCode.Return && UnityEngine.Event.current.type == UnityEngine.EventType.KeyDown))
                UnityEngine.Application.LoadLevel("MenuGF_Load");
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(538f, 253f, 188f, 32f), normalTexture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 330f, 188f, 32f), options1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(582f, 405f, 188f, 32f), exits1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 368f, 188f, 32f), credits1);
        }
        else
        {
            // Covers cont 0 and 3: every button plain and no scene opens.
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(538f, 253f, 188f, 32f), normalTexture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 330f, 188f, 32f), options1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(582f, 405f, 188f, 32f), exits1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(570f, 292f, 188f, 32f), gamecarg1);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(588f, 368f, 188f, 32f), credits1);
        }

        // Completes the Enter-armed exit: the dialog opens on key release, after the KeyDown has
        // been handled.
        if (contSalir == 1 && UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Return)) enterUp = true;

        // Ventana SALIDA
        if (enterUp == gp)
        {
            // With only two buttons, left and right both toggle between accept and cancel.
            if (ne.keyCode == UnityEngine.KeyCode.LeftArrow && press1 == gp)
                if (contVer == 1)
                {
                    contVer = 2;
                    press1 = false;
                }
                else
                {
                    contVer = 1;
                    press1 = false;
                }
            else if (ne.keyCode == UnityEngine.KeyCode.RightArrow && press1 == gp)
                if (contVer == 1)
                {
                    contVer = 2;
                    press1 = false;
                }
                else
                {
                    contVer = 1;
                    press1 = false;
                }
            else if (UnityEngine.Event.current.type == UnityEngine.EventType.KeyUp) press1 = true;
            // Unlike the menu, this hover is not gated by mouseORtecl, so a pointer resting on a
            // dialog button keeps that choice over the arrow keys.
            if (new UnityEngine.Rect(200f, 300f, 188f, 32f).Contains(correctedMousePosition))
                contVer = 1;
            else if (new UnityEngine.Rect(400f, 300f, 188f, 32f).Contains(correctedMousePosition)) contVer = 2;
            // Drops the menu highlight so the menu behind the dialog draws plain on the next pass,
            // unless hover selects a button first.
            cont = 0;
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0f, 0f, 800f, 600f), exitsBackground);

            if (contVer == 1)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(200f, 300f, 188f, 32f), aceptar2);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400f, 300f, 188f, 32f), cancelar1);
                // Enter or a click on accept quits; Application.Quit has no effect inside the
                // editor.
                if ((UnityEngine.Input.GetMouseButtonUp(0) &&
                     new UnityEngine.Rect(200f, 300f, 188f, 32f).Contains(correctedMousePosition)) ||
                    (ne.keyCode == UnityEngine.KeyCode.Return && UnityEngine.Event.current.type == UnityEngine.EventType.KeyDown))
                    UnityEngine.Application.Quit();
            }
            else if (contVer == 2)
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400f, 300f, 188f, 32f), cancelar2);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(200f, 300f, 188f, 32f), aceptar1);
                if ((UnityEngine.Input.GetMouseButtonUp(0) &&
                     new UnityEngine.Rect(400f, 300f, 188f, 32f).Contains(correctedMousePosition)) ||
                    (ne.keyCode == UnityEngine.KeyCode.Return && UnityEngine.Event.current.type == UnityEngine.EventType.KeyDown))
                {
                    // Cancel returns to the menu with profile highlighted and clears the profile
                    // click flag.
                    contSalir = 0;
                    cont = 1;
                    vsclick = 0;
                    enterUp = false;
                }
            }
            else
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(200f, 300f, 188f, 32f), aceptar1);
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400f, 300f, 188f, 32f), cancelar1);
            }
        }
    }

    public virtual void Main()
    {
    }
}
