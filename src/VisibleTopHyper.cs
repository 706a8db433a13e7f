/*
 * Shows a top sprite that plays "Top Init" each time it is shown, then switches to "Top" once the
 * first clip stops. MakeVisible restarts the intro through ActivateHyper. Update polls
 * waittochange to make the switch. Start sets anim and clears the flag, so both need Start to run
 * before the sprite is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class VisibleTopHyper : MonoBehaviour {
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
		anim.Play("Top Init");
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
		waittochange = false;
		MakeInvisible();
	}
	
	// Update is called once per frame
	void Update () {	
	
		if (waittochange && !anim.IsPlaying("Top Init")) {
            anim.Play("Top");
			waittochange = false;
		}
	}
}
