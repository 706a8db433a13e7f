/*
 * Shows a tutorial image that starts hidden. SetVisual plays the clip named by the sheet number (3
 * plays clip "3"), does not restart it if it is already playing, and reveals the renderer. Finish
 * hides it again.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	private tk2dSpriteAnimator anim;
	private tk2dSprite sprite;

	private bool isvisible;

	// Use this for initialization
	void Start () {
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();

		MakeInvisible();
	}

    public void MakeInvisible()
    {
        GetComponent<MeshRenderer>().enabled = false;
        isvisible = false;
    }

    public void MakeVisible()
    {
        GetComponent<MeshRenderer>().enabled = true;
        isvisible = true;
    }

	public void SetVisual(int whichsheet) {

		if (anim.IsPlaying(whichsheet.ToString()) == false) {
			anim.Play (whichsheet.ToString());
		}

		if (isvisible == false) {
			MakeVisible();
		}

	}

	public void Finish() {
		MakeInvisible();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
