using UnityEngine;

public class oncollsionenterfail : MonoBehaviour
{
    public AudioClip planeairportnear;
    public AudioSource planesource;
    bool levelfailed;
    // Use this for initialization
    void Start () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        // levelfailed lets the fail and the sound run only on the first "enemy" contact, ignoring
        // later ones.
        if(col.gameObject.tag == "enemy" && !levelfailed)
        {
            Gamemanagermain.Instance.onlevelfail();
            planesource.clip = planeairportnear;
            planesource.Play();
            levelfailed = true;
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}
