/*
 * Runs one mission scene in two waves. Start resets the run's PlayerPrefs flags and sets the
 * static instance. From selectionLevel.currentlvl it then enables a zombie group or, on level 5,
 * starts repeating enemy and health-pack spawns, and places the player. Each frame Update hides
 * the intro, activates wave2 once zom1 to zom4 are all destroyed, and updates the health slider.
 * It declares a win when zom16 and zom17 are gone and the map flag is 1. A 150-second countdown
 * ends in Failedads, and win, loss and pause all freeze play with Time.timeScale = 0 until a panel
 * button resumes, restarts or leaves.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class mission3 : MonoBehaviour {
    public GameObject zom1;
    public GameObject zom2;
    public GameObject zom3;
    public GameObject zom4;
    public GameObject zom16;
    public GameObject zom17;
    public GameObject wave2;
    public GameObject gameplay;
    public GameObject gameControls;
    public GameObject[] zombies;
    public GameObject[] playerposition;
    public GameObject player;
    public Transform[] spawnPoints;
    public GameObject enemy;
    public GameObject healthpack;

    public GameObject winpanel;
    public GameObject pausebutton;
    public GameObject pausepanel;
    public Slider healthslider;
    public GameObject paper;
    public float screenWidth = 1280f;
    public float screenHeight = 800f;
    public Rect stringToEditA;
    public GUIStyle lbladd;
    public float spawnTime = 3f;
    public float health_packspawnTime = 3f;
    /// <summary>
    /// Assigned in Start, so it is null before any mission3 has started and refers to the most
    /// recently started one afterwards.
    /// </summary>
    public static mission3 instance;
    public GameObject finalzombie;
    public Text zombienotice;
    public Text text;
    public GameObject messsage;
    public GameObject backgorundtext;
    /// <summary>
    /// Scaled-time countdown that stops whenever Time.timeScale is 0.
    /// </summary>
    public float timer = 150.0F;
    // Use this for initialization
    void Start() {
        // The intro message shows until the timer reaches 147.
        backgorundtext.SetActive(true);
        messsage.SetActive(true);
        AdsManager.Instance.nativeaddsmall();
        AdsManager.Instance.HideBanner();
        Screen.sleepTimeout = -1;
        instance = this;
        paper.SetActive(true);
        PlayerPrefs.SetInt("showpoints", 0);
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        // zombie3 gates the wave2 trigger. Resetting it each run lets the second wave start again
        // after a reload.
        PlayerPrefs.SetInt("zombie3", 0);
        PlayerPrefs.SetInt("paper", 0);
        PlayerPrefs.SetInt("hide", 0);
        PlayerPrefs.SetInt("hide2", 0);
        PlayerPrefs.SetInt("points", 0);
        // Levels 1 to 4 each enable zombies[currentlvl - 1]. Level 5 uses timed spawns and no map
        // object.
        if (selectionLevel.currentlvl == 1)
        {
            zombienotice.text = "You have to collect Map and kill 11 zombies to complete the level..";
            zombies[0].SetActive(true);
        }
        if (selectionLevel.currentlvl == 2)
        {
            zombienotice.text = "You have to collect Map and kill 12 zombies to complete the level..";
            zombies[1].SetActive(true);

        }
        if (selectionLevel.currentlvl == 3)
        {
            zombienotice.text = "You have to collect Map and kill 13 zombies to complete the level..";
            zombies[2].SetActive(true);

        }
        if (selectionLevel.currentlvl == 4)
        {
            zombienotice.text = "You have to collect Map and kill 14 zombies to complete the level..";
            zombies[3].SetActive(true);
        }
        if (selectionLevel.currentlvl == 5)
        {

            zombienotice.text = "You have kill Maximum zombies in Spesific time ";
            // The first spawns come after one interval: with spawnTime 3, enemies appear at 3, 6
            // and 9 seconds of scaled time.
            InvokeRepeating("Spawn", spawnTime, spawnTime);
            InvokeRepeating("Spawn1", health_packspawnTime, health_packspawnTime);
            paper.SetActive(false);
        }
        // currentlvl 1 uses playerposition[0]. A level beyond the array's length throws
        // IndexOutOfRangeException.
        player.transform.position = playerposition[selectionLevel.currentlvl - 1].transform.position;
    }
    /// <summary>
    /// On level 5 death is detected only on each spawn tick; it stops the spawning and freezes time.
    /// </summary>
    void Spawn()
    {
        if (FPSPlayer.instance.hitPoints <= 0)
        {
            if (PlayerPrefs.GetInt("removeads") == 0)
            {
                print("FAILADS");
                AdsManager.Instance.nativeaddLarge();
                AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin();
            }
            FPSPlayer.instance.losepanel.SetActive(true);
            CancelInvoke();
            Time.timeScale = 0;
            return;
        }
        // Integer Random.Range excludes its upper bound, so each spawn point is equally likely.
        var randomIndex = Random.Range(0, spawnPoints.Length);
        {
            Instantiate(enemy, spawnPoints[randomIndex].position, spawnPoints[randomIndex].rotation);
        }
    }
    void Spawn1()
    {
        // Shares the enemy spawn points. The CancelInvoke in Spawn ends this repeat as well.
        var randomIndex = Random.Range(0, spawnPoints.Length);
        {
            Instantiate(healthpack, spawnPoints[randomIndex].position, spawnPoints[randomIndex].rotation);
        }
    }

    void OnGUI()
    {
        // The win block and paused both set showpoints to 1, which hides the label under those
        // panels.
        if (PlayerPrefs.GetInt("showpoints") == 0)
        {
            // Scales to the 1280x800 reference: a 640x400 screen gives 0.5 on both axes, halving
            // the label.
            float rx = Screen.width / screenWidth;
            float ry = Screen.height / screenHeight;
            GUI.matrix = Matrix4x4.TRS(new Vector3(1, 1, 1), Quaternion.identity, new Vector3(rx, ry, 1));
            GUI.Label(stringToEditA, ":" + PlayerPrefs.GetInt("points"), lbladd);
        }
    }
    // Update is called once per frame
    void Update () {
        if (timer <= 147)
        {
            backgorundtext.SetActive(false);
            messsage.SetActive(false);
        }
        // The outer flag test makes wave2 activate only once. Without it, the SetActive and the
        // log would repeat every frame after zom1 to zom4 die.
        if (PlayerPrefs.GetInt("zombie3") == 0)
        {
            if (zom1 == null && zom2 == null && zom3 == null && zom4 == null)
            {               
                wave2.SetActive(true);
                PlayerPrefs.SetInt("zombie3", 1);
                Debug.Log("i am in the wave2");
            }
           
        }
        healthslider.value=FPSPlayer.instance.hitPoints/80;
        // The win needs only zom16 and zom17 null plus the map flag at 1, and it does not check
        // whether wave2 has started. The winpanel test stops the block from repeating while time
        // is frozen.
        if (zom16 == null && zom17 == null  && PlayerPrefs.GetInt("paper") == 1 && !winpanel.activeSelf)
        {

            if (PlayerPrefs.GetInt("removeads") == 0)
            {
                AdsManager.Instance.nativeaddLarge();
                AdsManager.Instance.ShowUnityAdmobStartApppplovin();
            }
            PlayerPrefs.SetInt("showpoints", 1);
            winpanel.SetActive(true);
            gameControls.SetActive(false);
            gameplay.SetActive(false);
            Time.timeScale = 0;
            // Completion keys are mission3lock1 to mission3lock5, chosen by level number.
            if (selectionLevel.currentlvl == 1)
            {
                PlayerPrefs.SetInt("mission3lock1", 1);
            }
            if (selectionLevel.currentlvl == 2)
            {
                PlayerPrefs.SetInt("mission3lock2", 1);
            }
            if (selectionLevel.currentlvl == 3)
            {
                PlayerPrefs.SetInt("mission3lock3", 1);
            }
            if (selectionLevel.currentlvl == 4)
            {
                PlayerPrefs.SetInt("mission3lock4", 1);
            }
            if (selectionLevel.currentlvl == 5)
            {
                PlayerPrefs.SetInt("mission3lock5", 1);
            }
        }
        
        // The frame that brings the timer to 0 or below schedules Failedads 0.75 seconds later,
        // and after that the block stops. The delay is in scaled time, so it waits out any pause.
        if (timer >= 0)
        {
            timer -= Time.deltaTime;
            text.text = timer.ToString("F0");
            if (timer <= 0)
            {
                Invoke("Failedads", 0.75f);
            }
        }

    }
    /// <summary>
    /// Handles a timeout loss using FPSPlayer.instance's panels and controls rather than this
    /// script's fields, then freezes time.
    /// </summary>
    public void Failedads()
    {
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.nativeaddLarge();
            AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin();
        }
        FPSPlayer.instance.gameControls.SetActive(false);
        FPSPlayer.instance.gameplay.SetActive(false);
        FPSPlayer.instance.losepanel.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// home and nextt add the run's points to totalpoints before loading a named scene. restartt
    /// drops them, since Start zeroes points on reload.
    /// </summary>
    public void home()
    {
        AdsManager.Instance.nativeaddLarge();
        AdsManager.Instance.ShowBannerAtTop();
        PlayerPrefs.SetInt("showpoints", 0);
        PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") + PlayerPrefs.GetInt("points"));
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        Application.LoadLevel("splash");
    }
    public void nextt()
    {
        AdsManager.Instance.nativeaddLarge();
        PlayerPrefs.SetInt("showpoints", 0);
        PlayerPrefs.SetInt("totalpoints", PlayerPrefs.GetInt("totalpoints") + PlayerPrefs.GetInt("points"));
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        Application.LoadLevel("mymainmenu");
    }
    /// <summary>
    /// Time.timeScale survives a scene load, so it is reset to 1 first; otherwise the reloaded run
    /// would begin frozen.
    /// </summary>
    public void restartt()
    {
        AdsManager.Instance.nativeadddestroy();
        PlayerPrefs.SetInt("showpoints", 0);
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }
    /// <summary>
    /// Undoes paused step for step: showpoints back to 0, time resumed, controls on and the pause
    /// panel hidden.
    /// </summary>
    public void resumed()
    {
        AdsManager.Instance.nativeadddestroy();
        PlayerPrefs.SetInt("showpoints", 0);
        Time.timeScale = 1;
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        pausepanel.SetActive(false);
    }
    /// <summary>
    /// Skips the ad calls when removeads is nonzero, then hides the score label, swaps the controls
    /// for the pause panel and freezes time.
    /// </summary>
    public void paused()
    {
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.nativeaddLarge();
            AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin();
        }
        PlayerPrefs.SetInt("showpoints", 1);
        pausepanel.SetActive(true);
        gameControls.SetActive(false);
        gameplay.SetActive(false);
        Time.timeScale = 0;
    }
}
