/*
 * Hides the ad banner as soon as this object's scene starts.
 */
using UnityEngine;

public class mysctip :MonoBehaviour{


	void Start()
	{
        AdsManager.Instance.HideBanner();
        

    }
	
	void Update(){}
}
