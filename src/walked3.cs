/*
 * The same back-and-forth walker, between x 127 and -560 with headings of 100 and 277. It uses the
 * same turn flags and the same 0.3 second ResetRot.
 */
using UnityEngine;

public class walked3 : MonoBehaviour {
    public Animation anim;
    public float speed = 0.05f;
    public bool walking = true;
    private bool rotate = false;
    private bool rotated = false;


    /// <summary>
    /// PingPong caps t at 0.025, so only 2.5 percent of this span is used. x moves between 127 and
    /// about 109.83, half a second each way at speed 0.05.
    /// </summary>
    private Vector3 pos1 = new Vector3(127, 93, -20);
    private Vector3 pos2 = new Vector3(-560, 93, -20);

    /// <summary>
    /// Stops the lerp and the walk crossfade. The z checks in Update keep running.
    /// </summary>
    public void waked()
    {
        walking = false;
        rotate = false;
    }

    void Start()
    {
        anim = GetComponent<Animation>();
    }
    public void trans()
    {
        transform.localEulerAngles = new Vector3(0f, 100f, 0f);
        Invoke("ResetRot", 0.3f);


    }
    public void trnsd()
    {
        transform.localEulerAngles = new Vector3(0f, 277f, 0f);
        Invoke("ResetRot", 0.3f);

    }
    void ResetRot()
    {
        rotate = false;
        rotated = false;
    }
    void Update()
    {

        if (walking)
        {
            transform.position = Vector3.Lerp(pos1, pos2, Mathf.PingPong(Time.time * speed, 0.025f));
            anim.CrossFade("walk");
        }
        if (transform.position.z >= 253 && !rotate)
        {
            trans();
            rotate = true;
        }
        if (transform.position.z <= 227 && !rotated)
        {
            trnsd();
            rotated = true;
        }

    }
}
