/*
 * Shows the red object and hides the green one on start; entering or leaving the trigger with a
 * "Playertest"-tagged collider only logs a message, leaving both objects as they are.
 */
using UnityEngine;

public class trigerenter : MonoBehaviour {

    public GameObject Redobject;
    public GameObject greenobject;

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {
            Debug.Log("Player exit");
            
        }
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {
            Debug.Log("Player enter in trigger");

        }
    }

    // Use this for initialization
    void Start () {
        Redobject.SetActive(true);
        greenobject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
