/*
 * Checks the menu scenes through typed commands: the splash timer, buying and browsing in the
 * store, weapon selection, the level select's locks and mode panels, the delayed level load, and
 * which ads each screen asks for.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void SplashOpensTheMainMenuAfterFiveSeconds()
    {
        // 4.9 s is 245 frames and 0.2 s ten more, so the switch must fall between 4.9 and 5.1
        // seconds.
        Run("wait 4.9");
        Assert.Equal("splash", Scene);
        Run("wait 0.2");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void StoreSellsAWeaponOnlyForEnoughPointsAndShowsTheScore()
    {
        // The back presses walk the store from the sniper panel down to the shotgun panel before
        // buying.
        Run("pref totalpoints 4000", "load MainMenu", "wait 0.1", "press storedd", "press back4", "press back3", "press back2");

        Run("press buyshotgun");
        // 4000 points do not buy the shotgun; the ak47 then takes 3500 of them, leaving 500.
        Assert.Equal(4000, PlayerPrefs.GetInt("totalpoints"));
        Assert.Equal(0, PlayerPrefs.GetInt("shotgun"));
        Assert.True(Shown("buyyshotgun"));

        Run("press next1", "press buyak47", "wait 0.1");
        Assert.Equal(500, PlayerPrefs.GetInt("totalpoints"));
        Assert.Equal(1, PlayerPrefs.GetInt("ak47"));
        Assert.False(Shown("buyak477"));
        Assert.Equal(": 500", GameObject.Find("totalScore").GetComponent<Text>().text);
    }

    [Fact]
    public void BrowsingHidesTheBuyButtonOfOwnedWeaponsFromTheSniperPanelOn()
    {
        Run("pref sniper 1", "pref ak47 1", "load MainMenu", "wait 0.1", "press storedd");
        Assert.True(Shown("sniper"));
        // An owned weapon's panel shows without its buy button, while the unowned m4 keeps its
        // button.
        Assert.False(Shown("buysniperr"));

        Run("press buysniper");
        Assert.Equal(0, PlayerPrefs.GetInt("totalpoints"));

        Run("press back4");
        Assert.True(Shown("m4") && Shown("buym44") && !Shown("sniper"));
        Run("press back3");
        Assert.True(Shown("ak47") && !Shown("buyak477") && !Shown("m4"));

        var output = Output("press mainback2");
        Assert.True(Shown("main") && !Shown("weapomselection") && !Shown("ak47"));
        Assert.Contains("ad: ShowStartApp", output);
    }

    [Fact]
    public void SelectingAWeaponSetsItsGunKey()
    {
        Run("load MainMenu", "press selectm4");
        Assert.Equal(1, PlayerPrefs.GetInt("Gun4"));
        Assert.Equal(0, PlayerPrefs.GetInt("Gun5"));
    }

    [Fact]
    public void LevelSelectHidesExactlyTheLocksThatSavedProgressUnlocks()
    {
        Run("pref levelComplete2 1", "pref mode5 1", "pref mission6lock1 1", "load mymainmenu", "wait 0.1");

        var hidden = Engine.Objects.Where(o => o.name.Contains("locks[") && !o.activeSelf).Select(o => o.name);
        // Three saved keys must hide exactly these three locks, in the order the objects were
        // created.
        Assert.Equal(new[] { "mode1locks[1]", "mode2locks[4]", "mode6locks[0]" }, hidden);
    }

    [Fact]
    public void AModePanelOpensAndItsBackClosesIt()
    {
        Run("load mymainmenu", "wait 0.1", "press mode3");
        Assert.True(Shown("modes[2]") && Shown("modeunlockbutton[2]") && !Shown("modeslection"));

        Run("press backmode2");
        Assert.True(!Shown("modes[2]") && Shown("modeslection"));

        Run("press mode1", "press backmode");
        Assert.True(!Shown("modes[0]") && !Shown("modeunlockbutton[0]") && Shown("modeslection"));

        Run("press back");
        Assert.Equal("MainMenu", Scene);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    public void PickingALevelLoadsItsSceneThreeSecondsLater(int removeads, bool interstitial)
    {
        Run("load mymainmenu", "wait 0.1");
        PlayerPrefs.SetInt("removeads", removeads);

        // The level loads 3 s after the press: at 2.9 s the loading screen still shows, at 3.1 s
        // level4 is open, and the interstitial is asked for only when removeads is 0.
        var output = Output("press levelpannel4 2", "wait 2.9");
        Assert.Equal("mymainmenu", Scene);
        Assert.True(Shown("loading"));
        Assert.Equal(interstitial, output.Contains("ad: ShowInterstitial"));

        Run("wait 0.2");
        Assert.Equal("level4", Scene);
        // The number given after the method becomes the chosen level.
        Assert.Equal(2, selectionLevel.currentlvl);
    }

    [Fact]
    public void TheLevelSelectHidesTheBanner()
    {
        Assert.Contains("ad: HideBanner", Output("load mymainmenu", "wait 0.1"));
    }
}
