using UnityEngine;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh game: saved keys cleared, time at 0 and running.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Time.time = 0;
        Time.timeScale = 1;
    }
}
