/*
 * Handles the main menu. Play shows a loading view and an interstitial, then loads the LevelsMenu
 * scene after a short delay counted in frames. Escape toggles a quit panel that freezes time,
 * mutes audio and hides gameoneadd. The store buttons open external pages.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Mainmenu : MonoBehaviour {

    public GameObject quitpanel;

	public GameObject gameoneadd;
	public GameObject loadingz;

	public void OnPlay()
	{
		loadingz.SetActive (true);
		AdsManager.Instance.ShowInterstitial ();
		StartCoroutine ("lvlmenu");
	}
	/// <summary>
	/// Delays the load for 31 resumed frames after the loading view is shown.
	/// </summary>
	IEnumerator lvlmenu()
	{
		var counter = 0;
		while (counter <= 30)
		{
			yield return new WaitForSeconds(0f);
			counter++;
		}
		SceneManager.LoadScene ("LevelsMenu");

	}

		public void onyes()
	{
		Application.Quit();
	}


	public void onno()
	{
			quitpanel.SetActive (false);
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
		gameoneadd.SetActive (true);

	}

	#region drivingadd
	public void onrateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.norvilio_Tech.vrairplane.pilotflight.Simulation");
	}

	public void rollercoaster()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.norvilio_Tech.rollercoaster.mass.transport");
	}


	public void gametruckcar()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.heavy.truck.cars.transport");
	}
	#endregion

	void Start()
	{
	}


	void Update ()
        {
		// Both branches check activeSelf, so each Escape press either opens or closes the panel,
		// never both in the same frame.
		if (Input.GetKeyDown (KeyCode.Escape) && quitpanel.activeSelf == false) {
				quitpanel.SetActive (true);
				gameoneadd.SetActive (false);
				Time.timeScale = 0f;
				AudioListener.volume = 0f;
				
		}

		else if (Input.GetKeyDown (KeyCode.Escape) && quitpanel.activeSelf == true) {
			quitpanel.SetActive (false);
			gameoneadd.SetActive (true);
				Time.timeScale = 1f;
				AudioListener.volume = 1f;
		}
       
    }
}
