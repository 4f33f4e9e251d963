/*
 * Drives the level-select screen. On Start it hides one lock cover for each level already cleared.
 * Each level button passes its number to ButtonClick, which stores it in the static LevelSelected
 * and loads gameplay scene 3. The gameplay manager reads LevelSelected in its own Start, so the
 * value must be set before the load; because it is static, it lasts across scene changes. Around
 * the load, ButtonClick also hides the top banner and, for some levels, shows an interstitial
 * through AdsManager; several levels skip the ads when the Removeads preference is set.
 */
using UnityEngine;
using System.Collections;
public class Levelsslection : MonoBehaviour
	{
	/// <summary>
	/// Assigned in Awake; holds the most recently awakened selector.
	/// </summary>
	private static Levelsslection instance;
	public static Levelsslection Instance{
		get{ return instance;}
	}
	/// <summary>
	/// The level number chosen on this screen. It is 0 until a button is pressed in the current run
	/// and is not saved to PlayerPrefs.
	/// </summary>
	public static int LevelSelected;
	/// <summary>
	/// Lock covers, one per button. Index i is hidden once Unlocked is at least i + 1, so Start
	/// throws IndexOutOfRangeException if the array is shorter than the number of cleared levels it
	/// checks, up to 19.
	/// </summary>
	[SerializeField]
	private GameObject[] LockedeBtn;
	public GameObject loadinglevelsscren;
	void Awake()
		{
			instance = this;
		}
	void Start()
	{
		loadinglevelsscren.SetActive (false);
		// GetInt without a default returns 0 when the key is missing, so a fresh install keeps
		// every cover shown. For example, Unlocked 3 hides entries 0, 1 and 2 and leaves the rest
		// shown.
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=1)
		{
			LockedeBtn [0].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=2)
		{
			LockedeBtn [1].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=3)
		{
			LockedeBtn [2].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=4)
		{
			LockedeBtn [3].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=5)
		{
			LockedeBtn [4].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=6)
		{
			LockedeBtn [5].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=7)
		{
			LockedeBtn [6].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=8)
		{
			LockedeBtn [7].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=9)
		{
			LockedeBtn [8].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=10)
		{
			LockedeBtn [9].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=11)
		{
			LockedeBtn [10].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=12)
		{
			LockedeBtn [11].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=13)
		{
			LockedeBtn [12].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=14)
		{
			LockedeBtn [13].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=15)
		{
			LockedeBtn [14].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=16)
		{
			LockedeBtn [15].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=17)
		{
			LockedeBtn [16].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=18)
		{
			LockedeBtn [17].SetActive (false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("Unlocked")>=19)
		{
			LockedeBtn [18].SetActive (false);
		}



	}

		/// <summary>
		/// Leaves the already active loading screen up for 41 resumed frames, then hides the banner
		/// and loads scene 3.
		/// </summary>
		IEnumerator levelcallingz()
		{
		var counter = 0;
		while (counter <= 40)
		{
			yield return new WaitForSeconds(0f);
			counter++;
		}
		AdsManager.Instance.HideBanner();
		Application.LoadLevel (3);
		}

		/// <summary>
		/// Matches the button's string exactly, so names other than "1" to "20" fall through every
		/// branch and do nothing. LevelSelected is set before each load call because the gameplay
		/// scene reads it when it starts.
		/// </summary>
		public void ButtonClick(string btnname)

		{

		// Levels 1 to 3 leave the load to levelcallingz; all other levels load at once inside this
		// handler.
		if (btnname == "1") {
			LevelSelected = 1;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");

			}
		else if (btnname == "2") {
				LevelSelected = 2;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			}
		else if (btnname == "3") {
				LevelSelected = 3;
			loadinglevelsscren.SetActive (true);
			StartCoroutine ("levelcallingz");
			}
		else if (btnname == "4") {
			LevelSelected = 4;
			loadinglevelsscren.SetActive (true);
			// The calls after LoadLevel still run, because the method carries on past the load
			// request.
			Application.LoadLevel (3);
			AdsManager.Instance.HideBanner();
		}
		else if (btnname == "5") {
			print (btnname);
				LevelSelected = 5;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);

			AdsManager.Instance.HideBanner();
			AdsManager.Instance.ShowInterstitial();
		

			}
		else if (btnname == "6") {
				LevelSelected = 6;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);
			AdsManager.Instance.HideBanner();
			AdsManager.Instance.ShowInterstitial();
			}
		else if (btnname == "7") {
				LevelSelected = 7;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);
		
				// Here and for levels 10 to 20, both ad calls are skipped when Removeads is
				// nonzero. Levels 5, 6, 8 and 9 show the interstitial without this check, and
				// level 4 shows none.
				if (UnityEngine.PlayerPrefs.GetInt("Removeads", 0) == 0) 
				{
					AdsManager.Instance.ShowInterstitial();
				AdsManager.Instance.HideBanner();

				}
			}
		else if (btnname == "8") {
				LevelSelected = 8;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);
			AdsManager.Instance.ShowInterstitial();
			AdsManager.Instance.HideBanner();
			}
		

		else if (btnname == "9") {
				LevelSelected = 9;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);
			AdsManager.Instance.ShowInterstitial();
			AdsManager.Instance.HideBanner();
			}

		else if (btnname == "10") {
				LevelSelected = 10;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);

				if (UnityEngine.PlayerPrefs.GetInt("Removeads", 0) == 0) 
				{
					AdsManager.Instance.ShowInterstitial();
				AdsManager.Instance.HideBanner();

				}
			}
		else if (btnname == "11") {

			loadinglevelsscren.SetActive (true);
				LevelSelected = 11;
			Application.LoadLevel (3);
				if (UnityEngine.PlayerPrefs.GetInt("Removeads", 0) == 0) 
				{
					AdsManager.Instance.ShowInterstitial();
				AdsManager.Instance.HideBanner();

				}
			}
		else if (btnname == "12") {
				LevelSelected = 12;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);

				if (UnityEngine.PlayerPrefs.GetInt("Removeads", 0) == 0) 
				{
					AdsManager.Instance.ShowInterstitial();
				AdsManager.Instance.HideBanner();

				}
			}
		else if (btnname == "13") {
				LevelSelected = 13;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);
  
				if (UnityEngine.PlayerPrefs.GetInt("Removeads", 0) == 0) 
				{
					AdsManager.Instance.ShowInterstitial();
				AdsManager.Instance.HideBanner();

				}
			}
		else if (btnname == "14") {
				LevelSelected = 14;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);

				if (UnityEngine.PlayerPrefs.GetInt("Removeads", 0) == 0) 
				{
					AdsManager.Instance.ShowInterstitial();
				AdsManager.Instance.HideBanner();

				}
			}
		else if (btnname == "15") {
				LevelSelected = 15;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);

				if (UnityEngine.PlayerPrefs.GetInt("Removeads", 0) == 0) 
				{
					AdsManager.Instance.ShowInterstitial();
				AdsManager.Instance.HideBanner();

				}
			}
		else if (btnname == "16") {
				LevelSelected = 16;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);

				if (UnityEngine.PlayerPrefs.GetInt("Removeads", 0) == 0) 
				{
					AdsManager.Instance.ShowInterstitial();
				AdsManager.Instance.HideBanner();

				}
			}
		else if (btnname == "17") {
				LevelSelected = 17;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);

				if (UnityEngine.PlayerPrefs.GetInt("Removeads", 0) == 0) 
				{
					AdsManager.Instance.ShowInterstitial();
				AdsManager.Instance.HideBanner();

				}
			}
			else if (btnname == "18") {
				LevelSelected = 18;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);

				if (UnityEngine.PlayerPrefs.GetInt("Removeads", 0) == 0) 
				{
					AdsManager.Instance.ShowInterstitial();
				AdsManager.Instance.HideBanner();

				}
			}
		else if (btnname == "19") {
				LevelSelected = 19;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);

				if (UnityEngine.PlayerPrefs.GetInt("Removeads", 0) == 0) 
				{
					AdsManager.Instance.ShowInterstitial();
				AdsManager.Instance.HideBanner();

				}
			}
		else if (btnname == "20") {
				LevelSelected = 20;
			loadinglevelsscren.SetActive (true);
			Application.LoadLevel (3);

				if (UnityEngine.PlayerPrefs.GetInt("Removeads", 0) == 0) 
				{
					AdsManager.Instance.ShowInterstitial();
				AdsManager.Instance.HideBanner();

				}
			}
		}

	/// <summary>
	/// Returns to scene 1 and restores normal time, since timeScale carries over from any scene
	/// that froze it. The banner is shown again on the way out.
	/// </summary>
	public void bckbtnlvl()
	{

		Application.LoadLevel (1);
		Time.timeScale = 1f;
		AdsManager.Instance.ShowSmartBannerAtTop();

	}
	// Update is called once per frame
	void Update ()
	{
	}
}
