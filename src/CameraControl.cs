using UnityEngine;

public class CameraControl : MonoBehaviour {
	public bool disabled;
	tk2dSprite sprite;
	tk2dSpriteAnimator anim;
	int counter; //counter variable
	int cameramode; //determines how the camera should follow the sprite
	public int mapwidth, mapheight; //determines size of map
	float targetx, targety;
	bool wasnearxborder, wasnearyborder;
	public string mode; //type of cameracontrol
	public bool isafterbattleglide;
	public float cameraspeed; //speed of camera
	public float xspeed, yspeed; //speeds for SetTarget
	float tempx, tempy; //temp variable for checking
	public float targetxrel, targetyrel; //target for SetTargetRel mode
	public float xspeedrel, yspeedrel; //speeds for SetTargetRel
	public float spritex, spritey; //leader sprite's location
	bool nearxborder, nearyborder; //checks if the sprite is near the map's borders
	//These next 2 help define the native resolution for the system
	public int nativeresx; 
	public int nativeresy;
	public float nativemodx; //used for conversions between the native resolution and the map's assumed 480x270
	public float nativemody;
	public int nativeoffsetx; //used for camera repositioning when the screen is widescreen
	public int nativeoffsety;
	public Vector2 testVector;
	GameObject[] theSprite;
	
	void Start () {
		if(!disabled)
		{
			mapwidth = 1023;
			mapheight = 1023; //for testing
			isafterbattleglide = false;
			this.transform.parent = GameObject.Find("Sprite0").transform; //temporary
			wasnearxborder = false;
			wasnearyborder = false;
			testVector = new Vector2(-1,-1);
			spritex = GameObject.Find("Sprite0").GetComponent<CharSprite>().GetXPosition() - 232;
			spritey = GameObject.Find("Sprite0").GetComponent<CharSprite>().GetYPosition() - 119;
			mode = "Alyssa";
			this.transform.position = new Vector3(spritex,spritey,transform.position.z);
			theSprite = new GameObject[20];
		
			for( int ff = 0; ff < 20; ff++ ) //this prevents find calls cause they suck alot
			{
				theSprite[ff] = GameObject.Find("Sprite" + ff.ToString());
			}
		}
	}
	
	public void GameStart () {
		mapwidth = 1023;
		mapheight = 1023; //for testing
		isafterbattleglide = false;
		this.transform.parent = GameObject.Find("Sprite0").transform; //temporary
		wasnearxborder = false;
		wasnearyborder = false;
		testVector = new Vector2(-1,-1);
		spritex = GameObject.Find("Sprite0").GetComponent<CharSprite>().GetXPosition() - 232;
		spritey = GameObject.Find("Sprite0").GetComponent<CharSprite>().GetYPosition() - 119;
		mode = "Alyssa";
		this.transform.position = new Vector3(spritex,spritey,transform.position.z);
		theSprite = new GameObject[20];
		
		for( int ff = 0; ff < 20; ff++ ) //this prevents find calls cause they suck alot
		{
			theSprite[ff] = GameObject.Find("Sprite" + ff.ToString());
		}
		
		disabled = false;
	}
	
	/// <summary>
	/// Both mods come from integer division, so they are whole multiples of 480x270; for 1920x1080
	/// both are 4, and 1000 wide gives 2.
	/// </summary>
	public void SetNativeResolution(int x, int y)
	{
		nativeresx = x;
		nativeresy = y;
		
		nativemodx = nativeresx / 480;
		nativemody = nativeresy / 270;
		
		// The offset is half the difference from 480x270 and goes negative above it; 1920x1080
		// gives -720 and -405.
		nativeoffsetx = (int)((float)(480 - nativeresx) * 0.5f);
		nativeoffsety = (int)((float)(270 - nativeresy) * 0.5f);
	}
	
	public void ActivateCamera()
	{
		
	}
	
	/*
		Moves the camera to a specific x and y. No other checks are done.
		only checks that it doesn't go off the edge of the map and if it does sticks it to the map.
		
		The camera never follows anything when this is called, aka no sprite is the camera's parent.
	*/
	public void MoveCamera(int targetx, int targety) //non smooth movement
	{
		bool checks = false;
		// Moves only when the whole view, starting at the target, fits inside the map; otherwise
		// the call does nothing.
		if(targetx + nativeresx - 1 < mapwidth && targety + nativeresy - 1 < mapheight && targetx >= 0 && targety >= 0) 
		{
			checks = true;
		}
		
		if(checks)
		{
			transform.position = new Vector3(targetx, targety, transform.position.z);
		}
	}
	
	public void SetCamera(int x, int y)
	{
		DontFollow ();
		transform.position = new Vector3(x,y,transform.position.z);
	}
	
	/*
		Glides the camera smoothly to the target position set by SetTarget, and ends the story if called from one.
	*/
	public void GlideCamera() //for smooth movement
	{
		// Distance here is the sum of the x and y gaps; inside 10 units the speed is reset to 75.
		float targetdist = Mathf.Abs(targety - transform.position.y) + Mathf.Abs (targetx - transform.position.x);
		if(targetdist < 10){ cameraspeed = 75; }
		
		// A speed of 0 would never reach the target and so never reach Finish.
		if(cameraspeed == 0){ cameraspeed = 75; }
		
		if(targetx > (int)transform.position.x)
		{
			// The border test always steps by 75 per second, while the move itself uses
			// cameraspeed.
			if((int)transform.position.x + Time.deltaTime * 75 + nativeresx < mapwidth)
			{
				transform.Translate (Time.deltaTime * cameraspeed, 0, 0);
			}
		}
		if(targetx < (int)transform.position.x)
		{
			if((int)transform.position.x - Time.deltaTime * 75 >= 0)
			{
				transform.Translate (-Time.deltaTime * cameraspeed, 0, 0);
			}
		}
		if(targety > (int)transform.position.y)
		{
			if((int)transform.position.y + Time.deltaTime * 75 + nativeresy < mapheight)
			{
				transform.Translate (0, Time.deltaTime * cameraspeed, 0);
			}
		}
		if(targety < (int)transform.position.y)
		{
			if((int)transform.position.y - Time.deltaTime * 75 >= 0)
			{
				transform.Translate (0, -Time.deltaTime * cameraspeed, 0);
			}
		}
		
		//Snap to the target (because floats suck)
		if(Mathf.Abs(targety - transform.position.y) < 3)
		{
			if(Mathf.Abs(targetx - transform.position.x) < 3)
			{
				transform.position = new Vector3(targetx, targety, transform.position.z);
				GetComponent<StoryCheck>().Finish (); //ends any story instruction that uses it
			}
		}
	}
	
	public void DontFollow()
	{
		transform.parent = null;
	}
	
	public void FollowSprite()
	{
		transform.parent = GameObject.Find ("Sprite").transform;
		
		// Both was-near flags are set to true here.
		wasnearxborder = true;
		wasnearyborder = true;
		
		
	}
	
	public void SetTarget(int x, int y)
	{
		DontFollow();
		targetx = x;
		targety = y;
		cameraspeed = 150.0f;
	}
	/// <summary>
	/// The speeds are per second, so with howlong 2 and a local x gap of 100 xspeedrel is 50. A
	/// howlong of 0 divides by zero.
	/// </summary>
	public void SetTargetRel(int x, int y, float howlong){
		targetxrel = x;
		targetyrel = y;
		xspeedrel = (targetxrel - transform.localPosition.x) / howlong;
		yspeedrel = (targetyrel - transform.localPosition.y) / howlong;
	}
	/*
		sets the cameras position in the map's space(not local)
	*/
	public void SetPosition(int x, int y)
	{
		DontFollow();
		int tempx = 0;
		int tempy = 0;
		
		// Turns a map point into the view's corner so the point ends up centred; anything below 0
		// is raised to 0.
		tempx = x - (int)((float)nativeresx * 0.5f) + nativeoffsetx;
		tempy = y - (int)((float)nativeresy * 0.5f) + nativeoffsety;
		
		if(tempx < 0){ tempx = 0; }
		if(tempy < 0){ tempy = 0; }
		
		transform.position = new Vector3(tempx,tempy,transform.position.z);
	}
	/*
		Sets the camera's target then seconds to reach it.	
	*/
	public void SetTargetAbsolute(int x, int y, float howlong)
	{
		DontFollow();
		
		targetx = x;
		targety = y;
		
		// Same map clamp as leader tracking; the x and y targets are taken as given, not centred.
		if(nativeresx > mapwidth)
		{
			targetx = -((nativeresx - mapwidth) * 0.5f ) - (float)nativeoffsetx;
		}
		else
		{
			if(targetx < -nativeoffsetx)
			{
				targetx = - nativeoffsetx;
			}
			if(targetx + nativeresx + nativeoffsetx >= mapwidth)
			{
				targetx = mapwidth - nativeresx - nativeoffsetx;
			}
		}
		if(nativeresy > mapheight)
		{
			targety = ((nativeresy - mapheight) * 0.5f );
		}
		else
		{
			if(targety < -nativeoffsety)
			{
				targety = - nativeoffsety;
			}
			if(targety + nativeresy + nativeoffsety >= mapheight)
			{
				targety = mapheight - nativeresy - nativeoffsety;
			}
		}
		
		// In this overload howlong is a speed factor, not seconds: a 200-unit gap with howlong 50
		// gives xspeed 100 per second, about 2 seconds.
		cameraspeed = howlong;
		
		testVector = new Vector2(targetx,targety);
		xspeed = (targetx  - transform.position.x) * howlong * 0.01f;
		yspeed = (targety  - transform.position.y) * howlong * 0.01f;
	}
	public void SetTarget(int x, int y, float howlong)// swiss movement
	{
		DontFollow();
		
		// This overload centres the view on the given map point before clamping.
		targetx = x - (int)((float)nativeresx * 0.5f + nativeoffsetx);
		targety = y - (int)((float)nativeresy * 0.5f + nativeoffsety);
		
		if(nativeresx > mapwidth)
		{
			targetx = -((nativeresx - mapwidth) * 0.5f ) - (float)nativeoffsetx;
		}
		else
		{
			if(targetx < -nativeoffsetx)
			{
				targetx = - nativeoffsetx;
			}
			if(targetx + nativeresx + nativeoffsetx >= mapwidth)
			{
				targetx = mapwidth - nativeresx - nativeoffsetx;
			}
		}
		if(nativeresy > mapheight)
		{
			targety = ((nativeresy - mapheight) * 0.5f );
		}
		else
		{
			if(targety < -nativeoffsety)
			{
				targety = - nativeoffsety;
			}
			if(targety + nativeresy + nativeoffsety >= mapheight)
			{
				targety = mapheight - nativeresy - nativeoffsety;
			}
		}
		
		cameraspeed = howlong;
		
		testVector = new Vector2(targetx,targety);
		xspeed = (targetx  - transform.position.x) * howlong * 0.01f;
		yspeed = (targety  - transform.position.y) * howlong * 0.01f;
	}
	
	void Update(){
		
	}
	/*
		Move the camera to whatever sprite the player is controlling. Does not reset rotation, but does reset x position.
		
		Called at end of a VR battle.
	*/
	public void ResetPositionX () {
		// Puts the camera on Sprite0 at once, centred and raised by the scaled 8x16 sprite size,
		// and stops any after-battle glide.
		spritex = GameObject.Find("Sprite0").GetComponent<CharSprite>().GetXPosition() - (int)((float)nativeresx * 0.5f) - (int)(8.0f * nativemodx) + nativeoffsetx;
		spritey = GameObject.Find("Sprite0").GetComponent<CharSprite>().GetYPosition() - (int)((float)nativeresy * 0.5f) - (int)(16.0f  * nativemody) + nativeoffsety;
		transform.position = new Vector3(spritex,spritey,transform.position.z);
		isafterbattleglide = false;
	}
	
	/*
		Glide the camera back to alyssa, normally.
		Do not call directly.
	*/
	public void ResetPosition () {
		// Only sets the flag; LateUpdate runs the glide while the camera still has a parent.
		isafterbattleglide = true;
	}
	/*
		Return to a sprite that is currently in the party without moving the camera world spce position.
	*/
	public void ReturnToLeader(int xpos, int ypos, float howlong){
		int leaderslot = 0;
		// Every slot from Sprite0 to Sprite19 must exist with a CharSprite, or Find returns null
		// and the call throws.
		for( int ff = 0; ff < 20; ff++ )
		{
			if(GameObject.Find("Sprite" + ff.ToString()).GetComponent<CharSprite>().teamposition == 0)
			{
				leaderslot = ff;
			}
		}
		transform.parent = GameObject.Find("Sprite" + leaderslot.ToString()).transform;
		isafterbattleglide = true;
	}
	
	/*
		Instantly resets the camera back to what was expected, in the expected position without effect to it's position in the world space.
	*/
	public void ResetToLeader()
	{
		int leaderslot = 0;
		for( int ff = 0; ff < 20; ff++ )
		{
			if(GameObject.Find("Sprite" + ff.ToString()).GetComponent<CharSprite>().teamposition == 0)
			{
				leaderslot = ff;
			}
		}
		
		transform.parent = GameObject.Find("Sprite" + leaderslot.ToString()).transform;
		// Sets the local offset that centres the leader; z is fixed at -80.
		transform.localPosition = new Vector3(-(int)((float)nativeresx * 0.5f) - (int)(8.0f * nativemodx) + nativeoffsetx,  -(int)((float)nativeresy * 0.5f) - (int)(16.0f  * nativemody) + nativeoffsety , -80);
	}
	
	/*
		Like ResetToLeader but returns smoothly.
	*/
	public void ReturnToLeader(float speed){
		int leaderslot = 0;
		for( int ff = 0; ff < 20; ff++ )
		{
			if(GameObject.Find("Sprite" + ff.ToString()).GetComponent<CharSprite>().teamposition == 0)
			{
				leaderslot = ff;
			}
		}
		transform.parent = GameObject.Find("Sprite" + leaderslot.ToString()).transform;
		// Here speed is the time in seconds that SetTargetRel spreads the glide over.
		SetTargetRel (-(int)((float)nativeresx * 0.5f) - (int)(8.0f * nativemodx) + nativeoffsetx,  -(int)((float)nativeresy * 0.5f) - (int)(16.0f  * nativemody) + nativeoffsety, speed);
	}
	
	/*
		Like ResetToLeader but returns smoothly.
	*/
	public void ReturnToLeader(){
		int leaderslot = 0;
		for( int ff = 0; ff < 20; ff++ )
		{
			if(GameObject.Find("Sprite" + ff.ToString()).GetComponent<CharSprite>().teamposition == 0)
			{
				leaderslot = ff;
			}
		}
		transform.parent = GameObject.Find("Sprite" + leaderslot.ToString()).transform;
		SetTargetRel (-(int)((float)nativeresx * 0.5f) - (int)(8.0f * nativemodx) + nativeoffsetx,  -(int)((float)nativeresy * 0.5f) - (int)(16.0f  * nativemody) + nativeoffsety, 1);
	}
	
	/*
		Resets the for normal play sprite position.
		
		Normally called in <character>Battle() to reset the camera.
	*/
	public void ResetPositionEvent()
	{
		cameraspeed = 150.0f;
		int leaderslot = 0;
		for( int ff = 0; ff < 20; ff++ )
		{
			if(GameObject.Find("Sprite" + ff.ToString()).GetComponent<CharSprite>().teamposition == 0)
			{
				leaderslot = ff;
			}
		}
		transform.parent = GameObject.Find("Sprite" + leaderslot.ToString()).transform;
		ResetPosition();
	}
	
	/*
		Same as ResetPosition just called as an event trigger.
		This one is used when reseting X only. The y and rotation is not ajusted
		Normally called in <character>Battle() to reset the camera.
	*/
	public void ChangeParentX(int x)
	{
		transform.parent = GameObject.Find ("Sprite" + x.ToString()).transform;
		ResetPositionX();
	}
	
	public void ChangeParent(int x)
	{
		transform.parent = GameObject.Find ("Sprite"+ x.ToString()).transform;
		ResetPosition();
	}
	
	/*
		Same as ResetPositionEvent, except it glides back at specified speed.
	*/
	public void ResetPositionEvent(float speed)
	{
		cameraspeed = speed;
		int leaderslot = 0;
		for( int ff = 0; ff < 20; ff++ )
		{
			if(GameObject.Find("Sprite" + ff.ToString()).GetComponent<CharSprite>().teamposition == 0)
			{
				leaderslot = ff;
			}
		}
		transform.parent = GameObject.Find("Sprite" + leaderslot.ToString()).transform;
		ResetPosition();
	}
	
	public void AfterVRBattle(int whichleader)
	{
		// This local target is the same one AfterBattleGlide computes; it is clamped so the view
		// stays inside the map, then set at once.
		targetxrel =  -(int)((float)nativeresx * 0.5f) - nativeoffsetx;
		targetyrel =  -(int)((float)nativeresy * 0.5f) + (int)(16.0f * nativemody) - nativeoffsety;
		
		if(transform.position.x + (targetxrel - transform.localPosition.x) <= 0)
		{
			targetxrel = -theSprite[whichleader].transform.position.x - nativeoffsetx;
		}
		if(theSprite[whichleader].transform.position.x + (int)((float)nativeresx * 0.5f) + nativeoffsetx >= mapwidth)
		{
			targetxrel = mapwidth - nativeresx - nativeoffsetx - theSprite[whichleader].transform.position.x;
		}
		
		if(transform.position.y + (targetyrel - transform.localPosition.y) <= 0)
		{
			targetyrel = -theSprite[whichleader].transform.position.y - nativeoffsety;
		}
		if(theSprite[whichleader].transform.position.y + (int)((float)nativeresy * 0.5f) + nativeoffsety >= mapheight)
		{
			targetyrel = mapheight - nativeresy - nativeoffsety - theSprite[whichleader].transform.position.y;
		}
		
		transform.localPosition = new Vector3(targetxrel,targetyrel,transform.localPosition.z);
		
		isafterbattleglide = true;
	}
	/*
		This forces the position back to where 16x9 thinks it would be if the screen was 5x3 or something ittl mess up your look.
	*/
	public void AfterBattleGlide(int whichleader){
			targetxrel =  -(int)((float)nativeresx * 0.5f) - nativeoffsetx;
			targetyrel =  -(int)((float)nativeresy * 0.5f) + (int)(16.0f * nativemody) - nativeoffsety;
			
			if(transform.position.x + (targetxrel - transform.localPosition.x) <= 0)
			{
				targetxrel = -theSprite[whichleader].transform.position.x - nativeoffsetx;
			}
			if(theSprite[whichleader].transform.position.x + (int)((float)nativeresx * 0.5f) + nativeoffsetx >= mapwidth)
			{
				targetxrel = mapwidth - nativeresx - nativeoffsetx - theSprite[whichleader].transform.position.x;
			}
			
			if(transform.position.y + (targetyrel - transform.localPosition.y) <= 0)
			{
				targetyrel = -theSprite[whichleader].transform.position.y - nativeoffsety;
			}
			if(theSprite[whichleader].transform.position.y + (int)((float)nativeresy * 0.5f) + nativeoffsety >= mapheight)
			{
				targetyrel = mapheight - nativeresy - nativeoffsety - theSprite[whichleader].transform.position.y;
			}
		
			// Runs every frame from LateUpdate at a fixed 150 units per second, and every step is
			// capped at the target.
			cameraspeed = 150;
			if(targetxrel < transform.localPosition.x)
			{
				if(transform.localPosition.x - Time.deltaTime *cameraspeed < targetxrel)
				{
					transform.localPosition = new Vector3(targetxrel, transform.localPosition.y, transform.localPosition.z);
				}
				else
				{
					transform.Translate(-Time.deltaTime *cameraspeed, 0, 0);
				}
			}
			if(targetxrel > transform.localPosition.x)
			{
				if(transform.localPosition.x + Time.deltaTime *cameraspeed > targetxrel)
				{
					transform.localPosition = new Vector3(targetxrel, transform.localPosition.y, transform.localPosition.z);
				}
				else
				{
					transform.Translate(Time.deltaTime *cameraspeed, 0, 0);
				}
			}
			if(targetyrel < transform.localPosition.y)
			{
				if(transform.localPosition.y - Time.deltaTime*cameraspeed < targetyrel)
				{
					transform.localPosition = new Vector3(transform.localPosition.x, targetyrel, transform.localPosition.z);
				}
				else
				{
					transform.Translate(0, -Time.deltaTime *cameraspeed, 0);
				}
			}
			if(targetyrel > transform.localPosition.y)
			{
				if(transform.localPosition.y + Time.deltaTime *cameraspeed > targetyrel)
				{
					transform.localPosition = new Vector3(transform.localPosition.x, targetyrel, transform.localPosition.z);
				}
				else
				{
					transform.Translate(0, Time.deltaTime *cameraspeed, 0);
				}
			}
			
			// The exact comparison holds because the steps above assign the target value itself;
			// arriving returns to leader tracking and ends the story step.
			if (transform.localPosition.x == targetxrel)
			{
				if (transform.localPosition.y == targetyrel)
				{
					mode = "Alyssa";
					isafterbattleglide = false;
					GetComponent<StoryCheck>().Finish (); 
				}
			}
		
	}
	
	public void SetSize(int x, int y)
	{
		mapwidth = x; mapheight = y;
	}
	
	void LateUpdate () {
		if(!disabled)
		{
			// A local z of -160 is pulled back to -80, the depth ResetToLeader also uses.
			if(transform.localPosition.z == -160) 
			{
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -80);
			}
			
			//find the sprite that is in the party as the leader
			int leaderslot = 0;
			
			for( int ff = 0; ff < 20; ff++ )
			{
				if(theSprite[ff].GetComponent<CharSprite>().teamposition == 0)
				{
					leaderslot = ff;
				}
			}
			spritex = theSprite[leaderslot].transform.position.x;
			spritey = theSprite[leaderslot].transform.position.y;
			// With a parent the camera moves in the leader's local space; without one it runs the
			// world-space glides below.
			if(transform.parent != null)
			{
				// A pending relative glide cancels leader tracking so the two do not fight over
				// the position in the same frame.
				if(xspeedrel != 0 || yspeedrel != 0)
				{
					mode = "";
				}
			
				if(isafterbattleglide)
				{
					AfterBattleGlide(leaderslot);
				}
			}
			else
			{
				// Detached from every sprite, leader tracking and the after-battle glide are both
				// dropped.
				mode = "";
				isafterbattleglide = false;
		
				if(GetComponent<StoryCheck>().runningstory)
				{
					GlideCamera();
				}
			
				if(xspeed != 0 || yspeed != 0)
				{
					tempx = transform.position.x + xspeed *Time.deltaTime;
					tempy = transform.position.y + yspeed * Time.deltaTime;
				
					//clamps to the target if it goes past, including on negative speeds
					if(xspeed >= 0){
						if(tempx > targetx){tempx = targetx;}
					}else{if(tempx < targetx){tempx = targetx;}}
				
					if(yspeed >= 0){
						if(tempy > targety){tempy = targety;}
					}else{if(tempy < targety){tempy = targety;}}
				
					transform.position = new Vector3(tempx,tempy,transform.position.z);
				
					if(tempx == targetx && tempy == targety){
						xspeed = 0; yspeed = 0;
					}
				}	
			}
			
			
			
			// Leader tracking centres the view on the leader, raised by 16 scaled units, then
			// clamps it to the map.
			if(mode == "Alyssa")
			{
				//Old method was match the sprites position. 3.2 changed how the camera needed to work
				
				float tempx = spritex - (float)nativeresx * 0.5f - (float)nativeoffsetx;
				float tempy = spritey - (float)nativeresy * 0.5f - (float)nativeoffsety + (16.0f * nativemody) ;
				
				// When the screen is wider than the map the view is centred on the map and no
				// clamping is done.
				if(nativeresx > mapwidth)
				{
					tempx = -((nativeresx - mapwidth) * 0.5f ) - (float)nativeoffsetx;
				}
				else
				{
					if(tempx < -nativeoffsetx)
					{
						tempx = - nativeoffsetx;
					}
					if(tempx + nativeresx + nativeoffsetx >= mapwidth)
					{
						tempx = mapwidth - nativeresx - nativeoffsetx;
					}
				}
				if(nativeresy > mapheight)
				{
					tempy = ((nativeresy - mapheight) * 0.5f );
				}
				else
				{
					if(tempy < -nativeoffsety)
					{
						tempy = - nativeoffsety;
					}
					if(tempy + nativeresy + nativeoffsety >= mapheight)
					{
						tempy = mapheight - nativeresy - nativeoffsety;
					}
				}
				transform.position = new Vector3(tempx,tempy,transform.position.z);
			}
			
			if(xspeedrel != 0 || yspeedrel != 0)
			{
				tempx = transform.localPosition.x + xspeedrel*Time.deltaTime;
				tempy = transform.localPosition.y + yspeedrel * Time.deltaTime;
		
				if(xspeedrel >= 0){
					if(tempx > targetxrel){tempx = targetxrel;}
				}else{if(tempx < targetxrel){tempx = targetxrel;}}
		
				if(yspeedrel >= 0){
					if(tempy > targetyrel){tempy = targetyrel;}
				}else{if(tempy < targetyrel){tempy = targetyrel;}}
		
				transform.localPosition = new Vector3(tempx,tempy,transform.localPosition.z);
				// Both speeds are zeroed only once both axes arrive, and a running story step is
				// then told it is finished.
				if(tempx == targetxrel && tempy == targetyrel){
					xspeedrel = 0; yspeedrel = 0;
					if(GetComponent<StoryCheck>().runningstory) {
						GetComponent<StoryCheck>().Finish (); 
					}
				}
			
			}
		}
	}
}
