using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void SplashOpensTheMainMenuAfterFiveSeconds()
    {
        Run("wait 4.9");
        Assert.Equal("splash", Scene);
        Run("wait 0.2");
        Assert.Equal("MainMenu", Scene);
    }
}
