using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class TheMusic : MonoBehaviour {
	
	// This makes music go louder or quieter
	// Used to preserve AudioSource 'volume' variable
	// You need the timer to regulate how frequently the Update executes these commands.
	public bool isgettinglouder;
	public bool isgettingquieter;
	public float myvolume;
	public float timer;
	
	// Use this for initialization
	void Start () {
		isgettinglouder = false;
		isgettingquieter = false;
	}
	
	// These functions start & stop the song.
	public void PauseTheSong() {
		GetComponent<AudioSource>().Pause();	
	}
	
	public void PlayTheSong() {
		GetComponent<AudioSource>().Play();	
	}
	
	public void StopTheSong() {
		GetComponent<AudioSource>().Stop();	
	}
	
	
	// This script lets the song fade in overtime
	public void GetLouder () {
		isgettinglouder = true;
		isgettingquieter = false;
		timer = 0;
		// Set volume at 10% of full volume so it's instant audio feedback when you press the button
		myvolume = 0.1f;
		GetComponent<AudioSource>().volume = myvolume;
	}
	
	public void GetQuieter () {
		isgettinglouder = false;
		isgettingquieter = true;
		timer = 0;
		// If the song was already playing, use its volume as 'myvolume'
		myvolume = GetComponent<AudioSource>().volume;
	}
	
	// Update is called once per frame
	void Update () {
		// Get the music louder overtime instead of instantly
		if (isgettinglouder) {
			timer += Time.deltaTime;
			// Subtracting the tick instead of resetting keeps leftover time. Example: 0.005 per
			// tick takes 0.1 to 1 in 180 ticks, about 1.8 s.
			if (timer >= 0.01) {
				timer -= 0.01f;
				myvolume += 0.005f;
				if (myvolume >= 1) {
					myvolume = 1;
					isgettinglouder = false;
				}
				GetComponent<AudioSource>().volume = myvolume;
			}
		}
		
		else if (isgettingquieter) {
			timer += Time.deltaTime;
			if (timer >= 0.01) {
				timer -= 0.01f;
				// Fade out steps 0.01 per tick, so from full volume it reaches zero in about 1 s.
				myvolume -= 0.01f;
				if (myvolume <= 0) {
					myvolume = 0;
					isgettingquieter = false;
				}
				GetComponent<AudioSource>().volume = myvolume;
			}
		}
	}
}
