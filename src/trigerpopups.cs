/*
 * Shows the tilt-back and throttle prompts and turns the engine particles off when the scene
 * starts, then hides all three once a "Playertest"-tagged collider enters the trigger.
 */
using UnityEngine;

public class trigerpopups : MonoBehaviour {

    // Use this for initialization
    void Start () {

        Gamemanagermain.Instance.tiltbackimgtxt.SetActive(true);
        Gamemanagermain.Instance.trottlehandupsimg.SetActive(true);
        Gamemanagermain.Instance.particlesengine.SetActive(false);
        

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
            // Particles are turned off here as in Start; trigerstart and trigerforspeedslow are
            // where they get switched back on.
            Gamemanagermain.Instance.tiltbackimgtxt.SetActive(false);
            Gamemanagermain.Instance.trottlehandupsimg.SetActive(false);
            Gamemanagermain.Instance.particlesengine.SetActive(false);
            Debug.Log("triger popup is enter");

        }
    }
    // Update is called once per frame
    void Update () {
	
	}
}
