using UnityEngine;

/// <summary>
/// Same as paper, but it sets "hide2" instead of "hide".
/// </summary>
public class paper1 : MonoBehaviour {
    public GameObject paperr;

    void OnTriggerEnter(Collider other)
    {
       
        PlayerPrefs.SetInt("paper",PlayerPrefs.GetInt("paper") + 1);
        paperr.SetActive(false);
          PlayerPrefs.SetInt("hide2", 1);

            }
    // Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
