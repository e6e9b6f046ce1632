using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the example does, from a reset engine, in a folder of its own
/// holding a copy of the shipped Save/Save.xml.
/// </summary>
public abstract class GameTest : IDisposable
{
    private readonly string previous = Directory.GetCurrentDirectory();
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    protected readonly Host host;

    protected GameTest()
    {
        Directory.CreateDirectory(Path.Combine(folder, "Save"));
        File.Copy(Path.Combine(AppContext.BaseDirectory, "Save", "Save.xml"), Path.Combine(folder, "Save", "Save.xml"));
        Directory.SetCurrentDirectory(folder);
        Menu_Sound.acti = true;
        host = new Host();
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(previous);
        Directory.Delete(folder, true);
    }

    protected string SaveFile => File.ReadAllText(Path.Combine(folder, "Save", "Save.xml"));

    // Saves as Menu_Pausa.Guardar writes them: name, level, date per save inside <Datos><User>.
    protected void WriteSaves(params (string name, string level, string date)[] saves) => WriteSaves(true, saves);

    protected void WriteSaves(bool closed, params (string name, string level, string date)[] saves)
    {
        var lines = new[] { "<Datos>", "<User>" }
            .Concat(saves.SelectMany(s => new[] { $"<Nombre>{s.name}</Nombre>", $"<Nivel>{s.level}</Nivel>", $"<Fecha>{s.date}</Fecha>" }))
            .Concat(closed ? new[] { "</User>", "</Datos>" } : new string[0]);
        File.WriteAllLines(Path.Combine(folder, "Save", "Save.xml"), lines);
    }

    // Loads a level through the game's own call, then runs its first frame.
    protected void Load(string level)
    {
        Application.LoadLevel(level);
        Engine.Frame();
        Engine.Frame();
    }

    protected void Keys(params KeyCode[] keys)
    {
        foreach (var k in keys) host.Key(k);
    }

    protected void ClickAt(float x, float y)
    {
        host.Mouse(x, y);
        host.Click();
    }

    protected bool Drawn(string what) => Engine.Drawn.Any(d => d.What == what);
    protected Rect DrawnAt(string what) => Engine.Drawn.Last(d => d.What == what).Rect;
    protected bool Happened(string what) => Engine.Happenings.Contains(what);
    protected static T Find<T>() where T : Component => (T)UnityEngine.Object.FindObjectsOfType(typeof(T)).FirstOrDefault();

    // No script threw and no message went unanswered.
    protected void NoErrors() => Assert.DoesNotContain(Engine.Happenings, h => h.StartsWith("error: "));
}
