/*
 * Animates a dialogue portrait sprite. It starts hidden at zero scale and zero alpha. SetPortrait
 * picks a clip by name and flags the portrait to come on screen. Update then pops it in at 90%
 * size in black and fades it to full colour while growing it to full size. RemoveTextPortrait
 * hides it and resets the fade so that the entrance can replay.
 */
using UnityEngine;

public class TextPortrait : MonoBehaviour {
	private tk2dSpriteAnimator anim;
	private tk2dSprite sprite;

	private bool isvisible;
	public bool comingonscreen;

	private bool istesting;

	private float timer;
	private float mytransparency;
	private float mysize;
	
	public string teststring;
	public int testint;

	// Use this for initialization
	void Start () {
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();

		isvisible = true;
		comingonscreen = false;

		istesting = true;

		timer = 0;
		sprite.scale = new Vector3(0, 0, 1);
		sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, 0);
		mytransparency = 0;
	}
	
	public void RemoveTextPortrait() {
		sprite.scale = new Vector3 (0, 0, sprite.scale.z);
		comingonscreen = false;
		sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, 0);
		mytransparency = 0;
	}

	/// <summary>
	/// Returns false and leaves the sprite alone for an empty name or one of the listed names; any
	/// other name is played as a clip of exactly that name.
	/// </summary>
	public bool SetPortrait (string whichportrait) {
		bool hasportrait = false;

		// These are all the strings without any meaningful expressions
		string spritepicker = whichportrait;
		teststring = spritepicker;
		if (whichportrait == "Mike" || whichportrait == "Terrorist A" || whichportrait == "Terrorist B" || 
            whichportrait == "Terrorist C" || whichportrait == "Man" || whichportrait == "AI" || whichportrait == string.Empty) {
			spritepicker = string.Empty;
		}
		
        // anime conversations
		if (spritepicker != string.Empty) {
			hasportrait = true;
            testint ++;
			anim.Play(spritepicker);
			comingonscreen = true;
		}

		return hasportrait;
	}

	// Update is called once per frame
	void Update () {
		// Slide in with a flare
		if (comingonscreen == true) {
			timer += Time.deltaTime;
			// The entrance starts only from a fully reset fade (mytransparency 0), so a portrait
			// already shown is not restarted until RemoveTextPortrait clears it.
			if (timer > 0.02 && mytransparency == 0) {
				sprite.scale = new Vector3(0.9f, 0.9f, sprite.scale.z);
				sprite.color = new Color(0, 0, 0, 1);
				mytransparency = 0.3f;
				mysize = 0.9f;
			}
		}
		
		// Steps are per frame, not per second: size goes from 0.9 up by 0.01 and reaches 1 in
		// about 10 frames, while brightness goes from 0.3 up by 0.02 and reaches 1 in about 35
		// frames, which ends this block.
		if (mytransparency > 0 & mytransparency < 1) {
			// Scale up
			if (mysize < 1) {
				mysize += 0.01f;
				// If you went too far
				if (mysize > 1) {
					mysize = 1;
				}
				sprite.scale = new Vector3(mysize, mysize, sprite.scale.z);
			}
			// Finished coming onto screen
			else {
				comingonscreen = false;
			}
			
			// Change transparency
			mytransparency += 0.02f;
			if (mytransparency > 1) {
				mytransparency = 1;
			}
			sprite.color = new Color(mytransparency, mytransparency, mytransparency, 1);
		}
	}
}
