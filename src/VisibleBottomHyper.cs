/*
 * Shows a bottom sprite that plays "Bottom Init" each time it is shown, then switches to "Bottom"
 * once the first clip stops playing. MakeVisible restarts the intro through ActivateHyper. Update
 * polls waittochange each frame to make the switch. The anim field is set only in Start, so
 * showing the sprite needs Start to have run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class VisibleBottomHyper : MonoBehaviour {
	private tk2dSpriteAnimator anim;
	private tk2dSprite sprite;
	private bool waittochange;
	
	public void MakeVisible() {
		ActivateHyper();
		GetComponent<MeshRenderer>().enabled = true;
		GetComponent<tk2dSpriteAnimator>().enabled = true;
	}
	public void MakeInvisible() {
		GetComponent<MeshRenderer>().enabled = false;
		GetComponent<tk2dSpriteAnimator>().enabled = false;
	}
	
	public void ActivateHyper() {
		anim.Play("Bottom Init");
		waittochange = true;
	}
	
	public void DisableSpriteAnimator() {
		GetComponent<tk2dSprite>().enabled = false;
		GetComponent<tk2dSpriteAnimator>().enabled = false;
	}
	
	public void EnableSpriteAnimator() {
		GetComponent<tk2dSprite>().enabled = true;
		GetComponent<tk2dSpriteAnimator>().enabled = true;
	}
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		MakeInvisible();
	}
	
	// Update is called once per frame
	void Update () {	
		if (waittochange && !anim.IsPlaying("Bottom Init")) {
            anim.Play("Bottom");
			waittochange = false;
		}
	}
}
