using UnityEngine;

/// <summary>
/// Note pickup: any collider entering the trigger counts as one note.
/// </summary>
public class paper : MonoBehaviour {
    public GameObject paperr;

    void OnTriggerEnter(Collider other)
    {
       
        // Read-modify-write on the shared counter; a second trigger before the note is hidden adds
        // another note.
        PlayerPrefs.SetInt("paper",PlayerPrefs.GetInt("paper") + 1);
        paperr.SetActive(false);
        PlayerPrefs.SetInt("hide", 1);

            }
    // Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
