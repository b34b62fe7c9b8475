/*
 * Runs one mission scene. Start reads selectionLevel.currentlvl (1 to 5) to set the objective
 * text, enable that level's zombie group and move the player to its start point; level 5 instead
 * spawns enemies and health packs on repeating timers. Update polls every frame: it mirrors the
 * player's hit points into a slider, opens later waves as tracked zombies are destroyed, declares
 * a win once the last group is gone and the "paper" preference reads 1, and counts a timer down to
 * a loss. The button handlers share state through PlayerPrefs keys and Time.timeScale.
 */
using UnityEngine;
using UnityEngine.UI;

public class mission4 : MonoBehaviour {
    /// <summary>
    /// Scene zombies watched by Update. Unity's overloaded == makes each one read as null once it
    /// is destroyed, and that null is the signal that drives the waves and the win.
    /// </summary>
    public GameObject zom1;
    public GameObject zom2;
    public GameObject zom3;
    public GameObject zom4;
    public GameObject zom5;
	public GameObject zom10w;
    public GameObject zom11;
    public GameObject zom16;
    public GameObject zom17;

    public GameObject wave2;
	public GameObject wave3;
    public Text zombienotice;
	public GameObject winpanel;
	public GameObject pausebutton;
	public GameObject pausepanel;
	public GameObject paper;

	/// <summary>
	/// Reference resolution for OnGUI scaling: the label rect stringToEditA is laid out for 1280 by
	/// 800 and stretched to the real screen.
	/// </summary>
	public float screenWidth = 1280f; 
	public float screenHeight = 800f;
	public Rect stringToEditA;
	public GUIStyle lbladd;
	public GameObject gameplay;
	public GameObject gameControls;

	public GameObject[] zombies;
	public GameObject[] playerposition;
	public GameObject player;
    public float spawnTime = 3f;  
    public Transform[] spawnPoints;        
    public GameObject enemy;
    public GameObject healthpack;
    public Slider healthslider;
    public float health_packspawnTime = 3f;
	public GameObject backgorundtext;
	public Text text;
	public GameObject messsage;
	/// <summary>
	/// Countdown in seconds, reduced in Update by scaled time, so it stops while Time.timeScale is
	/// 0. With the default 150 the intro objects hide after three seconds and the loss fires at
	/// zero.
	/// </summary>
	public float timer = 150f;



	void Start () {
		backgorundtext.SetActive(false);
		messsage.SetActive (false);
		AdsManager.Instance.nativeaddsmall();
		backgorundtext.SetActive(true);
		messsage.SetActive (true);
		AdsManager.Instance.HideBanner();
		// -1 is Unity's SleepTimeout.NeverSleep, which keeps the device screen on during play.
		Screen.sleepTimeout = -1;

		paper.SetActive (true);
		// Resets the per-run preference flags so values left from an earlier run cannot open a
		// wave, trigger the win or hide the score label; "points" starts at zero.
		PlayerPrefs.SetInt("showpoints",0);
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		PlayerPrefs.SetInt("zombie3",0);
		PlayerPrefs.SetInt("paper",0);
		PlayerPrefs.SetInt("hide",0);
		PlayerPrefs.SetInt("hide2",0);
		PlayerPrefs.SetInt("points",0);


		// Levels 1 to 4 each enable one entry of zombies, so the array needs at least four
		// elements.
		if(selectionLevel.currentlvl==1)
		{
			zombienotice.text = "You have to collect Map and kill 11 zombies to complete the level..";

			zombies[0].SetActive(true);
		}


		if(selectionLevel.currentlvl==2)
		{
			zombienotice.text = "You have to collect Map and kill 12 zombies to complete the level..";
			
			zombies[1].SetActive(true);
		}

		if(selectionLevel.currentlvl==3)
		{
			zombienotice.text = "You have to collect Map and kill 13 zombies to complete the level..";
			
			zombies[2].SetActive(true);
		}


		if(selectionLevel.currentlvl==4)
		{
			zombienotice.text = "You have to collect Map and kill 14 zombies to complete the level..";
			
			zombies[3].SetActive(true);
		}




		if(selectionLevel.currentlvl==5)
		{
			zombienotice.text = "You have kill Maximum zombies in Spesific time ";
			// The first call comes after spawnTime seconds and then repeats every spawnTime
			// seconds (3 s by default). Both timers use scaled time, so a pause halts spawning.
			InvokeRepeating("Spawn", spawnTime, spawnTime);
			InvokeRepeating("Spawn1", health_packspawnTime, health_packspawnTime);
			paper.SetActive (false);
		}
		// Level n uses playerposition[n - 1]; for example, level 5 reads index 4. currentlvl must
		// be at least 1 and within the array's length.
		player.transform.position = playerposition [selectionLevel.currentlvl - 1].transform.position;

	}
	void Spawn(){
		// Spawn is also where level 5 notices the player's death; CancelInvoke stops both repeats,
		// and this call spawns no more enemies.
		if(FPSPlayer.instance.hitPoints<=0){
			if(PlayerPrefs.GetInt("removeads")==0){
				print("FAILADS");
				AdsManager.Instance.nativeaddLarge();
				AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin();
			}
			FPSPlayer.instance.losepanel.SetActive(true);
			CancelInvoke();
			Time.timeScale = 0;
			return;
			
		}
		// Integer Random.Range excludes its upper bound, giving an index from 0 to Length - 1. The
		// same index picks both the position and the rotation.
		int spawnPointIndex = Random.Range (0, spawnPoints.Length);   
		Instantiate (enemy, spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation); 
	}
	void Spawn1 (){
		
		
		int spawnPointIndex = Random.Range (0, spawnPoints.Length);   
		Instantiate (healthpack, spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation); 
	}

	void OnGUI() 
	{
		// Win and pause set showpoints to 1, which hides this score label. Resume, restart and the
		// scene exits set it back to 0.
		if(PlayerPrefs.GetInt("showpoints")==0)
		{
            // On a 1920 by 1200 screen, rx and ry are both 1.5, so the label scales with the
            // display. The matrix also shifts it by one pixel.
            float rx = Screen.width / screenWidth;
            float ry = Screen.height / screenHeight;
            GUI.matrix = Matrix4x4.TRS(new Vector3(1, 1, 1), Quaternion.identity, new Vector3(rx, ry, 1));

            GUI.Label(stringToEditA, ":" + PlayerPrefs.GetInt("points"), lbladd);
		}
	}
	
	void Update () {

		// With the timer starting at 150, this is true from about three seconds in. From then on
		// the two intro objects are deactivated again every frame.
		if (timer<=147) {
			backgorundtext.SetActive(false);
			messsage.SetActive (false);
				}

        // The slider value is hitPoints divided by 80, so 80 hit points gives 1.
        healthslider.value = FPSPlayer.instance.hitPoints / 80;

        // The zombie3 flag, set here and reset in Start, makes wave2 open only on the first frame
        // that all five first-wave zombies are gone.
        if(PlayerPrefs.GetInt("zombie3")==0&&zom1==null && zom2 == null && zom3 == null && zom4 == null && zom5 == null ){
			wave2.SetActive(true);
			PlayerPrefs.SetInt("zombie3", 1);
			Debug.Log ("i am in the wave2");
		}
		if (zom10w == null) {
			wave3.SetActive(true);
		}
        // The check on winpanel.activeSelf keeps this block to one pass, because the block
        // activates that panel.
        if (zom11 == null && zom16 == null && zom17 == null && (PlayerPrefs.GetInt("paper") == 1) && !(winpanel.activeSelf)) {
			if(PlayerPrefs.GetInt("removeads")==0){
				AdsManager.Instance.nativeaddLarge();
				AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin();
			}
			PlayerPrefs.SetInt("showpoints",1);
			winpanel.SetActive(true);
			gameControls.SetActive (false);
			gameplay.SetActive (false);
			// A zero time scale freezes physics, scaled Invokes and the countdown until restart or
			// resume sets it back to 1.
			Time.timeScale = 0;

			// Records the cleared level as "mission4lock" plus the level number; for example,
			// level 3 writes mission4lock3 = 1.
			if(selectionLevel.currentlvl==1){
				PlayerPrefs.SetInt("mission4lock1",1);
			}


			if(selectionLevel.currentlvl==2){
				PlayerPrefs.SetInt("mission4lock2",1);
			}


			if(selectionLevel.currentlvl==3){
				PlayerPrefs.SetInt("mission4lock3",1);
			}


			if(selectionLevel.currentlvl==4){
				PlayerPrefs.SetInt("mission4lock4",1);
			}

			if(selectionLevel.currentlvl==5){
				PlayerPrefs.SetInt("mission4lock5",1);
			}



		}

		// The countdown runs only while non-negative. The frame that takes it to zero or below
		// schedules Failedads 0.75 s later.
		if (timer >= 0) {
			timer -= Time.deltaTime;
				text.text = timer.ToString("F0");
			
			if(timer<=0){
				Invoke("Failedads",0.75f);
			}
		}


	}
	/// <summary>
	/// Handles a loss on time: it shows ads only when removeads is 0, then hides FPSPlayer's
	/// controls and gameplay objects, shows its lose panel and freezes time.
	/// </summary>
	public void Failedads (){
		if(PlayerPrefs.GetInt("removeads")==0){
			AdsManager.Instance.nativeaddLarge();
			AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin();
		}
		FPSPlayer.instance.gameControls.SetActive(false);
		FPSPlayer.instance.gameplay.SetActive(false);
		FPSPlayer.instance.losepanel.SetActive (true);
		Time.timeScale = 0;
	}

	public void home()
	{
		AdsManager.Instance.nativeaddLarge();
		AdsManager.Instance.ShowBannerAtTop();

		PlayerPrefs.SetInt("showpoints",0);
		// Adds this run's points to the stored total before leaving. restart does not do this, and
		// Start then resets points to 0.
		PlayerPrefs.SetInt("totalpoints",PlayerPrefs.GetInt("totalpoints")+PlayerPrefs.GetInt("points"));
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		Application.LoadLevel("splash");
	}
	
	public void nextt()
	{

		AdsManager.Instance.nativeaddLarge();
		PlayerPrefs.SetInt("showpoints",0);
		PlayerPrefs.SetInt("totalpoints",PlayerPrefs.GetInt("totalpoints")+PlayerPrefs.GetInt("points"));
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		Application.LoadLevel("mymainmenu");
	}
	
	
	public void restart()
	{
		AdsManager.Instance.nativeadddestroy();
		PlayerPrefs.SetInt("showpoints",0);
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		// Time.timeScale is global and stays at 0 across a scene load after a win or loss, so it
		// is reset before the current scene reloads.
		Time.timeScale=1;
		Application.LoadLevel(Application.loadedLevel);
	}

	public void resumed(){
		AdsManager.Instance.nativeadddestroy();
		PlayerPrefs.SetInt("showpoints",0);
		Time.timeScale=1; 
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		pausepanel.SetActive(false);
	}

	public void paused(){

		if(PlayerPrefs.GetInt("removeads")==0){
			AdsManager.Instance.nativeaddLarge();
			AdsManager.Instance.ShowUnityAdmobStartAppheyzapapplovin();
		}

		PlayerPrefs.SetInt("showpoints",1);
		pausepanel.SetActive(true);
		gameControls.SetActive (false);
		gameplay.SetActive (false);
		Time.timeScale = 0;
	}
}
