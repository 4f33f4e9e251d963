/*
 * Keeps a global mute setting in the PlayerPrefs key "Sound", applying it on start to
 * AudioListener.volume and to which of two buttons is shown, and flipping and saving it on each
 * click.
 */
using UnityEngine;

public class mutesounds : MonoBehaviour {

    public bool muted;
    public GameObject muteButton;
    public GameObject enableButton;

    // Use this for initialization
    void Start () {
        if (PlayerPrefs.GetString("Sound") == "muted")
        {
            AudioListener.volume = 0;
            muteButton.SetActive(true);
            enableButton.SetActive(false);
        }

        if (PlayerPrefs.GetString("Sound") == "enabled")
        {
            AudioListener.volume = 1;
            muteButton.SetActive(false);
            enableButton.SetActive(true);
        }

        // With no saved value neither branch above runs, so volume and buttons keep their scene
        // state and muted starts false.
        muted = PlayerPrefs.GetString("Sound") == "muted";
    }

    /// <summary>
    /// Each call flips the state and saves it, so the next Start restores the same setting.
    /// </summary>
    public void onClick()
    {
        if (!muted)
        {
            muteButton.SetActive(true);
            enableButton.SetActive(false);
            AudioListener.volume = 0;
            muted = true;
            PlayerPrefs.SetString("Sound", "muted");
        }
        else
        {
            muteButton.SetActive(false);
            enableButton.SetActive(true);
            AudioListener.volume = 1;
            muted = false;
            PlayerPrefs.SetString("Sound", "enabled");
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}
