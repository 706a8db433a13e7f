/*
 * Drives a projectile or area effect whose visuals a ParticleBehaviorKid child plays. SetNoTarget
 * arms a stationary effect; the child destroys it when its animation ends, and for some names a
 * CharSprite named by theparentobject is told when delaytimer runs out. SetTarget arms a
 * projectile that Update steps toward a point and snaps onto it. On arrival it either calls
 * FinishProjectile and destroys itself at once, or first switches the child to an AOE animation
 * and waits AOETimer seconds. The overloads that take a height pass it to the child as a vertical
 * offset, and whichanim picks special cases by exact string.
 */
using System;
using UnityEngine;

public class ParticleBehavior : MonoBehaviour
{
	public bool isactive;

	public bool hastarget;

	/// <summary>
	/// Becomes true on the arrival frame once the child has switched to its AOE animation; from the
	/// next frame on, AOETimer counts down.
	/// </summary>
	public bool AOEActivated;

	public float AOETimer;

	public int myheight;

	/// <summary>
	/// Read only on the no-target path; it is set to 1000 after its action fires, which keeps that
	/// action from repeating.
	/// </summary>
	public float delaytimer;

	public GameObject theMain;

	private tk2dSpriteAnimator anim;

	private tk2dSprite sprite;

	public string theparentobject;

	public string whichanim;

	public Vector2 target;

	public int speed;

	public float diffx;

	public float diffy;

	public float xspeed;

	public float yspeed;
	private void Start()
	{
	}
	public void SetNoTarget(string myparentobject, string mywhichanim, float mydelaytimer)
	{
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		theparentobject = myparentobject;
		whichanim = mywhichanim;
		myheight = 0;
		GetComponentInChildren<ParticleBehaviorKid>().SetUp(mywhichanim);
		// With killonfinish set, the child destroys this object when its animation stops, so
		// no-target effects end by animation rather than by timer.
		GetComponentInChildren<ParticleBehaviorKid>().killonfinish = true;
		hastarget = false;
		delaytimer = mydelaytimer;
		isactive = true;
		AOEActivated = false;
		AOETimer = 0f;
	}
	public void SetNoTarget(string myparentobject, string mywhichanim, float mydelaytimer, int height)
	{
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		theparentobject = myparentobject;
		whichanim = mywhichanim;
		myheight = height;
		GetComponentInChildren<ParticleBehaviorKid>().SetUp(mywhichanim, height);
		GetComponentInChildren<ParticleBehaviorKid>().killonfinish = true;
		hastarget = false;
		delaytimer = mydelaytimer;
		AOEActivated = false;
		AOETimer = 0f;
		isactive = true;
	}
	public void SetTarget(string myparentobject, string mywhichanim, Vector2 mytarget, int myspeed)
	{
		// A non-empty forceprojectiletest on the GameController forces speed 1, so the projectile
		// crawls toward its target.
		if (GameObject.Find("GameControl").GetComponent<GameController>().forceprojectiletest != null && GameObject.Find("GameControl").GetComponent<GameController>().forceprojectiletest != string.Empty)
		{
			myspeed = 1;
		}
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		theparentobject = myparentobject;
		myheight = 0;
		whichanim = mywhichanim;
		GetComponentInChildren<ParticleBehaviorKid>().SetUp(mywhichanim);
		GetComponentInChildren<ParticleBehaviorKid>().killonfinish = false;
		target = mytarget;
		speed = myspeed;
		diffx = target.x - base.transform.position.x;
		diffy = target.y - base.transform.position.y;
		// Speed is split between the axes in proportion to the distance on each, so both axes
		// arrive at the same time. For example, speed 300 with diffx -60 and diffy 20 gives xspeed
		// -225 and yspeed 75, and both axes take about 0.27 s.
		xspeed = (float)myspeed * (Mathf.Abs(diffx) / (Mathf.Abs(diffx) + Mathf.Abs(diffy)));
		if (diffx < 0f)
		{
			xspeed *= -1f;
		}
		yspeed = (float)myspeed * (Mathf.Abs(diffy) / (Mathf.Abs(diffx) + Mathf.Abs(diffy)));
		if (diffy < 0f)
		{
			yspeed *= -1f;
		}
		AOEActivated = false;
		AOETimer = 0f;
		hastarget = true;
		isactive = true;
		theMain = GameObject.Find("GameController");
	}
	public void SetTarget(string myparentobject, string mywhichanim, Vector2 mytarget, int myspeed, int height)
	{
		if (GameObject.Find("GameControl").GetComponent<GameController>().forceprojectiletest != null && GameObject.Find("GameControl").GetComponent<GameController>().forceprojectiletest != string.Empty)
		{
			myspeed = 1;
		}
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		theparentobject = myparentobject;
		myheight = height;
		whichanim = mywhichanim;
		GetComponentInChildren<ParticleBehaviorKid>().SetUp(mywhichanim, height);
		GetComponentInChildren<ParticleBehaviorKid>().killonfinish = false;
		target = mytarget;
		speed = myspeed;
		diffx = target.x - base.transform.position.x;
		diffy = target.y - base.transform.position.y;
		xspeed = (float)myspeed * (Mathf.Abs(diffx) / (Mathf.Abs(diffx) + Mathf.Abs(diffy)));
		if (diffx < 0f)
		{
			xspeed *= -1f;
		}
		yspeed = (float)myspeed * (Mathf.Abs(diffy) / (Mathf.Abs(diffx) + Mathf.Abs(diffy)));
		if (diffy < 0f)
		{
			yspeed *= -1f;
		}
		AOEActivated = false;
		AOETimer = 0f;
		hastarget = true;
		isactive = true;
	}
	public void KilltheParent()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
	private void Update()
	{
		if (!isactive)
		{
			return;
		}
		// These names are pushed down at 360 units per second and their setup speeds are
		// overwritten, whether or not they have a target.
		if (whichanim == "Flood Large Effect" || whichanim == "Typhoon" || whichanim == "DDOS" || whichanim == "Heat Up" || whichanim == "Void Wave" || whichanim == "Rust Wave")
		{
			xspeed = 0f;
			yspeed = -360f;
			base.transform.Translate(Time.deltaTime * xspeed, Time.deltaTime * yspeed, 0f);
		}
		if (hastarget)
		{
			// Each axis is snapped onto the target once a frame step passes it, with the sign of
			// diffx or diffy deciding which side counts as passed. This matters because a step
			// rarely lands exactly, and the exact-equality test below needs both coordinates set
			// to the target values.
			if (base.transform.position.x != target.x || base.transform.position.y != target.y)
			{
				base.transform.Translate(Time.deltaTime * xspeed, Time.deltaTime * yspeed, 0f);
				if (diffx < 0f)
				{
					if (base.transform.position.x <= target.x)
					{
						base.transform.position = new Vector3(target.x, base.transform.position.y, base.transform.position.z);
					}
				}
				else if (base.transform.position.x >= target.x)
				{
					base.transform.position = new Vector3(target.x, base.transform.position.y, base.transform.position.z);
				}
				if (diffy < 0f)
				{
					if (base.transform.position.y <= target.y)
					{
						base.transform.position = new Vector3(base.transform.position.x, target.y, base.transform.position.z);
					}
				}
				else if (base.transform.position.y >= target.y)
				{
					base.transform.position = new Vector3(base.transform.position.x, target.y, base.transform.position.z);
				}
			}
			// The projectile stays in flight until both coordinates equal the target.
			if (base.transform.position.x != target.x || base.transform.position.y != target.y)
			{
				return;
			}
			// Names outside this list finish on arrival: they report FinishProjectile to the
			// parent CharSprite and are destroyed. Names in the list get an AOE phase instead.
			if (!(whichanim == "Tempest") && !(whichanim == "Flammable Torch") && !(whichanim == "Meteor") && !(whichanim == "Squirrel Burn") && !(whichanim == "Blizzard") && !(whichanim == "Gravity Blast") && !(whichanim == "Fireball") && !(whichanim == "Acid Cloud") && !(whichanim == "Snow Breath") && !(whichanim == "Comet") && !(whichanim == "Flamethrower Down") && !(whichanim == "Flamethrower Left") && !(whichanim == "Flamethrower Right") && !(whichanim == "Flamethrower Up") && !(whichanim == "Mage Projectile") && !AOEActivated)
			{
				GameObject.Find(theparentobject).GetComponent<CharSprite>().FinishProjectile();
				UnityEngine.Object.Destroy(base.gameObject);
				return;
			}
			if (!AOEActivated)
			{
				// Each case swaps the child to its AOE animation by exact name (note "AoE" in two
				// of them) and sets how long that phase lasts. The flamethrower names keep their
				// current animation and only get a 0.4 s wait.
				switch (whichanim)
				{
				case "Tempest":
					AOETimer = 0.8f;
					GetComponentInChildren<ParticleBehaviorKid>().SetUp("Tempest AOE");
					break;
				case "Meteor":
					AOETimer = 0.7f;
					GetComponentInChildren<ParticleBehaviorKid>().SetUp("Meteor AOE");
					break;
				case "Comet":
					AOETimer = 0.7f;
					GetComponentInChildren<ParticleBehaviorKid>().SetUp("Comet AOE");
					break;
				case "Blizzard":
					AOETimer = 0.7f;
					GetComponentInChildren<ParticleBehaviorKid>().SetUp("Blizzard AOE");
					break;
				case "Gravity Blast":
					AOETimer = 0.7f;
					GetComponentInChildren<ParticleBehaviorKid>().SetUp("Gravity Blast AOE");
					break;
				case "Fireball":
					AOETimer = 0.7f;
					GetComponentInChildren<ParticleBehaviorKid>().SetUp("Fireball AOE");
					break;
				case "Acid Cloud":
					AOETimer = 0.7f;
					GetComponentInChildren<ParticleBehaviorKid>().SetUp("Acid Cloud AoE");
					break;
				case "Snow Breath":
					AOETimer = 0.9f;
					GetComponentInChildren<ParticleBehaviorKid>().SetUp("Snow Breath AoE");
					break;
				case "Mage Projectile":
					AOETimer = 0.9f;
					GetComponentInChildren<ParticleBehaviorKid>().SetUp("Mage AOE");
					break;
				case "Squirrel Burn":
					AOETimer = 0.7f;
					GetComponentInChildren<ParticleBehaviorKid>().SetUp("Squirrel Burn AOE");
					break;
				case "Flammable Torch":
					AOETimer = 0.7f;
					GetComponentInChildren<ParticleBehaviorKid>().SetUp("Flammable Torch AOE");
					break;
				}
				if (whichanim == "Flamethrower Down" || whichanim == "Flamethrower Left" || whichanim == "Flamethrower Right" || whichanim == "Flamethrower Up")
				{
					AOETimer = 0.4f;
				}
				// Returning here means the countdown starts on the next frame.
				AOEActivated = true;
				return;
			}
			AOETimer -= Time.deltaTime;
			if (!(AOETimer <= 0f))
			{
				return;
			}
			// When the AOE time is up, it reports and is destroyed in the same way as a projectile
			// without an AOE phase.
			GameObject.Find(theparentobject).GetComponent<CharSprite>().FinishProjectile();
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		// No-target path: nothing happens until the delay reaches zero.
		delaytimer -= Time.deltaTime;
		if (!(delaytimer <= 0f))
		{
			return;
		}
		// These screen-wide effects destroy themselves when the delay ends and do not report to
		// the parent. Destroy takes effect at the end of the frame, so the rest of this method
		// still runs.
		if (whichanim == "Alyssa Data Storm" || whichanim == "Flood Large Effect" || whichanim == "Arsenal Maelstrom" || whichanim == "Typhoon" || whichanim == "DDOS" || whichanim == "Heat Up" || whichanim == "Void Wave" || whichanim == "Rust Wave" || whichanim == "Star Storm")
		{
			UnityEngine.Object.Destroy(base.gameObject);
			delaytimer = 1000f;
		}
		// Pistol and torch effects pass the matching "Enemy" animation name to FinishProjectile.
		// They then wait out the 1000 s delay, which leaves their removal to the child when its
		// animation stops.
		if (whichanim == "Pistol Left" || whichanim == "Pistol Right")
		{
			if (whichanim == "Pistol Left")
			{
				GameObject.Find(theparentobject).GetComponent<CharSprite>().FinishProjectile("Pistol Left Enemy");
			}
			else
			{
				GameObject.Find(theparentobject).GetComponent<CharSprite>().FinishProjectile("Pistol Right Enemy");
			}
			delaytimer = 1000f;
		}
		if (whichanim == "Torch Left" || whichanim == "Torch Right")
		{
			if (whichanim == "Torch Left")
			{
				GameObject.Find(theparentobject).GetComponent<CharSprite>().FinishProjectile("Torch Left Enemy");
			}
			else
			{
				GameObject.Find(theparentobject).GetComponent<CharSprite>().FinishProjectile("Torch Right Enemy");
			}
			delaytimer = 1000f;
		}
		// "Left" and "Right" pass their own name to FinishProjectile unchanged.
		if (whichanim == "Left")
		{
			GameObject.Find(theparentobject).GetComponent<CharSprite>().FinishProjectile("Left");
			delaytimer = 1000f;
		}
		if (whichanim == "Right")
		{
			GameObject.Find(theparentobject).GetComponent<CharSprite>().FinishProjectile("Right");
			delaytimer = 1000f;
		}
	}
}
