/*
 * Makes four lights blink: they rest at 0.6 intensity, rise to 3 once the accumulated timer passes
 * one second, and drop back when it passes two, starting the cycle again.
 */
using UnityEngine;

public class lightstimer : MonoBehaviour {
    public Light[] lights;

    public float timerlight;

    // Use this for initialization
    void Start ()
    {
        lights[0].intensity = 0.6f;
        lights[1].intensity = 0.6f;
        lights[2].intensity = 0.6f;
        lights[3].intensity = 0.6f;
    }
	
	// Update is called once per frame
	void Update () {

        timerlight += Time.deltaTime;
        foreach (var lit in lights)
        {
            if (timerlight > 1)
            {
                lights[0].intensity = 3;
                lights[1].intensity = 3;
                lights[2].intensity = 3;
                lights[3].intensity = 3;
            }
            // Resetting timerlight to 0 here starts the next two-second cycle; the array needs at
            // least four entries for the fixed indexes used throughout.
            if (timerlight > 2 )
            {
                lights[0].intensity = 0.6f;
                lights[1].intensity = 0.6f;
                lights[2].intensity = 0.6f;
                lights[3].intensity = 0.6f;
                timerlight = 0;
            }
        }
    }
}
