/*
 * Plays an optional intro clip once and then switches the AudioSource to a looping clip. Without
 * an intro, the loop starts at once.
 */
using UnityEngine;

public class MusicPlayerTema : MonoBehaviour {
	
    public AudioClip intro, loop;
 
    void Start () {
        if (intro != null) {
            audio.clip = intro;
            audio.Play ();
            // Scheduled 0.02 seconds before the intro's length runs out, so the switch lands just
            // before the intro finishes.
            Invoke ("playLoop", intro.length - 0.02f);
        } else {
            audio.clip = loop;
            audio.Play ();
            audio.loop = true;
        }
    }
 
    void playLoop () {
        audio.clip = loop;
        audio.Play ();
        audio.loop = true;
    }
}
