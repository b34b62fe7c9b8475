/*
 * Plays each of the six missions from the level select and checks, through typed commands and
 * saved keys, the level's setup, intro and countdown, winning and unlocking, what notes and kills
 * reveal, losing on time, mission 5's spawning, pause, restart, and how a run's points join the
 * total. Open drives the level select and waits until the level has started, so each test begins
 * in a running level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : GameTest
{
    // The level select buttons of missions 1 to 6.
    public static readonly TheoryData<string> Missions = new TheoryData<string>
    {
        "levelpannel", "levelpannel2", "levelpannel3", "levelpannel4", "levelpannel5", "levelpannel6",
    };

    /// <summary>Picks the level in the level select and waits for its scene to start.</summary>
    static void Open(string panel, int level)
    {
        // wait 3.1 outlasts the three-second delay after a level pick, so the level is built and
        // has run its first frames.
        Run("load mymainmenu", "wait 0.1", "press " + panel + " " + level, "wait 3.1");
        Assert.StartsWith("level", Scene);
    }

    static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    [Theory]
    [InlineData("level1", 3, "You have to collect Map and kill 8 zombies to complete the level..")]
    [InlineData("level2", 4, "You have to collect Map and kill 14 zombies to complete the level..")]
    [InlineData("level3", 1, "You have to collect Map and kill 11 zombies to complete the level..")]
    [InlineData("level4", 2, "You have to collect Map and kill 12 zombies to complete the level..")]
    [InlineData("level5", 3, "You have to collect Map and kill 13 zombies to complete the level..")]
    [InlineData("level6", 4, "You have to collect Map and kill 14 zombies to complete the level..")]
    public void StartSetsUpThePickedLevel(string scene, int level, string objective)
    {
        // Set directly, as the level select would; level n starts at playerposition[n-1] and shows
        // only zombies[n-1], so level 3 uses index 2.
        selectionLevel.currentlvl = level;
        Run("pref points 9", "pref paper 3", "load " + scene);
        // Moved before the first frame so that Start copies it to the player; only the z value 7
        // is checked.
        GameObject.Find("playerposition[" + (level - 1) + "]").transform.position = new Vector3(5, 6, 7);
        Run("wait 0.1");

        Assert.Equal(objective, Text("zombienotice"));
        Assert.Equal(new[] { "zombies[" + (level - 1) + "]" }, Engine.Objects.Where(o => o.name.StartsWith("zombies[") && o.activeSelf).Select(o => o.name));
        Assert.Equal(7, GameObject.Find("player").transform.position.z);
        // Start resets points and paper to 0 although 9 and 3 were saved.
        Assert.Equal(0, PlayerPrefs.GetInt("points"));
        Assert.Equal(0, PlayerPrefs.GetInt("paper"));
    }

    [Theory]
    [MemberData(nameof(Missions))]
    public void PlayCountsDownShowsTheIntroForThreeSecondsHealthAndPoints(string panel)
    {
        Open(panel, 1);
        Run("hp 40", "pref points 7", "wait 1");
        // The countdown starts at 150 and shows 149 after about a second; hp 40 gives a slider of
        // 0.5, so 80 fills it, and the label shows the saved points after a colon.
        Assert.Equal("149", Text("text"));
        Assert.True(Shown("messsage") && Shown("backgorundtext"));
        Assert.Equal(0.5f, GameObject.Find("healthslider").GetComponent<Slider>().value);
        Assert.Equal(":7", GUI.lastLabel);

        Run("wait 2.5");
        // At about 3.5 s the intro's three seconds are over and it is gone.
        Assert.False(Shown("messsage") || Shown("backgorundtext"));
    }

    [Theory]
    [InlineData("levelpannel", 1, "kill zom1,kill zom2,kill zom5,touch paper,wait 0.1,kill zom9", "levelComplete1", "mode1locks[0]")]
    [InlineData("levelpannel2", 2, "touch paper,touch paper1,wait 0.1,kill zom1,kill zom2,kill zom3,kill zom4,kill zom5,kill zom7,kill zom8,kill zom10,kill zom11,kill zom12", "mode2", "mode2locks[1]")]
    [InlineData("levelpannel3", 3, "touch paper,kill zom16,kill zom17", "mission3lock3", "mode3locks[2]")]
    [InlineData("levelpannel4", 4, "touch paper,kill zom11,kill zom16,kill zom17", "mission4lock4", "mode4locks[3]")]
    [InlineData("levelpannel5", 1, "touch paper,kill zom11,kill zom12,kill zom13,kill zom14,kill zom15,kill zom16,kill zom17", "mission5lock1", "mode5locks[0]")]
    [InlineData("levelpannel6", 2, "touch paper,kill zom11,kill zom12,kill zom13,kill zom14,kill zom15,kill zom16,kill zom17", "mission6lock2", "mode6locks[1]")]
    public void KillingTheMissionsZombiesAndTakingItsNotesWinsAndUnlocksTheLevel(string panel, int level, string steps, string key, string lockName)
    {
        Open(panel, level);
        var commands = steps.Split(',');
        // Every step but the last, plus one frame, leaves the win panel hidden, so the last kill
        // or note alone brings the win.
        Run(commands.SkipLast(1).Append("wait 0.1").ToArray());
        Assert.False(Shown("winpanel"));

        var output = Output(commands.Last(), "wait 0.1");
        Assert.True(Shown("winpanel") && !Shown("gameControls") && !Shown("gameplay"));
        // Time scale 0 freezes play; the ad prefix matches any of the ShowUnityAdmob methods.
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("ad: ShowUnityAdmob", output);
        Assert.Equal(1, PlayerPrefs.GetInt(key));

        // nextt returns to the level select, where the lock of the level just won is hidden.
        Run("press nextt", "wait 0.1");
        Assert.False(Shown(lockName));
    }

    [Theory]
    [InlineData("levelpannel", "touch paper", "zom9")]
    [InlineData("levelpannel2", "touch paper", "zom8")]
    [InlineData("levelpannel2", "touch paper1", "zom11")]
    [InlineData("levelpannel3", "kill zom1,kill zom2,kill zom3,kill zom4", "wave2")]
    [InlineData("levelpannel4", "kill zom1,kill zom2,kill zom3,kill zom4,kill zom5", "wave2")]
    [InlineData("levelpannel4", "kill zom10w", "wave3")]
    public void TakingTheNoteOrKillingTheGroupRevealsWhatComesNext(string panel, string steps, string revealed)
    {
        Open(panel, 1);
        var commands = steps.Split(',');
        Run(commands.SkipLast(1).Append("wait 0.1").ToArray());
        Assert.False(Shown(revealed));

        Run(commands.Last(), "wait 0.1");
        Assert.True(Shown(revealed));
    }

    [Fact]
    public void Mission2sDoorsAndZom11AreSetBackOnEveryRun()
    {
        Run("pref hide2 1");
        Open("levelpannel2", 1);
        Assert.False(Shown("zom11"));
        Run("touch paper", "wait 0.1", "kill zom8", "wait 0.1");
        Assert.False(Shown("door1") || Shown("door2"));

        // After a restart the doors stand again, and only killing zom8 opens them once more.
        Run("press restartt", "wait 0.1", "touch paper", "wait 0.1");
        Assert.True(Shown("door1") && Shown("door2"));
        Run("kill zom8", "wait 0.1");
        Assert.False(Shown("door1") || Shown("door2"));
    }

    [Theory]
    [MemberData(nameof(Missions))]
    public void WhenTheCountdownRunsOutTheLosePanelShowsAMomentLater(string panel)
    {
        Open(panel, 1);
        // The 150 s countdown has run out by 150.2 s, yet the lose panel comes only within the
        // next second.
        Run("wait 150.2");
        Assert.False(Shown("losepanel"));

        Run("wait 1");
        Assert.True(Shown("losepanel") && !Shown("gameControls") && !Shown("gameplay"));
        Assert.Equal(0, Time.timeScale);
    }

    [Theory]
    [MemberData(nameof(Missions))]
    public void Level5SpawnsEveryThreeSecondsUntilThePlayerDies(string panel)
    {
        Open(panel, 5);
        Assert.False(Shown("paper"));
        // Level 5 has neither a note nor an active zombie slot; its enemies come from spawns.
        Assert.DoesNotContain(Engine.Objects, o => o.name.StartsWith("zombies[") && o.activeSelf);

        Run("wait 3");
        int Count(string name) => Engine.Objects.Count(o => o.name == name);
        Assert.Equal(1, Count("enemy(Clone)"));
        Assert.Equal(1, Count("healthpack(Clone)"));

        Run("hp 0", "wait 3");
        Assert.True(Shown("losepanel"));
        Run("wait 6");
        // Once the player dies the time scale is 0, so the engine's clock stops, no Invoke falls
        // due and both counts stay at one.
        Assert.Equal(1, Count("enemy(Clone)"));
        Assert.Equal(1, Count("healthpack(Clone)"));
    }

    [Theory]
    [MemberData(nameof(Missions))]
    public void PauseFreezesTheGameAndResumeRunsItAgain(string panel)
    {
        Open(panel, 1);
        Run("press paused", "wait 2");
        Assert.True(Shown("pausepanel") && !Shown("gameControls"));
        // With time scale 0 the clock stays at 150 over two seconds and no label is drawn; after
        // resuming, two seconds take it to 148.
        Assert.Equal("150", Text("text"));
        Assert.Null(GUI.lastLabel);

        Run("press resumed", "wait 2");
        Assert.True(!Shown("pausepanel") && Shown("gameControls"));
        Assert.Equal("148", Text("text"));
    }

    [Theory]
    [MemberData(nameof(Missions))]
    public void NextAndHomeFoldTheRunsPointsIntoTheTotal(string panel)
    {
        Open(panel, 1);
        Run("pref totalpoints 100", "pref points 30", "press nextt");
        Assert.Equal("mymainmenu", Scene);
        // nextt adds the run's 30 points to 100 for 130; home then adds 20 more for 150 and opens
        // splash.
        Assert.Equal(130, PlayerPrefs.GetInt("totalpoints"));

        Open(panel, 1);
        Run("pref points 20", "press home");
        Assert.Equal("splash", Scene);
        Assert.Equal(150, PlayerPrefs.GetInt("totalpoints"));
    }

    [Theory]
    [InlineData("levelpannel", "restart")]
    [InlineData("levelpannel2", "restartt")]
    [InlineData("levelpannel3", "restartt")]
    [InlineData("levelpannel4", "restart")]
    [InlineData("levelpannel5", "restart")]
    [InlineData("levelpannel6", "restart")]
    public void RestartReloadsTheLevelAndDropsTheRunsPoints(string panel, string restart)
    {
        Open(panel, 1);
        var scene = Scene;
        Run("pref totalpoints 100", "pref points 30", "wait 5", "press paused", "press " + restart, "wait 0.1");

        Assert.Equal(scene, Scene);
        // The reloaded level starts its countdown at 150 again, the run's points are dropped and
        // the total stays 100.
        Assert.Equal("150", Text("text"));
        Run("wait 2");
        Assert.Equal("148", Text("text"));
        Assert.Equal(0, PlayerPrefs.GetInt("points"));
        Assert.Equal(100, PlayerPrefs.GetInt("totalpoints"));
    }
}
