/*
 * Draws a five-button main menu at fixed pixel positions and an exit confirmation dialog with
 * immediate-mode GUI. It loads the profile, load, options or credits scene, or quits the
 * application. Update records each frame whether the pointer moved. OnGUI then lets either hover
 * (pointer moving) or the arrow keys (pointer still) choose the selected button held in cont,
 * blinks that button on a real-time timer and acts on a click or Return. Escape, a click on the
 * exit button, or a Return press released on it opens the dialog flagged by enterUp, where contVer
 * chooses accept or cancel.
 */
using UnityEngine;

[System.Serializable]
public class Rolover_GameCamp : MonoBehaviour
{
    [HideInInspector] public bool condition;
    /// <summary>
    /// Selected menu button: 1 profile, 2 load, 4 options, 5 credits, 6 exit. Any other value, such
    /// as the 0 set while the dialog is open, highlights nothing. Neither hover nor the arrow keys
    /// ever produce 3.
    /// </summary>
    [HideInInspector] public int cont;
    /// <summary>
    /// True while the exit dialog is shown.
    /// </summary>
    [HideInInspector] public bool enterUp;
    [HideInInspector] public int contIntermedio;
    [HideInInspector] public int contIntermedio2;
    /// <summary>
    /// Set to 1 between a Return press on the exit button and that key's release; while it is 1 the
    /// menu ignores hover and the arrow keys.
    /// </summary>
    [HideInInspector] public int contSalir;
    /// <summary>
    /// Dialog choice: 1 accept, 2 cancel, 0 neither.
    /// </summary>
    [HideInInspector] public int contVer;
    /// <summary>
    /// press1 (dialog) and press (menu) allow one selection step per key press. Any KeyUp event
    /// re-arms them, so holding an arrow key does not auto-repeat.
    /// </summary>
    [HideInInspector] public bool press1;
    [HideInInspector] public bool press;
    [HideInInspector] public bool scaleContentByBoxSize;
    [HideInInspector] public bool adjustWidthForAspect;
    [HideInInspector] public float contentScale;
    [HideInInspector] public AudioClip otherClip;
    [HideInInspector] public int vsclick;
    [HideInInspector] public float posX;
    [HideInInspector] public float posY;
    /// <summary>
    /// Set by Update: true when the pointer has not moved since the previous frame, which gives
    /// selection to the arrow keys; false while it moves, which gives it to hover.
    /// </summary>
    [HideInInspector] public bool mouseORtecl;
    /// <summary>
    /// Real time truncated to whole seconds at which the current blink cycle started; timeCont asks
    /// the next OnGUI pass to restart the cycle.
    /// </summary>
    [HideInInspector] public int time;
    [HideInInspector] public bool timeCont;
    private Vector2 correctedMousePosition;
    public Click_Menu click;
    /// <summary>
    /// The profile button blinks between overTexture (highlighted) and normalTexture. Every other
    /// button uses its texture ending in 2 as highlighted and the one ending in 1 as normal.
    /// </summary>
    public Texture2D normalTexture;
    public Texture2D overTexture;
    public Texture options1;
    public Texture options2;
    public Texture gamecarg1;
    public Texture gamecarg2;
    public Texture gameblock;
    public Texture gamesave1;
    public Texture gamesave2;

    public Texture saveblock;
    public Texture exits1;
    public Texture exits2;
    public Texture credits1;
    public Texture credits2;
    public Texture aceptar1;
    public Texture aceptar2;
    public Texture cancelar1;
    public Texture cancelar2;
    /// <summary>
    /// Drawn over the whole 800 by 600 area behind the dialog buttons.
    /// </summary>
    public Texture exitsBackground;
    [HideInInspector] public int x;
    [HideInInspector] public int y;

    /// <summary>
    /// Starts with the profile button selected and both key latches armed.
    /// </summary>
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

    /// <summary>
    /// Restores normal game speed for this scene; the blink timer uses real time and is unaffected
    /// either way.
    /// </summary>
    public virtual void Start()
    {
        Time.timeScale = 1;
    }

    /// <summary>
    /// Both coordinates must match the previous frame exactly to count as keyboard mode. Any
    /// movement stores the new position and switches back to hover mode.
    /// </summary>
    public virtual void Update()
    {
        if (posX == Input.mousePosition.x)
            if (posY == Input.mousePosition.y)
            {
                mouseORtecl = true;
                return;
            }

        posX = Input.mousePosition.x;
        posY = Input.mousePosition.y;
        mouseORtecl = false;
    }

    public virtual void OnGUI()
    {
        // Restarting here rather than where the cycle ends means the new start is read on the next
        // GUI pass.
        if (timeCont)
        {
            time = (int) Time.realtimeSinceStartup;

            timeCont = false;
        }

        var e = Event.current;
        // The first Escape opens the dialog with accept preselected, and it shows in this same
        // pass because the dialog block runs below. A second Escape closes it with neither choice
        // highlighted and reselects profile.
        if (e.keyCode == KeyCode.Escape && Event.current.type == EventType.KeyDown)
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

        correctedMousePosition = new Vector2(Input.mousePosition.x,
            Screen.height - Input.mousePosition.y);
        // Selection changes only while no Return release is pending on the exit button.
        if (contSalir == 0)
        {
            if (mouseORtecl == false) vsclick = 0;
            // The five rectangles do not overlap. A pointer outside all of them leaves cont on the
            // last button chosen.
            if (mouseORtecl == false)
                if (new Rect(582f, 405f, 188f, 32f).Contains(correctedMousePosition))
                    cont = 6;
                else if (new Rect(588f, 368f, 188f, 32f).Contains(correctedMousePosition))
                    cont = 5;
                else if (new Rect(588f, 330f, 188f, 32f).Contains(correctedMousePosition))
                    cont = 4;
                else if (new Rect(538f, 253f, 188f, 32f).Contains(correctedMousePosition))
                {
                    cont = 1;
                    // The profile click test reads this flag instead of its rectangle; moving the
                    // pointer off the button or cancelling the exit dialog clears it.
                    vsclick = 1;
                }
                else if (new Rect(570f, 292f, 188f, 32f).Contains(correctedMousePosition)) cont = 2;
            // Up and Down cycle through 1, 2, 4, 5, 6 and wrap. For example, Up from 1 goes to 6
            // and Down from 2 jumps to 4. The event type is not checked here, so the KeyUp of an
            // arrow whose KeyDown moved the selection reaches the final branch only because press
            // is then false.
            if (mouseORtecl)
                if (e.keyCode == KeyCode.UpArrow && press)
                {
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
                            if (press)
                            {
                                cont--;
                                press = false;
                            }
                        }
                    }
                }
                else if (e.keyCode == KeyCode.DownArrow && press)
                {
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
                            if (press)
                            {
                                cont++;
                                press = false;
                            }
                        }
                    }
                }
                else if (Event.current.type == EventType.KeyUp) press = true;
        }

        // Each branch blinks the selected button, handles its activation, then draws the other
        // four buttons in their normal textures.
        if (cont == 6)
        {
            // If time is 4, the highlight shows until 4.7 s of real time and the normal texture
            // until 5.4 s. After that the highlight is drawn and the cycle restarts from the
            // truncated current second: at 5.41 the new start is 5, so the next highlight lasts
            // only until 5.7.
            if (time + 0.7f >= Time.realtimeSinceStartup)
                GUI.DrawTexture(new Rect(582f, 405f, 188f, 32f), exits2);
            else if (time + 1.4f >= Time.realtimeSinceStartup)
                GUI.DrawTexture(new Rect(582f, 405f, 188f, 32f), exits1);
            else
            {
                GUI.DrawTexture(new Rect(582f, 405f, 188f, 32f), exits2);
                timeCont = true;
            }
            if ((Input.GetMouseButtonUp(0) &&
                 new Rect(582f, 405f, 188f, 32f).Contains(correctedMousePosition)) ||
                (e.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                if (e.keyCode == KeyCode.Return)
                {
                    contVer = 1;
                    contSalir = 1;
                }
                else
                {
                    enterUp = true;
                    contVer = 1;
                }

            GUI.DrawTexture(new Rect(538f, 253f, 188f, 32f), normalTexture);
            GUI.DrawTexture(new Rect(570f, 292f, 188f, 32f), gamecarg1);
            GUI.DrawTexture(new Rect(588f, 330f, 188f, 32f), options1);
            GUI.DrawTexture(new Rect(588f, 368f, 188f, 32f), credits1);
        }
        else if (cont == 5)
        {
            if (time + 0.7f >= Time.realtimeSinceStartup)
                GUI.DrawTexture(new Rect(588f, 368f, 188f, 32f), credits2);
            else if (time + 1.4f >= Time.realtimeSinceStartup)
                GUI.DrawTexture(new Rect(588f, 368f, 188f, 32f), credits1);
            else
            {
                GUI.DrawTexture(new Rect(588f, 368f, 188f, 32f), credits2);
                timeCont = true;
            }
            // A click counts only with the pointer inside this button; Return works wherever the
            // pointer is.
            if ((Input.GetMouseButtonUp(0) &&
                 new Rect(588f, 368f, 188f, 32f).Contains(correctedMousePosition)) ||
                (e.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                Application.LoadLevel("MenuGF_Credits");
            GUI.DrawTexture(new Rect(538f, 253f, 188f, 32f), normalTexture);
            GUI.DrawTexture(new Rect(588f, 330f, 188f, 32f), options1);
            GUI.DrawTexture(new Rect(582f, 405f, 188f, 32f), exits1);
            GUI.DrawTexture(new Rect(570f, 292f, 188f, 32f), gamecarg1);
        }
        else if (cont == 4)
        {
            if (time + 0.7f >= Time.realtimeSinceStartup)
                GUI.DrawTexture(new Rect(588f, 330f, 188f, 32f), options2);
            else if (time + 1.4f >= Time.realtimeSinceStartup)
                GUI.DrawTexture(new Rect(588f, 330f, 188f, 32f), options1);
            else
            {
                GUI.DrawTexture(new Rect(588f, 330f, 188f, 32f), options2);
                timeCont = true;
            }
            if ((Input.GetMouseButtonUp(0) &&
                 new Rect(588f, 330f, 188f, 32f).Contains(correctedMousePosition)) ||
                (e.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                Application.LoadLevel("MenuGF_Options");
            GUI.DrawTexture(new Rect(538f, 253f, 188f, 32f), normalTexture);
            GUI.DrawTexture(new Rect(570f, 292f, 188f, 32f), gamecarg1);
            GUI.DrawTexture(new Rect(582f, 405f, 188f, 32f), exits1);
            GUI.DrawTexture(new Rect(588f, 368f, 188f, 32f), credits1);
        }
        else if (cont == 1)
        {
            if (time + 0.7f >= Time.realtimeSinceStartup)
                GUI.DrawTexture(new Rect(538f, 253f, 188f, 32f), overTexture);
            else if (time + 1.4f >= Time.realtimeSinceStartup)
                GUI.DrawTexture(new Rect(538f, 253f, 188f, 32f), normalTexture);
            else
            {
                GUI.DrawTexture(new Rect(538f, 253f, 188f, 32f), overTexture);
                timeCont = true;
            }
            if ((Input.GetMouseButtonUp(0) && vsclick == 1) ||
                (e.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                Application.LoadLevel("MenuGF_Perfil");
            GUI.DrawTexture(new Rect(588f, 330f, 188f, 32f), options1);
            GUI.DrawTexture(new Rect(570f, 292f, 188f, 32f), gamecarg1);
            GUI.DrawTexture(new Rect(582f, 405f, 188f, 32f), exits1);
            GUI.DrawTexture(new Rect(588f, 368f, 188f, 32f), credits1);
        }
        else if (cont == 2)
        {
            if (time + 0.7f >= Time.realtimeSinceStartup)
                GUI.DrawTexture(new Rect(570f, 292f, 188f, 32f), gamecarg2);
            else if (time + 1.4f >= Time.realtimeSinceStartup)
                GUI.DrawTexture(new Rect(570f, 292f, 188f, 32f), gamecarg1);
            else
            {
                GUI.DrawTexture(new Rect(570f, 292f, 188f, 32f), gamecarg2);
                timeCont = true;
            }
            if ((Input.GetMouseButtonUp(0) &&
                 new Rect(570f, 292f, 188f, 32f).Contains(correctedMousePosition)) ||
                (e.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                Application.LoadLevel("MenuGF_Load");
            GUI.DrawTexture(new Rect(538f, 253f, 188f, 32f), normalTexture);
            GUI.DrawTexture(new Rect(588f, 330f, 188f, 32f), options1);
            GUI.DrawTexture(new Rect(582f, 405f, 188f, 32f), exits1);
            GUI.DrawTexture(new Rect(588f, 368f, 188f, 32f), credits1);
        }
        else
        {
            // Reached with cont 0 while the dialog is open, or with any value outside the five
            // buttons: nothing is highlighted or can be activated.
            GUI.DrawTexture(new Rect(538f, 253f, 188f, 32f), normalTexture);
            GUI.DrawTexture(new Rect(588f, 330f, 188f, 32f), options1);
            GUI.DrawTexture(new Rect(582f, 405f, 188f, 32f), exits1);
            GUI.DrawTexture(new Rect(570f, 292f, 188f, 32f), gamecarg1);
            GUI.DrawTexture(new Rect(588f, 368f, 188f, 32f), credits1);
        }

        // GetKeyUp is true only in the frame Return is released. contVer was already set to 1, so
        // the dialog opens with accept preselected.
        if (contSalir == 1 && Input.GetKeyUp(KeyCode.Return)) enterUp = true;

        // Ventana SALIDA
        if (enterUp)
        {
            // Left and Right both toggle between accept and cancel; from 0, either key selects
            // accept.
            if (e.keyCode == KeyCode.LeftArrow && press1)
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
            else if (e.keyCode == KeyCode.RightArrow && press1)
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
            else if (Event.current.type == EventType.KeyUp) press1 = true;
            // Hovering either dialog button selects it on every pass, whatever the keys did, so a
            // resting pointer overrides the arrows.
            if (new Rect(200f, 300f, 188f, 32f).Contains(correctedMousePosition))
                contVer = 1;
            else if (new Rect(400f, 300f, 188f, 32f).Contains(correctedMousePosition)) contVer = 2;
            // Clearing cont each pass makes the menu's last branch draw every button in its normal
            // texture on the next pass, unless hover picks one again.
            cont = 0;
            // Immediate-mode GUI paints in call order, so this background covers the menu drawn
            // above.
            GUI.DrawTexture(new Rect(0f, 0f, 800f, 600f), exitsBackground);

            if (contVer == 1)
            {
                GUI.DrawTexture(new Rect(200f, 300f, 188f, 32f), aceptar2);
                GUI.DrawTexture(new Rect(400f, 300f, 188f, 32f), cancelar1);
                // Accept quits on a click inside its rectangle or on Return; Application.Quit is
                // ignored in the editor.
                if ((Input.GetMouseButtonUp(0) &&
                     new Rect(200f, 300f, 188f, 32f).Contains(correctedMousePosition)) ||
                    (e.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                    Application.Quit();
            }
            else if (contVer == 2)
            {
                GUI.DrawTexture(new Rect(400f, 300f, 188f, 32f), cancelar2);
                GUI.DrawTexture(new Rect(200f, 300f, 188f, 32f), aceptar1);
                if ((Input.GetMouseButtonUp(0) &&
                     new Rect(400f, 300f, 188f, 32f).Contains(correctedMousePosition)) ||
                    (e.keyCode == KeyCode.Return && Event.current.type == EventType.KeyDown))
                {
                    // Cancel returns to the menu as a second Escape does, reselecting profile. It
                    // also clears vsclick, so a profile click needs a fresh hover first.
                    contSalir = 0;
                    cont = 1;
                    vsclick = 0;
                    enterUp = false;
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(200f, 300f, 188f, 32f), aceptar1);
                GUI.DrawTexture(new Rect(400f, 300f, 188f, 32f), cancelar1);
            }
        }
    }

    public virtual void Main()
    {
    }
}
