/*
 * Plays the named clip on this object's AudioSource; an unknown name plays nothing.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioClip[] Clips;

	public void Play_Fx(string nombre)
	{
		foreach (AudioClip c in Clips) {
			if (c.name == nombre) {
				audio.clip = c;
				audio.Play();
			}
		}
	}
}
