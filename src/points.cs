using UnityEngine;

/// <summary>
/// Holds no behaviour; points are tracked through PlayerPrefs.
/// </summary>
public class points : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
