/*
 * Colours a sprite red at start and green when a "Playertest"-tagged collider enters; the clip
 * plays on any entry, since it comes before the tag check.
 */
using UnityEngine;

public class triggerrrrrrtetttstt : MonoBehaviour {

    public SpriteRenderer sprite;



    public float timer;
    public AudioClip planeairportnear;
    public AudioSource planesource;
    // Use this for initialization
    void Start () {

        sprite.color = Color.red;
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Playertest")
        {
            Debug.Log("Exit");

        }
    }

    void OnTriggerEnter(Collider col)
    {
        planesource.clip = planeairportnear;
        planesource.Play();
        if (col.gameObject.tag == "Playertest")
        {
            Debug.Log("triger is enter");
            sprite.color = Color.green;




        }

    }
   

    // Update is called once per frame
    void Update () {
        // Accumulates elapsed scaled time; nothing in this class reads timer.
        timer += Time.deltaTime;
    }
}
