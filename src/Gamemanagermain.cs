/*
 * Runs the in-flight gameplay scene: a countdown clock, the instruction, pause, quit, fail and
 * complete panels, and the scene changes between them. Start reads the level number that the
 * level-select screen stored in a static field, then either shows the instruction panel or starts
 * play at once. Update counts timermain down each frame, shows it as mm:ss on two labels, and
 * starts the fail path once when it reaches zero. Pause, fail and quit freeze play through the
 * global Time.timeScale and AudioListener.volume. The paths that resume play or change scene set
 * timeScale back to 1, because it outlives a scene load.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;



public class Gamemanagermain : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so it refers to the most recently awakened manager; Instance is null until an
	/// Awake has run.
	/// </summary>
	private static Gamemanagermain instance;
	public static Gamemanagermain Instance
	{
		get { return instance; }
	}
	/// <summary>
	/// Seconds left on the level clock, set outside this code. Update lowers it by Time.deltaTime
	/// each frame, so it stops falling while timeScale is 0.
	/// </summary>
	public float timermain;
	string timeString;
		public Text timermaintext;
	public Text timermaintext2;
	public GameObject popupone;
	public GameObject particlesengine;
	public GameObject particlefire;

public GameObject leveloneobjects;
public GameObject leveltwoobjects;
public GameObject levelthreeobjects;
public GameObject levelfourobjects;
public GameObject levelfiveobjects;
public GameObject levelssixobjects;
public GameObject levelssevenobjects;
public GameObject levelseightobjects;
public GameObject levelsnineobjects;
public GameObject levelstenobjects;
public GameObject levelselevenobjects;
public GameObject levelstwelveobjects;
public GameObject levelsthirteenobjects;
public GameObject levelsfourteenobjects;
public GameObject levelsfifteenobjects;
public GameObject levelssixteenobjects;
public GameObject levelsseventeenobjects;
public GameObject levelseightteenobjects;
public GameObject levelsnineteenobjects;
public GameObject levelstwentyteenobjects;




public GameObject AeroplanePrefab;
	public GameObject Startpanelinstrctn;
   /// <summary>
   /// Static, so it survives scene reloads. Only the first gameplay load in a run shows the
   /// instruction panel; later loads, such as a restart or a fail reload, go straight to
   /// playbtninstrct.
   /// </summary>
   public static bool startpannelbool = true;
	public GameObject levelfailpanel;
	
	public GameObject levelcompletepanel;
	public GameObject pausepanel;
	public GameObject quitpanel;
	public GameObject trottleupimgtxt;
	public GameObject speedslowimgtxt;
	public GameObject hitwaypointstxt;
	public GameObject tiltbackimgtxt;
	public GameObject brakeholdtxt;
	public GameObject trotlespeedupimg;
	public GameObject trottlehandupsimg;
	public GameObject lowalitude;
	public GameObject levelcomplteobject;
	public AudioClip airportsound;
	public AudioSource airportnew;
	public GameObject planeone;
	public GameObject planetwo;
	public GameObject camraone;
	public GameObject camratwo;

	public GameObject loadingscreengm;
	public GameObject headmovementzz;

/// <summary>
/// Guards Update so the fail sequence starts only once after the clock runs out.
/// </summary>
private bool levelfailed;

	private  Scrollbar bar;
	void Awake()
	{
		instance = this;
	}
	// Use this for initialization
	void Start ()
	{
		levelfailed = false;
		headmovementzz.SetActive (false);
		bar = this.gameObject.GetComponent<Scrollbar>();

		levelfailpanel.SetActive (false);
		// True only for levels 1 through 20. If LevelSelected is still 0, for example when this
		// scene is opened without going through the level menu, neither the panel nor play is
		// started and timeScale is left as it was.
		if (Levelsslection.LevelSelected==1 || Levelsslection.LevelSelected==2 || Levelsslection.LevelSelected==3 ||
			Levelsslection.LevelSelected==4 || Levelsslection.LevelSelected==5 || Levelsslection.LevelSelected==6 ||
			Levelsslection.LevelSelected==7 || Levelsslection.LevelSelected==8 || Levelsslection.LevelSelected==9  || 
			Levelsslection.LevelSelected==10 || Levelsslection.LevelSelected==11 || Levelsslection.LevelSelected==12 
			|| Levelsslection.LevelSelected==13 || Levelsslection.LevelSelected==14 || Levelsslection.LevelSelected==15 ||
			Levelsslection.LevelSelected==16 || Levelsslection.LevelSelected==17 || Levelsslection.LevelSelected==18  ||
			Levelsslection.LevelSelected==19 || Levelsslection.LevelSelected==20
		   ) 
		{
			print ("level slected jnb");
				if (startpannelbool) 
				{
					Startpanelinstrctn.SetActive (true);
					startpannelbool = false;
				}
				else 
				{
					playbtninstrct ();
				}

			Time.timeScale = 1f;


		}

	}

	/// <summary>
	/// Yields 61 times (counter 0 to 60) with zero-second waits, so the delay is counted in resumed
	/// frames rather than seconds. It then shows the head-movement object and hands off to
	/// headmoveOff2, which hides it again after 111 more yields.
	/// </summary>
	IEnumerator headmoveOff()
	{
		var counter = 0;
		while (counter <= 60)
		{
			yield return new WaitForSeconds(0f);
			counter++;
		}
		headmovementzz.SetActive (true);
		StartCoroutine ("headmoveOff2");
	}

	IEnumerator headmoveOff2()
	{
		var counter = 0;
		while (counter <= 110)
		{
			yield return new WaitForSeconds(0f);
			counter++;
		}
		headmovementzz.SetActive (false);
	}


	//play btn
	public void playbtninstrct()
	{
		Startpanelinstrctn.SetActive (false);
		airportnew.Play ();
		Time.timeScale = 1f;
		StartCoroutine ("headmoveOff");
	}




	//back btn
	public void onbackbtninxtrct()
	{
		// Time scale is reset after the load call because it is global and would otherwise keep
		// whatever value the last panel set.
		Application.LoadLevel (2);
		Time.timeScale = 1f;
	}
	#region main gameplay scripts

	//level Fail
	public void onlevelfail()
	{
		

		// The panel and coroutine are started before timeScale drops to 0, which freezes
		// time-scaled movement while failedscen runs.
		AdsManager.Instance.ShowInterstitial ();
		levelfailpanel.SetActive (true);
		AudioListener.volume = 0f;
		StartCoroutine ("failedscen");
		Time.timeScale = 0f;


	}
	/// <summary>
	/// After 21 yields it restores time, hides the panel and loads scene 3, the index the level
	/// menu loads for play. LevelSelected is static and is not changed here, so the same level
	/// starts again.
	/// </summary>
	IEnumerator failedscen()
	{
		var counter = 0;
		while (counter <= 20)
		{
			yield return new WaitForSeconds(0f);
			counter++;
		}
		Time.timeScale = 1f;
		levelfailpanel.SetActive (false);
		Application.LoadLevel (3);
		AudioListener.volume = 1f;
		Time.timeScale = 1f;
	}
	//level fail restart
	public void onRestart()
	{
		levelfailpanel.SetActive (false);
		// Reloads the current scene index and restores the volume and time that onlevelfail or
		// onpause set to zero.
		Application.LoadLevel (Application.loadedLevel);
		AudioListener.volume = 1f;
		Time.timeScale = 1f;
	}
	//lvl fail restart button
	public void onrestartlvlfail()
	{
		levelfailpanel.SetActive (false);
		Application.LoadLevel (3);
		AudioListener.volume = 1f;
		Time.timeScale = 1f;
	}
	//restart from pause panel
	public void onRestartpausepanel()
	{
		levelfailpanel.SetActive (false);
		Application.LoadLevel (Application.loadedLevel);
		AudioListener.volume = 1f;
		Time.timeScale = 1f;
	}
	//goes to the main menu
	public void onmainmenu()
	{
		Application.LoadLevel (1);
		Time.timeScale = 1f;
	}
	//next level
	public void onnextlevel()
	{
		Application.LoadLevel (2);
		Time.timeScale = 1f;
	}
	//pause panel
	public void onpause()
	{
		// Pausing both freezes time and mutes all audio; onresume undoes both and hides the banner
		// shown here.
		pausepanel.SetActive (true);
		AdsManager.Instance.ShowInterstitial ();
		AdsManager.Instance.ShowSmartBannerAtTop ();
		Time.timeScale = 0f;
		AudioListener.volume = 0f;


	}
	//resume from pause panel
	public void onresume()
	{
		

		pausepanel.SetActive (false);
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		AdsManager.Instance.HideBanner ();
	}
	//quit panel
	public void onquit()

	{
		quitpanel.SetActive (true);
		// Only time is frozen here and volume is left as it is, while onno resets both.
		Time.timeScale = 0f;
	}
	//yes quit
	public void onyes()
	{
		Application.Quit();
	}
	//No quit
	public void onno()
	{
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		quitpanel.SetActive (false);
		
	}
	//Level complete panel
	public void onlevelcomplete()
	{
		
		// Unlocked counts levels cleared in order and advances only when the finished level is the
		// one just past that count. With Unlocked 4, finishing level 5 sets it to 5, but replaying
		// level 3 leaves it at 4. Levelsslection reads this key to hide lock covers.
		if (Levelsslection.LevelSelected == UnityEngine.PlayerPrefs.GetInt("Unlocked", 0) + 1) {
			UnityEngine.PlayerPrefs.SetInt("Unlocked", UnityEngine.PlayerPrefs.GetInt("Unlocked", 0) + 1);
		}
	}
	//rate our game
	public void onrateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.norvilio_Tech.vrairplane.pilotflight.Simulation");
	}
	#endregion
	#region time string method

	//display time for timer
	public string GetTimeString(int timeTkn)
	{
		// Splits whole seconds into minutes and seconds and pads each part below 10 with a leading
		// zero. For example, 125 gives 2 and 5, shown as 02:05, and 605 gives 10 and 5, shown as
		// 10:05. Minutes are not capped at 99.
		int min = timeTkn / 60;
		int sec = timeTkn % 60;

		if (sec < 10 && min < 10) {
			timeString = "0" + min.ToString () + ":0" + sec.ToString ();
		} else if (sec > 9 && min < 10) {
			timeString = "0" + min.ToString () + ":" + sec.ToString ();
		} else if (sec < 10 && min > 9) {
			timeString = min.ToString () + ":0" + sec.ToString ();
		} else {
			timeString = min.ToString () + ":" + sec.ToString ();
		}
		return timeString;
	}

	//stop timer
	public void ontimerstop()
	{
		// Sets the clock to exactly 0 so the labels read 00:00 after the time-out.
		timermain = 0;
	}
	#endregion
	#region update method
	// Update is called once per frame
	void Update ()
	{
		// The clock is lowered and both labels refreshed before the check. On the frame that
		// crosses zero, (int) truncates a value such as -0.4 to 0, so the labels show 00:00 before
		// the fail starts.
		timermain -= Time.deltaTime;
		timermaintext.text = string.Format ("{00:00}", timermain);
		timermaintext.text = GetTimeString ((int)timermain);
		timermaintext2.text = GetTimeString ((int)timermain);
		// Once the fail starts, onlevelfail sets timeScale to 0, so deltaTime is 0 and timermain
		// stays at the 0 set by ontimerstop until the scene changes.
		if (timermain <= 0) { 
			if (!levelfailed) {
				onlevelfail ();
				ontimerstop ();
				levelfailed = true;
			}
		}
	}
	#endregion
}
