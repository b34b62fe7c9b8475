/*
 * Tests drive the game through Run, which takes scripted commands such as load, wait, touch,
 * press, kill and pref. They then check PlayerPrefs counters, which objects are shown,
 * Time.timeScale and the current scene. The pickup tests cover collecting notes and the spinning
 * pickup, and the mission 7 tests cover waves, panels and buttons. The walker test checks patrol
 * positions and the walk animation.
 */
using UnityEngine;
using Xunit;

public class PickupTests : GameTest
{
    [Fact]
    public void WalkingIntoANoteCountsItHidesItAndSetsHide()
    {
        var note = new GameObject("note");
        note.AddComponent<paper>().paperr = note;
        // Starting the count at 2 means the expected 3 shows an increment, not a reset to 1.
        PlayerPrefs.SetInt("paper", 2);

        // SendMessage calls the trigger handler directly, without the physics system, passing a
        // collider on a new object.
        note.SendMessage("OnTriggerEnter", new GameObject("player").AddComponent<Collider>());

        Assert.Equal(3, PlayerPrefs.GetInt("paper"));
        Assert.False(note.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("hide"));
    }

    [Fact]
    public void TheSecondNoteCountsItHidesItAndSetsHide2()
    {
        selectionLevel.currentlvl = 1;
        Run("load level2", "wait 0.1", "touch paper1");
        Assert.Equal(1, PlayerPrefs.GetInt("paper"));
        Assert.False(Shown("paper1"));
        Assert.Equal(1, PlayerPrefs.GetInt("hide2"));
    }

    [Fact]
    public void ThePickupSpinsNinetyDegreesASecondOfGameTime()
    {
        selectionLevel.currentlvl = 1;
        Run("load level3", "wait 0.1");
        var spin = GameObject.Find("paper").transform;
        float start = spin.localEulerAngles.y;

        Run("wait 1");
        // Two decimal places of precision; 90 degrees after one waited second means 90 degrees per
        // second of scaled time.
        Assert.Equal(90, spin.localEulerAngles.y - start, 2);

        // Pausing sets timeScale to 0 (asserted below), so the angle must still read 90 after
        // another second.
        Run("press paused", "wait 1");
        Assert.Equal(90, spin.localEulerAngles.y - start, 2);
    }
}

public class Mission7AndWalkerTests : GameTest
{
    [Fact]
    public void Mission7sNotesBringTheWavesThenPaper4AfterTheKillsThenTheWin()
    {
        Run("load Level7", "wait 0.1", "pref points 12", "wait 0.1");
        Assert.Equal("Points :12", GUI.lastLabel);

        Run("touch note1", "wait 0.1");
        Assert.True(Shown("wave1") && !Shown("wave2"));
        Run("touch note2", "wait 0.1", "touch note3", "wait 0.1");
        Assert.True(Shown("wave2") && Shown("wave3") && !Shown("paper4"));

        // After these six kills paper4 stays hidden; the next kill, zom17, reveals it.
        Run("kill zom11", "kill zom12", "kill zom13", "kill zom14", "kill zom15", "kill zom16", "wait 0.1");
        Assert.False(Shown("paper4"));
        Run("kill zom17", "wait 0.1");
        Assert.True(Shown("paper4") && !Shown("winpanel"));

        Run("touch paper4", "wait 0.1");
        Assert.True(Shown("winpanel"));
    }

    [Fact]
    public void Mission7sButtonsPauseRestartAndFoldThePointsAtHome()
    {
        Run("load Level7", "wait 0.1", "press paused");
        Assert.True(Shown("pausepanel"));
        Assert.Equal(0, Time.timeScale);
        Run("press resumed");
        Assert.True(!Shown("pausepanel") && Time.timeScale == 1);

        // After restart, paper is back to 0 and note1 is shown again.
        Run("touch note1", "press paused", "press restart", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, PlayerPrefs.GetInt("paper"));
        Assert.True(Shown("note1"));

        Run("press nextt");
        Assert.Equal("Level7", Scene);

        // Home adds points into totalpoints: 10 + 40 = 50.
        Run("pref totalpoints 10", "pref points 40", "press home");
        Assert.Equal("MainMenu", Scene);
        Assert.Equal(50, PlayerPrefs.GetInt("totalpoints"));
    }

    [Fact]
    public void WalkersPatrolTheirPathPlayingWalkUntilWaked()
    {
        selectionLevel.currentlvl = 1;
        Run("load level1", "wait 0.3");
        var walker = GameObject.Find("zom3");
        // zom3 moves in +x: 94 + 906 × 0.015 = 107.59, and zom4 moves in −x: 127 − 10.305 =
        // 116.695, each checked to one decimal.
        Assert.Equal(94 + 906 * 0.015f, walker.transform.position.x, 1);
        Assert.Equal(127 - 687 * 0.015f, GameObject.Find("zom4").transform.position.x, 1);
        Assert.True(walker.GetComponent<Animation>().IsPlaying("walk"));
        Assert.Equal(102, walker.transform.localEulerAngles.y);

        // After waked, x must not change over the next 0.2 seconds.
        walker.GetComponent<walked2>().waked();
        float x = walker.transform.position.x;
        Run("wait 0.2");
        Assert.Equal(x, walker.transform.position.x);
    }
}
