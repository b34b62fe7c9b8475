using UnityEngine;

/// <summary>
/// The player. The missions read its hit points (80 fills the health slider) and hide its panels
/// through the static instance.
/// </summary>
public class FPSPlayer : MonoBehaviour {
    public static FPSPlayer instance;
    public float hitPoints = 80f;
    public GameObject losepanel;
    public GameObject gameControls;
    public GameObject gameplay;

    void Awake () {
        instance = this;
    }
}
