/*
 * Spawns particle GameObjects for ability effects from a generator that rides on a character. A
 * caller configures it with SetUp (a type string, a per-frame count, four facing offsets and up to
 * ten target points) and attaches it with SetCurrentCharacter. After that, Update runs each frame
 * while isactive is true: it optionally moves the generator to the offset for the current facing,
 * then runs the branch whose string equals generatortype. Most branches instantiate myparticle
 * once or in a fixed pattern, hand each clone to ParticleBehavior and clear isactive. The storm
 * branches pace three timed bursts with theTimer and repeattimes, and four stream branches keep
 * emitting every frame until Deactivate. Finish destroys the generator object itself.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity calls Awake once when the component is created and Update once per frame. The public
/// methods are never called from inside this class, so the caller decides the order in which they
/// run.
/// </summary>
public class NewParticleGenerator : MonoBehaviour
{
	/// <summary>
	/// When true, Update reads the facing from the current character's CharSprite on each active
	/// frame and moves the generator to the matching offset. When false, facing keeps whatever
	/// value it already holds, and that value still steers the stream branches.
	/// </summary>
	public bool canface;
	/// <summary>
	/// Direction code, matching the forceprojectiletest mapping in Update: 2 is Down, 4 Left, 6
	/// Right and 8 Up. Any other value matches no offset case. The stream branches then take their
	/// default case, except Frog Bubble, which has none and spawns nothing.
	/// </summary>
	public int facing;
	/// <summary>
	/// Local x,y offset from the parent used when facing is 2. Only x and y are applied; the
	/// generator's local z is kept.
	/// </summary>
	public Vector2 down;
	/// <summary>
	/// Local offset used when facing is 4.
	/// </summary>
	public Vector2 left;
	/// <summary>
	/// Local offset used when facing is 8. SetUp takes myRight before myUp, the reverse of the
	/// order these fields are declared in, so arguments must be passed by SetUp's order.
	/// </summary>
	public Vector2 up;
	/// <summary>
	/// Local offset used when facing is 6.
	/// </summary>
	public Vector2 right;
	/// <summary>
	/// Gate for Update; nothing runs while it is false. SetUp and Activate set it. Single-shot
	/// branches clear it after spawning, storm branches clear it after three bursts, and the stream
	/// branches rely on Deactivate to clear it.
	/// </summary>
	public bool isactive;
	/// <summary>
	/// Chooses the Update branch by exact, case-sensitive string equality. A value that matches no
	/// branch leaves isactive true, so the facing step and the height lookup still run every frame
	/// with nothing spawned.
	/// </summary>
	public string generatortype;
	/// <summary>
	/// Number of clones the four stream branches spawn on each frame. Zero or a negative value
	/// makes their loops spawn nothing. Every other branch ignores it.
	/// </summary>
	public int numberpercycle;
	/// <summary>
	/// Prefab passed to every Instantiate call. Each clone must carry a ParticleBehavior component,
	/// because every branch calls GetComponent&lt;ParticleBehavior&gt;() on it right after
	/// spawning.
	/// </summary>
	public GameObject myparticle;
	/// <summary>
	/// Holds only the most recently spawned clone. Each Instantiate overwrites it, so after a
	/// multi-clone branch it refers to the last one created.
	/// </summary>
	public GameObject myclone;
	/// <summary>
	/// Ten world points, allocated in Awake. The multi-target loops skip any slot whose x is -100;
	/// y is not checked. Single-shot branches lower target[0].y in place, so the stored value
	/// changes after each firing.
	/// </summary>
	public Vector2[] target;

	/// <summary>
	/// Seconds accumulated from Time.deltaTime by the storm branches. A burst fires when it reaches
	/// 0.12, and it is then reset to zero.
	/// </summary>
	public float theTimer;

	/// <summary>
	/// Number of storm bursts fired since the last SetUp. Reaching 3 clears isactive.
	/// </summary>
	public int repeattimes;

	public string test;

	public int testint;

	/// <summary>
	/// The character this generator follows and fires for. Update reads its CharSprite, MyCharacter
	/// and transform on every active frame, so it must be set through SetCurrentCharacter before
	/// the generator is activated.
	/// </summary>
	public GameObject currentcharacter;

	public GameObject theAbilities;

	/// <summary>
	/// Scene controller whose forceprojectiletest string can override the facing in Update.
	/// </summary>
	public GameController theMain;

	/// <summary>
	/// SetUp writes all ten slots of target, so it depends on Awake having allocated the array
	/// first. Both scene lookups match the exact object name. GameObject.Find yields null when no
	/// such object exists, and in that case the GetComponent call on the second lookup throws.
	/// </summary>
	private void Awake()
	{
		// Ten slots, matching the ten-target SetUp and the 0..9 loops in Update.
		this.target = new Vector2[10];
		this.theAbilities = GameObject.Find("MyAbilities");
		this.theMain = GameObject.Find("GameControl").GetComponent<GameController>();
	}
	/// <summary>
	/// Re-enables Update without touching target, theTimer or repeattimes. A storm branch that
	/// already finished its three bursts goes inactive again on the next frame, unless that frame's
	/// deltaTime alone reaches 0.12, in which case one more burst fires first. A single-shot branch
	/// fires at target[0] as its previous run left it, already shifted.
	/// </summary>
	public void Activate()
	{
		this.isactive = true;
	}
	/// <summary>
	/// Stops Update. If the generator has a parent whose MyCharacter.enemy is nonzero, it is
	/// detached first. Assigning transform.parent keeps the world position, so the generator stays
	/// where it is instead of following that parent. A parent without a MyCharacter component makes
	/// the check throw.
	/// </summary>
	public void Deactivate()
	{
		if (this.transform.parent != null && this.transform.parent.GetComponent<MyCharacter>().enemy != 0)
		{
			this.transform.parent = null;
		}
		this.isactive = false;
	}
	/// <summary>
	/// Destroys the whole generator GameObject; Unity carries out the destruction at the end of the
	/// current frame. Clones already spawned were instantiated without a parent, so they are
	/// separate objects and are unaffected.
	/// </summary>
	public void Finish()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
	/// <summary>
	/// Loads a full configuration and arms the generator. The facing offsets arrive in the order
	/// down, left, right, up. All ten targets are stored exactly as given. A caller aiming at fewer
	/// points must pass x = -100 in the unused slots, or the multi-target branches will fire at
	/// them too.
	/// </summary>
	public void SetUp(string whichtype, int numberpercycles, Vector2 myDown, Vector2 myLeft, Vector2 myRight, Vector2 myUp, Vector2 mytarget0, Vector2 mytarget1, Vector2 mytarget2, Vector2 mytarget3, Vector2 mytarget4, Vector2 mytarget5, Vector2 mytarget6, Vector2 mytarget7, Vector2 mytarget8, Vector2 mytarget9)
	{
		this.generatortype = whichtype;
		this.numberpercycle = numberpercycles;
		this.down = myDown;
		this.left = myLeft;
		this.right = myRight;
		this.up = myUp;
		this.isactive = true;
		this.target[0] = mytarget0;
		this.target[1] = mytarget1;
		this.target[2] = mytarget2;
		this.target[3] = mytarget3;
		this.target[4] = mytarget4;
		this.target[5] = mytarget5;
		this.target[6] = mytarget6;
		this.target[7] = mytarget7;
		this.target[8] = mytarget8;
		this.target[9] = mytarget9;
		// Zeroing both values here is what lets a storm branch run its three bursts again;
		// Activate alone does not reset them.
		this.theTimer = 0f;
		this.repeattimes = 0;
	}
	/// <summary>
	/// Single-target form: stores the same configuration but puts the one point in slot 0 and marks
	/// the other nine as unused, so the multi-target loops run exactly once, on that point.
	/// </summary>
	public void SetUp(string whichtype, int numberpercycles, Vector2 myDown, Vector2 myLeft, Vector2 myRight, Vector2 myUp, Vector2 mytarget)
	{
		this.generatortype = whichtype;
		this.numberpercycle = numberpercycles;
		this.down = myDown;
		this.left = myLeft;
		this.right = myRight;
		this.up = myUp;
		this.isactive = true;
		// The array persists between SetUp calls. Without clearing every slot, points left by an
		// earlier ten-target setup would still be fired at.
		for (int i = 0; i < 10; i++)
		{
			this.target[i] = new Vector2(-100f, -100f);
		}
		this.target[0] = mytarget;
		this.theTimer = 0f;
		this.repeattimes = 0;
	}
	/// <summary>
	/// Attaches the generator to the character so it moves with it. Reparenting keeps the world
	/// position, so localPosition is reset afterwards to (0, 0, 1). That z of 1 persists, because
	/// the facing offsets in Update replace only x and y.
	/// </summary>
	public void SetCurrentCharacter(GameObject thechar)
	{
		this.currentcharacter = thechar;
		this.transform.parent = thechar.transform;
		this.transform.localPosition = new Vector3(0f, 0f, 1f);
	}
	/// <summary>
	/// Each active frame does three things in order: an optional facing reposition, a height
	/// lookup, and then every generatortype test in sequence. The tests are separate ifs rather
	/// than an else chain, but all the strings are distinct, so at most one branch runs per frame.
	/// </summary>
	private void Update()
	{
		if (this.isactive)
		{
			if (this.canface)
			{
				// Facing is re-read on every frame, so turning the character mid-stream redirects
				// the stream branches from the next frame on.
				this.facing = this.currentcharacter.GetComponent<CharSprite>().facing;
				// A non-null forceprojectiletest overrides the sprite's facing: "Down" gives 2,
				// "Left" 4, "Right" 6 and "Up" 8. Any other non-null string keeps the value read
				// from the sprite. This override only applies when canface is true.
				if (this.theMain.forceprojectiletest != null)
				{
					if (!(this.theMain.forceprojectiletest == "Down"))
					{
						if (!(this.theMain.forceprojectiletest == "Left"))
						{
							if (!(this.theMain.forceprojectiletest == "Right"))
							{
								if (this.theMain.forceprojectiletest == "Up")
								{
									this.facing = 8;
								}
							}
							else
							{
								this.facing = 6;
							}
						}
						else
						{
							this.facing = 4;
						}
					}
					else
					{
						this.facing = 2;
					}
				}
				// Places the generator at the offset for the current facing, relative to its
				// parent, while keeping its z. For example, facing 4 with left = (-20, 5) puts it
				// at local (-20, 5, 1) after SetCurrentCharacter. A facing outside 2, 4, 6 and 8
				// leaves the position unchanged.
				switch (this.facing)
				{
				case 2:
					this.transform.localPosition = new Vector3(this.down.x, this.down.y, this.transform.localPosition.z);
					break;
				case 4:
					this.transform.localPosition = new Vector3(this.left.x, this.left.y, this.transform.localPosition.z);
					break;
				case 6:
					this.transform.localPosition = new Vector3(this.right.x, this.right.y, this.transform.localPosition.z);
					break;
				case 8:
					this.transform.localPosition = new Vector3(this.up.x, this.up.y, this.transform.localPosition.z);
					break;
				}
			}
			// Height comes from the CharSprite of the object whose name is the first entry of the
			// owner's MyCharacter.target, found through GameObject.Find. This lookup runs on every
			// active frame for every generatortype, including the stream branches that never use
			// the value. That name must therefore resolve to an object with a CharSprite, or
			// Update throws before any branch runs.
			int height = 0;
			height = GameObject.Find(this.currentcharacter.GetComponent<MyCharacter>().target[0]).GetComponent<CharSprite>().height;
			// Single-shot pattern shared by most branches below. It spawns one clone at the
			// generator's world x and at its y lowered by height, at z 80, then lowers target[0].y
			// by height + 1. It passes the owner's name, a tag, the target, 360 and height to
			// SetTarget, and then deactivates. Example: generator at (200, 150), target (400, 90),
			// height 30 gives a clone at (200, 120, 80) and a target of (400, 59).
			if (this.generatortype == "Blaster")
			{
				// Clones are created without a parent at world coordinates, so they do not follow
				// the generator or the character afterwards.
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				// Vector2 is a struct held in the array, so this changes the stored element
				// itself, not a copy. The shift lasts into later frames and later Activate calls
				// until SetUp reloads the targets.
				this.target[0].y = this.target[0].y - (float)height - 1f;
				// SetTarget receives the already shifted point. Swapping this line with the one
				// above would pass the unshifted target instead.
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Alyssa Blaster", this.target[0], 360, height);
				this.isactive = false;
			}
			// Uses the same spawn point and shift as Blaster, but calls the SetTarget overload
			// without height, passes 240, and adds 16 back to the y it hands over. Target (400,
			// 90) with height 30 is sent as (400, 75), while the stored target[0] keeps its
			// shifted value of 59.
			if (this.generatortype == "Slime Sludge")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Slime Sludge", new Vector2(this.target[0].x, this.target[0].y + 16f), 240);
				this.isactive = false;
			}
			// Same spawn point and shift as Blaster; only the tag passed to SetTarget changes.
			if (this.generatortype == "Flood")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Alyssa Flood", this.target[0], 360, height);
				this.isactive = false;
			}
			// Fires one clone for each used target slot, skipping any slot whose x is -100, and
			// deactivates once after the loop. Each slot's y is shifted by the height of the
			// character named at the same index of the owner's MyCharacter.target. That list
			// therefore needs a resolvable name for every used slot.
			if (this.generatortype == "Flood All")
			{
				for (int i = 0; i < 10; i++)
				{
					if (this.target[i].x != -100f)
					{
						// The spawn y uses height as it stands before the lookup on the next line.
						// That is the previous used slot's height, or for the first used slot the
						// value read before the branches. The newly looked-up height then feeds
						// this slot's shift and its SetTarget call.
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y - (float)height, 80f), Quaternion.identity);
						height = GameObject.Find(this.currentcharacter.GetComponent<MyCharacter>().target[i]).GetComponent<CharSprite>().height;
						this.target[i].y = this.target[i].y - (float)height - 1f;
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Alyssa Flood", this.target[i], 360, height);
					}
				}
				this.isactive = false;
			}
			// Same single-shot pattern as Blaster; the tag handed to SetTarget is "Crash" rather
			// than the generatortype string.
			if (this.generatortype == "System Crash")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Crash", this.target[0], 360, height);
				this.isactive = false;
			}
			// Same single-shot pattern as Blaster, differing only in the tag.
			if (this.generatortype == "Transformo")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Transformo", this.target[0], 360, height);
				this.isactive = false;
			}
			// Unlike its neighbours, this branch spawns at the generator's own y without
			// subtracting height, although the target is still lowered by height + 1 and height is
			// still passed on.
			if (this.generatortype == "Eye Spy")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Eye Spy", this.target[0], 360, height);
				this.isactive = false;
			}
			// Same single-shot pattern as Blaster, differing only in the tag.
			if (this.generatortype == "Big Gun")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Big Gun", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Spytron Electrify")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Spytron Electrify", this.target[0], 360, height);
				this.isactive = false;
			}
			// Spawns 15 units right of and 100 units above the usual height-lowered point.
			// Generator (200, 150) with height 30 gives (215, 220, 80). The target shift is
			// unchanged.
			if (this.generatortype == "Spectral Dragon Breath")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height + 100f, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Spectral Dragon Breath", this.target[0], 360, height);
				this.isactive = false;
			}
			// From here through Fireball, each single-shot branch matches Blaster except that it
			// spawns 15 units right of the generator's x and passes its own generatortype string
			// as the tag.
			if (this.generatortype == "Wind Slice")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Wind Slice", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Acid Vial")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Acid Vial", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Grenade")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Grenade", this.target[0], 360, height);
				this.isactive = false;
			}
			// Same +15 single-shot pattern; the tag equals the generatortype string.
			if (this.generatortype == "Jaxx Cannon")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Jaxx Cannon", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Jaxx Net")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Jaxx Net", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Arcader")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Arcader", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Gamemaster")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Gamemaster", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Ancient Spirit")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Ancient Spirit", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Evil Wind Slice")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Evil Wind Slice", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Unstable Fire")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Unstable Fire", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Unstable Ice")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Unstable Ice", this.target[0], 360, height);
				this.isactive = false;
			}
			// Same +15 single-shot pattern; the tag equals the generatortype string.
			if (this.generatortype == "Dominic Steele")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Dominic Steele", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Shade")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Shade", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Star Serpent")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Star Serpent", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Watcher")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Watcher", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Hologram Knight")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Hologram Knight", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Mutant")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Mutant", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Robo Golem")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Robo Golem", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Flammable Torch")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Flammable Torch", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Doomed Scimerex")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Doomed Scimerex", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Squirrel Burn")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Squirrel Burn", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Card")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Card", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Chain Smoke")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Chain Smoke", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Horse")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Horse", this.target[0], 360, height);
				this.isactive = false;
			}
			// Matching uses exact equality, so "Acid" does not also fire for "Acid Vial" or "Acid
			// Cloud".
			if (this.generatortype == "Acid")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Acid", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Hopeless")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Hopeless", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Mage Projectile")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Mage Projectile", this.target[0], 360, height);
				this.isactive = false;
			}
			// Separate from Slime Sludge above. This branch uses the +15 offset, the SetTarget
			// overload that takes height, the value 360, and no +16 on the target y.
			if (this.generatortype == "Sludge")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Sludge", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "API Leader Attack")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "API Leader Attack", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Water Soldier Attack")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Water Soldier Attack", this.target[0], 360, height);
				this.isactive = false;
			}
			// The spawn point does not depend on facing. Left Cannon and Right Cannon both use the
			// same +15 offset and differ only in the tag.
			if (this.generatortype == "Left Cannon")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Left Cannon", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Right Cannon")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Right Cannon", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Core Bullet")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Core Bullet", this.target[0], 360, height);
				this.isactive = false;
			}
			// Same +15 single-shot pattern; the tag equals the generatortype string.
			if (this.generatortype == "Mech Cannon")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Mech Cannon", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Spear")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Spear", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Molotov")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Molotov", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Chill Vial")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Chill Vial", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Energy Wave")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Energy Wave", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Burn")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Burn", this.target[0], 360, height);
				this.isactive = false;
			}
			// Same +15 single-shot pattern; the tag equals the generatortype string.
			if (this.generatortype == "Flawless Shot")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Flawless Shot", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Gravity Blast")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Gravity Blast", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Infect")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Infect", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Oil Spill")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Oil Spill", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Acid Cloud")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Acid Cloud", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Snow Breath")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Snow Breath", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Fireball")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Fireball", this.target[0], 360, height);
				this.isactive = false;
			}
			// Tempest, Meteor, Comet and Blizzard start 200 units above the height-lowered point
			// as well as 15 to the right. Generator (200, 150) with height 30 gives (215, 320,
			// 80). Their target handling matches Blaster.
			if (this.generatortype == "Tempest")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height + 200f, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Tempest", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Meteor")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height + 200f, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Meteor", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Comet")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height + 200f, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Comet", this.target[0], 360, height);
				this.isactive = false;
			}
			if (this.generatortype == "Blizzard")
			{
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 15f, base.transform.position.y - (float)height + 200f, 80f), Quaternion.identity);
				this.target[0].y = this.target[0].y - (float)height - 1f;
				this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Blizzard", this.target[0], 360, height);
				this.isactive = false;
			}
			// Timed burst branch. Time.deltaTime accumulates until it reaches 0.12 seconds, and
			// then eight clones go out around the owner character at z 40 through SetNoTarget. The
			// third burst clears isactive, so a full run lasts at least about 0.36 seconds and
			// spawns 24 clones.
			if (this.generatortype == "Data Storm")
			{
				this.theTimer += Time.deltaTime;
				if (this.theTimer >= 0.12f)
				{
					// Resetting to zero rather than subtracting 0.12 means a long frame produces
					// no catch-up bursts; at most one burst fires per frame.
					this.theTimer = 0f;
					// Two clones anywhere in a 480 by 220 box centred on the character. The int
					// overload of Random.Range excludes its upper bound, so x offsets run from
					// -240 to 239 and y offsets from -110 to 109.
					for (int i = 0; i < 2; i++)
					{
						// Positions are taken from the owner character's world position, not the
						// generator's, so canface and the facing offsets have no effect on where
						// storm clones appear.
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(-240, 240), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(-110, 110), 40f), Quaternion.identity);
						// Each call passes 2 and the height read earlier this frame; none of these
						// clones is given a target point.
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Alyssa Data Storm", 2f, height);
					}
					// Two clones in a band to the left: x offsets -240 to -61, y offsets -50 to
					// 49.
					for (int i = 0; i < 2; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(-240, -60), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(-50, 50), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Alyssa Data Storm", 2f, height);
					}
					// Two clones in the matching band to the right: x offsets 60 to 239.
					for (int i = 0; i < 2; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(60, 240), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(-50, 50), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Alyssa Data Storm", 2f, height);
					}
					// One clone above: x offsets -60 to 59, y offsets 50 to 109.
					for (int i = 0; i < 1; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(-60, 60), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(50, 110), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Alyssa Data Storm", 2f, height);
					}
					// One clone below: y offsets -110 to -51.
					for (int i = 0; i < 1; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(-60, 60), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(-110, -50), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Alyssa Data Storm", 2f, height);
					}
					// Counted only when a burst actually fires, while the check below runs on
					// every frame.
					this.repeattimes++;
				}
				// Uses >= rather than ==, so if Activate is called after a finished run the branch
				// stops again instead of bursting indefinitely. Only SetUp resets the count.
				if (this.repeattimes >= 3)
				{
					this.isactive = false;
				}
			}
			// Same timing, three-burst limit and eight-clone layout as Data Storm; only the tag
			// differs.
			if (this.generatortype == "Star Storm")
			{
				this.theTimer += Time.deltaTime;
				if (this.theTimer >= 0.12f)
				{
					this.theTimer = 0f;
					for (int i = 0; i < 2; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(-240, 240), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(-110, 110), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Star Storm", 2f, height);
					}
					for (int i = 0; i < 2; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(-240, -60), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(-50, 50), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Star Storm", 2f, height);
					}
					for (int i = 0; i < 2; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(60, 240), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(-50, 50), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Star Storm", 2f, height);
					}
					for (int i = 0; i < 1; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(-60, 60), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(50, 110), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Star Storm", 2f, height);
					}
					for (int i = 0; i < 1; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(-60, 60), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(-110, -50), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Star Storm", 2f, height);
					}
					this.repeattimes++;
				}
				if (this.repeattimes >= 3)
				{
					this.isactive = false;
				}
			}
			// Same timing and limit as Data Storm, but the right-hand band sends one clone instead
			// of two. That makes seven clones per burst and twenty-one per run.
			if (this.generatortype == "Arsenal Maelstrom")
			{
				this.theTimer += Time.deltaTime;
				if (this.theTimer >= 0.12f)
				{
					this.theTimer = 0f;
					for (int i = 0; i < 2; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(-240, 240), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(-110, 110), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Arsenal Maelstrom", 2f, height);
					}
					for (int i = 0; i < 2; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(-240, -60), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(-50, 50), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Arsenal Maelstrom", 2f, height);
					}
					// One clone here, where the other two storms send two.
					for (int i = 0; i < 1; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(60, 240), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(-50, 50), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Arsenal Maelstrom", 2f, height);
					}
					for (int i = 0; i < 1; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(-60, 60), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(50, 110), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Arsenal Maelstrom", 2f, height);
					}
					for (int i = 0; i < 1; i++)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + (float)UnityEngine.Random.Range(-60, 60), this.currentcharacter.transform.position.y + (float)UnityEngine.Random.Range(-110, -50), 40f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Arsenal Maelstrom", 2f, height);
					}
					this.repeattimes++;
				}
				if (this.repeattimes >= 3)
				{
					this.isactive = false;
				}
			}
			// One-frame row of 20 clones, 300 units above the owner character at z 40. Their x
			// offsets start 300 to its left and step by 48: -300, -252, and so on up to -300 + 19
			// × 48 = 612. The row therefore reaches much further right of the character than left.
			if (this.generatortype == "Flood Large Effect")
			{
				for (int i = 0; i < 20; i++)
				{
					this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x - 300f + (float)(i * 48), this.currentcharacter.transform.position.y + 300f, 40f), Quaternion.identity);
					this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Flood Large Effect", 2f, height);
				}
				this.isactive = false;
			}
			// Same 20-clone row as Flood Large Effect; only the tag differs.
			if (this.generatortype == "Typhoon")
			{
				for (int i = 0; i < 20; i++)
				{
					this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x - 300f + (float)(i * 48), this.currentcharacter.transform.position.y + 300f, 40f), Quaternion.identity);
					this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Typhoon", 2f, height);
				}
				this.isactive = false;
			}
			// Rust Wave, Void Wave and Heat Up repeat this same row layout with their own tags.
			if (this.generatortype == "Rust Wave")
			{
				for (int i = 0; i < 20; i++)
				{
					this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x - 300f + (float)(i * 48), this.currentcharacter.transform.position.y + 300f, 40f), Quaternion.identity);
					this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Rust Wave", 2f, height);
				}
				this.isactive = false;
			}
			if (this.generatortype == "Void Wave")
			{
				for (int i = 0; i < 20; i++)
				{
					this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x - 300f + (float)(i * 48), this.currentcharacter.transform.position.y + 300f, 40f), Quaternion.identity);
					this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Void Wave", 2f, height);
				}
				this.isactive = false;
			}
			if (this.generatortype == "Heat Up")
			{
				for (int i = 0; i < 20; i++)
				{
					this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x - 300f + (float)(i * 48), this.currentcharacter.transform.position.y + 300f, 40f), Quaternion.identity);
					this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Heat Up", 2f, height);
				}
				this.isactive = false;
			}
			// Same 20-slot row, with each clone moved right by 15 to 29 and vertically by -30 to
			// 29. Neighbours can overlap or leave gaps, but no clone moves left of its slot's base
			// x.
			if (this.generatortype == "DDOS")
			{
				for (int i = 0; i < 20; i++)
				{
					this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x - 300f + (float)(i * 48) + (float)UnityEngine.Random.Range(15, 30), this.currentcharacter.transform.position.y + 300f + (float)UnityEngine.Random.Range(-30, 30), 40f), Quaternion.identity);
					this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "DDOS", 2f, height);
				}
				this.isactive = false;
			}
			// Spawns at each used target point itself, lowered by height, rather than at the
			// generator. Every slot uses target[0]'s height from the lookup before the branches.
			// SetNoTarget gets 0.7, and the stored targets are not shifted.
			if (this.generatortype == "Pistol Right")
			{
				for (int i = 0; i < 10; i++)
				{
					if (this.target[i].x != -100f)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.target[i].x, this.target[i].y - (float)height, 80f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Pistol Right", 0.7f, height);
					}
				}
				this.isactive = false;
			}
			// Mirror of Pistol Right with its own tag; same per-slot placement and the value 0.7.
			if (this.generatortype == "Pistol Left")
			{
				for (int i = 0; i < 10; i++)
				{
					if (this.target[i].x != -100f)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.target[i].x, this.target[i].y - (float)height, 80f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Pistol Left", 0.7f, height);
					}
				}
				this.isactive = false;
			}
			// Same per-target placement as the pistol branches, passing 0.8 instead.
			if (this.generatortype == "Torch Right")
			{
				for (int i = 0; i < 10; i++)
				{
					if (this.target[i].x != -100f)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.target[i].x, this.target[i].y - (float)height, 80f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Torch Right", 0.8f, height);
					}
				}
				this.isactive = false;
			}
			// Same per-target placement as Torch Right, with its own tag and 0.8.
			if (this.generatortype == "Torch Left")
			{
				for (int i = 0; i < 10; i++)
				{
					if (this.target[i].x != -100f)
					{
						this.testint = 256;
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.target[i].x, this.target[i].y - (float)height, 80f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Torch Left", 0.8f, height);
					}
				}
				this.isactive = false;
			}
			// Places a clone at each used target at z 78 and calls the SetNoTarget overload
			// without height, passing 2.2. The spawn y still subtracts target[0]'s height.
			if (this.generatortype == "Pick Me Up")
			{
				for (int i = 0; i < 10; i++)
				{
					if (this.target[i].x != -100f)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.target[i].x, this.target[i].y - (float)height, 78f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Pick Me Up", 2.2f);
					}
				}
				this.isactive = false;
			}
			// Same as Pick Me Up apart from the tag.
			if (this.generatortype == "Revive Ray")
			{
				for (int i = 0; i < 10; i++)
				{
					if (this.target[i].x != -100f)
					{
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.target[i].x, this.target[i].y - (float)height, 78f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Revive Ray", 2.2f);
					}
				}
				this.isactive = false;
			}
			// Unlike the pistol and Pick Me Up branches, this one looks up a separate height for
			// each slot before spawning. It uses the owner's MyCharacter.target at the same index,
			// so each clone sits below its own target by that target's height, and that height is
			// also passed on.
			if (this.generatortype == "Fortify")
			{
				for (int i = 0; i < 10; i++)
				{
					if (this.target[i].x != -100f)
					{
						height = GameObject.Find(this.currentcharacter.GetComponent<MyCharacter>().target[i]).GetComponent<CharSprite>().height;
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.target[i].x, this.target[i].y - (float)height, 78f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Fortify", 2.2f, height);
					}
				}
				this.isactive = false;
			}
			// Clears isactive first, then spawns a pair around the owner character at z 60: one 31
			// units to the left and one 31 to the right, both 80 above. They are tagged "Left" and
			// "Right". Clearing first changes nothing here, because no later test reads isactive
			// this frame.
			if (this.generatortype == "Mini Mech Laser")
			{
				this.isactive = false;
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x - 31f, this.currentcharacter.transform.position.y + 80f, 60f), Quaternion.identity);
				this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Left", 2f, height);
				this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(this.currentcharacter.transform.position.x + 31f, this.currentcharacter.transform.position.y + 80f, 60f), Quaternion.identity);
				this.myclone.GetComponent<ParticleBehavior>().SetNoTarget(this.currentcharacter.name, "Right", 2f, height);
			}
			// Stream branch: spawns numberpercycle clones on every frame and never clears
			// isactive, so it keeps running until Deactivate. It has no default case, so a facing
			// outside 2, 4, 6 and 8 spawns nothing. Clones start at the generator with a vertical
			// jitter of -2 to 1.
			if (this.generatortype == "Frog Bubble")
			{
				for (int i = 0; i < this.numberpercycle; i++)
				{
					// Down and up spread the target sideways by -10 to 9, while left and right
					// spread it vertically. Every target also gets +16 on y, and SetTarget
					// receives 120 without height.
					switch (this.facing)
					{
					case 2:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f, 79f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Frog Bubble", new Vector2(this.target[0].x + (float)UnityEngine.Random.Range(-10, 10), this.target[0].y + 16f), 120);
						break;
					case 4:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f, 79f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Frog Bubble", new Vector2(this.target[0].x, this.target[0].y + (float)UnityEngine.Random.Range(-10, 10) + 16f), 120);
						break;
					case 6:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f, 79f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Frog Bubble", new Vector2(this.target[0].x, this.target[0].y + (float)UnityEngine.Random.Range(-10, 10) + 16f), 120);
						break;
					case 8:
						// Only the up case uses z 80; the other three start at z 79.
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f, 80f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Frog Bubble", new Vector2(this.target[0].x + (float)UnityEngine.Random.Range(-10, 10), this.target[0].y + 16f), 120);
						break;
					}
				}
			}
			// Stream branch like Frog Bubble, but the tag names the direction. Left and right
			// start 30 units to that side and 16 higher, and down starts 1 unit right and 16
			// higher. The default case copies the up case, so an unexpected facing still emits
			// clones tagged for up.
			if (this.generatortype == "Flamethrower")
			{
				for (int i = 0; i < this.numberpercycle; i++)
				{
					switch (this.facing)
					{
					case 2:
						// Example for facing 2: a generator at (200, 150) gives a start point of
						// (201, 164 to 167, 79).
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 1f, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f + 16f, 79f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Flamethrower Down", new Vector2(this.target[0].x + (float)UnityEngine.Random.Range(-10, 10), this.target[0].y + 16f), 120);
						break;
					case 4:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x - 30f, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f + 16f, 79f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Flamethrower Left", new Vector2(this.target[0].x, this.target[0].y + (float)UnityEngine.Random.Range(-10, 10) + 16f), 120);
						break;
					case 6:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 30f, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f + 16f, 79f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Flamethrower Right", new Vector2(this.target[0].x, this.target[0].y + (float)UnityEngine.Random.Range(-10, 10) + 16f), 120);
						break;
					case 8:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f, 80f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Flamethrower Up", new Vector2(this.target[0].x + (float)UnityEngine.Random.Range(-10, 10), this.target[0].y + 16f), 120);
						break;
					default:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f, 80f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Flamethrower Up", new Vector2(this.target[0].x + (float)UnityEngine.Random.Range(-10, 10), this.target[0].y + 16f), 120);
						break;
					}
				}
			}
			// Same start offsets, jitter and default handling as Flamethrower, but with one tag
			// for every direction.
			if (this.generatortype == "Energy Cube")
			{
				for (int i = 0; i < this.numberpercycle; i++)
				{
					switch (this.facing)
					{
					case 2:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 1f, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f + 16f, 79f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Energy Cube", new Vector2(this.target[0].x + (float)UnityEngine.Random.Range(-10, 10), this.target[0].y + 16f), 120);
						break;
					case 4:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x - 30f, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f + 16f, 79f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Energy Cube", new Vector2(this.target[0].x, this.target[0].y + (float)UnityEngine.Random.Range(-10, 10) + 16f), 120);
						break;
					case 6:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 30f, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f + 16f, 79f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Energy Cube", new Vector2(this.target[0].x, this.target[0].y + (float)UnityEngine.Random.Range(-10, 10) + 16f), 120);
						break;
					case 8:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f, 80f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Energy Cube", new Vector2(this.target[0].x + (float)UnityEngine.Random.Range(-10, 10), this.target[0].y + 16f), 120);
						break;
					default:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f, 80f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Energy Cube", new Vector2(this.target[0].x + (float)UnityEngine.Random.Range(-10, 10), this.target[0].y + 16f), 120);
						break;
					}
				}
			}
			// Same layout as Energy Cube in every direction and in the default case; only the tag
			// differs.
			if (this.generatortype == "Zombie Plant")
			{
				for (int i = 0; i < this.numberpercycle; i++)
				{
					switch (this.facing)
					{
					case 2:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 1f, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f + 16f, 79f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Zombie Plant", new Vector2(this.target[0].x + (float)UnityEngine.Random.Range(-10, 10), this.target[0].y + 16f), 120);
						break;
					case 4:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x - 30f, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f + 16f, 79f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Zombie Plant", new Vector2(this.target[0].x, this.target[0].y + (float)UnityEngine.Random.Range(-10, 10) + 16f), 120);
						break;
					case 6:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x + 30f, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f + 16f, 79f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Zombie Plant", new Vector2(this.target[0].x, this.target[0].y + (float)UnityEngine.Random.Range(-10, 10) + 16f), 120);
						break;
					case 8:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f, 80f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Zombie Plant", new Vector2(this.target[0].x + (float)UnityEngine.Random.Range(-10, 10), this.target[0].y + 16f), 120);
						break;
					default:
						this.myclone = UnityEngine.Object.Instantiate<GameObject>(this.myparticle, new Vector3(base.transform.position.x, base.transform.position.y + (float)UnityEngine.Random.Range(0, 4) - 2f, 80f), Quaternion.identity);
						this.myclone.GetComponent<ParticleBehavior>().SetTarget(this.currentcharacter.name, "Zombie Plant", new Vector2(this.target[0].x + (float)UnityEngine.Random.Range(-10, 10), this.target[0].y + 16f), 120);
						break;
					}
				}
			}
		}
	}
}
