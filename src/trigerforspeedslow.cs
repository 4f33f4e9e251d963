/*
 * While a "Playertest"-tagged collider is inside, shows the game manager's speed-slow prompt;
 * entering also plays the assigned clip and switches on the engine particles.
 */
using UnityEngine;

public class trigerforspeedslow : MonoBehaviour
{
    public float timerspeed;
    public AudioClip planeairportnear;
    public AudioSource planesource;
    // Use this for initialization
    void Start ()
    {
        // Hiding the prompt at start means it appears only after an entry; exit hides it again but
        // leaves the particles on.
        Gamemanagermain.Instance.speedslowimgtxt.SetActive(false);
    }


    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {
            planesource.clip = planeairportnear;
            planesource.Play();
            Gamemanagermain.Instance.speedslowimgtxt.SetActive(true);
            Gamemanagermain.Instance.particlesengine.SetActive(true);
            Debug.Log("speed slow kero");
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {
            Gamemanagermain.Instance.speedslowimgtxt.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update () {
	
	}
}
