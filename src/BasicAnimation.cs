using UnityEngine;

public class BasicAnimation : MonoBehaviour {
	
	//If we don't have a group to mass-control us, and we just need quick control over an animator dictated by GameControl, instead of making
	//specific controllers with functions for everything, I'm gonna treat this as a generic controller
	
	//For the most part, I'm just giving the battlefield stuff, but I'll let it stay generalized
	
	//Also comment: even tho we have two variables, animation/sprite, as you'll note from the split commands below, we're using ifs and clips
	//strictly for cases where we don't have an animator
	
	public tk2dSpriteAnimator anim;
	public tk2dSprite sprite;
	private tk2dClippedSprite clippedsprite;
	public bool hasnoanimator;
	public bool isclipped;
	//If we don't have a controller triggering it, just run it built in.
	public bool constantloop;
	public string loopanimation;
	public int pausemin;
	public int pausemax;
	//so, basically, we're gonna let our sprite animate once, then we'll use timers to pause for a while, and have timers/randomrange fetchers to reset said timers
	public float currentpause; 
	public float timer;
	
	// Use this for initialization
	void Start () {
		// Without an animator, anim stays null, so constantloop needs an animator.
		if (!hasnoanimator)
		{
			anim = GetComponent<tk2dSpriteAnimator>();
		}
		if (isclipped)
		{
			clippedsprite = GetComponent<tk2dClippedSprite>();
		}
		else
		{
			sprite = GetComponent<tk2dSprite>();
		}
		if (constantloop)
		{
			anim.Play(loopanimation);
		}
		// A pausemax of 0 means no pause, whatever pausemin is.
		if (pausemax != 0)
		{
			// Integer Random.Range excludes max, hence +1. With pausemin=2 and pausemax=5 the
			// pause is 2, 3, 4 or 5 seconds.
			currentpause = Random.Range(pausemin, pausemax+1); //max is non-inclusive, but we want the highest to still be possible
		}
		else
		{
			currentpause = 0;
		}
		timer = 0;
	}
	
	public void SynchAnimation(GameObject theobj)
	{
		// Starts our current clip at the other object's clip time so both run in step. The other
		// object needs a BasicAnimation with an animator.
		anim.PlayFrom(theobj.GetComponent<BasicAnimation>().anim.ClipTimeSeconds);
	}
	
	public void SetLocationFrame(int x, int y, int z, string animation)
	{
		//Easiest way to do this is to move the animation to it same spot as the parent, and set it to that frame, however
		//you have the problem if you're trying to move part of a larger image.  Thankfully, with tk2d, you can just straight up
		//alter the scene position direct, which would be easier, but for the sake of trying some new stuff, I'm gonna see how this goes
		//Another viable option is using GetSpriteTransform()
		
		transform.localPosition = new Vector3(x, y, z);
		if (animation != string.Empty)
		{
			StartAnimation(animation);
		}
	}
	
	public void StartAnimation(string animation)
	{
		if (!hasnoanimator)
		{
			//One tiny thing about this: we're actually rebuilding the ability to queue up animations, we just don't use that functionality here since we're triggering this
			//externally (critically, outside the Animation's update loop)
			//We could easily make that into a constant state, but that's not necessary
				if (!anim.IsPlaying(animation))
				{
					anim.Play(animation);
				}
		}
		else
		{
			// With no animator, the name is used as a sprite name and shown as a still frame.
			if (isclipped)
			{
				clippedsprite.SetSprite(animation);
			}
			else
			{
				sprite.SetSprite(animation);
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if (constantloop)
		{
			//We're just automatically setting to looping functionality here, regardless of times triggered
			if (!anim.IsPlaying(loopanimation))
			{
				// The pause counts only while the loop isn't playing, and it starts again from
				// zero on each replay.
				timer = timer + Time.deltaTime;
				if (timer >= currentpause)
				{
					anim.Play(loopanimation);
					timer = 0;
					//Basically, when the current animation stops, we're gonna use a pause here.  We won't do that in trigger animtion though, because in the cases where we call animate, we don't want the pause
					if (pausemax != 0)
					{
						currentpause = Random.Range(pausemin, pausemax+1); //max is non-inclusive, but we want the highest to still be possible
					}
					else
					{
						currentpause = 0;
					}
				}
			}
		}
	}
}
