/*
 * Completes the level once colliders have stayed in this trigger long enough, then after a short
 * coroutine delay advances the selected level, saves unlock progress and reloads the play scene.
 * OnTriggerStay drives a timer, calls the game manager's completion handler, shows its panel and
 * pauses time. The static ontimed flag lets the coroutine and interstitial ad start only once per
 * scene load, and the panel's active state keeps later stay events from repeating the completion.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class trigerlevelcomplte : MonoBehaviour {

    public float timerlvlcomp;

    // Use this for initialization
    public static bool ontimed = true;
    void Start () {
        ontimed = true;
    }

    void OnTriggerStay(Collider col)
    {

        // The timer grows on every stay call for any collider, before the tag is checked, so other
        // colliders inside also count toward the 35 seconds.
        timerlvlcomp += Time.deltaTime;
        if (timerlvlcomp > 35)
        {
            if (col.gameObject.tag == "Playertest")
            {
                if (!Gamemanagermain.Instance.levelcompletepanel.activeSelf)
                {
                    Gamemanagermain.Instance.onlevelcomplete();
                    Gamemanagermain.Instance.levelcompletepanel.SetActive(true);
                    if (ontimed)
                    {
                        StartCoroutine("nextlevelscene");

                        AdsManager.Instance.ShowInterstitial();
                        ontimed = false;
                    }
                    // Freezes play behind the panel; nextlevelscene sets timeScale back to 1 after
                    // starting the load.
                    Time.timeScale = 0;
                }
            }
        }

    }

    IEnumerator nextlevelscene()
    {
        // Loops 51 times (counter 0 through 50), yielding a zero-second wait on each pass to delay
        // the level switch.
        int counter = 0;
        while (counter <= 50)
        {
            yield return new WaitForSeconds(0f);
            counter++;

            
        }

        // Each branch moves LevelSelected up by one and stores the finished level as Unlocked; for
        // example level 5 becomes 6 with Unlocked 5. Level 20 is the last: it stays 20 and
        // Unlocked is saved as 19. Any other value changes neither.
        if (Levelsslection.LevelSelected == 1)
        {
            Levelsslection.LevelSelected = 2;
            PlayerPrefs.SetInt("Unlocked", 1);
        }

        else if (Levelsslection.LevelSelected == 2)
        {
            Levelsslection.LevelSelected = 3;
            PlayerPrefs.SetInt("Unlocked", 2);
        }

        else if (Levelsslection.LevelSelected == 3)
        {
            Levelsslection.LevelSelected = 4;
            PlayerPrefs.SetInt("Unlocked", 3);
        }

        else if (Levelsslection.LevelSelected == 4)
        {
            Levelsslection.LevelSelected = 5;
            PlayerPrefs.SetInt("Unlocked", 4);
        }

        else if (Levelsslection.LevelSelected == 5)
        {
            Levelsslection.LevelSelected = 6;
            PlayerPrefs.SetInt("Unlocked", 5);
        }

        else if (Levelsslection.LevelSelected == 6)
        {
            Levelsslection.LevelSelected = 7;
            PlayerPrefs.SetInt("Unlocked", 6);
        }

        else if (Levelsslection.LevelSelected == 7)
        {
            Levelsslection.LevelSelected = 8;
            PlayerPrefs.SetInt("Unlocked", 7);
        }

        else if (Levelsslection.LevelSelected == 8)
        {
            Levelsslection.LevelSelected = 9;
            PlayerPrefs.SetInt("Unlocked", 8);
        }

        else if (Levelsslection.LevelSelected == 9)
        {
            Levelsslection.LevelSelected = 10;
            PlayerPrefs.SetInt("Unlocked", 9);
        }

        else if (Levelsslection.LevelSelected == 10)
        {
            Levelsslection.LevelSelected = 11;
            PlayerPrefs.SetInt("Unlocked", 10);
        }

        else if (Levelsslection.LevelSelected == 11)
        {
            Levelsslection.LevelSelected = 12;
            PlayerPrefs.SetInt("Unlocked", 11);
        }

        else if (Levelsslection.LevelSelected == 12)
        {
            Levelsslection.LevelSelected = 13;
            PlayerPrefs.SetInt("Unlocked", 12);
        }

        else if (Levelsslection.LevelSelected == 13)
        {
            Levelsslection.LevelSelected = 14;
            PlayerPrefs.SetInt("Unlocked", 13);
        }

        else if (Levelsslection.LevelSelected == 14)
        {
            Levelsslection.LevelSelected = 15;
            PlayerPrefs.SetInt("Unlocked", 14);
        }

        else if (Levelsslection.LevelSelected == 15)
        {
            Levelsslection.LevelSelected = 16;
            PlayerPrefs.SetInt("Unlocked", 15);
        }

        else if (Levelsslection.LevelSelected == 16)
        {
            Levelsslection.LevelSelected = 17;
            PlayerPrefs.SetInt("Unlocked", 16);
        }

        else if (Levelsslection.LevelSelected == 17)
        {
            Levelsslection.LevelSelected = 18;
            PlayerPrefs.SetInt("Unlocked", 17);
        }

        else if (Levelsslection.LevelSelected == 18)
        {
            Levelsslection.LevelSelected = 19;
            PlayerPrefs.SetInt("Unlocked", 18);
        }

        else if (Levelsslection.LevelSelected == 19)
        {
            Levelsslection.LevelSelected = 20;
            PlayerPrefs.SetInt("Unlocked", 19);
        }

        else if (Levelsslection.LevelSelected == 20)
        {
            Levelsslection.LevelSelected = 20;
            PlayerPrefs.SetInt("Unlocked", 19);
        }

        // Scene index 3 plays the selected level.
        Application.LoadLevel(3);
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update () {
	
	}
}
