using UnityEngine;
using Xunit;

public class PickupTests : GameTest
{
    [Fact]
    public void WalkingIntoANoteCountsItHidesItAndRevealsItsZombie()
    {
        var note = new GameObject("note");
        note.AddComponent<paper>().paperr = note;
        PlayerPrefs.SetInt("paper", 2);

        note.SendMessage("OnTriggerEnter", new GameObject("player").AddComponent<Collider>());

        Assert.Equal(3, PlayerPrefs.GetInt("paper"));
        Assert.False(note.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("hide"));
    }
}
