/*
 * Controls a mission scene. Start uses selectionLevel.currentlvl to choose the objective text, the
 * zombie group and the player's start point; at level 5 it starts timed spawning of enemies and
 * health packs and hides the paper object. Update runs the countdown and keeps the health slider
 * in step with FPSPlayer's hit points. Once zom11 to zom17 are destroyed while "paper" is 1, it
 * shows the win panel, freezes time and stores "mission6lock" plus the level number. The button
 * handlers pause, resume, restart or leave, sharing state through PlayerPrefs keys and
 * Time.timeScale.
 */
using UnityEngine;
using UnityEngine.UI;

public class mission6 : MonoBehaviour {

	/// <summary>
	/// Each field holds one scene zombie. Once destroyed it compares equal to null, which the win
	/// test in Update relies on.
	/// </summary>
	public GameObject zom11;
	public GameObject zom12;
	public GameObject zom13;
	public GameObject zom14;
	public GameObject zom15;
	public GameObject zom16;
	public GameObject zom17;
	public GameObject paper4;
	public Text zombienotice;
	public GameObject winpanel;
	public GameObject pausebutton;
	public GameObject pausepanel;
	public GameObject gameplay;
	public GameObject gameControls;
	/// <summary>
	/// Seconds between enemy spawns and between health pack spawns in level 5. InvokeRepeating also
	/// uses these values as the first delay.
	/// </summary>
	public float spawnTime = 3f;
	public float health_packspawnTime = 3f;
	public float screenWidth = 1280f; 
	public float screenHeight = 800f;
	public Rect stringToEditA;
	public GUIStyle lbladd;
	public GameObject paper;
	public GameObject[] zombies;
	public GameObject[] playerposition;
	public GameObject player;
	public Transform[] spawnPoints;
	public GameObject enemy;
	public GameObject healthpack;
	public Slider healthslider;
	public GameObject wave1;
	public GameObject wave2;
	public GameObject wave3;
	public float timer = 150f;
	
	void Start () {
		backgorundtext.SetActive(true);
		messsage.SetActive (true);
		AdsManager.Instance.nativeaddsmall();
		AdsManager.Instance.HideBanner();
		// Keeps the screen from dimming during play; -1 equals SleepTimeout.NeverSleep.
		Screen.sleepTimeout = -1;
		paper.SetActive (true);
		PlayerPrefs.SetInt("showpoints",0);
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		// Fresh per-run values. Without resetting "paper", a stale value of 1 would let the win
		// fire as soon as the zombies are gone.
		PlayerPrefs.SetInt("zombie3",0);
		PlayerPrefs.SetInt("paper",0);
		PlayerPrefs.SetInt("hide",0);
		PlayerPrefs.SetInt("hide2",0);
		PlayerPrefs.SetInt("points",0);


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
		
		
		
		
		// Level 5 enables no zombie group; enemies come from Spawn and health packs from Spawn1,
		// each every 3 s by default.
		if(selectionLevel.currentlvl==5)
		{
			zombienotice.text = "You have kill Maximum zombies in Spesific time ";
			InvokeRepeating("Spawn", spawnTime, spawnTime);
			InvokeRepeating("Spawn1", health_packspawnTime, health_packspawnTime);
			paper.SetActive (false);
		}
		// Requires currentlvl to run from 1 to playerposition.Length; for example, level 3 places
		// the player at playerposition[2].
		player.transform.position = playerposition [selectionLevel.currentlvl - 1].transform.position;
		
	}
	
	void Spawn(){
		// Also the only death check for level 5; a death ends the spawning and freezes time.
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
		// Picks an index from 0 to Length - 1 and instantiates the enemy prefab with that point's
		// position and rotation.
		int spawnPointIndex = Random.Range (0, spawnPoints.Length);   
		Instantiate (enemy, spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation); 
	}
	void Spawn1 (){
		
		
		// Health packs use the same spawn points, rolled independently of the enemy spawns.
		int spawnPointIndex = Random.Range (0, spawnPoints.Length);   
		Instantiate (healthpack, spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation); 
	}
	
	void OnGUI() 
	{
		// The label is hidden while showpoints is 1, which the win and pause handlers set.
		if(PlayerPrefs.GetInt("showpoints")==0)
		{
			// At the 1280 by 800 reference size both factors are 1, while a 640 by 400 screen
			// halves the label. The matrix also shifts it by one pixel.
			float rx = Screen.width / screenWidth;
			float ry = Screen.height / screenHeight;
			GUI.matrix = Matrix4x4.TRS(new Vector3(1, 1, 1), Quaternion.identity, new Vector3(rx, ry, 1));
			
			GUI.Label(stringToEditA, ":" + PlayerPrefs.GetInt("points"), lbladd);
		}
	}
	
	void Update () {

	// From about three seconds after start (timer at or below 147), the intro objects are
	// deactivated on every frame.
	if (timer<=147) {
			backgorundtext.SetActive(false);
			messsage.SetActive (false);
				}
		// Fills the slider with hitPoints / 80, so 80 hit points gives a full value of 1.
		healthslider.value = FPSPlayer.instance.hitPoints/80;
		// Win test. The winpanel.activeSelf check stops repeat runs once the panel is shown.
		if (zom11 == null && zom12 == null && zom13 == null && zom14 == null && zom15 == null && zom16 == null && zom17 == null &&(PlayerPrefs.GetInt("paper")==1)&&!(winpanel.activeSelf)) {
			if(PlayerPrefs.GetInt("removeads")==0){
				AdsManager.Instance.nativeaddLarge();
				AdsManager.Instance.ShowUnityAdmobStartApppplovin();
			}
			PlayerPrefs.SetInt("showpoints",1);
			winpanel.SetActive(true);
			gameControls.SetActive (false);
			gameplay.SetActive (false);
			Time.timeScale = 0;
			
			// The unlock key is "mission6lock" plus currentlvl; for example, level 2 writes
			// mission6lock2 = 1.
			if(selectionLevel.currentlvl==1){
				PlayerPrefs.SetInt("mission6lock1",1);
			}
			
			
			if(selectionLevel.currentlvl==2){
				PlayerPrefs.SetInt("mission6lock2",1);
			}
			
			
			if(selectionLevel.currentlvl==3){
				PlayerPrefs.SetInt("mission6lock3",1);
			}
			
			
			if(selectionLevel.currentlvl==4){
				PlayerPrefs.SetInt("mission6lock4",1);
			}
			
			if(selectionLevel.currentlvl==5){
				PlayerPrefs.SetInt("mission6lock5",1);
			}
		}
		
		// While non-negative, the timer loses Time.deltaTime each frame and displays as a whole
		// number, since "F0" turns 12.6 into 13. The frame it reaches zero or less schedules
		// Failedads after 0.75 s.
		if (timer >= 0) {
			timer -= Time.deltaTime;
				text.text = timer.ToString("F0");
			
			if(timer<=0){
				Invoke("Failedads",0.75f);
			}
		}
		
	}
	/// <summary>
	/// Loss on time: shows ads only when removeads is 0, then swaps FPSPlayer's controls and
	/// gameplay for its lose panel and freezes time.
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
	public GameObject backgorundtext;
	public Text text;
	public GameObject messsage;
	public void home()
	{
		AdsManager.Instance.nativeaddLarge();
		AdsManager.Instance.ShowBannerAtTop();
		PlayerPrefs.SetInt("showpoints",0);
		// Adds this run's points to totalpoints; restart skips this step.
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
		// timeScale survives scene loads, so restart sets it back to 1 before reloading the
		// current scene.
		Time.timeScale=1;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void resumed(){
		// Restores everything paused changed: the score label, time scale, controls and gameplay,
		// and finally hides the pause panel.
		AdsManager.Instance.nativeadddestroy();
		PlayerPrefs.SetInt("showpoints",0);
		Time.timeScale=1; 
		gameControls.SetActive (true);
		gameplay.SetActive (true);
		pausepanel.SetActive(false);
	}
	
	public void paused(){
		// Pausing hides the score label, opens the pause panel, disables controls and gameplay and
		// stops time; resumed reverses each of these steps.
		PlayerPrefs.SetInt("showpoints",1);
		pausepanel.SetActive(true);
		gameControls.SetActive (false);
		gameplay.SetActive (false);
		Time.timeScale = 0;
	}
}
