/*
 * Tests the in-level pause menu in Nivel1: pausing and resuming, the exit dialog, the options
 * pages, and saving and deleting entries in the save file. Navigation goes mostly through
 * sequences of key presses, with mouse clicks for the bars and the save list. Save checks compare
 * the SaveFile text before and after each action, so a blocked action shows up as an unchanged
 * file.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PauseMenuTests : GameTest
{
    [Fact]
    public void EscapePausesTheLevelAndContinueEscapeOrCancelledExitGoBack()
    {
        Load("Nivel1");
        var sound = Find<Menu_Pausa>().audio;
        // This extra source is never started. It checks that resuming restarts the pause menu's
        // sound but does not start every source.
        var idle = Levels.Make("Idle", null, typeof(AudioSource)).GetComponent<AudioSource>();
        Assert.True(sound.isPlaying);
        host.Key(KeyCode.Escape);
        // Pausing sets timeScale to 0 and stops the sound, and Return on continue sets timeScale
        // back to 1 and plays the sound again.
        Assert.True(Drawn("pausaBackground") && Time.timeScale == 0f && !sound.isPlaying);
        host.Key(KeyCode.Return);
        Assert.True(!Drawn("pausaBackground") && Time.timeScale == 1f && sound.isPlaying && !idle.isPlaying);

        // Up from continue wraps to exit, whose dialog opens here with cancel picked.
        Keys(KeyCode.Escape, KeyCode.UpArrow, KeyCode.Return);
        Assert.True(Drawn("exitsBackground") && Drawn("cancelar2"));
        // Cancel closes only the dialog, leaving the pause screen up and the level loaded.
        host.Key(KeyCode.Return);
        Assert.True(Drawn("pausaBackground") && !Drawn("exitsBackground"));
        Assert.Equal("Nivel1", Application.loadedLevelName);
        // Escape on the pause screen resumes just as continue does.
        host.Key(KeyCode.Escape);
        Assert.True(!Drawn("pausaBackground") && Time.timeScale == 1f && sound.isPlaying && !idle.isPlaying);
        NoErrors();
    }

    [Fact]
    public void OptionsSetVolumeAndQualityAndShowControlPanels()
    {
        Load("Nivel1");
        Keys(KeyCode.Escape, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.Return);
        Assert.True(Drawn("optionsBackground"));
        host.Key(KeyCode.Return);
        Assert.True(Drawn("soundBackground"));
        // The sound bar starts at x 192 and is 415 wide, so a click three quarters along sets the
        // volume to 0.75.
        host.Mouse(192 + 415 * 0.75f, 278);
        host.Click();
        Assert.Equal(0.75f, AudioListener.volume, 2);
        host.Key(KeyCode.Return);
        Assert.True(Drawn("optionsBackground") && !Drawn("soundBackground"));

        Keys(KeyCode.DownArrow, KeyCode.Return);
        Assert.True(Drawn("videoBackground"));
        // The video bar starts at x 144 and is 507 wide, and 0.2 along maps to Fast.
        host.Mouse(144 + 507 * 0.2f, 283);
        host.Click();
        Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
        host.Key(KeyCode.Return);
        Assert.True(Drawn("optionsBackground") && !Drawn("videoBackground"));

        Keys(KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.Return);
        Assert.True(Drawn("controlBackground") && Drawn("movBackground"));
        Keys(KeyCode.DownArrow, KeyCode.Return);
        Assert.True(Drawn("seeBackground") && !Drawn("movBackground"));
        Keys(KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.Return);
        Assert.True(Drawn("optionsBackground") && !Drawn("controlBackground"));
        NoErrors();
    }

    [Fact]
    public void SaveNeedsANameWritesLevelAndDateAndDeleteRemovesTheChosenSave()
    {
        Load("Nivel1");
        // This is the file before any save, kept to show that the blocked attempt writes nothing.
        string shipped = SaveFile;
        Keys(KeyCode.Escape, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.Return, KeyCode.Return);
        var menu = Find<Menu_Pausa>();
        host.Type(new string('x', 35));
        Assert.Equal(31, menu.textFieldString.Length);
        host.Key(KeyCode.Backspace);
        Assert.Equal(30, menu.textFieldString.Length);
        // After these 30 Backspaces one character is left. The Backspace sent after moving to
        // accept clears it, so saving is blocked.
        for (int i = 0; i < 29; i++) host.Key(KeyCode.Backspace);
        Keys(KeyCode.DownArrow, KeyCode.Backspace, KeyCode.Return);
        Assert.True(Drawn("background_load_name") && Drawn("guardarBlock"));
        Assert.Equal(shipped, SaveFile);
        // Left and then Return on the name page goes back to the save list.
        Keys(KeyCode.LeftArrow, KeyCode.Return);
        Assert.True(Drawn("background_load"));

        string onlyAna = null;
        foreach (var name in new[] { "Ana", "Bob" })
        {
            host.Key(KeyCode.Return);
            host.Type(name);
            Keys(KeyCode.DownArrow, KeyCode.Return);
            // Keeps the file as it was after the first save only, for the date check and the
            // delete comparison.
            onlyAna ??= SaveFile;
        }
        // \r is removed so the check holds with either line ending; the date is compared in
        // short-date form.
        Assert.Contains("<Nombre>Ana</Nombre>\n<Nivel>Nivel1</Nivel>\n<Fecha>" + DateTime.Now.ToString("d"), onlyAna.Replace("\r", ""));
        Assert.Contains("<Nombre>Bob</Nombre>", SaveFile);
        Assert.True(Drawn("Ana") && Drawn("Bob") && Drawn("eliminar_Block"));

        // y 190 is the second row, Bob. Deleting it returns the file to its one-save text.
        host.Mouse(200, 190);
        host.Click();
        host.Mouse(400, 490);
        host.Click();
        Assert.Equal(onlyAna, SaveFile);

        // Twelve saves shown from the top: deleting one keeps the list at the top
        WriteSaves(Enumerable.Range(1, 12).Select(i => ("S" + i, "Nivel1", "d" + i)).ToArray());
        // A frame is run so the list is drawn from the rewritten file before the top row's
        // position is read.
        Engine.Frame();
        Rect top = DrawnAt("S1");
        // Deleting the first row (y 160) removes S1, and deleting the second row (y 190) then
        // removes S3. After each delete S2 sits at the top row position.
        foreach (var (y, gone) in new[] { (160, "S1"), (190, "S3") })
        {
            host.Mouse(200, y);
            host.Click();
            host.Mouse(400, 490);
            host.Click();
            Assert.DoesNotContain($"<Nombre>{gone}</Nombre>", SaveFile);
            Assert.Equal(top, DrawnAt("S2"));
        }
        // S4 is still there, so each delete removed only the picked entry.
        Assert.Contains("<Nombre>S4</Nombre>", SaveFile);
        NoErrors();
    }
}
