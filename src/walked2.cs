/*
 * Moves this character back and forth on x while playing "walk". It snaps its heading to fixed
 * angles when z crosses set limits, and ResetRot rearms both turns 0.3 seconds later.
 */
using UnityEngine;

public class walked2 : MonoBehaviour {
	public Animation anim;
	public float speed = 0.05f;
	public bool walking = true;
	private bool  rotate = false;
	private bool rotated = false;

	
	private Vector3 pos1 = new Vector3(94, 93, -14);
	private Vector3 pos2 = new Vector3(1000, 93, -14);
	
	public void waked(){
		walking = false;
		rotate = false;	
	}
	
	void Start () {
		anim = GetComponent<Animation>();   
	}
	public void trans()
	{
		transform.localEulerAngles = new Vector3 (0f, 270f, 0f);
		Invoke ("ResetRot", 0.3f);
		
		
	}
	public void trnsd()
	{
		transform.localEulerAngles = new Vector3(0f, 102f, 0f);
		Invoke ("ResetRot", 0.3f);
		
	}
	void ResetRot()
	{
		rotate = false;
		rotated = false;
	}
	void Update () {
		
		if(walking)
		{
			// PingPong keeps t between 0 and 0.025, so x runs from 94 to about 116.65, taking 0.5
			// s each way at speed 0.05.
			transform.position = Vector3.Lerp(pos1, pos2, Mathf.PingPong(Time.time*speed, 0.025f));
			anim.CrossFade ("walk");
		}
		if(transform.position.z >= 253 && !rotate)
		{
			trans ();
			rotate = true;
		}
		if(transform.position.z <= 227 && !rotated)
		{
			trnsd();
			rotated = true;
		}
		
	}
}
