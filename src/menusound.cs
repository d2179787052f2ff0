using UnityEngine;

// Plays the menu object's sound on each panel change that mynewmeu sends as SoundNew; the sound toggle
// disables that AudioSource, so nothing plays while sound is off.
public class menusound : MonoBehaviour {

	void SoundNew () {
		audio.Play();
	}
}
