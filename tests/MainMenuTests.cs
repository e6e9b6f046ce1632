using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    [Fact]
    public void ReturnOpensProfileAndDownThenReturnOpensLoad()
    {
        host.Key(KeyCode.Escape);
        Assert.Equal("MenuGF", Application.loadedLevelName);
        Engine.Frame();
        Assert.True(Drawn("overTexture"));
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Perfil", Application.loadedLevelName);

        Load("MenuGF");
        host.Key(KeyCode.DownArrow);
        host.Key(KeyCode.Return);
        Assert.Equal("MenuGF_Load", Application.loadedLevelName);
        NoErrors();
    }
}
