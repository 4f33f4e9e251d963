using UnityEngine;

public class hidebannez : MonoBehaviour {

    // Use this for initialization
    void Start () {
        AdsManager.Instance.HideBanner();

    }
    void Awake()
    {
        // Awake runs before Start, so sleep is disabled before the banner is hidden.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    // Update is called once per frame
    void Update () {
	
	}
}
