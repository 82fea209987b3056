/*
 * Plays one-shot clips on request: another script sets a flag, as playercontrol does with isEnd,
 * and the next Update plays the matching clip once and clears the flag.
 */
using UnityEngine;

public class playsound : MonoBehaviour {

    public AudioClip playDestroy;
    public AudioClip playStar;
    public AudioClip playTeleport;

    public bool isDestroy;
    public bool isStar;
    public bool isEnd;
    void Start () {
        // The flags start cleared, so no clip plays when the scene loads.
        isStar = false;
        isDestroy = false;
        isEnd = false;
	}
	
	// Update is called once per frame
	void Update () {
	    if(isStar)
        {
            audio.PlayOneShot(playStar);
            isStar = false;
        }
        if (isDestroy)
        {
            audio.PlayOneShot(playDestroy);
            isDestroy = false;
        }
        if (isEnd)
        {
            audio.PlayOneShot(playTeleport);
            isEnd = false;
        }

	}
}
