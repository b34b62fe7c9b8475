using UnityEngine;

/// <summary>
/// Splash screen that moves to the main menu after five seconds.
/// </summary>
public class testsplash : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        // Invoke is scaled time, so a time scale of 0 carried over from a paused scene would stop
        // the delayed load.
        Time.timeScale = 1f;
    Invoke("levelload", 5);
	}

    public void levelload()
    {
        Application.LoadLevel("MainMenu");
    }
	// Update is called once per frame
	void Update () {
	
	}
}
