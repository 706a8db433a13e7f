using UnityEngine;

//Assign this to any object in the scene you want to be the trigger
public class AreaTrigger : MonoBehaviour {
	
	//The two (2D) corners defining our area of space
	public int width;
	public int height;
	//If our leader gets within x distance, activate!
	public int mydistance;
	public bool usebasicanimation;
	public bool isactivated;
	//For fleeing
	public bool flee;
	public string fleeanimation;
	public string linktrigger;
	private float leaderx;
	private float leadery;
	private float startx;
	private float endx;
	private float starty;
	private float endy;
	public string leader;
	public Vector2 mytarget;
	public int speed;
	public float flyheight;
	public float diffx;
	public float diffy;
	public float xspeed;
	public float yspeed;
	private Vector3 lastleaderpos;
	private GameObject theLeader;

	void Start ()
	{
		DetermineLeader();
	}
	
	public void SetUpTrigger(Vector2 theareaTrigger, string thefleeAnimation, string thelinkTrigger, Vector2 thefleeTarget, int thefleespeed, int theflyheight)
	{
		width = (int)theareaTrigger.x;
		height = (int)theareaTrigger.y;
		// An empty animation leaves flee as it was; this never sets it back to false.
		if (thefleeAnimation != string.Empty)
		{
			flee = true;
		}
		fleeanimation = thefleeAnimation;
		linktrigger = thelinkTrigger;
		mytarget = thefleeTarget;
		speed = thefleespeed;
		flyheight = theflyheight;
	}
	
	public void DetermineLeader()
	{
		theLeader = GameObject.Find("Sprite" + GameObject.Find("GameControl").GetComponent<GameController>().theleader);
		lastleaderpos = theLeader.transform.position;
	}
	
	public void Activate()
	{
		// The wider box only takes effect once the leader moves, because Update checks only after
		// a position change.
		width = 1000;
		height = 1000;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (!isactivated)
			{
				// lastleaderpos comes from DetermineLeader in Start, so nothing is tested until
				// the leader moves.
				if (lastleaderpos != theLeader.transform.position)
				{
					leaderx = theLeader.transform.position.x;
					leadery = theLeader.transform.position.y;
					startx = transform.position.x - width;
					endx = transform.position.x + width;
					starty = transform.position.y - height;
					endy = transform.position.y + height;
					// The distance is cut to an int, so 3.9 counts as 3 against mydistance.
					int thedist = (int)Vector2.Distance(new Vector2(leaderx, leadery), new Vector2(transform.position.x, transform.position.y));
					// Width and height are half-extents around the trigger. Either being inside
					// the box or being within mydistance activates it.
					if ((leaderx >= startx && leaderx <= endx) && (leadery >= starty && leadery <= endy)
						|| (thedist <= mydistance))
					{
						
						isactivated = true;
						
						if (linktrigger != string.Empty)
						{
							// The linked trigger is found by GameObject name.
							GameObject.Find(linktrigger).GetComponent<AreaTrigger>().Activate();
						}
						
						if (flee)
						{
							//start fleeing
							//start the anim
							if (usebasicanimation)
							{
								GetComponent<BasicAnimation>().constantloop = false;
								GetComponent<BasicAnimation>().StartAnimation(fleeanimation);
							}
							else
							{
								//For the SBC, I should use a normal SpriteVisual for these since no other walkers do that, but time is limited
								//so I'll make a modified BasicAnimation object-in-object referal.  There's a better way to do this, but its not worth the trouble
								//since I'm just gonna parse leaders anyway, so a generic master-handler wouldn't be necessary anyway
								GetComponent<BasicAnimation>().constantloop = false;
								GetComponentInChildren<SpriteVisual>().StartAnimationEvent(fleeanimation);
								GetComponent<CharSprite>().Flee();
							}
							
							//Starting Direction
							diffx = mytarget.x - transform.position.x;
							diffy = mytarget.y - transform.position.y;
							//tilesize standard is 0.2.  A flee timeframe of 10 seconds is good, and abstractly I'm getting a speed of 0.02.
							//I can influence that whatever I need to, but lets go with that, unless I wanna have more speed for the bird
							xspeed = speed * (Mathf.Abs (diffx) / (Mathf.Abs (diffx) + Mathf.Abs (diffy)));
							if (diffx < 0)
							{
								xspeed = xspeed * -1;
							}
							yspeed = speed * (Mathf.Abs (diffy) / (Mathf.Abs (diffx) + Mathf.Abs (diffy)));
							if (diffy < 0)
							{
								yspeed = yspeed * -1;
							}
							
							if (flyheight != 0)
							{
								// A nonzero flyheight replaces z, the depth used to draw in front
								// or behind.
								transform.position = new Vector3(transform.position.x, transform.position.y, flyheight);
							}
						}
					}
					lastleaderpos = theLeader.transform.position;
				}
			}
			//While in this loop, the thing HAS been activated
			else if (flee)
			{
				// Movement stops once both x and y are on target. The snap below sets both.
				if (transform.position.x != mytarget.x || transform.position.y != mytarget.y)
				{
					transform.Translate(Time.deltaTime * xspeed, Time.deltaTime * yspeed, 0);
					// The overshoot test uses diffx's sign, so it catches passing the target in
					// either direction.
					if (diffx < 0)
					{
						if (transform.position.x <= mytarget.x)
						{
							transform.position = new Vector3(mytarget.x, mytarget.y, transform.position.z);
						}
					}
					else if (diffx > 0)
					{
						if (transform.position.x >= mytarget.x)
						{
							transform.position = new Vector3(mytarget.x, mytarget.y, transform.position.z);
						}
					}
					else if ((diffy < 0 && transform.position.y <= mytarget.y) || (diffy > 0 && transform.position.y >= mytarget.y))
					{
						transform.position = new Vector3(mytarget.x, mytarget.y, transform.position.z);
					}
				}
				if (transform.position.x == mytarget.x)
				{
					if(transform.position.y == mytarget.y)
					{
					}
				}
				//fly up to specific point
			}

		}
	
	
}
