/*
 * Drives the level selection screen. Start hides each lock whose PlayerPrefs key is 1 and shows
 * the mode list. modeN opens the panel at index N-1, and the back handlers return to the list or
 * to the main menu. Each levelpannel handler records the level, may show an interstitial, and
 * schedules goestolevel, which loads the scene chosen by levelno. Index position ties the arrays
 * together: modes and modeunlockbutton need six entries, backbutton two, and each modeNlocks array
 * five.
 */
using UnityEngine;

public class selectionLevel : MonoBehaviour {
	
	/// <summary>
	/// Entry i of mode1locks is hidden when "levelComplete" followed by i+1 is 1. mode2locks reads
	/// "mode1" to "mode5", and modes 3 to 6 read "missionNlock1" to "missionNlock5".
	/// </summary>
	public GameObject[] mode1locks;
	public GameObject[] mode2locks;
	public GameObject[] mode3locks;
	public GameObject[] mode4locks;
	public GameObject[] mode5locks;
	public GameObject[] mode6locks;

	/// <summary>
	/// Because this field is static, the value set by a levelpannel handler survives the scene
	/// load. The loaded level can read it without a reference to this object.
	/// </summary>
	public static int currentlvl;
	public static int currentlvl2;

	
	public GameObject[] modes;
	
	public GameObject[] backbutton;
	public GameObject modeslection;
	public GameObject loading;
    /// <summary>
    /// Set by the levelpannel handlers and read by goestolevel when the delayed call fires. Its
    /// default of 0 matches no branch, so nothing loads unless a handler ran first.
    /// </summary>
    public int levelno;

    public GameObject[] modeunlockbutton;

	
	void Start()
	{

        // Only the panel opened by a mode handler shows its unlock button, so all six start
        // hidden.
        modeunlockbutton[0].SetActive(false);
        modeunlockbutton[1].SetActive(false);
        modeunlockbutton[2].SetActive(false);
        modeunlockbutton[3].SetActive(false);
        modeunlockbutton[4].SetActive(false);
        modeunlockbutton[5].SetActive(false);

     
		loading.SetActive (false);

		backbutton[0].SetActive(true);
		backbutton[1].SetActive(false);
		modeslection.SetActive(true);
		
		// timeScale carries over from the previous scene, and Invoke counts scaled time. Without
		// this reset, a leftover 0 would hold the delayed goestolevel call indefinitely.
		Time.timeScale = 1f;

		// A missing key reads as 0, so a fresh install keeps every lock visible.
		if (PlayerPrefs.GetInt("levelComplete1") == 1) {
			mode1locks[0].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("levelComplete2") == 1) {
			mode1locks[1].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("levelComplete3") == 1) {
			mode1locks[2].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("levelComplete4") == 1) {
			mode1locks[3].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("levelComplete5") == 1) {
			mode1locks[4].SetActive(false);
		}

		if (PlayerPrefs.GetInt ("mode1") == 1) {
			mode2locks[0].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mode2") == 1) {
			mode2locks[1].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mode3") == 1) {
			mode2locks[2].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mode4") == 1) {
			mode2locks[3].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mode5") == 1) {
			mode2locks[4].SetActive(false);
		}

		if (PlayerPrefs.GetInt ("mission3lock1") == 1) {
			mode3locks[0].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission3lock2") == 1) {
			mode3locks[1].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission3lock3") == 1) {
			mode3locks[2].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission3lock4") == 1) {
			mode3locks[3].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission3lock5") == 1) {
			mode3locks[4].SetActive(false);
		}


		if (PlayerPrefs.GetInt ("mission4lock1") == 1) {
			mode4locks[0].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission4lock2") == 1) {
			mode4locks[1].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission4lock3") == 1) {
			mode4locks[2].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission4lock4") == 1) {
			mode4locks[3].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission4lock5") == 1) {
			mode4locks[4].SetActive(false);
		}

		if (PlayerPrefs.GetInt ("mission5lock1") == 1) {
			mode5locks[0].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission5lock2") == 1) {
			mode5locks[1].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission5lock3") == 1) {
			mode5locks[2].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission5lock4") == 1) {
			mode5locks[3].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission5lock5") == 1) {
			mode5locks[4].SetActive(false);
		}


		if (PlayerPrefs.GetInt ("mission6lock1") == 1) {
			mode6locks[0].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission6lock2") == 1) {
			mode6locks[1].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission6lock3") == 1) {
			mode6locks[2].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission6lock4") == 1) {
			mode6locks[3].SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("mission6lock5") == 1) {
			mode6locks[4].SetActive(false);
		}



	}

	public void back()
	{
        // The StartApp call is skipped once "removeads" holds anything other than 0. A missing key
        // also reads as 0.
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.ShowStartApp();

        }
        // The menu scene loads whether or not an ad call was made.
        Application.LoadLevel("MainMenu");
	}
    public void backmode()
    {
        // Resets the whole screen whichever panel is open: every unlock button and all six panels
        // are hidden, and the first back button is restored.
        modeunlockbutton[0].SetActive(false);
        modeunlockbutton[1].SetActive(false);
        modeunlockbutton[2].SetActive(false);
        modeunlockbutton[3].SetActive(false);
        modeunlockbutton[4].SetActive(false);
        modeunlockbutton[5].SetActive(false);

        print("back press on levelselection");
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.ShowApplovinStartapp();

        }
        modes[0].SetActive(false);
        modes[1].SetActive(false);
        modes[2].SetActive(false);
        modes[3].SetActive(false);
        modes[4].SetActive(false);
        modes[5].SetActive(false);
        backbutton[0].SetActive(true);
        backbutton[1].SetActive(false);
        modeslection.SetActive(true);
    }
    public void backmode1()
	{
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.ShowApplovinStartapp();

        }

        // backmode1 hides modes[1], the panel that mode2 opens. The numbered backmode handlers
        // leave backbutton and modeunlockbutton as they are, unlike backmode.
        modes[1].SetActive(false);
		modeslection.SetActive(true);
	}
	public void backmode2()
	{
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.ShowApplovinStartapp();

        }
        modes[2].SetActive(false);
		modeslection.SetActive(true);
	}
	public void backmode3()
	{
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.ShowApplovinStartapp();

        }
 
        modes[3].SetActive(false);
		modeslection.SetActive(true);
	}
	public void backmode4()
	{
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.ShowApplovinStartapp();

        }
        modes[4].SetActive(false);
		modeslection.SetActive(true);
	}
	
	public void backmode5()
	{
		if (PlayerPrefs.GetInt("removeads") == 0)
		{
			AdsManager.Instance.ShowApplovinStartapp();
			
		}
        modes[5].SetActive(false);
		modeslection.SetActive(true);
	}
	
	void Update()
	{


	}
	
	public void mode1()
	{
        // Each modeN handler shows the unlock button and panel at index N-1. It swaps the back
        // buttons so that backbutton[1] serves the open panel.
        modeunlockbutton[0].SetActive(true);
        modeunlockbutton[1].SetActive(false);
        modeunlockbutton[2].SetActive(false);
        modeunlockbutton[3].SetActive(false);
        modeunlockbutton[4].SetActive(false);
        modeunlockbutton[5].SetActive(false);

        backbutton[0].SetActive(false);
		backbutton[1].SetActive(true);
		modeslection.SetActive(false);
		modes[0].SetActive(true);
	}
	
	public void mode2()
	{
        modeunlockbutton[0].SetActive(false);
        modeunlockbutton[1].SetActive(true);
        modeunlockbutton[2].SetActive(false);
        modeunlockbutton[3].SetActive(false);
        modeunlockbutton[4].SetActive(false);
        modeunlockbutton[5].SetActive(false);

        backbutton[0].SetActive(false);
		backbutton[1].SetActive(true);
		modeslection.SetActive(false);
		modes[1].SetActive(true);
	}
	
	public void mode3()
	{
        modeunlockbutton[0].SetActive(false);
        modeunlockbutton[1].SetActive(false);
        modeunlockbutton[2].SetActive(true);
        modeunlockbutton[3].SetActive(false);
        modeunlockbutton[4].SetActive(false);
        modeunlockbutton[5].SetActive(false);

        backbutton[0].SetActive(false);
		backbutton[1].SetActive(true);
		modeslection.SetActive(false);
		modes[2].SetActive(true);
	}
	
	public void mode4()
	{
        modeunlockbutton[0].SetActive(false);
        modeunlockbutton[1].SetActive(false);
        modeunlockbutton[2].SetActive(false);
        modeunlockbutton[3].SetActive(true);
        modeunlockbutton[4].SetActive(false);
        modeunlockbutton[5].SetActive(false);


        backbutton[0].SetActive(false);
		backbutton[1].SetActive(true);
		modeslection.SetActive(false);
		modes[3].SetActive(true);
	}
	
	public void mode5()
	{
        modeunlockbutton[0].SetActive(false);
        modeunlockbutton[1].SetActive(false);
        modeunlockbutton[2].SetActive(false);
        modeunlockbutton[3].SetActive(false);
        modeunlockbutton[4].SetActive(true);
        modeunlockbutton[5].SetActive(false);


        backbutton[0].SetActive(false);
		backbutton[1].SetActive(true);
		modeslection.SetActive(false);
		modes[4].SetActive(true);
	}
    public void mode6()
    {
        modeunlockbutton[0].SetActive(false);
        modeunlockbutton[1].SetActive(false);
        modeunlockbutton[2].SetActive(false);
        modeunlockbutton[3].SetActive(false);
        modeunlockbutton[4].SetActive(false);
        modeunlockbutton[5].SetActive(true);
        backbutton[0].SetActive(false);
        backbutton[1].SetActive(true);
        modeslection.SetActive(false);
        modes[5].SetActive(true);
    }



    public void levelpannel(int levels)
	{

		// The argument is only stored in currentlvl; levelno picks the scene. For example,
		// levelpannel4(7) stores 7 and loads "level4" three seconds later.
		currentlvl = levels;
		print (currentlvl);
		if (PlayerPrefs.GetInt("removeads") == 0)
		{
			  AdsManager.Instance.ShowInterstitial();
            
		}
        levelno = 1;
      
		loading.SetActive (true);
		
		// The load fires three seconds of scaled time after the tap, while the loading object is
		// visible. Each tap schedules its own call, and goestolevel reads levelno when it runs, so
		// the latest assignment decides the scene.
		Invoke ("goestolevel", 3f);


    }
	
	public void levelpannel2(int levels)
	{  
		currentlvl = levels;
		print (currentlvl);
		
		if (PlayerPrefs.GetInt("removeads") == 0)
		{
			AdsManager.Instance.ShowInterstitial();

		}
        levelno = 2;
       
        loading.SetActive (true);

        Invoke ("goestolevel", 3f);

     

    }
	
	public void levelpannel3(int levels)
	{
		currentlvl = levels;
		print (currentlvl);
		
		if (PlayerPrefs.GetInt("removeads") == 0)
		{
            // levelpannel3 to levelpannel6 also hide the banner before the interstitial, inside
            // the same "removeads" check.
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.ShowInterstitial();
			
		}
        levelno = 3;
      
		loading.SetActive (true);
		Invoke ("goestolevel", 3f);

       

    }
	
	public void levelpannel4(int levels)
	{
		
		
		currentlvl = levels;
		print (currentlvl);
		if (PlayerPrefs.GetInt("removeads") == 0)
		{
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.ShowInterstitial();
			
		}
        levelno = 4;
      
		loading.SetActive (true);
		
		Invoke ("goestolevel", 3f);
    }
	public void levelpannel5(int levels)
	{		
		
		
		currentlvl = levels;
		print (currentlvl);
		if (PlayerPrefs.GetInt("removeads") == 0)
		{
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.ShowInterstitial();
		}
		
		loading.SetActive (true);
        // levelno is set after loading is shown here, but still before the Invoke, so goestolevel
        // sees 5.
        levelno = 5;
        Invoke ("goestolevel", 3f);
    }

    public void levelpannel6(int levels)
    {


        currentlvl = levels;
        print(currentlvl);
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.ShowInterstitial();
        }

        loading.SetActive(true);
        levelno = 6;
        Invoke("goestolevel", 3f);
    }

    public void goestolevel()
    {
        // The native ad is destroyed before any branch is chosen. It is removed even when levelno
        // is outside 1 to 6 and no scene loads.
        AdsManager.Instance.nativeadddestroy();
        if (levelno == 1)
        {
            // The scene names are lowercase "level1" to "level6" and must match scenes in the
            // build settings.
            Application.LoadLevel("level1");

        }
        else if (levelno == 2)
        {
            Application.LoadLevel("level2");
        }
        else if (levelno == 3)
        {
            Application.LoadLevel("level3");
        }
        else if (levelno == 4)
        {
            Application.LoadLevel("level4");
        }
        else if (levelno == 5)
        {
            Application.LoadLevel("level5");

        }
        else if (levelno == 6)
        {
            Application.LoadLevel("level6");
        }

    }

	public void unlockalllevel1()
	{
        
        PlayerPrefs.SetInt("modeno1", 1);
	}
	public void unlockalllevel2()
	{
		
		
	}
	public void unlockalllevel3()
	{
		
		
	}
	public void unlockalllevel4()
	{

		
	}
	public void unlockalllevel5()
	{
		
		
	}
    public void unlockalllevel6()
    {


    }



}
