/*
 * Runs the menu's store. Start and the first Update swap native ads and show the main panel, and
 * storedd opens the weapon browser. The next and back handlers move one weapon panel at a time.
 * The buy handlers spend "totalpoints" and set ownership keys that hide each buy button. The
 * select handlers write "Gun2" to "Gun5", and mainbackN closes the browser from weapon panel N.
 */
using UnityEngine;
using UnityEngine.UI;

public class storescreen : MonoBehaviour {

	public GameObject weapomselection;
    public GameObject quitmenu;
    public GameObject main;
    public GameObject storescreened;
	public GameObject shotgun;
	public GameObject ak47;
	public GameObject m4;
	public GameObject sniper;
	public GameObject buyyshotgun;
	public GameObject buyak477;
	public GameObject buym44;
	public GameObject buysniperr;

	public Text	totalScore;

	/// <summary>
	/// Makes the large native ad request happen once, on the first frame after Start has destroyed
	/// the previous native ad.
	/// </summary>
	public bool justone;

	// Use this for initialization
	void Start () {
        AdsManager.Instance.nativeadddestroy();
        justone = true;
		weapomselection.SetActive (false);
		quitmenu.SetActive (false);
		main.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {

		if(justone)
		{
			AdsManager.Instance.nativeaddLarge ();
			justone=false;
		}

		// The second argument is only GetInt's fallback for a missing key. Once "totalpoints"
		// exists, the label shows it unchanged; without it, the fallback is 0 plus "points".
		totalScore.text = ": "+ PlayerPrefs.GetInt ("totalpoints", PlayerPrefs.GetInt("totalpoints") + PlayerPrefs.GetInt ("points")).ToString ();
	
	}


	public void storedd()
	{
        AdsManager.Instance.nativeadddestroy();
        weapomselection.SetActive (true);
		quitmenu.SetActive (false);
		main.SetActive (false);
		// The browser opens on the sniper panel, the last of the shotgun, ak47, m4, sniper order that
		// next1 to next3 and back2 to back4 walk, so it hides the sniper's buy button when owned.
		sniper.SetActive (true);
		m4.SetActive (false);
		ak47.SetActive (false);
        storescreened.SetActive(true);
		shotgun.SetActive (false);
		if(PlayerPrefs.GetInt("sniper")== 1)
		{
			buysniperr.SetActive(false);
		}
	}



	
	public void next1()
	{
		// next1 to next3 advance through shotgun, ak47, m4 and sniper, and back2 to back4 step the
		// other way. Each hides the target's buy button when its ownership key is 1.
		shotgun.SetActive (false);
		ak47.SetActive (true);
		if (PlayerPrefs.GetInt ("ak47") == 1) {
			buyak477.SetActive(false);

		}

	}
	public void next2()
	{
		ak47.SetActive (false);
		m4.SetActive (true);
		if (PlayerPrefs.GetInt ("m4") == 1) {
			buym44.SetActive(false);
			
		}
	}
	public void next3()

	{
		m4.SetActive (false);
		sniper.SetActive (true);
		if (PlayerPrefs.GetInt ("sniper") == 1) {
			buysniperr.SetActive(false);
			
		}
	}
	public void back2()
	
	{
		shotgun.SetActive (true);
			if (PlayerPrefs.GetInt ("shotgun") == 1) {
			buyyshotgun.SetActive(false);
			}

			ak47.SetActive (false);
		}
	public void back3()
	{
		ak47.SetActive (true);
		if (PlayerPrefs.GetInt ("ak47") == 1) {
			buyak477.SetActive(false);
			
		}
		m4.SetActive (false);
	}
	public void back4()
	{
		m4.SetActive (true);
		if (PlayerPrefs.GetInt ("m4") == 1) {
			buym44.SetActive(false);
			
		}
		sniper.SetActive (false);
	}
	public void mainback1()
	{
        // Each mainback handler hides only the weapon panel it names: mainback1 closes shotgun,
        // mainback2 ak47, mainback3 m4 and mainback4 sniper.
        AdsManager.Instance.nativeaddLarge();
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.ShowStartApp();
        }
        shotgun.SetActive (false);
		storescreened.SetActive (false);
		weapomselection.SetActive (false);
		quitmenu.SetActive (false);
		main.SetActive (true);
	}
	public void mainback2()
	{
        AdsManager.Instance.nativeaddLarge();
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.ShowStartApp();
        }
        ak47.SetActive (false);
		storescreened.SetActive (false);
		weapomselection.SetActive (false);
		quitmenu.SetActive (false);
		main.SetActive (true);
	}
	public void mainback3()
	{
        AdsManager.Instance.nativeaddLarge();
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.ShowStartApp();
        }
        m4.SetActive (false);
		storescreened.SetActive (false);
		weapomselection.SetActive (false);
		quitmenu.SetActive (false);
		main.SetActive (true);
	}
	public void mainback4()
	{
        AdsManager.Instance.nativeaddLarge();
        if (PlayerPrefs.GetInt("removeads") == 0)
        {
            AdsManager.Instance.ShowStartApp();
        }
        weapomselection.SetActive (false);
		quitmenu.SetActive (false);
		main.SetActive (true);
		sniper.SetActive (false);
		storescreened.SetActive (false);

	}

	public void buyshotgun()
	{
		// The check is >=, so exactly 4500 points buys the shotgun and leaves 0. With 4000 points
		// nothing changes.
		if (PlayerPrefs.GetInt ("totalpoints") >= 4500)
		
		{
			buyyshotgun.SetActive(false);
			PlayerPrefs.SetInt ("shotgun", 1);
			PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") - 4500);
		}
	}
	public void buyak47()
	{
		// Prices fall from 4500 for the shotgun to 3500, 2500 and 1500. For example, 4000 points
		// buys the ak47 and leaves 500.
		if (PlayerPrefs.GetInt ("totalpoints") >= 3500)
			
		{
			buyak477.SetActive(false);
			PlayerPrefs.SetInt ("ak47", 1);
			PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") - 3500);
		}
	}
	public void buym4()
	{
		if (PlayerPrefs.GetInt ("totalpoints") >= 2500)
			
		{
			buym44.SetActive(false);
			PlayerPrefs.SetInt ("m4", 1);
			PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") - 2500);
		}

	}
	public void buysniper()
	{
		if (PlayerPrefs.GetInt ("totalpoints") >= 1500)
			
		{
			buysniperr.SetActive(false);
			PlayerPrefs.SetInt ("sniper", 1);
			PlayerPrefs.SetInt ("totalpoints", PlayerPrefs.GetInt ("totalpoints") - 1500);
		}
	}

	public void selectshotgun()
	{
		// Sets one key to 1 without clearing the other "Gun" keys, so several can be 1 at once.
		PlayerPrefs.SetInt("Gun2",1);
	}
	public void selectak47()
	{
		PlayerPrefs.SetInt("Gun3",1);
	}
	public void selectm4()
	{
		PlayerPrefs.SetInt("Gun4",1);
	}
	public void selectsniper()
	{
		PlayerPrefs.SetInt("Gun5",1);
	}
	 





}
