/*
 * Plays an enemy's battle animations on the SpriteVisual of theVisual. Each clip name is
 * specialvisualmod plus an action suffix, with an " Insane" variant while isinsane is set. A
 * one-shot clip is tracked in currentanim. Update waits until SpriteVisual reports that clip
 * stopped, then returns to idle, or to "Dead" if isdying is set, and raises isfinished.
 * CheckFinished reads isfinished once and clears it. A pending switch to insane waits until no
 * one-shot clip is running.
 */
using UnityEngine;

public class EnemySprite : MonoBehaviour 
{
	public GameObject theVisual;
	public bool isvisualloaded;
	public string specialvisualmod;
	public string currentanim;
	public bool pendinginsane;
	public bool isdying;
	public bool isinsane;
	public bool isfinished;


	// Use this for initialization
	void Start () 
	{
		Reset();
	}
	
	public void Reset()
	{
		specialvisualmod=string.Empty;
		currentanim=string.Empty;
		isdying=false;
		isinsane=false;
		pendinginsane=false;
	}
	
	public void Cure()
	{
		isinsane=false;
		StartIdle();
	}
	
	public void SetEnemy(string whichenemy)
	{
		Reset();
		specialvisualmod=whichenemy;
		StartIdle();
	}
	
	public void StartIdle()
	{
		if (isinsane==true)
		{
			theVisual.GetComponent<SpriteVisual>().StartAnimation(specialvisualmod+" Battle Idle Insane");
		}
		else
		{
			theVisual.GetComponent<SpriteVisual>().StartAnimation(specialvisualmod+" Battle Idle");
		}
	}
	
	public void TakeHit()
	{
		if (isinsane==true)
		{
			currentanim=specialvisualmod+" Hit Insane";
		}
		else
		{
			currentanim=specialvisualmod+" Hit";
		}
		theVisual.GetComponent<SpriteVisual>().StartAnimation(currentanim);		
	}
	
	public void Attack()
	{
		if (isinsane==true)
		{
			currentanim=specialvisualmod+" Attack Insane";
		}
		else
		{
			currentanim=specialvisualmod+" Attack";
		}
		theVisual.GetComponent<SpriteVisual>().StartAnimation(currentanim);		
	}
	
	public void Die()
	{
		if (isinsane==true)
		{
			currentanim=specialvisualmod+" Die Insane";
		}
		else
		{
			currentanim=specialvisualmod+" Die";
		}
		theVisual.GetComponent<SpriteVisual>().StartAnimation(currentanim);		
	}
	
	public void Dead()
	{
		theVisual.GetComponent<SpriteVisual>().StartAnimation("Dead");
		isdying=false;
	}
	
	/// <summary>
	/// Read-and-clear: returns true at most once for each finished clip.
	/// </summary>
	public bool CheckFinished()
	{
		bool thebool=false;
		thebool=isfinished;
		if (thebool==true)
		{
			isfinished=false;
		}
		return thebool;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (currentanim!=string.Empty)
		{
			if (theVisual.GetComponent<SpriteVisual>().CheckAnimation(currentanim)==false)
			{
				if (isdying==false)
				{
					StartIdle();		
				}
				else
				{
					// This branch runs only if a caller set isdying to true before the clip ended;
					// Dead then clears it again.
					Dead();
				}
				currentanim=string.Empty;
				isfinished=true;
			}
		}
		else
		{
			// Applied only between one-shot clips, so a running hit or attack finishes in its old
			// variant before idle switches to the insane one.
			if (pendinginsane==true)
			{
				if (isinsane==false)
				{
					isinsane=true;
					StartIdle();
					pendinginsane=false;
				}
			}
		}
	}
}
