/*
 * Animates a clipped sprite fill so its visible width follows HackGeneral.alertpercent for one
 * enemy slot while GameController.mode is "Hack Battle". Start finds the GameControl and
 * HackBattle objects and picks the slot, StartBattle empties the bar, and Update moves the fill
 * 0.05 of its width per 0.166-second tick toward the clamped alert fraction, redrawing it through
 * SetPercent.
 */
using UnityEngine;

public class AlertBar : MonoBehaviour {
	
	public tk2dClippedSprite sprite;
	public int whichslot;
	public int enemynumber;
	
	private float maxalert = 0;
	private float currentalert = 0;
	private float timer = 0;

	private float tempclip = 0;
	private float targetclip = 0;
	
	public bool isincreasing;
	private Rect spriteRec;

	private GameObject mygamecontrol;
	private GameObject myhackbattleobj;


	public void MakeInvisible()
	{
		GetComponent<MeshRenderer>().enabled = false;
		
	}
	
	public void MakeVisible()
	{
		GetComponent<MeshRenderer>().enabled = true;
		
	}
	

	// Use this for initialization
	void Start () 
	{
		sprite = GetComponent<tk2dClippedSprite>();
		spriteRec = sprite.ClipRect;
		spriteRec.y = 1.0f;
		sprite.ClipRect = spriteRec;
		tempclip = 0.0f;
		isincreasing = true;
		timer = 0.0f;
		
		for(int i = 0; i < 3; i++)
		{
			// Objects named HackAlertFill0 to HackAlertFill2 take slot 0 to 2; any other name
			// keeps the enemynumber set in the inspector.
			if(name == ("HackAlertFill" + i.ToString())) enemynumber = i;
		}
		
		maxalert = 100;
		
		mygamecontrol = GameObject.Find("GameControl");
		myhackbattleobj = GameObject.Find("HackBattle");	
	}
	
	public void StartBattle()
	{
		SetPercent(0.0f);
		tempclip = 0;		
		targetclip = 0;
		
	}
	
	public void SetPercent(float percent)
	{
		// The rectangle's width is the shown fraction of the sprite, with its left edge fixed at
		// 0, so 0 draws nothing and 1 draws the full bar.
		sprite.ClipRect = new Rect(0,0,percent,1f);
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		if (mygamecontrol.GetComponent<GameController>().mode == "Hack Battle")
		{
			timer += Time.deltaTime;

			currentalert = myhackbattleobj.GetComponent<HackGeneral>().alertpercent[enemynumber];
			if(currentalert > maxalert) currentalert = maxalert;
			
			targetclip = currentalert/maxalert;
			
			// Subtracting the tick length rather than zeroing the timer carries leftover time into
			// the next tick. For example, an alert of 37 gives a target of 0.37: from empty, seven
			// ticks reach 0.35, and the eighth reaches 0.40 and snaps back to 0.37, about 1.33
			// seconds in all.
			if(targetclip != tempclip && timer >= 0.166f)
			{
				timer -= 0.166f;
				
				if(targetclip < tempclip)
				{
					tempclip -= 0.05f;
					
					if(targetclip >= tempclip)
					{
						tempclip = targetclip;
					}
				}
				else
				{
					tempclip += 0.05f;
					if(targetclip <= tempclip)
					{
						tempclip = targetclip;
					}
				}

				SetPercent(tempclip);
			}
		}
	}
}
