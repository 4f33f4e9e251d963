using UnityEngine;

public class trigerrhitt : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        // Any entering collider shows the text, but only the player's exit hides it again.
        Gamemanagermain.Instance.hitwaypointstxt.SetActive(true);

    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {
            Gamemanagermain.Instance.hitwaypointstxt.SetActive(false);
            Debug.Log("hit hit");

        }
    }
    // Update is called once per frame
    void Update () {
	
	}
}
