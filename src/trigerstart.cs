/*
 * When a "Playertest"-tagged collider enters, hides the throttle speed-up prompt, turns on the
 * engine particles and plays the assigned clip on the plane's audio source.
 */
using UnityEngine;

public class trigerstart : MonoBehaviour {

    public AudioClip planeairportnear;
    public AudioSource planesource;

    // Use this for initialization
    void Start () {
	
	}
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {
            
        }
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {
            Gamemanagermain.Instance.trotlespeedupimg.SetActive(false);
            Gamemanagermain.Instance.particlesengine.SetActive(true);

            // Setting the clip before Play restarts the source with this sound on each entry.
            planesource.clip = planeairportnear;
            planesource.Play();

        }
    }
    // Update is called once per frame
    void Update () {
	
	}
}
