/*
 * Drives one character's battle sprite through the tk2d animator: playing and queuing clips,
 * fading the sprite out on death, drawing a jump arc, and aiming particle effects at the
 * character's targets. The component lives on a child object and reads most of its state from the
 * parent's CharSprite, MyCharacter and StoryCheck components, so it must be parented before those
 * calls run. Start caches the animator and sprite and allocates the ten-slot target buffer, and
 * every method depends on those. Update runs several independent per-frame steps in a fixed order:
 * a lazy particle-generator lookup, story-clip completion, the pending-clip cycle, the jump arc
 * and the death fade.
 */
using UnityEngine;
using System;
using tk2dRuntime.TileMap;

public class SpriteVisual : MonoBehaviour {
	
	/// <summary>
	/// When true, Start re-parents this object under the scene object named by targetload and asks
	/// that object's MyCharacter to load its visual.
	/// </summary>
	public bool isplayerchar;
	/// <summary>
	/// Scene object name looked up with GameObject.Find in Start, and only used when isplayerchar
	/// is set.
	/// </summary>
	public string targetload;
	/// <summary>
	/// Cached in Start from this same object; every animation query and Play call goes through it,
	/// so none of them work before Start has run.
	/// </summary>
	private tk2dSpriteAnimator anim;
	private tk2dSprite sprite;
	/// <summary>
	/// Jump endpoints in world XY: jumpstart is the parent's position when the jump begins, and
	/// jumptarget is the destination passed to StartJump. EndJump resets both to zero.
	/// </summary>
	public Vector2 jumptarget;
	public Vector2 jumpstart;
	/// <summary>
	/// Set by StartJump and cleared by EndJump. While it is set, StartJump ignores new targets and
	/// Update keeps writing the arc height into the local Y position.
	/// </summary>
	public bool isjumping;
	/// <summary>
	/// Straight-line start-to-target distance. Update divides the parent's remaining distance by it
	/// to get the 0..1 jump progress fraction.
	/// </summary>
	public float jumptotaldistance;
	/// <summary>
	/// Set to 3.5 times the X and Y differences when a jump starts. Nothing in this component reads
	/// them back.
	/// </summary>
	public float jumpspeedx;
	public float jumpspeedy;
	public float jumptimer;
	/// <summary>
	/// Clip started by StartAnimationEvent. Update watches it each frame, and once it stops playing
	/// Update tells the parent's StoryCheck to finish and then clears the field.
	/// </summary>
	public string storyanimation;
	/// <summary>
	/// Death fade state. isdyinganim gates the fade in Update, and dyingtimer accumulates frame
	/// time in steps of 0.04 seconds.
	/// </summary>
	public bool isdyinganim;
	public float dyingtimer;
	/// <summary>
	/// Green, blue and alpha of the sprite colour during the fade. It starts at 0.99 and drops by
	/// 0.04 per step until it reaches 0.
	/// </summary>
	public float dyingcolor;
	/// <summary>
	/// Incremented on every StartAnimation and StartAnimationEvent call. Nothing here reads it.
	/// </summary>
	public int test;
	/// <summary>
	/// Holds the last effect name passed to the string-only ActivateParticle, stored before that
	/// method's switch runs.
	/// </summary>
	public string teststring;
	public int currentframe;
	
	/// <summary>
	/// Ten slots, allocated in Start, holding target anchor points for multi-target effects. Unused
	/// slots hold the marker (-100, -100), which the Pistol and Torch shifts test for before moving
	/// a slot.
	/// </summary>
	public Vector2[] theTargets;
	
	/// <summary>
	/// Name of a clip that Update replays in a cycle: play it, then hold "Stand Down" for about two
	/// seconds once it stops, then play it again. An empty string or null turns the cycle off.
	/// </summary>
	public string pending;
	/// <summary>
	/// False means the pending clip still has to be started. StartAnimation sets it true when it
	/// plays the pending clip, and Update sets it false again once pendingtimer runs out.
	/// </summary>
	public bool pendingactive;
	/// <summary>
	/// Seconds of "Stand Down" left before the pending clip is replayed. It is reset to 2.0 each
	/// time the pending clip starts and only counts down while that clip is not playing.
	/// </summary>
	public float pendingtimer;
	
	/// <summary>
	/// Owner object that carries MyCharacter. It is set in Start for player characters, and the
	/// ability-item branches of ActivateParticle read attackname and EquipmentSlotted from it.
	/// </summary>
	public GameObject theParent;
	/// <summary>
	/// Name of the particle generator object. Update keeps looking it up until it is found, and
	/// ActivateParticle looks it up again when the ability program is 0.
	/// </summary>
	public string whichParticleGenerator;
	/// <summary>
	/// Object whose NewParticleGenerator receives SetCurrentCharacter and SetUp calls. It can be
	/// null until Update's lookup or ActivateParticle's lookup succeeds.
	/// </summary>
	public GameObject theParticleGenerator;
	/// <summary>
	/// Scene object name that Update copies into the parent CharSprite's myparticle field when the
	/// generator is first found.
	/// </summary>
	public string whichSpecialEffects;
	/// <summary>
	/// Clip to play after the current story clip ends instead of handing control back to
	/// CharSprite. Empty means no follow-up clip.
	/// </summary>
	public string nextanimation;
	/// <summary>
	/// Found by name in Start. ActivateParticle reads AbilityData.abilityitemprogram from it to
	/// choose which particle generator to use.
	/// </summary>
	public GameObject theAbilities;
	
	/// <summary>
	/// Starts a story-driven clip and locks the parent CharSprite against changing animations.
	/// Update later spots the end of the clip through storyanimation and either unlocks CharSprite
	/// or plays nextanimation.
	/// </summary>
	public void StartAnimationEvent(string animation)
	{
		test++;
		// Clears the parent's autoplay clip and sets dontchangeanim so the parent does not
		// override the story clip while it runs.
		transform.parent.GetComponent<CharSprite>().autoplayanim = string.Empty;
		transform.parent.GetComponent<CharSprite>().dontchangeanim = true;
		
		// Calls Play only when the clip is not already playing, so a repeated call does not
		// restart it from frame zero.
		if (anim.IsPlaying(animation) == false)
		{
			anim.Play (animation);
			
		}
		// Recorded even when the clip was already playing, so Update still reports completion once
		// the clip stops.
		storyanimation = animation;
	}
	
	/// <summary>
	/// Destroys this whole GameObject together with its children.
	/// </summary>
	public void Finish()
	{
		GameObject.Destroy(this.gameObject);
	}
	
	/// <summary>
	/// Sets the Unity layer index of this object only. Child objects keep their own layers.
	/// </summary>
	public void SetLayer(int whichlayer)
	{
		this.gameObject.layer = whichlayer;
	}
	
	/// <summary>
	/// Plays the clip only if the animator's library has a clip with that name, and returns whether
	/// it did. For example, an unknown name returns false and leaves the current clip and pending
	/// state untouched.
	/// </summary>
	public bool StartAnimationIfExists(string animation)
	{
		bool ret = false;
		// GetClipByName returns null for a missing clip. Checking first avoids handing an unknown
		// name to Play.
		if (anim.GetClipByName (animation) != null)
		{
			StartAnimation(animation);
			ret = true;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Common entry point for clips: plays the named clip unless it is already running, and arms
	/// the pending cycle when the clip is the pending one.
	/// </summary>
	public void StartAnimation(string animation)
	{
		test++;
		// Repeated calls with the same name, as Update makes every frame for "Stand Down", leave a
		// running clip alone instead of restarting it.
		if (anim.IsPlaying(animation) == false)
		{
			anim.Play (animation);
			
		}
		
		// Playing the pending clip switches the cycle into its active phase and allows 2 seconds
		// of "Stand Down" once the clip stops.
		if (pending == animation)
		{
			pendingactive = true;
			pendingtimer = 2.0f;	
		}
	}
	
	/// <summary>
	/// Registers a new pending clip and clears pendingactive, so the next Update frame starts it
	/// through StartAnimation.
	/// </summary>
	public void SetPending(string thepending)
	{
		pending = thepending;
		pendingactive = false;
	}
	
	/// <summary>
	/// Hides this sprite and stops its animator, then forwards the same call to the top-hyper,
	/// bottom-hyper and ailment child components.
	/// </summary>
	public void DisableSpriteAnimator()
	{
		GetComponent<tk2dSprite>().enabled = false;
		GetComponent<tk2dSpriteAnimator>().enabled = false;
		// Each child lookup expects the component to exist below this object.
		// GetComponentInChildren returns the first match it finds, this object included.
		this.GetComponentInChildren<VisibleTopHyper>().DisableSpriteAnimator();
		this.GetComponentInChildren<VisibleBottomHyper>().DisableSpriteAnimator();
		this.GetComponentInChildren<VisibleAilment>().DisableSpriteAnimator();
	}
	
	/// <summary>
	/// Mirror of DisableSpriteAnimator: re-enables the sprite and animator here and in the same
	/// three child components.
	/// </summary>
	public void EnableSpriteAnimator()
	{
		GetComponent<tk2dSprite>().enabled = true;
		GetComponent<tk2dSpriteAnimator>().enabled = true;
		this.GetComponentInChildren<VisibleTopHyper>().EnableSpriteAnimator();
		this.GetComponentInChildren<VisibleBottomHyper>().EnableSpriteAnimator();
		this.GetComponentInChildren<VisibleAilment>().EnableSpriteAnimator();
	}
	
	public void MakeVisible()
	{
	
	}
	
	public void MakeInvisible()
	{
		
	}
	
	/// <summary>
	/// Shows the bottom hyper overlay every time, and the top overlay only when the parent
	/// CharSprite has no special battle animation set.
	/// </summary>
	public void MakeVisibleHyper()
	{
		// An empty specialbattleanim string is the only case in which the top overlay is made
		// visible.
		if (transform.parent.GetComponent<CharSprite>().specialbattleanim == string.Empty)
		{
		this.GetComponentInChildren<VisibleTopHyper>().MakeVisible();
		}
		this.GetComponentInChildren<VisibleBottomHyper>().MakeVisible();
	}
	
	public void MakeInvisibleHyper()
	{
	
	}
	
	/// <summary>
	/// Passes the eight ailment flags on, in the same order, to the VisibleAilment child.
	/// </summary>
	public void SetAilments(bool isstun, bool ischarm, bool ispoison, bool isvulnerable, bool iscurse, bool isdisarm, bool isenrage, bool isrust)
	{
		this.GetComponentInChildren<VisibleAilment>().SetAilments(isstun, ischarm, ispoison, isvulnerable, iscurse, isdisarm, isenrage, isrust);	
	}
	
	/// <summary>
	/// Forwards an integer offset to the VisibleAilment child, which handles the placement.
	/// </summary>
	public void SetAilmentVisibleOffset(int xoff, int yoff)
	{
		this.GetComponentInChildren<VisibleAilment>().SetOffset(xoff, yoff);
	}
	
	/// <summary>
	/// Builds the target anchor points, chooses the particle generator from the current ability
	/// program, then maps the effect name to a preset call of one of the two overloads. Names not
	/// listed fall through to default and do nothing beyond those first two steps.
	/// </summary>
	public void ActivateParticle(string whichtype)
	{
		Vector2 mytarget;
		int iii;
		// Marks all ten slots as unused first, so slots from an earlier call with more targets do
		// not carry over.
		for (iii = 0; iii < 10; iii++)
		{
			theTargets[iii] = new Vector2(-100.0f, -100.0f);
		}
		// Reads the parent MyCharacter's target names for indices 0 to 9, so that array must have
		// at least ten entries. Empty names keep the (-100, -100) marker.
		for (iii = 0; iii < 10; iii++)
		{
			if (transform.parent.GetComponent<MyCharacter>().target[iii] != string.Empty)
			{
				// Anchor is the target's X and its Y plus its CharSprite height. For example, a
				// target at (120, 40) with height 30 gives (120, 70). GameObject.Find runs three
				// times per target.
				theTargets[iii] = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[iii]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[iii]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[iii]).GetComponent<CharSprite>().height);
			}
		}
		
		// Program 0 uses the configured generator name. Program 1 uses the parent's attackname
		// plus "Particles", and program 2 uses equipment slot 1 plus "ShieldParticles". Any other
		// value keeps the current generator.
		switch (theAbilities.GetComponent<AbilityData>().abilityitemprogram)
		{
			case 0:
				// Find returns null when no object has that name, which leaves
				// theParticleGenerator null. The single-target overload then skips the effect.
				theParticleGenerator = GameObject.Find (whichParticleGenerator);
				break;
			case 1:
				// For example, an attackname of "Fireball" would look up an object named
				// "FireballParticles".
				theParticleGenerator = GameObject.Find(theParent.GetComponent<MyCharacter>().attackname + "Particles");
				break;
			case 2:
				// Uses index 1 of the parent's EquipmentSlotted array followed by the suffix
				// "ShieldParticles".
				theParticleGenerator = GameObject.Find(theParent.GetComponent<MyCharacter>().EquipmentSlotted[1] + "ShieldParticles");
				break;
		}
		
		teststring = whichtype;
		// Single-target cases anchor on target[0] and pass four offsets in the order down, left,
		// right, up. Multi-target cases pass all ten theTargets slots with zero offsets.
		switch (whichtype)
		{
		case "Blaster":
			// Same anchor formula as the target loop, but always for target[0]. That name must
			// resolve to an object carrying CharSprite, or accessing its transform throws.
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// Zero cycles and the four offsets (2,-4), (-30,17), (30,17), (-5,53). The Flood,
			// System Crash, Eye Spy, Big Gun, Spectral Dragon Breath and Transformo cases reuse
			// this exact set.
			ActivateParticle ("Blaster", 0, new Vector2(2.0f, -4.0f), new Vector2(-30.0f, 17.0f), new Vector2(30.0f, 17.0f), new Vector2(-5.0f, 53.0f), mytarget);
			break;
		case "Flood":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Flood", 0, new Vector2(2.0f, -4.0f), new Vector2(-30.0f, 17.0f), new Vector2(30.0f, 17.0f), new Vector2(-5.0f, 53.0f), mytarget);
			break;
		case "Flood All":
			// Sends every slot, unused markers included, so the generator receives all ten
			// positions and has to skip the (-100, -100) entries itself.
			ActivateParticle ("Flood All", 0,new Vector2(0.0f, 0.0f),new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), theTargets[0], theTargets[1], theTargets[2], theTargets[3], theTargets[4], theTargets[5], theTargets[6], theTargets[7], theTargets[8], theTargets[9]);
			break;
		case "Data Storm":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// Second offset set, (0,27), (-6,29), (6,29), (6,46), shared by the storm, wave and
			// similar cases down to Mini Mech Laser.
			ActivateParticle ("Data Storm", 0, new Vector2(0.0f, 27.0f), new Vector2(-6.0f, 29.0f), new Vector2(6.0f, 29.0f), new Vector2(6.0f, 46.0f), mytarget);
			break;
		case "Star Storm":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Star Storm", 0, new Vector2(0.0f, 27.0f), new Vector2(-6.0f, 29.0f), new Vector2(6.0f, 29.0f), new Vector2(6.0f, 46.0f), mytarget);
			break;
		case "Arsenal Maelstrom":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Arsenal Maelstrom", 0, new Vector2(0.0f, 27.0f), new Vector2(-6.0f, 29.0f), new Vector2(6.0f, 29.0f), new Vector2(6.0f, 46.0f), mytarget);
			break;
		case "Flood Large Effect":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Flood Large Effect", 0, new Vector2(0.0f, 27.0f), new Vector2(-6.0f, 29.0f), new Vector2(6.0f, 29.0f), new Vector2(6.0f, 46.0f), mytarget);
			break;
		case "Typhoon":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Typhoon", 0, new Vector2(0.0f, 27.0f), new Vector2(-6.0f, 29.0f), new Vector2(6.0f, 29.0f), new Vector2(6.0f, 46.0f), mytarget);
			break;
		case "Rust Wave":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Rust Wave", 0, new Vector2(0.0f, 27.0f), new Vector2(-6.0f, 29.0f), new Vector2(6.0f, 29.0f), new Vector2(6.0f, 46.0f), mytarget);
			break;
		case "Void Wave":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Void Wave", 0, new Vector2(0.0f, 27.0f), new Vector2(-6.0f, 29.0f), new Vector2(6.0f, 29.0f), new Vector2(6.0f, 46.0f), mytarget);
			break;
		case "Heat Up":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Heat Up", 0, new Vector2(0.0f, 27.0f), new Vector2(-6.0f, 29.0f), new Vector2(6.0f, 29.0f), new Vector2(6.0f, 46.0f), mytarget);
			break;
		case "DDOS":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("DDOS", 0, new Vector2(0.0f, 27.0f), new Vector2(-6.0f, 29.0f), new Vector2(6.0f, 29.0f), new Vector2(6.0f, 46.0f), mytarget);
			break;
		case "Slime Sludge":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Slime Sludge", 0, new Vector2(0.0f, 27.0f), new Vector2(-6.0f, 29.0f), new Vector2(6.0f, 29.0f), new Vector2(6.0f, 46.0f), mytarget);
			break;
		case "Mini Mech Laser":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Mini Mech Laser", 0, new Vector2(0.0f, 27.0f), new Vector2(-6.0f, 29.0f), new Vector2(6.0f, 29.0f), new Vector2(6.0f, 46.0f), mytarget);
			break;
		case "System Crash":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("System Crash", 0, new Vector2(2.0f, -4.0f), new Vector2(-30.0f, 17.0f), new Vector2(30.0f, 17.0f), new Vector2(-5.0f, 53.0f), mytarget);
			break;
		case "Eye Spy":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Eye Spy", 0, new Vector2(2.0f, -4.0f), new Vector2(-30.0f, 17.0f), new Vector2(30.0f, 17.0f), new Vector2(-5.0f, 53.0f), mytarget);
			break;
		case "Big Gun":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Big Gun", 0, new Vector2(2.0f, -4.0f), new Vector2(-30.0f, 17.0f), new Vector2(30.0f, 17.0f), new Vector2(-5.0f, 53.0f), mytarget);
			break;
		case "Spectral Dragon Breath":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Spectral Dragon Breath", 0, new Vector2(2.0f, -4.0f), new Vector2(-30.0f, 17.0f), new Vector2(30.0f, 17.0f), new Vector2(-5.0f, 53.0f), mytarget);
			break;
		case "Wind Slice":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// Third offset set, (-16,-4), (-45,14), (15,14), (-15,30), also used by Gravity Blast
			// and Fireball.
			ActivateParticle ("Wind Slice", 0, new Vector2(-16.0f, -4.0f), new Vector2(-45.0f, 14.0f), new Vector2(15.0f, 14.0f), new Vector2(-15.0f, 30.0f), mytarget);
			break;
		case "Acid Vial":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// Fourth set, shared by the three vial-style cases: the left offset is -35 and the
			// right is 10, both at Y 17.
			ActivateParticle ("Acid Vial", 0, new Vector2(-18.0f, -4.0f), new Vector2(-35.0f, 17.0f), new Vector2(10.0f, 17.0f), new Vector2(-5.0f, 30.0f), mytarget);
			break;
		case "Molotov":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Molotov", 0, new Vector2(-18.0f, -4.0f), new Vector2(-35.0f, 17.0f), new Vector2(10.0f, 17.0f), new Vector2(-5.0f, 30.0f), mytarget);
			break;
		case "Chill Vial":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Chill Vial", 0, new Vector2(-18.0f, -4.0f), new Vector2(-35.0f, 17.0f), new Vector2(10.0f, 17.0f), new Vector2(-5.0f, 30.0f), mytarget);
			break;
		case "Gravity Blast":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Gravity Blast", 0, new Vector2(-16.0f, -4.0f), new Vector2(-45.0f, 14.0f), new Vector2(15.0f, 14.0f), new Vector2(-15.0f, 30.0f), mytarget);
			break;
		case "Oil Spill":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// Same as the first set except the up offset is (-5,30) rather than (-5,53). Tempest,
			// Meteor, Comet and Blizzard use this variant too.
			ActivateParticle ("Oil Spill", 0, new Vector2(2.0f, -4.0f), new Vector2(-30.0f, 17.0f), new Vector2(30.0f, 17.0f), new Vector2(-5.0f, 30.0f), mytarget);
			break;
		case "Energy Wave":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Energy Wave", 0, new Vector2(-15.0f, -4.0f), new Vector2(-33.0f, 17.0f), new Vector2(15.0f, 17.0f), new Vector2(-15.0f, 30.0f), mytarget);
			break;
		case "Burn":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Burn", 0, new Vector2(-15.0f, -4.0f), new Vector2(-33.0f, 17.0f), new Vector2(15.0f, 17.0f), new Vector2(-15.0f, 30.0f), mytarget);
			break;
		case "Flawless Shot":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Flawless Shot", 0, new Vector2(-15.0f, -4.0f), new Vector2(-33.0f, 17.0f), new Vector2(15.0f, 17.0f), new Vector2(-15.0f, 30.0f), mytarget);
			break;
		case "Infect":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// Lower variant, with down at Y -9 and left and right at Y 7, shared by Infect, Acid
			// Cloud and Snow Breath.
			ActivateParticle ("Infect", 0, new Vector2(-15.0f, -9.0f), new Vector2(-33.0f, 7.0f), new Vector2(15.0f, 7.0f), new Vector2(-15.0f, 30.0f), mytarget);
			break;
		case "Acid Cloud":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Acid Cloud", 0, new Vector2(-15.0f, -9.0f), new Vector2(-33.0f, 7.0f), new Vector2(15.0f, 7.0f), new Vector2(-15.0f, 30.0f), mytarget);
			break;
		case "Snow Breath":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Snow Breath", 0, new Vector2(-15.0f, -9.0f), new Vector2(-33.0f, 7.0f), new Vector2(15.0f, 7.0f), new Vector2(-15.0f, 30.0f), mytarget);
			break;
		case "Fireball":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Fireball", 0, new Vector2(-16.0f, -4.0f), new Vector2(-45.0f, 14.0f), new Vector2(15.0f, 14.0f), new Vector2(-15.0f, 30.0f), mytarget);
			break;
		case "Tempest":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Tempest", 0, new Vector2(2.0f, -4.0f), new Vector2(-30.0f, 17.0f), new Vector2(30.0f, 17.0f), new Vector2(-5.0f, 30.0f), mytarget);
			break;
		case "Meteor":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Meteor", 0, new Vector2(2.0f, -4.0f), new Vector2(-30.0f, 17.0f), new Vector2(30.0f, 17.0f), new Vector2(-5.0f, 30.0f), mytarget);
			break;
		case "Comet":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Comet", 0, new Vector2(2.0f, -4.0f), new Vector2(-30.0f, 17.0f), new Vector2(30.0f, 17.0f), new Vector2(-5.0f, 30.0f), mytarget);
			break;
		case "Blizzard":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Blizzard", 0, new Vector2(2.0f, -4.0f), new Vector2(-30.0f, 17.0f), new Vector2(30.0f, 17.0f), new Vector2(-5.0f, 30.0f), mytarget);
			break;
		case "Spytron Electrify":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// Left and right offsets sit close together at (-6,21) and (6,21), unlike the wider
			// first set it otherwise matches.
			ActivateParticle ("Spytron Electrify", 0, new Vector2(2.0f, -4.0f), new Vector2(-6.0f, 21.0f), new Vector2(6.0f, 21.0f), new Vector2(-5.0f, 53.0f), mytarget);
			break;
		case "Transformo":	
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Transformo", 0, new Vector2(2.0f, -4.0f), new Vector2(-30.0f, 17.0f), new Vector2(30.0f, 17.0f), new Vector2(-5.0f, 53.0f), mytarget);
			break;
		case "Pistol":
			// Random.Range with int bounds excludes the upper bound, so roll is 0 or 1 with equal
			// odds and chooses the left or right variant.
			int roll = UnityEngine.Random.Range(0,2);
			switch (roll)
			{
			case 0:
				for (int kkk = 0; kkk < 10; kkk++)
				{
					// Only real slots move: the -100 marker is tested on X, so unused slots stay
					// at the marker. For example, a target at X 120 becomes 80 for "Pistol Left".
					if (theTargets[kkk].x != -100.0f)
					{
						theTargets[kkk].x -= 40.0f;
					}
				}
				// The shift changes theTargets itself. The next ActivateParticle call rebuilds the
				// slots from scratch.
				ActivateParticle ("Pistol Left", 0,new Vector2(0.0f, 0.0f),new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), theTargets[0], theTargets[1], theTargets[2], theTargets[3], theTargets[4], theTargets[5], theTargets[6], theTargets[7], theTargets[8], theTargets[9]);
				break;
			case 1:
				for (int kkk = 0; kkk < 10; kkk++)
				{
					if (theTargets[kkk].x != -100.0f)
					{
						// Right variant: real targets move 40 units in positive X before "Pistol
						// Right" is set up.
						theTargets[kkk].x += 40.0f;
					}
				}
				ActivateParticle ("Pistol Right", 0,new Vector2(0.0f, 0.0f),new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), theTargets[0], theTargets[1], theTargets[2], theTargets[3], theTargets[4], theTargets[5], theTargets[6], theTargets[7], theTargets[8], theTargets[9]);
				break;
			}
			break;
		case "Torch":
			// Reuses the roll variable declared in the Pistol case, since C# switch sections share
			// one scope.
			roll = UnityEngine.Random.Range(0,2);
			switch (roll)
			{
			case 0:
				for (int kkk = 0; kkk < 10; kkk++)
				{
					if (theTargets[kkk].x != -100.0f)
					{
						// Torch uses a wider shift than Pistol: 105 units to the left or right of
						// each real target.
						theTargets[kkk].x -= 105.0f;
					}
				}
				ActivateParticle ("Torch Left", 0,new Vector2(0.0f, 0.0f),new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), theTargets[0], theTargets[1], theTargets[2], theTargets[3], theTargets[4], theTargets[5], theTargets[6], theTargets[7], theTargets[8], theTargets[9]);
				break;
			case 1:
				for (int kkk = 0; kkk < 10; kkk++)
				{
					if (theTargets[kkk].x != -100.0f)
					{
						theTargets[kkk].x += 105.0f;
					}
				}
				ActivateParticle ("Torch Right", 0,new Vector2(0.0f, 0.0f),new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), theTargets[0], theTargets[1], theTargets[2], theTargets[3], theTargets[4], theTargets[5], theTargets[6], theTargets[7], theTargets[8], theTargets[9]);
				break;
			}
			break;
		case "Pick Me Up":
			for (int kkk = 0; kkk < 10; kkk++)
			{
			}
			// Passes the slots unchanged, so the effect anchors at each target's top point
			// (position Y plus height).
			ActivateParticle ("Pick Me Up", 0,new Vector2(0.0f, 0.0f),new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), theTargets[0], theTargets[1], theTargets[2], theTargets[3], theTargets[4], theTargets[5], theTargets[6], theTargets[7], theTargets[8], theTargets[9]);
			break;
		case "Revive Ray":
			for (int kkk = 0; kkk < 10; kkk++)
			{
			}
			ActivateParticle ("Revive Ray", 0,new Vector2(0.0f, 0.0f),new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), theTargets[0], theTargets[1], theTargets[2], theTargets[3], theTargets[4], theTargets[5], theTargets[6], theTargets[7], theTargets[8], theTargets[9]);
			break;
		case "Fortify":
			for (int kkk = 0; kkk < 10; kkk++)
			{
				// Applies to every slot with no marker check, so unused slots end up at (-100,
				// -116) and real anchors drop 16 units.
				theTargets[kkk].y -= 16.0f;
			}
			ActivateParticle ("Fortify", 0,new Vector2(0.0f, 0.0f),new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f), theTargets[0], theTargets[1], theTargets[2], theTargets[3], theTargets[4], theTargets[5], theTargets[6], theTargets[7], theTargets[8], theTargets[9]);
			break;
		case "Frog Bubble":
			// Anchors at the target's raw position with no height added, unlike the cases above.
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y);
			// These four cases pass 4 as numberpercycles, where every other case passes 0,
			// together with a small offset set of (0,7), (-5,10), (5,10), (0,20).
			ActivateParticle ("Frog Bubble", 4, new Vector2(0.0f, 7.0f), new Vector2(-5.0f, 10.0f), new Vector2(5.0f, 10.0f), new Vector2(0.0f, 20.0f), mytarget);
			break;
		case "Flamethrower":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y);
			ActivateParticle ("Flamethrower", 4, new Vector2(0.0f, 7.0f), new Vector2(-5.0f, 10.0f), new Vector2(5.0f, 10.0f), new Vector2(0.0f, 20.0f), mytarget);
			break;
		case "Energy Cube":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y);
			ActivateParticle ("Energy Cube", 4, new Vector2(0.0f, 7.0f), new Vector2(-5.0f, 10.0f), new Vector2(5.0f, 10.0f), new Vector2(0.0f, 20.0f), mytarget);
			break;
		case "Zombie Plant":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y);
			ActivateParticle ("Zombie Plant", 4, new Vector2(0.0f, 7.0f), new Vector2(-5.0f, 10.0f), new Vector2(5.0f, 10.0f), new Vector2(0.0f, 20.0f), mytarget);
			break;
		case "Grenade":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// Start of the largest offset family, (-15,3), (-42,5), (20,5), (-6,34), which most of
			// the character-named cases below share or vary slightly.
			ActivateParticle ("Grenade", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Jaxx Cannon":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Jaxx Cannon", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Left Cannon":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// All four offsets are identical here, so every emission point is the same spot at
			// (-4,28). Right Cannon and Flammable Torch do the same with their own single point.
			ActivateParticle ("Left Cannon", 0, new Vector2(-4.0f, 28.0f), new Vector2(-4.0f, 28.0f), new Vector2(-4.0f, 28.0f), new Vector2(-4.0f, 28.0f), mytarget);
			break;
		case "Right Cannon":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Right Cannon", 0, new Vector2(-23.0f, 35.0f), new Vector2(-23.0f, 35.0f), new Vector2(-23.0f, 35.0f), new Vector2(-23.0f, 35.0f), mytarget);
			break;
		case "Jaxx Net":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// Right offset raised to (12,22). Arcader, Gamemaster, Ancient Spirit and both
			// Unstable cases use this same variant.
			ActivateParticle ("Jaxx Net", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(12.0f, 22.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Arcader":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Arcader", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(12.0f, 22.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Gamemaster":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Gamemaster", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(12.0f, 22.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Ancient Spirit":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Ancient Spirit", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(12.0f, 22.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Evil Wind Slice":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// Higher set, with every offset between Y 28 and 45, and a wide left point at X -52.
			ActivateParticle ("Evil Wind Slice", 0, new Vector2(-15.0f, 28.0f), new Vector2(-52.0f, 45.0f), new Vector2(27.0f, 42.0f), new Vector2(-11.0f, 44.0f), mytarget);
			break;
		case "Unstable Fire":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Unstable Fire", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(12.0f, 22.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Unstable Ice":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Unstable Ice", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(12.0f, 22.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Dominic Steele":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Dominic Steele", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(12.0f, 22.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Shade":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Shade", 0, new Vector2(-15.0f, 23.0f), new Vector2(-42.0f, 5.0f), new Vector2(12.0f, 22.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Star Serpent":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Star Serpent", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Watcher":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Watcher", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Hologram Knight":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Hologram Knight", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Mutant":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Mutant", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Robo Golem":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Robo Golem", 0, new Vector2(-15.0f, 3.0f), new Vector2(-45.0f, 49.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Flammable Torch":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Flammable Torch", 0, new Vector2(-15.0f, 43.0f), new Vector2(-15.0f, 43.0f), new Vector2(-15.0f, 43.0f), new Vector2(-15.0f, 43.0f), mytarget);
			break;
		case "Doomed Scimerex":
				mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Doomed Scimerex", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Squirrel Burn":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Squirrel Burn", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Card":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Card", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Chain Smoke":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Chain Smoke", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Horse":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Horse", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Acid":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Acid", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Hopeless":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Hopeless", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Mage Projectile":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// All four points lie high, between Y 49 and 51, spanning X -27 to -4.
			ActivateParticle ("Mage Projectile", 0, new Vector2(-27.0f, 49.0f), new Vector2(-27.0f, 51.0f), new Vector2(-4.0f, 51.0f), new Vector2(-6.0f, 49.0f), mytarget);
			break;
		case "Sludge":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Sludge", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "API Leader Attack":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("API Leader Attack", 0, new Vector2(-15.0f, 3.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Water Soldier Attack":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Water Soldier Attack", 0, new Vector2(-15.0f, 3.0f), new Vector2(-37.0f, 17.0f), new Vector2(5.0f, 17.0f), new Vector2(-11.0f, 44.0f), mytarget);
			break;
		case "Core Bullet":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			ActivateParticle ("Core Bullet", 0, new Vector2(-15.0f, 33.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-6.0f, 34.0f), mytarget);
			break;
		case "Mech Cannon":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// Same as Core Bullet except the up offset rises to (-14,74).
			ActivateParticle ("Mech Cannon", 0, new Vector2(-15.0f, 33.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-14.0f, 74.0f), mytarget);
			break;
		case "Spear":
			mytarget = new Vector2(GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.x, GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).transform.position.y + GameObject.Find(transform.parent.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height);
			// Down offset drops to Y -38, the lowest down offset in this switch.
			ActivateParticle ("Spear", 0, new Vector2(-15.0f, -38.0f), new Vector2(-42.0f, 5.0f), new Vector2(20.0f, 5.0f), new Vector2(-14.0f, 74.0f), mytarget);
			break;
		// Unknown names do nothing here, but the generator choice and the theTargets reset have
		// already happened.
		default:
			break;
		}
	}
	
	
	
	/// <summary>
	/// Multi-target overload: binds the parent as the current character and forwards all ten
	/// positions to the generator. theParticleGenerator must already be set.
	/// </summary>
	public void ActivateParticle(string whichtype, int numberpercycles, Vector2 myDown, Vector2 myLeft, Vector2 myRight, Vector2 myUp, Vector2 mytarget0, Vector2 mytarget1, Vector2 mytarget2, Vector2 mytarget3, Vector2 mytarget4, Vector2 mytarget5, Vector2 mytarget6, Vector2 mytarget7, Vector2 mytarget8, Vector2 mytarget9)
	{
		// SetCurrentCharacter runs before SetUp, so the generator knows its character before it
		// configures the effect.
		theParticleGenerator.GetComponent<NewParticleGenerator>().SetCurrentCharacter(transform.parent.gameObject);
		theParticleGenerator.GetComponent<NewParticleGenerator>().SetUp(whichtype, numberpercycles, myDown, myLeft, myRight, myUp, mytarget0, mytarget1, mytarget2, mytarget3, mytarget4, mytarget5, mytarget6, mytarget7, mytarget8, mytarget9);
	}
	
	/// <summary>
	/// Single-target overload: forwards one anchor and four offsets. If no generator has been found
	/// yet, it does nothing.
	/// </summary>
	public void ActivateParticle(string whichtype, int numberpercycles, Vector2 myDown, Vector2 myLeft, Vector2 myRight, Vector2 myUp, Vector2 target)
	{
		// Guards against a failed Find in the ability-program switch or in Update's lazy lookup.
		if (theParticleGenerator != null)
		{
			theParticleGenerator.GetComponent<NewParticleGenerator>().SetCurrentCharacter(transform.parent.gameObject);
			theParticleGenerator.GetComponent<NewParticleGenerator>().SetUp(whichtype, numberpercycles, myDown, myLeft, myRight, myUp, target);
		}
	}
	
	/// <summary>
	/// Tells the current generator to stop. theParticleGenerator must be non-null here.
	/// </summary>
	public void DeactivateParticle()
	{
		theParticleGenerator.GetComponent<NewParticleGenerator>().Deactivate();
	}
	
	/// <summary>
	/// Begins the fade only if one is not already running, so repeated calls do not restart the
	/// timer or reset the colour.
	/// </summary>
	public void StartDying()
	{
		if (isdyinganim == false)
		{
		isdyinganim = true;
		dyingtimer = 0.0f;
		dyingcolor = 0.99f;
		}
	}
	
	/// <summary>
	/// Cancels any fade in progress and restores opaque white. It does not move the parent back
	/// from the off-screen position set at the end of a fade.
	/// </summary>
	public void RestartBattle()
	{
		isdyinganim = false;
		dyingtimer = 0.0f;
		sprite.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
	}
	
	/// <summary>
	/// Finishes a running fade immediately with the same steps Update takes when the fade
	/// completes. It does nothing if no fade is running.
	/// </summary>
	public void EndDying()
	{
		if (isdyinganim == true)
		{
		// Moves the parent to (-1000, -1000) and keeps its Z, placing the character out of view
		// instead of destroying it.
		transform.parent.transform.position = new Vector3(-1000.0f, -1000.0f, transform.parent.transform.position.z);
		sprite.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		isdyinganim = false;
		// IsDead runs after the flag is cleared, so the parent is notified once per fade.
		transform.parent.GetComponent<CharSprite>().IsDead();
		}
	}
	
	public bool CheckJumping()
	{
		return isjumping;
	}
	
	/// <summary>
	/// Returns the animator's IsPlaying result for the named clip.
	/// </summary>
	public bool CheckAnimation(string animation)
	{
		bool ret = false;
		if (anim.IsPlaying (animation) == true)
		{
			ret = true;
		}
		else
		{
			ret = false;
		}
		return ret;
	}
	
	/// <summary>
	/// Records the start and target, picks a jump clip from the dominant axis, and turns on the arc
	/// in Update. Calls made while a jump is already running are ignored.
	/// </summary>
	public void StartJump(Vector2 target)
	{
		float diffx = 0.0f;
		float diffy = 0.0f;
		
		if (isjumping == false)
		{
			jumptarget = target;
			// The start is the parent's position, since the parent carries the character. This
			// object only gets a local Y offset for height.
			jumpstart = new Vector2(transform.parent.transform.position.x, transform.parent.transform.position.y);
			float tempdist = Vector2.Distance(jumpstart, jumptarget);
			
			
			diffx = jumptarget.x - jumpstart.x;
			diffy = jumptarget.y - jumpstart.y;
			
			// Ties favour the horizontal clip. For example, a difference of (5, -5) plays a
			// horizontal jump.
			if (Mathf.Abs (diffx) >= Mathf.Abs (diffy))
			{
				// A non-negative X difference plays "Jump Left" and a negative one plays "Jump
				// Right".
				if (diffx >= 0.0f)
				{
					StartAnimation("Jump Left");	
				}
				else
				{
					StartAnimation("Jump Right");	
				}
			}
			else
			{
				// When vertical movement dominates, a non-negative Y difference plays "Jump Down"
				// and a negative one plays "Jump Up".
				if (diffy >= 0.0f)
				{
					StartAnimation("Jump Down");	
				}
				else
				{
					StartAnimation("Jump Up");	
				}
			}
			
			// Stored as the denominator of Update's progress fraction.
			jumptotaldistance = tempdist;
			isjumping = true;
			// For example, a jump from (0,0) to (40,10) stores 140 and 35.
			jumpspeedx = diffx * 3.5f;
			jumpspeedy = diffy * 3.5f;
		}
	}
	
	/// <summary>
	/// Clears the jump and snaps this object back to zero local X and Y, which removes any leftover
	/// arc height.
	/// </summary>
	public void EndJump()
	{
		jumptarget = new Vector2(0.0f, 0.0f);
		jumpstart = new Vector2(0.0f, 0.0f);
		isjumping = false;
		transform.localPosition = new Vector3(0.0f, 0.0f, transform.localPosition.z);
	}
	
	// Use this for initialization
	void Start () {
	
		// Both components must be on this same object. Most later calls go through these cached
		// references.
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		isjumping = false;
		storyanimation = string.Empty;
		nextanimation = string.Empty;
		// Allocated here with ten slots to match the ten target indices ActivateParticle reads.
		theTargets = new Vector2[10];
		
		// Looked up once here. ActivateParticle needs this object to exist and to carry
		// AbilityData.
		theAbilities = GameObject.Find("MyAbilities");
		
		// Player characters attach themselves to their owner at startup. Other instances rely on
		// being parented some other way.
		if (isplayerchar == true)
		{
			theParent = GameObject.Find(targetload);
			// Re-parents first, then zeroes the local position, so the visual sits exactly on the
			// owner.
			transform.parent = theParent.transform;
			
			transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
			// Called after re-parenting, so the owner's visual loading sees this object as its
			// child.
			theParent.GetComponent<MyCharacter>().LoadVisual();
		}
	}
	
	/// <summary>
	/// Queues a clip for Update to play when the current story clip ends, in place of unlocking the
	/// parent CharSprite.
	/// </summary>
	public void SetNextAnimation(string theanim)
	{
		nextanimation = theanim;
	}
	
	/// <summary>
	/// Clears the queued clip and performs the same parent reset Update does when a story clip ends
	/// with nothing queued: unlock, clear move slot 1 and set the current move back to 0.
	/// </summary>
	public void EndNextAnimation()
	{
		nextanimation = string.Empty;
		transform.parent.GetComponent<CharSprite>().dontchangeanim = false;
		transform.parent.GetComponent<CharSprite>().whichmove[1] = string.Empty;
		transform.parent.GetComponent<CharSprite>().currentmove = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Keeps retrying each frame until the named generator exists. After it is found, the
		// theParticleGenerator check stops further lookups.
		if (whichParticleGenerator != null && whichParticleGenerator != string.Empty && theParticleGenerator == null && GameObject.Find (whichParticleGenerator) != null)
		{
			theParticleGenerator = GameObject.Find (whichParticleGenerator);
			// Set only at the moment the generator is first found. whichSpecialEffects is looked
			// up by name and may be null.
			transform.parent.GetComponent<CharSprite>().myparticle = GameObject.Find (whichSpecialEffects);
		}
		
		// Detects the end of a story clip: the recorded clip is no longer playing, either because
		// it finished or because another clip replaced it.
		if (storyanimation != string.Empty && anim.IsPlaying (storyanimation) == false)
		{
			// StoryCheck.Finish runs once per story clip because storyanimation is cleared
			// straight after.
			transform.parent.GetComponent<StoryCheck>().Finish();
			storyanimation = string.Empty;
			
			// With nothing queued, control goes back to CharSprite. Otherwise the queued clip
			// plays and CharSprite stays locked until EndNextAnimation is called.
			if (nextanimation == string.Empty)
			{
				transform.parent.GetComponent<CharSprite>().dontchangeanim = false;
				transform.parent.GetComponent<CharSprite>().whichmove[1] = string.Empty;
				transform.parent.GetComponent<CharSprite>().currentmove = 0;
			}
			else
			{
				if (anim.IsPlaying (nextanimation) == false)
				{
					anim.Play (nextanimation);
				}
			}
		}
		
		// The empty-string test comes first, but a null pending also fails the second test, so
		// neither case enters the cycle.
		if (pending != string.Empty && pending != null)
		{
			// Inactive phase: StartAnimation plays the pending clip and, because the names match,
			// sets pendingactive and a 2 second timer.
			if (pendingactive == false)
			{
				StartAnimation (pending);
			}
			else
			{
				// While the pending clip is still playing nothing happens. Once it stops, "Stand
				// Down" holds and the timer counts down.
				if (anim.IsPlaying (pending) == false)
				{
					StartAnimation ("Stand Down");
				// The timer only drops on frames where the pending clip is not playing. At 60 fps
				// it reaches zero after about 120 such frames.
				pendingtimer -= Time.deltaTime;
					// When the timer runs out, the next frame starts the pending clip again, so
					// the cycle repeats until SetPending changes it.
					if (pendingtimer <= 0.0f)
					{
						pendingactive = false;
					}	
				}
			}
		}
		
		// Height follows how far the parent still is from the target, not elapsed time, so the arc
		// only advances as the parent moves.
		if (isjumping == true)
		{
			float totaldist = Vector2.Distance (new Vector2(transform.parent.transform.position.x, transform.parent.transform.position.y), jumptarget);
			float jumpy = 0.0f;
			
			// Remaining fraction: 1 at the start and 0 at the target. The arc is symmetric, so the
			// direction does not affect the height.
			float temp = totaldist / jumptotaldistance;
			
			// A piecewise curve of six segments: the height rises steeply, flattens near 20 at the
			// midpoint, then falls again. The segments meet at about 10 and 16.
			if (temp < 0.13)
			{
				jumpy = temp * 76;	
			}
			// Meets the first piece at 0.13, where 0.13 × 76 = 9.88 and this piece starts at 10,
			// giving a near-continuous climb to 16 at 0.25.
			if (temp >= 0.13 && temp < 0.25)
			{
				jumpy = 10f;
				jumpy += (float)((temp - 0.13) * 50);
			}
			if (temp >= 0.25 && temp < 0.50)
			{
				jumpy = 16f;
				jumpy += (float)((temp - 0.25) * 16);
			}
			// Peak segment: 20 at temp 0.5, falling to 16 at 0.75, which mirrors the rise on the
			// other side.
			if (temp >= 0.50 && temp < 0.75)
			{
				jumpy = 20f;
				jumpy -= (float)((temp - 0.5) * 16);
			}
			if (temp >= 0.75 && temp < 0.87)
			{
				jumpy = 16f;
				jumpy -= (float)((temp - 0.75) * 50);
			}
			// Final segment: from 10 at 0.87 down to 10 − 0.13 × 76 ≈ 0.12 at temp 1. A fraction
			// above 1 would give a negative height.
			if (temp >= 0.87)
			{
				jumpy = 10f;
				jumpy -= (float)((temp - 0.87) * 76);
			}
			
			// Writes only Y, and locally, so the owner's world position is untouched and EndJump
			// can reset the offset to zero.
			transform.localPosition = new Vector3(transform.localPosition.x, jumpy, transform.localPosition.z);
		}
		
		// Fade driver: steps the colour down once per 0.04 seconds of accumulated time.
		if (isdyinganim == true)
		{
			dyingtimer += Time.deltaTime;
			// Uses if rather than while, so at most one step happens per frame even after a long
			// frame.
			if (dyingtimer >= 0.04f)
			{
				// Subtracting instead of zeroing keeps the leftover time, so step timing does not
				// drift.
				dyingtimer -= 0.04f;
				
				// Clamps at zero. From 0.99 the value reaches 0.03 after 24 steps, and the 25th
				// step sets it to 0, about one second in total.
				if (dyingcolor >= 0.04f)
				{
					dyingcolor -= 0.04f;
				}
				else
				{
					dyingcolor = 0.0f;
				}
				
				// Red stays at full while green, blue and alpha fall, so the sprite tints red as
				// it fades out.
				sprite.color = new Color(1.0f, dyingcolor, dyingcolor, dyingcolor);
				// The clamp sets exactly 0.0, so this equality check does fire on the final step.
				if (dyingcolor == 0)
				{
					// The same finish as EndDying: move off screen, restore the colour, clear the
					// flag and notify the parent CharSprite.
					transform.parent.transform.position = new Vector3(-1000.0f, -1000.0f, transform.parent.transform.position.z);
					sprite.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
					isdyinganim = false;
					transform.parent.GetComponent<CharSprite>().IsDead();
				}
			}
		}
	}
}
