/*
 * Plays this object's audio when the left mouse button is released over any of seven fixed screen
 * rectangles, tested on every GUI pass; the rectangles start at the same points as the menu and
 * exit-dialog buttons that Rolover_GameCamp draws.
 */
using UnityEngine;

[System.Serializable]
public class Click_Menu : MonoBehaviour
{
    private Vector2 correctedMousePosition;

    public virtual void OnGUI()
    {
        // Input.mousePosition counts y up from the bottom while GUI rectangles count down from the
        // top. On a 600-pixel-high screen a pointer at y=340 becomes 260, which falls inside the
        // first rectangle (253 to 288).
        correctedMousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
        if (new Rect(538f, 253f, 190f, 35f).Contains(correctedMousePosition))
            PressClick();
        else if (new Rect(570f, 292f, 190f, 35f).Contains(correctedMousePosition))
            PressClick();
        else if (new Rect(588f, 330f, 190f, 35f).Contains(correctedMousePosition))
            PressClick();
        else if (new Rect(588f, 368f, 190f, 35f).Contains(correctedMousePosition))
            PressClick();
        else if (new Rect(582f, 405f, 190f, 35f).Contains(correctedMousePosition))
            PressClick();
        else if (new Rect(200f, 300f, 190f, 35f).Contains(correctedMousePosition))
            PressClick();
        else if (new Rect(400f, 300f, 190f, 35f).Contains(correctedMousePosition)) PressClick();
    }

    public virtual void PressClick()
    {
        // PressClick runs on every GUI pass while the pointer is over a button, so the sound plays
        // only in the frame the button is released.
        if (Input.GetMouseButtonUp(0)) audio.Play();
    }

    public virtual void Main()
    {
    }
}
