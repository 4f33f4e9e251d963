/*
 * Loads a StartApp ad on start and quits the app when Escape is released and the wrapper's back
 * handler returns false.
 */
using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour
{
    void Start()
    {
        StartAppWrapper.loadAd();
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape) && !StartAppWrapper.onBackPressed(gameObject.name))
        {
            exit();
        }
    }
  

    private void exit()
    {
        Application.Quit();
    }
}
