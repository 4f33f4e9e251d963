/*
 * Warns about low altitude once colliders have stayed in this trigger over 5 seconds, and past 30
 * fails the level by showing the fail panel, hiding the warning and pausing time.
 */
using UnityEngine;
using UnityEngine.UI;

public class trigerlowalitude : MonoBehaviour
{
    public float timeralitude;

    // Use this for initialization
    void Start () {
	
	}

    void OnTriggerStay(Collider col)
    {
        // The timer counts stay calls from any collider and is never reset, so leaving and
        // re-entering keeps the earlier total.
        timeralitude += Time.deltaTime;
        if (timeralitude > 5)
        {
            Debug.Log("Low Altitude stay");


            Gamemanagermain.Instance.lowalitude.SetActive(true);

        }

        if (timeralitude > 30)
        {
            Debug.Log("level fail alitude");

            Gamemanagermain.Instance.levelfailpanel.SetActive(true);
            Gamemanagermain.Instance.lowalitude.SetActive(false);

            Time.timeScale = 0;

        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {
            Debug.Log("Low Altitude exxxiitt");


            Gamemanagermain.Instance.lowalitude.SetActive(false);

        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}
