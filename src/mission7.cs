/*
 * Runs one mission scene from shared PlayerPrefs keys. Start zeroes the counters, and the paper
 * and paper1 trigger scripts raise "paper". Update turns that count and the zombie fields into
 * active waves, a fourth paper and the win panel. OnGUI draws "points", and the button handlers
 * pause, resume, restart or leave the level.
 */
using UnityEngine;

public class mission7 : MonoBehaviour {
    public GameObject zom11;
    public GameObject zom12;
    public GameObject zom13;
    public GameObject zom14;
    public GameObject zom15;
    public GameObject zom16;
    public GameObject zom17;
    public GameObject zom18;
    public GameObject zom19;
    public GameObject zom20;

    public GameObject wave1;
    public GameObject wave2;
    public GameObject wave3;

    public GameObject paper4;
    public GameObject winpanel;
    public GameObject pausebutton;
    public GameObject pausepanel;
    public Rect stringToEditA;
    public GUIStyle lbladd;
    public float screenWidth = 1280;
    public float screenHeight = 800;

    void Start()
    {
        // These are zeroed on every load, so a restart begins with no papers or points left over
        // from an earlier run.
        PlayerPrefs.SetInt("zombie3", 0);
        PlayerPrefs.SetInt("paper", 0);
        PlayerPrefs.SetInt("hide", 0);
        PlayerPrefs.SetInt("hide2", 0);
        PlayerPrefs.SetInt("points", 0);
    }

    void OnGUI()
    {
     

        // These scale factors map the 1280 by 800 canvas onto the screen. On a 1920 by 1080
        // screen, rx is 1.5 and ry is 1.35.
        float rx = Screen.width / screenWidth;
        float ry = Screen.height / screenHeight;
        GUI.matrix = Matrix4x4.TRS(new Vector3(1, 1, 1), Quaternion.identity, new Vector3(rx, ry, 1));
        GUI.Label(stringToEditA, "Points :" + PlayerPrefs.GetInt("points"), lbladd);
    }

    // Update is called once per frame
    void Update()
    {

        // Each wave check needs an exact match, and nothing here deactivates an earlier wave, so
        // all three stay active after the third paper.
        if (PlayerPrefs.GetInt("paper") == 1)
        {
            wave1.SetActive(true);
        }

        if (PlayerPrefs.GetInt("paper") == 2)
        {
            wave2.SetActive(true);
        }

        if (PlayerPrefs.GetInt("paper") == 3)
        {
            wave3.SetActive(true);
        }

        // Unity's == treats destroyed objects as null, so paper4 appears once zom11 to zom17 are
        // all destroyed or unassigned.
        if (zom11 == null && zom12 == null && zom13 == null && zom14 == null && zom15 == null && zom16 == null && zom17 == null)
        {
            paper4.SetActive(true);
        }

        if (PlayerPrefs.GetInt("paper") == 4)
        {
            winpanel.SetActive(true);
        }
    }

    public void home()
    {
        // Banks the level's points into the running total. For example, 1000 banked plus 250
        // earned gives 1250.
        PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") + PlayerPrefs.GetInt("points"));
        Application.LoadLevel("MainMenu");
    }

    public void nextt()
    {
        Application.LoadLevel("Level8");
    }

    public void restart()
    {
        // timeScale carries over between scenes, and paused sets it to 0, so it is reset before
        // the reload.
        Time.timeScale = 1f;
        Application.LoadLevel("Level7");
    }

    public void resumed()
    {
        Time.timeScale = 1f;
        pausepanel.SetActive(false);
    }

    public void paused()
    {
        pausepanel.SetActive(true);
        Time.timeScale = 0f;
    }
}
