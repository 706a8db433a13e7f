/*
 * Drives a battle sprite's animations through the SpriteVisual on the same object. One-shot
 * animations (hit, attack, die or any named one) are started and remembered in currentanim. Update
 * watches for that animation to stop, then falls back to the idle animation and raises isfinished.
 * CheckFinished reads that flag and clears it, so a caller polling it sees each finish only once.
 * SetEnemy resets state before it starts idle.
 */
using UnityEngine;

public class AllySprite : MonoBehaviour {

	public bool isvisualloaded;
	public string specialvisualmod;
	public string currentanim;
	public bool isdying;
	public bool isinsane;
	public bool isfinished;
	public string idleanimation;
	public GameObject theCharacter;

	// Use this for initialization
	void Start () {
		Reset ();
	}
	
	public void Reset()
	{
		specialvisualmod = string.Empty;
		currentanim = string.Empty;
		// Restores the default idle, undoing a Defend or Dead idle set by SetAnimation or Die.
		idleanimation = "Battle Idle";
		isdying = false;
		isinsane = false;
	}
	
	public void MakeVisibleHyper()
	{
		GetComponentInChildren<VisibleTopHyper>().MakeVisible();
		GetComponentInChildren<VisibleBottomHyper>().MakeVisible();
	}
	public void MakeInvisibleHyper()
	{
		GetComponentInChildren<VisibleTopHyper>().MakeInvisible();
		GetComponentInChildren<VisibleBottomHyper>().MakeInvisible();
	}
	
	public void SetIdleAnimation(string which)
	{
		idleanimation = which;
	}
	
	public void SetEnemy(string whichenemy)
	{
		Reset ();
		specialvisualmod = whichenemy;
		StartIdle ();
	}
	
	public void StartIdle()
	{
		// Idle is only started when it isn't already playing, so repeated calls don't restart the
		// loop.
		if (!GetComponent<SpriteVisual>().CheckAnimation(idleanimation))
		{
			//code for battle idle startup
			GetComponent<SpriteVisual>().StartAnimation(idleanimation);
		}
	}
	
	public void TakeHit()
	{
		currentanim = "Hit";
		GetComponent<SpriteVisual>().StartAnimation(currentanim);
	}
	
	public void SetAnimation(string theanim)
	{
		currentanim = theanim;
		GetComponent<SpriteVisual>().StartAnimation(currentanim);
		if (theanim == "Defend")
		{
			//battle_defense
			idleanimation = "Defend";
		}
	}
	
	public void Attack()
	{
		currentanim = "Attack";
		GetComponent<SpriteVisual>().StartAnimation(currentanim);
	}
	
	public void Die()
	{
		currentanim = "Die";
		GetComponent<SpriteVisual>().StartAnimation(currentanim);
		// Once the death animation ends, Update's fallback to idle plays "Dead" instead of the
		// battle idle.
		idleanimation = "Dead";
	}
	
	public void Dead()
	{
		GetComponent<SpriteVisual>().StartAnimation("Dead");
		isdying = false;
	}
	
	public bool CheckFinished()
	{
		bool thebool = false;
		thebool = isfinished;
		if (thebool)
		{
			isfinished = false;
		}
		return thebool;
	}

	// Update is called once per frame
	void Update () {
	
		// This fires once per finished one-shot, because currentanim is cleared at the end of this
		// block.
		if (currentanim != string.Empty && !GetComponent<SpriteVisual>().CheckAnimation(currentanim))
		{
			if (isdying)
			{
				Dead ();
			}
			else
			{
				StartIdle ();
			}
			switch (currentanim)
			{
			case "Attack":
				break;
			
			}
			currentanim = string.Empty;
			isfinished = true;
		}
	}
}
