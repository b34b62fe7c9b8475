/*
 * Runs one mission scene with the same flow as mission1. Start resets the run's PlayerPrefs flags,
 * picks a zombie group or level-5 timed spawning from selectionLevel.currentlvl, and places the
 * player. Update then polls each frame for the countdown, health bar, win and loss. Killing zom8
 * opens door1 and door2 once per run, and the hide and hide2 flags reveal zom8 and zom11. A win
 * needs ten listed zombies gone and the paper count at 2. Win, loss and pause freeze play with
 * Time.timeScale = 0, and the panel buttons leave or undo that state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class mission2 : MonoBehaviour {
 /// <summary>
 /// Update tests these fields with == null, which Unity also reports for a destroyed object or an
 /// unassigned field. zom6 and zom9 are not part of the win test.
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
    public GameObject zom10;
    public GameObject zom11;
    public GameObject zom12;
    public GameObject gameplay;
    public GameObject gameControls;
    public GameObject[] zombies;
    public GameObject winpanel;
    public GameObject pausebutton;
    public GameObject pausepanel;
    public GameObject player;
     public GameObject[] playerposition;
    public Rect stringToEditA;
	public GUIStyle lbladd;

  	public GameObject enemy;
    public Transform[] spawnPoints;
    public GameObject healthpack;
    public Slider healthslider;
    public GameObject paper;

    /// <summary>
    /// Both doors are deactivated together the first time zom8 is found null.
    /// </summary>
    public GameObject door1, door2;

    public Text zombienotice;
    public Text text;
    public GameObject messsage;
    public GameObject backgorundtext;

    public float spawnTime = 3f;
    public float health_packspawnTime = 3f;
    public float screenWidth = 1280f;
    public float screenHeight = 800f;
    /// <summary>
    /// Counts down with scaled time, so it halts while Time.timeScale is 0.
    /// </summary>
    public float timer = 150.0F;
    // Use this for initialization
    void Start () {
        AdsManager.Instance.nativeaddsmall();
        backgorundtext.SetActive(true);
        messsage.SetActive(true);
        AdsManager.Instance.HideBanner();
        Screen.sleepTimeout = -1;
        paper.SetActive(true);
        PlayerPrefs.SetInt("showpoints",0);
        gameControls.SetActive(true);
        gameplay.SetActive(true);
       
        // zombie2 and hide2 are reset for each run, so the doors open again and a note taken
        // elsewhere does not reveal zom11 at once.
        PlayerPrefs.SetInt("zombie2", 0);
        PlayerPrefs.SetInt("paper", 0);
        PlayerPrefs.SetInt("hide", 0);
        PlayerPrefs.SetInt("hide2", 0);
        PlayerPrefs.SetInt("points", 0);
        // Only levels 1 to 4 enable a prepared group, zombies[currentlvl - 1]. Level 5 instead
        // spawns enemies and health packs on repeating timers, each firing first after one
        // interval.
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
            InvokeRepeating("Spawn", spawnTime, spawnTime);
            InvokeRepeating("Spawn1", health_packspawnTime, health_packspawnTime);
            paper.SetActive(false);
        }
        // Indexes by currentlvl - 1, so level 1 uses playerposition[0]. A level outside the array
        // throws IndexOutOfRangeException.
        player.transform.position = playerposition[selectionLevel.currentlvl - 1].transform.position;
	
	}
    /// <summary>
    /// Death is only checked on each spawn tick; it stops both timers and freezes time, with no
    /// further spawn.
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
        // Random.Range over ints excludes the upper bound, so with 5 spawn points the index runs
        // from 0 to 4.
        var randomIndex = Random.Range(0, spawnPoints.Length);
        {
            Instantiate(enemy, spawnPoints[randomIndex].position, spawnPoints[randomIndex].rotation);
        }
    }
    void Spawn1()
    {
        // Health packs share the enemy spawn points. After a death, the CancelInvoke in Spawn also
        // stops this repeat.
        var randomIndex = Random.Range(0, spawnPoints.Length);
        {
            Instantiate(healthpack, spawnPoints[randomIndex].position, spawnPoints[randomIndex].rotation);
        }
    }

    void OnGUI()
    {
        // The points label is hidden while showpoints is 1, which the win block and paused both
        // set.
        if (PlayerPrefs.GetInt("showpoints") == 0)
        {
            // Ratios are taken against the 1280x800 reference. On 2560x1600 both are 2, which
            // doubles the label's rect and text.
            float rx = Screen.width / screenWidth;
            float ry = Screen.height / screenHeight;
            GUI.matrix = Matrix4x4.TRS(new Vector3(1, 1, 1), Quaternion.identity, new Vector3(rx, ry, 1));
            GUI.Label(stringToEditA, ":" + PlayerPrefs.GetInt("points"), lbladd);
        }
    }
    // Update is called once per frame
    void Update () {
        // The timer starts at 150, so the intro hides after roughly 3 seconds of unpaused play.
        if (timer <= 147)
        {
            backgorundtext.SetActive(false);
            messsage.SetActive(false);
        }
        healthslider.value=FPSPlayer.instance.hitPoints/80;
        // The zombie2 flag makes the door opening happen only once per run. A zom8 left unassigned
        // reads as null, so in that case the doors open on the first frame.
        if (zom8 == null && PlayerPrefs.GetInt("zombie2") == 0)
        {
            door1.SetActive(false);
            door2.SetActive(false);
            PlayerPrefs.SetInt("zombie2", 1);
        }
        // paper must equal exactly 2, so both maps are needed. The !winpanel.activeSelf test stops
        // this block from repeating once time is frozen, since Update keeps running at timeScale
        // 0.
        if (zom1 == null && zom2 == null && zom3 == null && zom4 == null && zom5 == null && zom7 == null && zom8 == null && zom10 == null && zom11 == null && zom12 == null  && PlayerPrefs.GetInt("paper") == 2 && !winpanel.activeSelf)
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
            // Progress keys here are mode1 to mode5, chosen by level number and set to 1.
            if (selectionLevel.currentlvl == 1)
            {
                PlayerPrefs.SetInt("mode1", 1);
            }
            if (selectionLevel.currentlvl == 2)
            {
                PlayerPrefs.SetInt("mode2", 1);
            }
            if (selectionLevel.currentlvl == 3)
            {
                PlayerPrefs.SetInt("mode3", 1);
            }
            if (selectionLevel.currentlvl == 4)
            {
                PlayerPrefs.SetInt("mode4", 1);
            }
            if (selectionLevel.currentlvl == 5)
            {
                PlayerPrefs.SetInt("mode5", 1);              
            }           
         }
        // Each hide flag is cleared on the frame it is read, so one raise reveals its zombie once.
        // hide reveals zom8, whose later death opens the doors.
        if (PlayerPrefs.GetInt("hide") == 1)
        {
            zom8.SetActive(true);
            PlayerPrefs.SetInt("hide", 0);
        }
        if (PlayerPrefs.GetInt("hide2") == 1)
        {
            zom11.SetActive(true);
            PlayerPrefs.SetInt("hide2", 0);
        }
        // The frame that takes the timer to 0 or below schedules Failedads 0.75 seconds later, and
        // after that the negative timer keeps this block from running. The delay is in scaled
        // time, so pausing at that moment postpones the loss.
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
    /// Handles a timeout loss. It hides FPSPlayer.instance's controls and gameplay, shows its lose
    /// panel, then freezes time.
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
    /// home and nextt add the run's points to totalpoints before leaving. restartt does not, and
    /// Start zeroes points on reload.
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
    /// Time.timeScale survives scene loads, so it is restored before reloading; a reload at 0 would
    /// leave the new run frozen.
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
    /// Mirror of paused: showpoints back to 0, time resumed, controls on and the pause panel off.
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
    /// The ad calls are skipped when removeads is nonzero. The freeze and panel swap always run.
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
