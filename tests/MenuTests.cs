/*
 * Exercises the intro, profile picker, name entry, save list, options pages and credits by sending
 * keys, clicks and typed text. Each test then asserts the loaded scene, the drawn textures and
 * labels, or fields on the screen's component. Most tests load their screen directly rather than
 * walking from the intro, and check that both the keyboard and the mouse reach the same result.
 * Save-list tests write the save file first with WriteSaves, so the rows, their positions,
 * scrolling and the blocked states can be checked. Each test ends with NoErrors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void IntroPlaysItsMovieThenOpensTheMenuAfterSevenRealSeconds()
    {
        // At half time scale the switch still comes at about seven real seconds: still Intro at
        // 6.9, menu by 7.1. Scaled time at that point would only be about 3.55, so the switch does
        // not follow scaled time.
        Time.timeScale = 0.5f;
        host.Wait(6.9f);
        Assert.Equal("Intro", Application.loadedLevelName);
        // The movie is checked while the intro is still showing.
        Assert.True(Find<Present_Video>().movTexture.isPlaying);
        host.Wait(0.2f);
        Assert.Equal("MenuGF", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void EscapeSkipsTheIntroAndTheCampaignVideo()
    {
        // One second in, Escape leaves the intro well before the seven-second switch.
        host.Wait(1);
        host.Key(KeyCode.Escape);
        Assert.Equal("MenuGF", Application.loadedLevelName);

        // The campaign video is loaded directly, and Escape also leaves it for the menu.
        Load("Video_Campanna");
        host.Key(KeyCode.Escape);
        Assert.Equal("MenuGF", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void ProfileArrowsCycleAndAcceptHandsTheProfileToGameControl()
    {
        Load("MenuGF");
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Perfil", Application.loadedLevelName);
        Assert.True(Drawn("perfil1"));

        // Keyboard order on this screen is accept, cancel, next, back. Each Return on next
        // advances one profile.
        host.Key(KeyCode.DownArrow);
        host.Key(KeyCode.DownArrow);            // accept -> cancel -> next
        host.Key(KeyCode.Return);
        Assert.True(Drawn("perfil2"));
        // Two presses on next go from 2 to 3 and then past the end.
        host.Key(KeyCode.Return);
        host.Key(KeyCode.Return);               // 3 wraps to 1
        Assert.True(Drawn("perfil1"));
        host.Key(KeyCode.RightArrow);           // back
        host.Key(KeyCode.Return);               // 1 wraps to 3
        Assert.True(Drawn("perfil3"));

        // With perfil3 showing, accepting stores 3 in GameControl.select and opens name entry.
        host.Key(KeyCode.UpArrow);
        host.Key(KeyCode.UpArrow);              // back -> cancel -> accept
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Identification", Application.loadedLevelName);
        Assert.Equal(3, Find<GameControl>().select);
        NoErrors();
    }

    [Fact]
    public void ProfileClicksStepOnceAndCancelAndEscapeReturnToTheMenu()
    {
        Load("MenuGF_Perfil");
        ClickAt(728, 280);                      // next: one profile a click
        // One click advances one profile only, because perfil3 is not drawn.
        Assert.True(Drawn("perfil2") && !Drawn("perfil3"));
        ClickAt(768, 280);                      // back
        // Back from 2 returns to 1 without wrapping.
        Assert.True(Drawn("perfil1") && !Drawn("perfil3"));
        // This point is cancel; it returns to the menu and records the profile screen's click
        // sound.
        ClickAt(700, 225);
        Assert.Equal("MenuGF", Application.loadedLevelName);
        Assert.Contains("sound: MenuGF_Perfil", Engine.Happenings);

        Load("MenuGF_Perfil");
        host.Key(KeyCode.Escape);
        Assert.Equal("MenuGF", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void NameEntryTypesANameAndAcceptOpensTheCampaign()
    {
        Load("MenuGF_Identification");
        // The typed text is drawn with a leading space, so the label checked is " Ana".
        host.Type("Ana");
        Assert.True(Drawn(" Ana"));
        host.Key(KeyCode.DownArrow);            // field -> accept
        host.Key(KeyCode.Return);
        Assert.Equal("Video_Campanna", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void NameStopsAtThirtyOneCharactersExceptBackspaceAndAcceptIsBlockedWhenEmpty()
    {
        Load("MenuGF_Identification");
        var field = Find<Relover_Ident>();
        // 35 characters are typed, but the field holds 31.
        host.Type(new string('x', 35));
        Assert.Equal(31, field.textFieldString.Length);
        host.Key(KeyCode.Backspace);
        Assert.Equal(30, field.textFieldString.Length);
        // After the Backspace the field is a space plus 29 x's. y brings it back to 31 and z is
        // dropped, so the cap counts the leading space.
        host.Type("yz");
        Assert.Equal(" " + new string('x', 29) + "y", field.textFieldString);

        // 31 Backspaces remove all 31 characters, leading space included, and leave an empty
        // string.
        for (int i = 0; i < 31; i++) host.Key(KeyCode.Backspace);
        Assert.Equal("", field.textFieldString);
        ClickAt(300, 380);                      // accept, blocked
        Assert.Equal("MenuGF_Identification", Application.loadedLevelName);
        Assert.True(Drawn("aceptBlock"));

        // After one typed character, a click on the same accept area opens the campaign video.
        host.Type("A");
        ClickAt(301, 381);
        Assert.Equal("Video_Campanna", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void NameCancelAndEscapeReturnToTheMenu()
    {
        Load("MenuGF_Identification");
        host.Type("Ana");
        // Cancel returns to the menu even with a name typed.
        ClickAt(450, 380);
        Assert.Equal("MenuGF", Application.loadedLevelName);

        Load("MenuGF_Identification");
        host.Key(KeyCode.Escape);
        Assert.Equal("MenuGF", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void LoadListsTheSavesAndLoadsThePickedOnesLevel()
    {
        // Eva is still listed, so a save file that ends early is still read.
        WriteSaves(false, ("Eva", "Nivel1", "d1"));  // no closing lines
        Load("MenuGF_Load");
        Assert.True(Drawn("Eva"));

        WriteSaves(("Ana", "Nivel2", "01/02/2026 10:00:00"), ("Luis", "Nivel1", "03/04/2026 11:30:00"));
        Load("MenuGF");
        host.Key(KeyCode.DownArrow);
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Load", Application.loadedLevelName);
        // Row layout: the first row is at y 175 and rows are 30 apart, so the second is at 205.
        // Name, level and date columns sit at x 121, 351 and 470, and each cell is 190 by 20.
        Assert.Equal(new Rect(121, 175, 190, 20), DrawnAt("Ana"));
        Assert.Equal(new Rect(351, 175, 190, 20), DrawnAt("Nivel2"));
        Assert.Equal(new Rect(470, 205, 190, 20), DrawnAt("03/04/2026 11:30:00"));

        ClickAt(200, 505);                      // nothing picked: Load is blocked
        Assert.Equal("MenuGF_Load", Application.loadedLevelName);
        Assert.True(Drawn("load_Block"));

        // y 215 falls in the second row (205 to 225), which is Luis, so Load opens Luis's Nivel1
        // through Loading_Nivel1.
        ClickAt(300, 215);                      // second row
        ClickAt(200, 505);
        Assert.Equal("Loading_Nivel1", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void LoadScrollsPastTenSavesAndBackReturns()
    {
        WriteSaves(Enumerable.Range(1, 12).Select(i => ("S" + i, "Nivel1", "d" + i)).ToArray());
        Load("MenuGF_Load");
        // Only ten rows fit, so S10 is shown and S11 is not. Both arrow textures are drawn.
        Assert.True(Drawn("S10") && !Drawn("S11"));
        Assert.True(Drawn("flechaUp") && Drawn("flechaUp2"));

        for (int i = 0; i < 3; i++) ClickAt(690, 458);  // the last click finds no more saves
        // Each click on the lower arrow scrolls one row. Two clicks put S3 on top and show S12,
        // and the third leaves S3 on top.
        Assert.Equal(new Rect(121, 175, 190, 20), DrawnAt("S3"));
        Assert.True(Drawn("S12") && !Drawn("S2"));
        // The upper arrow scrolls back one row and puts S2 at the first row position.
        ClickAt(690, 175);
        Assert.Equal(new Rect(121, 175, 190, 20), DrawnAt("S2"));

        ClickAt(300, 185);                      // pick and unpick the first row: Load stays blocked
        ClickAt(300, 185);
        ClickAt(200, 505);
        Assert.Equal("MenuGF_Load", Application.loadedLevelName);

        // x 550 on the button row is back, which returns to the menu.
        ClickAt(550, 505);
        Assert.Equal("MenuGF", Application.loadedLevelName);
        Load("MenuGF_Load");
        host.Key(KeyCode.Escape);
        Assert.Equal("MenuGF", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void OptionsOpenSoundVideoControlsAndBackReturns()
    {
        Load("MenuGF_Options");
        // Return with nothing moved opens sound, the first entry.
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Options_Sound", Application.loadedLevelName);
        Load("MenuGF_Options");
        host.Key(KeyCode.DownArrow);
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Options_Video", Application.loadedLevelName);
        Load("MenuGF_Options");
        host.Key(KeyCode.UpArrow);              // sound wraps to back
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF", Application.loadedLevelName);
        Load("MenuGF_Options");
        // This point is the controls entry; the click records the options screen's sound.
        ClickAt(400, 340);
        Assert.Equal("MenuGF_Options_Controler", Application.loadedLevelName);
        Assert.Contains("sound: MenuGF_Options", Engine.Happenings);
        NoErrors();
    }

    [Fact]
    public void SoundBarSetsTheVolumeAndBackReturnsToOptions()
    {
        Load("MenuGF_Options_Sound");
        // The label shows the volume times ten, so full volume reads 10 and half volume reads 5.
        Assert.True(Drawn("scrollbar 10"));       // volume 1
        host.Mouse(250, 268);
        Engine.Mouse(EventType.MouseDown);
        Engine.Frame();
        // Releasing at 402.5, the bar's middle, leaves the volume at 0.5.
        host.Mouse(402.5f, 268);                // drag to the middle of the bar
        Engine.Mouse(EventType.MouseUp);
        Engine.Frame();
        Assert.Equal(0.5f, AudioListener.volume, 3);
        Assert.True(Drawn("scrollbar 5"));

        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Options", Application.loadedLevelName);
        Load("MenuGF_Options_Sound");
        host.Key(KeyCode.Escape);
        Assert.Equal("MenuGF_Options", Application.loadedLevelName);
        Load("MenuGF_Options_Sound");
        // 400,500 is back, and leaving keeps the volume set by the drag.
        ClickAt(400, 500);
        Assert.Equal("MenuGF_Options", Application.loadedLevelName);
        Assert.Equal(0.5f, AudioListener.volume, 3);
        NoErrors();
    }

    [Fact]
    public void QualityBarShowsAndSetsTheQualityLevelAndBackReturns()
    {
        Load("MenuGF_Options_Video");
        // The bar runs 0 to 10 across 507 pixels from x 142 and shows twice Unity's quality index.
        // Good (3) reads 6 and Fast (1) reads 2.
        Assert.True(Drawn("scrollbar 6"));      // Good
        ClickAt(142 + 507 * 0.25f, 268);        // 2.5 lies in Fast's band
        Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
        Assert.True(Drawn("scrollbar 2"));
        ClickAt(648, 268);                      // the far end
        Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
        // 0.45 along the bar gives 4.5, which maps to Simple (2).
        ClickAt(142 + 507 * 0.45f, 268);
        Assert.Equal(QualityLevel.Simple, QualitySettings.currentLevel);

        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Options", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void ControlRowsShowTheirPanelsAndBackReturns()
    {
        Load("MenuGF_Options_Controler");
        Assert.True(Drawn("backMov"));
        // Clicking the second row swaps the movement panel for the view panel. The Down that
        // follows reaches the attack row, so the click also moved the keyboard selection.
        ClickAt(100, 260);
        Assert.True(Drawn("backSee") && !Drawn("backMov"));
        host.Key(KeyCode.DownArrow);
        host.Key(KeyCode.Return);
        Assert.True(Drawn("backatack"));
        host.Key(KeyCode.DownArrow);
        host.Key(KeyCode.Return);
        Assert.True(Drawn("backOthers"));
        host.Key(KeyCode.DownArrow);
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Options", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void CreditsLoopTheirMovieAndBackReturnEscapeReturnToTheMenu()
    {
        Load("MenuGF_Credits");
        var movie = Find<Credits_Video>().movTexture;
        Assert.True(movie.isPlaying && movie.loop);
        // 400,550 is back and records the credits sound; Return and Escape are also checked to
        // reach the menu.
        ClickAt(400, 550);
        Assert.Equal("MenuGF", Application.loadedLevelName);
        Assert.Contains("sound: MenuGF_Credits", Engine.Happenings);
        Load("MenuGF_Credits");
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF", Application.loadedLevelName);
        Load("MenuGF_Credits");
        host.Key(KeyCode.Escape);
        Assert.Equal("MenuGF", Application.loadedLevelName);
        NoErrors();
    }
}
