/*
 * Shows one icon for a set of status ailments and switches through the set ones in turn, one every
 * 1.25 seconds. SetAilments stores the eight flags and starts the cycle. Update advances
 * currentailment through indices 0 to 7 until it reaches a set flag, then plays that flag's
 * animation. When no flag is set, it hides the icon and stops the cycle. Reset clears all flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class VisibleAilment : MonoBehaviour {
	private tk2dSpriteAnimator anim;
	private tk2dSprite sprite;
	public bool isactive;
	public bool isvisible;
	private float timertoswitch;
	private float defaulttime;
	public int currentailment;
	public bool stunned;
	public bool charmed;
	public bool vulnerable;
	public bool poison;
	public bool curse;
	public bool disarm;
	public bool enrage;
	public bool rust;
	public int xoffset;
	public int yoffset;
	
	public void MakeVisible() {
		GetComponent<MeshRenderer>().enabled = true;
		GetComponent<tk2dSpriteAnimator>().enabled = true;
		isvisible = true;
	}	
	public void MakeInvisible() {
		GetComponent<MeshRenderer>().enabled = false;
		GetComponent<tk2dSpriteAnimator>().enabled = false;
		isvisible = false;
	}
	
	public void DisableSpriteAnimator() {
		GetComponent<tk2dSprite>().enabled = false;
		GetComponent<tk2dSpriteAnimator>().enabled = false;
	}
	
	public void EnableSpriteAnimator() {
		GetComponent<tk2dSprite>().enabled = true;
		GetComponent<tk2dSpriteAnimator>().enabled = true;
	}
	
	public void SetAilments(bool isstun, bool ischarm, bool ispoison, bool isvulnerable, bool iscurse, bool isdisarm, bool isenrage, bool isrust) {
	
		stunned = isstun;
		charmed = ischarm;
		poison = ispoison;
		vulnerable = isvulnerable;
		curse = iscurse;
		disarm = isdisarm;
		enrage = isenrage;
		rust = isrust;
		
		// A zero timer makes the next Update switch at once, so the new set shows without waiting.
		timertoswitch = 0;
		isactive = true;
	}
	
	public void Reset() {
		SetAilments(false, false, false, false, false, false, false, false);
		isactive = false;
		MakeInvisible();
	}
	public void SetOffset(int xoff, int yoff) {
		transform.localPosition = new Vector3(xoff, yoff, -1);
	}
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		
		
		defaulttime = 1.25f;
		
		// Start sets isactive to false, so a SetAilments call made before this object's Start is
		// undone.
		isactive = false;
		MakeInvisible();
	}
	
	// Update is called once per frame
	void Update () {
		// The renderer's state sets the animator's state every frame, so code that enables only
		// the renderer also restarts the animation.
		if (GetComponent<MeshRenderer>().enabled == true) {
						GetComponent<tk2dSpriteAnimator>().enabled = true;
		}
		else {
						GetComponent<tk2dSpriteAnimator>().enabled = false;
		}
		
		
		
		
		if (isactive) {
			timertoswitch -= Time.deltaTime;
			if (timertoswitch <= 0) {
				timertoswitch = defaulttime;
				bool flag = false;
				
				// The search starts one index past the current ailment and wraps at 8. If only
				// poison (3) is set and the current index is 3, it tries 4 through 7, then 0
				// through 3, and picks poison again. The all-false check below is the only other
				// way out of the loop.
				while (!flag) {
					currentailment++;
					if (currentailment >= 8) {
						currentailment = 0;
					}
					switch(currentailment) {
					case 0:
						if (stunned) {
							flag = true;
							if (!anim.IsPlaying("Stun"))
								anim.Play("Stun");
						}
						break;
					case 1:
						if (charmed) {
							flag = true;
							if (!anim.IsPlaying("Charm"))
								anim.Play("Charm");
						}
						break;
					case 2:
						if (vulnerable) {
							flag = true;
							if (!anim.IsPlaying("Vulnerable"))
								anim.Play("Vulnerable");
						}
						break;
					case 3:
						if (poison) {
							flag = true;
							if (!anim.IsPlaying("Poison"))
								anim.Play("Poison");
						}
						break;
					case 4:
						if (curse) {
							flag = true;
							if (!anim.IsPlaying("Curse"))
								anim.Play("Curse");
						}
						break;
					case 5:
						if (disarm) {
							flag = true;
							if (!anim.IsPlaying("Disarm"))
								anim.Play("Disarm");
						}
						break;
					case 6:
						if (enrage) {
							flag = true;
							if (!anim.IsPlaying("Enrage"))
								anim.Play("Enrage");
						}
						break;
					case 7:
						if (rust) {
							flag = true;
							if (!anim.IsPlaying("Rust"))
								anim.Play("Rust");
						}
						break;
					}
					if (!stunned && !charmed && !vulnerable && !poison && !curse && !disarm && !enrage && !rust) {
						MakeInvisible();
						isactive = false;
						flag = true;
					}
				}
				
				// The icon becomes visible only after an ailment was found, so it does not flash
				// when the set is empty.
				if (isactive && !isvisible)
					MakeVisible();
			}
		}
	}
}
