/*
 * Drives the main menu with keys, mouse moves and clicks, and single engine frames, then checks
 * which scene opens, which textures are drawn and which sounds are recorded. Every test first
 * presses Escape and then works from the MenuGF scene. Tests reload MenuGF between cases so each
 * choice starts from the same selection. Each test ends with NoErrors.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    [Fact]
    public void ReturnOpensProfileAndDownThenReturnOpensLoad()
    {
        host.Key(KeyCode.Escape);
        // The first assertion pins that Escape alone leads to the menu before any menu input is
        // given.
        Assert.Equal("MenuGF", Application.loadedLevelName);
        Engine.Frame();
        // No arrow has been pressed yet, so the button drawn as picked is the first one, and
        // Return opens the profile screen.
        Assert.True(Drawn("overTexture"));
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Perfil", Application.loadedLevelName);

        // Reloading resets the selection, so one Down lands on the second button, load.
        Load("MenuGF");
        host.Key(KeyCode.DownArrow);
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Load", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void ArrowsStepOverThreeWrapAndThePickedButtonBlinks()
    {
        host.Key(KeyCode.Escape);
        host.Key(KeyCode.DownArrow);
        host.Key(KeyCode.DownArrow);            // profile -> load -> options
        var seen = new HashSet<string>();
        // Frames are collected over 75 frames because the blink shows up only across frames; the
        // union must hold both options1 and options2.
        for (int i = 0; i < 75; i++)
        {
            Engine.Frame();
            seen.UnionWith(Engine.Drawn.Select(d => d.What));
        }
        Assert.Contains("options2", seen);
        Assert.Contains("options1", seen);
        // The button that was passed over is never drawn in its second texture, so only the picked
        // button blinks.
        Assert.DoesNotContain("gamecarg2", seen);
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Options", Application.loadedLevelName);

        Load("MenuGF");
        // Five Downs from profile visit load, options, credits and exit and then wrap back to
        // profile.
        for (int i = 0; i < 5; i++) host.Key(KeyCode.DownArrow);   // ... credits, exit, profile
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Perfil", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void ClickOnAButtonPlaysTheClickAndOpensItsScreen()
    {
        host.Key(KeyCode.Escape);
        host.Mouse(600, 265);                   // over profile, then off it
        ClickAt(100, 100);
        Assert.Equal("MenuGF", Application.loadedLevelName);
        Assert.DoesNotContain("sound: MenuGF", Engine.Happenings);
        // Each tuple pairs a point inside one button with the scene it should open; the y values
        // step about 40 pixels down the column.
        foreach (var (x, y, level) in new[] { (600, 265, "MenuGF_Perfil"), (620, 305, "MenuGF_Load"), (650, 345, "MenuGF_Options"), (650, 380, "MenuGF_Credits") })
        {
            Load("MenuGF");
            // Happenings is cleared for each case so the sound check belongs to this click alone.
            Engine.Happenings.Clear();
            ClickAt(x, y);
            Assert.Equal(level, Application.loadedLevelName);
            Assert.Contains("sound: MenuGF", Engine.Happenings);
        }
        NoErrors();
    }

    [Fact]
    public void ExitDialogCancelReturnsAndAcceptQuits()
    {
        host.Key(KeyCode.Escape);
        ClickAt(650, 420);                      // exit
        Assert.True(Drawn("exitsBackground") && Drawn("aceptar2"));
        // Cancel closes the dialog without changing scene or asking to quit.
        ClickAt(450, 315);                      // cancel
        Assert.False(Drawn("exitsBackground"));
        Assert.Equal("MenuGF", Application.loadedLevelName);
        Assert.False(Engine.QuitRequested);

        host.Mouse(100, 100);
        host.Key(KeyCode.UpArrow);              // profile wraps to exit
        host.Key(KeyCode.Return);
        Assert.True(Drawn("exitsBackground"));
        // The dialog opens with accept picked, since aceptar2 is drawn on opening, so the first
        // Right moves to cancel.
        host.Key(KeyCode.RightArrow);
        host.Key(KeyCode.RightArrow);           // cancel, then accept again
        Assert.True(Drawn("aceptar2"));
        host.Key(KeyCode.Return);
        Assert.True(Engine.QuitRequested);
        NoErrors();
    }

    [Fact]
    public void MusicPlaysThroughEveryMenuScreenAndStopsInALevel()
    {
        host.Key(KeyCode.Escape);
        var music = Find<Menu_Sound>().audio;
        // Visits every level whose name starts with MenuGF_; the screen name is the assertion
        // message, so a failure names the scene.
        foreach (var screen in Levels.Names.Where(n => n.StartsWith("MenuGF_")))
        {
            Load(screen);
            Assert.True(music.isPlaying, screen);
        }
        // The same source keeps playing across all these loads, and exactly one start is recorded
        // for it.
        Assert.Equal(1, Engine.Happenings.Count(h => h == "sound: Menu_Sound"));   // started once
        Load("Nivel1");
        host.Wait(0.1f);                        // Nivel_Star restarts every source on its first frame
        Assert.False(music.isPlaying);
        Load("MenuGF");
        // Back in the menu after a level, the same source plays again.
        Assert.True(music.isPlaying);
        NoErrors();
    }
}
