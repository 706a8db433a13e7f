/*
 * Animates one sprite inside a scripted movie, using the timer of the FMVManager on themovie as
 * its clock. The element stays hidden until that timer reaches makevisibletime. It is then placed
 * at startposition, faded, scaled toward targetscale and moved so it reaches target after
 * traveltime seconds. Up to ten timed events change motion, animation, shaking, fading, blinking,
 * music or parenting, each at most once per reveal. When the movie pauses, the animator is
 * disabled. When the movie is inactive, the element hides.
 */
using UnityEngine;

public class FMVElement : MonoBehaviour 
{
	public int test;
	public GameObject themovie;
	bool isvisible;
	bool isfadingin;
	public bool isusingrelativepos;
	public bool nofadestart;
	/// <summary>
	/// Movie time, compared against FMVManager.timer, at which the element is revealed.
	/// </summary>
	public float makevisibletime;
	/// <summary>
	/// Seconds between 0.05 alpha steps, not a rate. For example, 0.1 gives 20 steps, so a full
	/// fade takes about 2 seconds. Zero turns fading in off.
	/// </summary>
	public float fadeinspeed;
	/// <summary>
	/// Same step interval for fading out. When it is nonzero it wins, because fading in runs only
	/// while this is zero.
	/// </summary>
	public float fadeoutspeed;
	tk2dSpriteAnimator anim;
	tk2dSprite sprite;
	/// <summary>
	/// One shared accumulator for both fade directions; leftover time carries over between steps.
	/// </summary>
	float fadeintimer;
	float fadecolor;
	float blinkrate;
	float blinktimer;
	bool isblinkhidden;
	public Vector2 startposition;
	public Vector2 target;
	public Vector2 currenttarget;
	/// <summary>
	/// Activate and the NewTarget event divide the remaining distance by this. For example, going
	/// from x = 0 to x = 100 with traveltime 4 gives movex = 25 units per second.
	/// </summary>
	public float traveltime;
	/// <summary>
	/// Movement waits until the movie timer reaches this value, but the speeds were already fixed
	/// at reveal.
	/// </summary>
	public float startmovementtime;
	public float currenttargetscale;
	public float scalespeed;
	public float targetscale;
	/// <summary>
	/// Seconds to go from scale 1 to targetscale. Zero turns scaling off, and the sprite scale is
	/// then never written.
	/// </summary>
	public float scaletime;
	float currentscale;
	public float movex;
	public float movey;
	float temptimer;
	public string startanimation;
	/// <summary>
	/// Largest offset of each shake jump around nonshakex and nonshakey; zero stops shaking.
	/// </summary>
	public float shakevariation;
	public float shakerefresh;
	public float shaketimer;
	public int nonshakex;
	public int nonshakey;
	/// <summary>
	/// Skips MakeVisible at reveal but still counts the element as revealed, so events, fades and
	/// motion still run.
	/// </summary>
	public bool nevervisible;
	public bool ispaused;
	/// <summary>
	/// Index i of these three arrays describes one event: its name, its Vector2 argument and its
	/// movie time.
	/// </summary>
	public string[] myevent = new string[10];
	public Vector2[] myeventvalue = new Vector2[10];
	public float[] eventtimer = new float[10];
	/// <summary>
	/// Stops an event from firing twice in one reveal; every reveal clears all ten flags.
	/// </summary>
	bool[] iseventdone = new bool[10];
	
	// Use this for initialization
	void Start () 
	{
		anim=GetComponent<tk2dSpriteAnimator>();
		sprite=GetComponent<tk2dSprite>();
		isvisible=false;
		GetComponent<Visible>().MakeInvisible();
		currenttarget=new Vector2(0.0f,0.0f);
		for (int i=0;i<10;i++)
		{
			iseventdone[i]=false;
		}
	}
	
	/// <summary>
	/// Update calls this every frame once a slot's time has passed, so this done flag is what
	/// limits each event to one run.
	/// </summary>
	void StartEvent(int which)
	{
		if (!iseventdone[which])
		{
			switch(myevent[which])
			{
			case "SlowDown":
				// Multiplies the current speeds; for example, 0.5 halves them. The target is kept,
				// so the element still stops there, only later.
				movex=movex*myeventvalue[which].x;
				movey=movey*myeventvalue[which].y;
				break;
			
			case "NewTarget":
				currenttarget.x=myeventvalue[which].x;
				currenttarget.y=myeventvalue[which].y;
				// Speeds are measured from the current position, so the new target is reached
				// traveltime seconds after this event.
				movex=(currenttarget.x-transform.position.x)/traveltime;
				movey=(currenttarget.y-transform.position.y)/traveltime;				
				break;
			
			case "NewAnimation":
				// The clip name is the text form of x; for example, x = 3 plays the clip named
				// "3".
				string newanim=myeventvalue[which].x.ToString();
				if (!anim.IsPlaying(newanim))
				{
					anim.Play(newanim);
				}		
				break;
			
			case "Shake":
				shaketimer=0.0f;
				// The shake centre is the position at this moment, cut to whole units. Each jump
				// sets the position from it, which discards any movement made in between.
				nonshakex=(int)transform.position.x;
				nonshakey=(int)transform.position.y;
				shakevariation=myeventvalue[which].x;
				shakerefresh=myeventvalue[which].y;
				break;
				
			case "StopShake":
				shakevariation=0.0f;
				shakerefresh=0.0f;
				break;
			
			case "FadeOut":
				// Starts from full alpha with x as the step interval. Because fadeoutspeed is now
				// nonzero, a fade-in in progress gives way.
				fadeoutspeed=myeventvalue[which].x;
				sprite.color=new Color(1.0f,1.0f,1.0f,1.0f);
				fadecolor=1.0f;
				fadeintimer=0.0f;
				isfadingin=true;
				break;

			case "StartSong":
				// x picks one named track by index, 0 to 43; any other value plays nothing.
				int choice=(int)myeventvalue[which].x;
				switch(choice)
				{
				case 0:
					themovie.GetComponent<FMVManager>().StartSong("Lauren's Song");
					break;
				
				case 1:
					themovie.GetComponent<FMVManager>().StartSong("FMV Factory Reveal");
					break;

				case 2:
					themovie.GetComponent<FMVManager>().StartSong("FMV Festival 1");
					break;

				case 3:
					themovie.GetComponent<FMVManager>().StartSong("FMV Festival 2");
					break;

				case 4:
					themovie.GetComponent<FMVManager>().StartSong("FMV Festival 3");
					break;

				case 5:
					themovie.GetComponent<FMVManager>().StartSong("FMV Mecha Arrives");
					break;

				case 6:
					themovie.GetComponent<FMVManager>().StartSong("FMV Mecha Fight");
					break;

				case 7:
					themovie.GetComponent<FMVManager>().StartSong("FMV Mech Win");
					break;

				case 8:
					themovie.GetComponent<FMVManager>().StartSong("FMV Arete Arrives");
					break;

				case 9:
					themovie.GetComponent<FMVManager>().StartSong("FMV Orson Arrives");
					break;

				case 10:
					themovie.GetComponent<FMVManager>().StartSong("FMV Clarke Arrives");
					break;

				case 11:
					themovie.GetComponent<FMVManager>().StartSong("FMV Arete Possessed Full");
					break;

				case 12:
					themovie.GetComponent<FMVManager>().StartSong("FMV Arete Possessed Reveal");
					break;

				case 13:
					themovie.GetComponent<FMVManager>().StartSong("FMV Room Entrance");
					break;

				case 14:
					themovie.GetComponent<FMVManager>().StartSong("FMV Submarine Descend");
					break;

				case 15:
					themovie.GetComponent<FMVManager>().StartSong("FMV Death Report");
					break;

				case 16:
					themovie.GetComponent<FMVManager>().StartSong("FMV Leave Araenu");
					break;

				case 17:
					themovie.GetComponent<FMVManager>().StartSong("FMV Nuluup Arrive");
					break;

				case 18:
					themovie.GetComponent<FMVManager>().StartSong("FMV Rhomu Enter");
					break;

				case 19:
					themovie.GetComponent<FMVManager>().StartSong("Final Dungeon Enter");
					break;

				case 20:
					themovie.GetComponent<FMVManager>().StartSong("FMV Nuluup Leave");
					break;

				case 21:
					themovie.GetComponent<FMVManager>().StartSong("FMV Crystal Chip");
					break;

				case 22:
					themovie.GetComponent<FMVManager>().StartSong("FMV Mindshield1");
					break;

				case 23:
					themovie.GetComponent<FMVManager>().StartSong("FMV Mindshield2");
					break;

				case 24:
					themovie.GetComponent<FMVManager>().StartSong("FMV Prison");
					break;

				case 25:
					themovie.GetComponent<FMVManager>().StartSong("FMV Force Gate Down");
					break;

				case 26:
					themovie.GetComponent<FMVManager>().StartSong("FMV Rebel Base Explosion");
					break;

				case 27:
					themovie.GetComponent<FMVManager>().StartSong("FMV Rhomu Leave");
					break;

				case 28:
					themovie.GetComponent<FMVManager>().StartSong("FMV Psybe Arrival");
					break;

				case 29:
					themovie.GetComponent<FMVManager>().StartSong("FMV Asteroid Land");
					break;

				case 30:
					themovie.GetComponent<FMVManager>().StartSong("FMV Asteroid End1");
					break;

				case 31:
					themovie.GetComponent<FMVManager>().StartSong("FMV Asteroid End2");
					break;

				case 32:
					themovie.GetComponent<FMVManager>().StartSong("FMV Asteroid End3");
					break;

				case 33:
					themovie.GetComponent<FMVManager>().StartSong("FMV Hive Approach");
					break;

				case 34:
					themovie.GetComponent<FMVManager>().StartSong("FMV Final Boss 1");
					break;

				case 35:
					themovie.GetComponent<FMVManager>().StartSong("FMV Final Boss 2");
					break;

				case 36:
					themovie.GetComponent<FMVManager>().StartSong("FMV Final Boss 3");
					break;

				case 37:
					themovie.GetComponent<FMVManager>().StartSong("FMV Finale 1");
					break;

				case 38:
					themovie.GetComponent<FMVManager>().StartSong("FMV Finale 2");
					break;

				case 39:
					themovie.GetComponent<FMVManager>().StartSong("FMV Finale 3");
					break;

				case 40:
					themovie.GetComponent<FMVManager>().StartSong("End Credits");
					break;
					
				case 41:
					themovie.GetComponent<FMVManager>().StartSong("FMV Finale Vita 1");
					break;

				case 42:
					themovie.GetComponent<FMVManager>().StartSong("FMV Finale Vita 2");
					break;

				case 43:
					themovie.GetComponent<FMVManager>().StartSong("FMV Finale Vita 3");
					break;

				}
				break;

			case "Blink":
				// x is the number of seconds between visibility toggles.
				blinkrate=myeventvalue[which].x;
				break;
				
			case "MakeInvisible":
				// Blinking stops first so it cannot show the element again. Alpha is also set to
				// zero.
				blinkrate=0.0f;
				sprite.color=new Color(1.0f,1.0f,1.0f,0.0f);
				Deactivate ();
				// Stays marked as revealed so Update does not show it again.
				isvisible=true;
				break;
				
			case "Detach":
				transform.parent=themovie.transform;
				break;
				
			case "Attach":
				// Only index 0 is handled, which reparents under the object named "M127BG"; any
				// other value does nothing.
				int whichattach=(int)myeventvalue[which].x;
				switch(whichattach)
				{
				case 0:
					transform.parent=GameObject.Find("M127BG").transform;
					break;
				}
				break;
			
			}
			// Set for every name, including names no case handles.
			iseventdone[which]=true;
		}
	}
	
	/// <summary>
	/// Runs the same reveal as Update's hidden branch, but even if the element is already shown,
	/// and it also restarts all events. Before makevisibletime it only moves the element to
	/// startposition.
	/// </summary>
	public void Activate()
	{
		if (ispaused)
		{
			ispaused=false;
		}
		if (nofadestart==true)
		{
			sprite.color=new Color(1.0f,1.0f,1.0f,1.0f);
			fadeoutspeed=0.0f;
			fadeinspeed=0.0f;
		}
		if (isusingrelativepos==true)
		{
			transform.localPosition=new Vector3(startposition.x,startposition.y,transform.localPosition.z);
		}
		else
		{
			transform.position=new Vector3(startposition.x,startposition.y,transform.position.z);
		}
		if (themovie.GetComponent<FMVManager>().timer>=makevisibletime)
		{
			// If both speeds are nonzero, the second block wins, and the element starts opaque and
			// fades out.
			if (fadeinspeed!=0.0f)
			{
				sprite.color=new Color(1.0f,1.0f,1.0f,0.0f);
				fadecolor=0.0f;
				fadeintimer=0.0f;
				isfadingin=true;
			}
			if (fadeoutspeed!=0.0f)
			{
				sprite.color=new Color(1.0f,1.0f,1.0f,1.0f);
				fadecolor=1.0f;
				fadeintimer=0.0f;
				isfadingin=true;
			}
			if (nevervisible==false)
			{
				GetComponent<Visible>().MakeVisible();
			}
			isvisible=true;
			currentscale=1.0f;
			currenttargetscale=targetscale;
			if (scaletime!=0.0f)
			{
				// For example, targetscale 2 with scaletime 4 gives 0.25 per second, growing from
				// 1 to 2 in 4 seconds.
				scalespeed=(currenttargetscale-currentscale)/scaletime;
			}
			currenttarget.x=target.x;
			currenttarget.y=target.y;
			movex=(currenttarget.x-transform.position.x)/traveltime;
			movey=(currenttarget.y-transform.position.y)/traveltime;
			for (int i=0;i<10;i++)
			{
				iseventdone[i]=false;
			}
			if ((startanimation!=string.Empty) && (!anim.IsPlaying(startanimation)))
			{
				anim.Play(startanimation);
			}
		}
	}
	
	/// <summary>
	/// Hides only a revealed element. If the movie is still running and past makevisibletime,
	/// Update reveals it again on the next frame.
	/// </summary>
	public void Deactivate()
	{
		test++;
		if (isvisible)
		{
			GetComponent<Visible>().MakeInvisible();
			isvisible=false;
			isfadingin=false;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Everything below runs only while the movie is active and not paused. Otherwise the else
		// branch freezes the animator or hides the element.
		if ((themovie.GetComponent<FMVManager>().isactivated) && (!themovie.GetComponent<FMVManager>().ispaused))
		{
			if (ispaused)
			{
				ispaused=false;
				if (GetComponent<tk2dSpriteAnimator>()!=null)
				{
					GetComponent<tk2dSpriteAnimator>().enabled=true;
				}
			}
			// Until revealed, the element is pinned to startposition every frame, so nothing else
			// can move it before makevisibletime.
			if (isvisible==false)
			{
				if (nofadestart==true)
				{
					sprite.color=new Color(1.0f,1.0f,1.0f,1.0f);
					fadeoutspeed=0.0f;
					fadeinspeed=0.0f;
				}
				if (isusingrelativepos==true)
				{
					transform.localPosition=new Vector3(startposition.x,startposition.y,transform.localPosition.z);
				}
				else
				{
					transform.position=new Vector3(startposition.x,startposition.y,transform.position.z);
				}
				if (themovie.GetComponent<FMVManager>().timer>=makevisibletime)
				{
					if (fadeinspeed!=0.0f)
					{
						sprite.color=new Color(1.0f,1.0f,1.0f,0.0f);
						fadecolor=0.0f;
						fadeintimer=0.0f;
						isfadingin=true;
					}
					if (fadeoutspeed!=0.0f)
					{
						sprite.color=new Color(1.0f,1.0f,1.0f,1.0f);
						fadecolor=1.0f;
						fadeintimer=0.0f;
						isfadingin=true;
					}
					if (nevervisible==false)
					{
						GetComponent<Visible>().MakeVisible();
					}
					isvisible=true;
					currentscale=1.0f;
					currenttargetscale=targetscale;
					if (scaletime!=0.0f)
					{
						scalespeed=(currenttargetscale-currentscale)/scaletime;
					}
					currenttarget.x=target.x;
					currenttarget.y=target.y;
					movex=(currenttarget.x-transform.position.x)/traveltime;
					movey=(currenttarget.y-transform.position.y)/traveltime;
				for (int i=0;i<10;i++)
					{
						iseventdone[i]=false;
					}
					if ((startanimation!=string.Empty) && (!anim.IsPlaying(startanimation)))
					{
						anim.Play(startanimation);
					}
				}
			}
			else
			{
				temptimer=themovie.GetComponent<FMVManager>().timer;
				for (int i=0;i<10;i++)
				{
					// A zero time marks an unused slot, so no event can be scheduled at time zero.
					if (eventtimer[i]!=0.0f)
					{
						if (temptimer>=eventtimer[i])
						{
							StartEvent(i);
						}
					}
				}
				if (scaletime!=0.0f)
				{
					if (scalespeed>0.0f)
					{
						// A step that would pass the target becomes a snap to it, and scalespeed
						// becomes zero, so the addition below adds nothing afterward.
						if (currentscale+Time.deltaTime*scalespeed>=currenttargetscale)
						{
							currentscale=currenttargetscale;
							scalespeed=0.0f;
						}
					}
					else
					{
						if (currentscale+Time.deltaTime*scalespeed<=currenttargetscale)
						{
							currentscale=currenttargetscale;
							scalespeed=0.0f;	
						}
					}
					currentscale=currentscale+Time.deltaTime*scalespeed;
					sprite.scale=new Vector3(currentscale,currentscale,1.0f);
				}
				if (isfadingin)
				{
					fadeintimer+=Time.deltaTime;
					// Each full interval adds 0.05 alpha; at 1 the fade stops.
					if ((fadeinspeed!=0.0f) && (fadeoutspeed==0.0f))
					{
						if (fadeintimer>=fadeinspeed)
						{
							fadeintimer-=fadeinspeed;
							fadecolor+=0.05f;
							if (fadecolor>=1.0f)
							{
								fadecolor=1.0f;
								isfadingin=false;
							}
							sprite.color=new Color(1.0f,1.0f,1.0f,fadecolor);
						}
					}
					if (fadeoutspeed!=0.0f)
					{
						if (fadeintimer>=fadeoutspeed)
						{
							fadeintimer-=fadeoutspeed;
							fadecolor-=0.05f;
							if (fadecolor<=0.0f)
							{
								fadecolor=0.0f;
								isfadingin=false;
							}
							sprite.color=new Color(1.0f,1.0f,1.0f,fadecolor);
						}
					}
				}
				// When both target and currenttarget are (0, 0), the element never moves, so (0,
				// 0) cannot be a destination set at reveal.
				if (target.x!=0.0f || target.y!=0.0f || currenttarget.x!=0.0f || currenttarget.y!=0.0f)	
				{
					if (temptimer>=startmovementtime)
					{
						// Each axis snaps to the target and its speed is zeroed once the next step
						// would reach or pass it. The Translate below then adds nothing on that
						// axis.
						if (movex>0.0f)
						{
							if (transform.position.x+Time.deltaTime*movex>=currenttarget.x)
							{
								transform.position=new Vector3(currenttarget.x,transform.position.y,transform.position.z);
								movex=0.0f;
							}
						}
						else if (movex<0.0f)
						{
							if (transform.position.x+Time.deltaTime*movex<=currenttarget.x)
							{
								transform.position=new Vector3(currenttarget.x,transform.position.y,transform.position.z);
								movex=0.0f;
							}
						}
						if (movey>0.0f)
						{
							if (transform.position.y+Time.deltaTime*movey>=currenttarget.y)
							{
								transform.position=new Vector3(transform.position.x,currenttarget.y,transform.position.z);
								movey=0.0f;
							}
						}
						else if (movey<0.0f)
						{
							if (transform.position.y+Time.deltaTime*movey<=currenttarget.y)
							{
								transform.position=new Vector3(transform.position.x,currenttarget.y,transform.position.z);
								movey=0.0f;
							}				
						}
						transform.Translate(Time.deltaTime*movex,Time.deltaTime*movey,0.0f);
					}
				}
			}
			// Shaking sits outside the reveal check, so it also runs before the element is shown.
			if (shakevariation!=0.0f)
			{
				shaketimer+=Time.deltaTime;
				if (shaketimer>=shakerefresh)
				{
					shaketimer-=shakerefresh;
					int movex=0;
					int movey=0;
					// The cast to int cuts toward zero. For example, a variation of 3 gives
					// offsets from -2 to 2, apart from the exact ends.
					movex=(int)Random.Range(0.0f-shakevariation,shakevariation);
					movey=(int)Random.Range(0.0f-shakevariation,shakevariation);
					transform.position=new Vector3(nonshakex+movex,nonshakey+movey,transform.position.z);
				}
			}
			// Each interval toggles Visible without touching alpha, and any fade in progress ends.
			if (blinkrate!=0.0f)
			{
				blinktimer+=Time.deltaTime;
				if (blinktimer>=blinkrate)
				{
					blinktimer-=blinkrate;
					if (!isblinkhidden)
					{
						GetComponent<Visible>().MakeInvisible();
						isblinkhidden=true;
						isfadingin=false;
					}
					else
					{
						GetComponent<Visible>().MakeVisible();
						isblinkhidden=false;
						isfadingin=false;
					}
				}
			}
		}
		else
		{
			// A paused movie disables the animator only once; the top of Update turns it back on
			// when play resumes.
			if (themovie.GetComponent<FMVManager>().ispaused)
			{
				if (!ispaused)
				{
					if (GetComponent<tk2dSpriteAnimator>()!=null)
					{
						GetComponent<tk2dSpriteAnimator>().enabled=false;
					}
					ispaused=true;
				}
			}		
			else
			{
				// An inactive movie hides the element and marks it unrevealed, so it is revealed
				// again when the movie runs.
				if (isvisible)
				{
					GetComponent<Visible>().MakeInvisible();
					isvisible=false;
					isfadingin=false;
				}
			}
		}
	}
}
