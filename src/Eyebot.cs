/*
 * Drives a hovering drone sprite beside the object "Sprite9". While idle, it copies that object's
 * CharSprite facing. After a random wait of 3 to 8 seconds, it glides to the opposite side,
 * between x = -13 and x = 13. UseAbility interrupts this with an ability clip. Once that clip
 * stops, Update calls FinishProjectileDrone on the CharSprite with a matching name and sets
 * currentmove to 30 on the RepeatEffect of "MyRepeatEffect3". Start must run first, because Update
 * relies on the references it caches.
 */
using UnityEngine;

public class Eyebot : MonoBehaviour 
{
	tk2dSpriteAnimator anim;
	tk2dSprite sprite;
	float timer;
	float tomovetimer;
	bool ismoveleft;
	bool ismoving;
	bool isbattleactivate;
	string whichability;
	GameObject Arete;
	RepeatEffect theRepeat;

	// Use this for initialization
	void Start () 
	{
		Arete=GameObject.Find ("Sprite9");
		anim=GetComponent<tk2dSpriteAnimator>();
		sprite=GetComponent<tk2dSprite>();
		ismoving=false;
		timer=0.0f;
		// Seconds of idle time before the next glide; it is drawn again each time a glide ends.
		tomovetimer=Random.Range(3.0f,8.0f);
		if (Random.Range(0.0f,1.0f)<0.5f)
		{
			transform.localPosition=new Vector3(-13.0f,20.0f,-0.00001f);
		}
		else
		{
			transform.localPosition=new Vector3(13.0f,20.0f,-0.00001f);
		}
		
		theRepeat=GameObject.Find ("MyRepeatEffect3").GetComponent<RepeatEffect>();
		
	}
	
	/// <summary>
	/// Skips Play when the clip is already running, so calling this every frame does not restart
	/// it.
	/// </summary>
	public void StartAnimation(string animation)
	{
		if (!anim.IsPlaying(animation))
		{	
			anim.Play(animation);
		}	
	}
	
	public void UseAbility(string ability)
	{
		isbattleactivate=true;
		whichability=ability;
		// Callers must pass one of these six names. Any other name sets the flag but starts no
		// clip, and Update then finds no matching case, so isbattleactivate stays true and the
		// idle and glide logic never resumes.
		switch (whichability)
		{
			case "Nuke":
				StartAnimation("Nuke");
				break;
			
			case "Purity Field":
				StartAnimation("Purity Field");
				break;
				
			case "Heal Ray":
				StartAnimation("Heal Ray");
				break;
			
			case "Freeze Ray":
				StartAnimation("Freeze Ray");
				break;

			case "Eye Beam":
				StartAnimation("Eye Beam");
				break;
				
			case "Stasis Field":
				StartAnimation("Stasis Field");
				break;
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// While an ability is active, all facing and glide logic is suspended, and the wait timer
		// does not advance.
		if (isbattleactivate)
		{
			if (!anim.IsPlaying(whichability))
			{
				switch (whichability)
				{
				case "Nuke":
					Arete.GetComponent<CharSprite>().FinishProjectileDrone("Molotov Enemy");
					isbattleactivate=false;
					theRepeat.currentmove=30;
					break;
					
				case "Purity Field":
					Arete.GetComponent<CharSprite>().FinishProjectileDrone("Purity Field Ally");
					isbattleactivate=false;
					theRepeat.currentmove=30;
					break;
					
				case "Heal Ray":
					Arete.GetComponent<CharSprite>().FinishProjectileDrone("Heal Ray Ally");
					isbattleactivate=false;
					theRepeat.currentmove=30;
					break;
				
				case "Freeze Ray":
					Arete.GetComponent<CharSprite>().FinishProjectileDrone("Freeze Ray Enemy");
					isbattleactivate=false;
					theRepeat.currentmove=30;
					break;
	
				case "Eye Beam":
					Arete.GetComponent<CharSprite>().FinishProjectileDrone("Eye Beam Enemy");
					isbattleactivate=false;
					theRepeat.currentmove=30;
					break;
					
				case "Stasis Field":
					Arete.GetComponent<CharSprite>().FinishProjectileDrone("Stasis Field Enemy");
					isbattleactivate=false;
					theRepeat.currentmove=30;
					break;
				}
			}
		}
		else
		{
			// The side is chosen from the sign of x. For example, at x = 13 the drone faces and
			// moves left toward -13.
			if (timer>=tomovetimer)
			{
				timer=0.0f;
				ismoving=true;
				if (transform.localPosition.x>0.0f)
				{
					ismoveleft=true;
					StartAnimation("Face Left");
				}
				else
				{
					ismoveleft=false;
					StartAnimation("Face Right");
				}
			}
			// The wait only grows while not gliding, so tomovetimer measures idle time alone. The
			// numbers 2, 4, 6 and 8 of CharSprite.facing map to down, left, right and up.
			if (!ismoving)
			{
				timer+=Time.deltaTime;
				switch (Arete.GetComponent<CharSprite>().facing)
				{
					case 2:
						StartAnimation("Face Down");
						break;
					case 4:
						StartAnimation("Face Left");
						break;
					case 6:
						StartAnimation("Face Right");
						break;
					case 8:
						StartAnimation("Face Up");
						break;
				}		
			}
			else
			{
				timer+=Time.deltaTime;
				// Each tick moves exactly 1 unit once 0.04 s has built up. The timer is reset
				// rather than reduced, so going from 13 to -13 takes 26 ticks, at least about 1.04
				// seconds.
				if (timer>=0.04f)
				{
					timer=0.0f;
					if (ismoveleft)
					{
						transform.localPosition=new Vector3(transform.localPosition.x-1.0f,transform.localPosition.y,transform.localPosition.z);
						if (transform.localPosition.x==-13.0f)
						{
							ismoving=false;
							tomovetimer=Random.Range(3.0f,8.0f);
						}
					}
					else
					{
						transform.localPosition=new Vector3(transform.localPosition.x+1.0f,transform.localPosition.y,transform.localPosition.z);
						if (transform.localPosition.x==13.0f)
						{
							ismoving=false;
							tomovetimer=Random.Range(3.0f,8.0f);
						}
					}
				}
			}
		}
	}
}
