using UnityEngine;

public class oncollsionenterfail : MonoBehaviour
{
    public AudioClip planeairportnear;
    public AudioSource planesource;
    bool isadshow;
    // Use this for initialization
    void Start () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        // isadshow lets the fail and the sound run only on the first "enemy" contact, ignoring
        // later ones.
        if(col.gameObject.tag == "enemy" && !isadshow)
        {
            Gamemanagermain.Instance.onlevelfail();
            planesource.clip = planeairportnear;
            planesource.Play();
            isadshow = true;
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}
