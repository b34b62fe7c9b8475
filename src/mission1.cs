/*
 * Runs one mission scene. Start reads selectionLevel.currentlvl (1 to 5) and resets the run's
 * PlayerPrefs flags. It then enables that level's zombie group or, on level 5, starts timed enemy
 * and health-pack spawns, and moves the player to the level's start point. Update polls each
 * frame: it counts the 150-second timer down, mirrors hit points on the slider, reveals zom9 when
 * the hide flag is raised, and declares a win once the listed zombies are destroyed and the map
 * flag is 1. Win, loss and pause all freeze play with Time.timeScale = 0, and the panel buttons
 * call home, nextt, restart, resumed and paused to leave or undo that state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class mission1 : MonoBehaviour {
    /// <summary>
    /// Update tests each zomN field with == null. Unity's overloaded check is also true once the
    /// object is destroyed, and a field left unassigned counts the same way.
    /// </summary>
    public GameObject zom1;
    public GameObject zom2;
    public GameObject zom3;
    public GameObject zom4;
    public GameObject zom5;
    public GameObject zom6;
    public GameObject zom7;
    public GameObject zom8;
    public GameObject zom9;
    public GameObject player;
    public GameObject pausebutton;
    public GameObject pausepanel;
    public GameObject winpanel;
    public GameObject levelselection;
    public GameObject gameplay;
    public GameObject gameControls;
    /// <summary>
    /// The label rectangle is in the 1280x800 reference space, which OnGUI scales to the real
    /// screen.
    /// </summary>
    public Rect stringToEditA;
    public GUIStyle lbladd;
    public Slider healthslider;
    public GameObject[] playerposition;
    public GameObject[] zombies;

    public Transform[] spawnPoints;
    public GameObject enemy;
    public GameObject healthpack;
    public GameObject paper;

    public GameObject backgorundtext;
    public Text text;
    public Text zombienotice;
    public GameObject messsage;

    public float screenWidth = 1280f;
    public float screenHeight = 800f;
    public float spawnTime = 3f;
    public float health_packspawnTime = 3f;
    /// <summary>
    /// Seconds left. The timer counts down in Update with scaled time, so it stops whenever
    /// Time.timeScale is 0 (pause, win or loss).
    /// </summary>
    public float timer = 150.0F;
    // Use this for initialization
    void Start() {
        AdsManager.Instance.nativeaddsmall();
        backgorundtext.SetActive(true);
        messsage.SetActive(true);
        AdsManager.Instance.HideBanner();
        Screen.sleepTimeout = -1;
        paper.SetActive(true);
        // PlayerPrefs persist across scenes and app launches, so Start resets every flag this run
        // reads. Without this, a map flag or hide flag left from an earlier run would count at
        // once.
        PlayerPrefs.SetInt("showpoints", 0);
        gameControls.SetActive(true);
        gameplay.SetActive(true);
        PlayerPrefs.SetInt("zombie", 0);
        PlayerPrefs.SetInt("paper", 0);
        PlayerPrefs.SetInt("hide", 0);
        PlayerPrefs.SetInt("points", 0);
        // Levels 1 to 4 each enable one prepared group, zombies[currentlvl - 1]. Only level 5
        // spawns over time instead.
        if (selectionLevel.currentlvl == 1)
            {
            zombienotice.text = "You have to collect Map and kill 5 zombies to complete the level..";
            zombies[0].SetActive(true);
        }
        if (selectionLevel.currentlvl == 2)
        {
            zombienotice.text = "You have to collect Map and kill 7 zombies to complete the level..";
            zombies[1].SetActive(true);

        }
        if (selectionLevel.currentlvl == 3)
        {
            zombienotice.text = "You have to collect Map and kill 8 zombies to complete the level..";
            zombies[2].SetActive(true);

        }
        if (selectionLevel.currentlvl == 4)
        {
            zombienotice.text = "You have to collect Map and kill 8 zombies to complete the level..";
            zombies[3].SetActive(true);
        }
        if (selectionLevel.currentlvl == 5)
        {

            zombienotice.text = "You have kill Maximum zombies in Spesific time ";
            // Both timers repeat in scaled time and fire first after one interval. With spawnTime
            // 3, enemies appear at 3, 6 and 9 seconds until CancelInvoke runs in Spawn.
            InvokeRepeating("Spawn", spawnTime, spawnTime);
            InvokeRepeating("Spawn1", health_packspawnTime, health_packspawnTime);
            paper.SetActive(false);
        }
        // playerposition needs an entry for every level in use, and currentlvl 1 maps to index 0.
        // A currentlvl of 0, or one above the array length, throws IndexOutOfRangeException.
        player.transform.position = playerposition[selectionLevel.currentlvl-1].transform.position;
    }
    void Spawn()
    {
        // The death check rides on the spawn timer, so on level 5 a loss is noticed up to
        // spawnTime seconds late. A death stops the spawning and freezes time, as the countdown's
        // loss does.
        if (FPSPlayer.instance.hitPoints <= 0)
        {
            if (PlayerPrefs.GetInt("removeads") == 0)
            {
                AdsManager.Instance.nativeaddLarge();
                print("FAILADS");
                AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin();
            }
            FPSPlayer.instance.losepanel.SetActive(true);
            CancelInvoke();
            Time.timeScale = 0;
            return;
        }
        // Random.Range with int arguments excludes the upper bound, so with 4 spawn points the
        // index runs from 0 to 3.
        var randomIndex = Random.Range(0, spawnPoints.Length);
        {
        Instantiate(enemy, spawnPoints[randomIndex].position, spawnPoints[randomIndex].rotation);
        }
    }
    void Spawn1()
    {
        // Health packs use the same spawn points as enemies on their own interval, with no death
        // check. The CancelInvoke in Spawn stops this repeat too.
        var randomIndex = Random.Range(0, spawnPoints.Length);

        {
            Instantiate(healthpack, spawnPoints[randomIndex].position, spawnPoints[randomIndex].rotation);
        }
    }

    void OnGUI()
    {
        // showpoints is 1 while the win or pause panel is up, which hides the score label.
        if (PlayerPrefs.GetInt("showpoints") == 0)
        {
            // Dividing the int screen size by the float field gives a float ratio. A 1920x1200
            // screen yields rx = ry = 1.5, so the label keeps its relative place and size.
            float rx = Screen.width / screenWidth;
            float ry = Screen.height / screenHeight;
            GUI.matrix = Matrix4x4.TRS(new Vector3(1, 1, 1), Quaternion.identity, new Vector3(rx, ry, 1));
            GUI.Label(stringToEditA, ":" + PlayerPrefs.GetInt("points"), lbladd);
        }
    }
    // Update is called once per frame
    void Update () {
        // The timer starts at 150, so the intro hides after about 3 seconds of unpaused play and
        // is set inactive again every frame after that.
        if (timer <= 147)
        {
            backgorundtext.SetActive(false);
            messsage.SetActive(false);
        }
        healthslider.value = FPSPlayer.instance.hitPoints/80;
        // Sets the zombie flag once per run, on the first frame in which both zom1 and zom2 are
        // gone.
        if (zom1 == null && zom2 == null && PlayerPrefs.GetInt("zombie") == 0)
        {
            PlayerPrefs.SetInt("zombie",1);
        }
        // Update still runs while timeScale is 0. The !winpanel.activeSelf test keeps the ad calls
        // and writes in this block from repeating on every later frame.
        if (zom1 == null && zom2 == null && zom5 == null && zom9 == null && PlayerPrefs.GetInt("paper") == 1 && !winpanel.activeSelf)
        {
            
            PlayerPrefs.SetInt("showpoints", 1);
            if (PlayerPrefs.GetInt("removeads") == 0)
            {
                AdsManager.Instance.nativeaddLarge();
                AdsManager.Instance.ShowUnityAdmobStartApppplovin();
            }
            winpanel.SetActive(true);
            gameControls.SetActive(false);
            gameplay.SetActive(false);
            Time.timeScale = 0;
            // Completion keys are levelComplete1 to levelComplete5, chosen by level number and set
            // to 1.
            if (selectionLevel.currentlvl == 1)
            {
                PlayerPrefs.SetInt("levelComplete1", 1);
            }
            if (selectionLevel.currentlvl == 2)
            {
                PlayerPrefs.SetInt("levelComplete2", 1);
            }
            if (selectionLevel.currentlvl == 3)
            {
                PlayerPrefs.SetInt("levelComplete3", 1);
            }
            if (selectionLevel.currentlvl == 4)
            {
                PlayerPrefs.SetInt("levelComplete4", 1);
            }
            if (selectionLevel.currentlvl == 5)
            {
                PlayerPrefs.SetInt("levelComplete5", 1);
            }
        }
        // The hide flag is consumed on the frame it is seen: zom9 is shown and the flag reset, so
        // each raise reveals it once.
        if (PlayerPrefs.GetInt("hide") == 1)
        {
            zom9.SetActive(true);
            PlayerPrefs.SetInt("hide", 0);
        }
        // The countdown runs only while the timer is at least 0. The frame that takes it to 0 or
        // below schedules Failedads 0.75 seconds later, and after that the negative timer skips
        // this block. Invoke uses scaled time, so a pause at that moment delays the loss until
        // play resumes.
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
    /// Handles a timeout loss. It hides FPSPlayer.instance's own controls and gameplay and shows
    /// its lose panel, rather than using this script's fields, then freezes time.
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
    /// home and nextt add the run's points to totalpoints before loading a named scene. restart
    /// does not, so a restarted run's points are lost when Start zeroes points.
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
    /// Time.timeScale persists across scene loads, so it is set back to 1 before reloading;
    /// otherwise the reloaded mission would start frozen.
    /// </summary>
    public void restart()
    {
        AdsManager.Instance.nativeadddestroy();
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
        PlayerPrefs.SetInt("showpoints", 0);
    }
   /// <summary>
   /// Reverses paused: showpoints back to 0, time running, controls shown and the pause panel
   /// hidden.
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
    /// Skips the ad calls when removeads is nonzero. It then freezes play the same way a win does,
    /// but shows the pause panel instead.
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
