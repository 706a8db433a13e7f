using UnityEngine;

/// <summary>
/// XP bar that, in Victory, fills the bar toward the new XP, wrapping once per level gained.
/// </summary>
public class XPBarNew : MonoBehaviour {
	public tk2dClippedSprite sprite;
	tk2dSpriteAnimator anim;

	public int whichslot; // Which party slot this xp bar is listening to.
	public string partymember; // Which party member were tracking.
	float timer;

	public float tempclip; // Current Value
	public float targetclip; // Destination
	public bool isincreasing;

	Rect spriteRec;

	public int startlv;
	public int targetlv;
	public int startxp;
	public int targetxp;
	public float finaltargetclip;
	public int currentlv;

	GameObject gamecontrolobj;

	// Use this for initialization
	void Start () {
		sprite = GetComponent<tk2dClippedSprite>();
		anim = GetComponent<tk2dSpriteAnimator>();

		spriteRec = sprite.ClipRect;

		sprite.ClipRect = spriteRec;

		gamecontrolobj = GameObject.Find ("GameControl");
	}

	public void ClearAll(){
		partymember = string.Empty;
		timer = 0;
		tempclip = 0;
		targetclip = 0;
		startlv = 0;
		targetlv = 0;
		startxp = 0;
		targetxp = 0;
		finaltargetclip = 0;
		currentlv = 0;
	}

	public void Focus(){
		sprite.SetSprite("goldxpbar");
		MakeVisible();
	}

	public void Unfocus(){
		sprite.SetSprite("goldxpbarGray");
	}

	public void StartBattle(int slot, float x){
		whichslot = slot;
		// Grab the array, see if the partymember is not empty (This is for 1 on 1, and 1 on 2 setups).
		if (GameObject.Find ("MyBattle").GetComponent<Battle> ().partytag [whichslot] != string.Empty) {
			// Defines which party member to track
			partymember = GameObject.Find ("MyBattle").GetComponent<Battle> ().partytag [whichslot];

			// Grab the starting LV and XP.
			startlv = GameObject.Find ("MyBattle").GetComponent<Battle> ().startLV [slot];
			startxp = GameObject.Find ("MyBattle").GetComponent<Battle> ().startXP [slot];

			tempclip = x;
			targetclip = x;
			SetPercent (x);
			Focus ();
		}
	}

	public void Reset(){
		tempclip = 0;
		targetclip = tempclip;
		currentlv = 0;
	}

	public void DetermineTarget(){
		timer = 0;

		// Defines which party member to track
		if (GameObject.Find ("MyBattle").GetComponent<Battle> ().partytag [whichslot] != string.Empty) {
			partymember = GameObject.Find ("MyBattle").GetComponent<Battle> ().partytag [whichslot];

			// Grab the Target Level
			targetlv = GameObject.Find (partymember).GetComponent<MyCharacter> ().LV;
			targetxp = GameObject.Find (partymember).GetComponent<MyCharacter> ().xp;

			// Some maths to figure out where the XP would end up in the level.
			finaltargetclip = (float)targetxp / (float)GameObject.Find (partymember).GetComponent<MyCharacter> ().NextXP;

			currentlv = startlv;
			// With a level gained, fill to full first; Update then wraps and aims at the final
			// ratio.
			if (targetlv > startlv) {
				targetclip = 1;
			} else {
				targetclip = finaltargetclip;
			}
		}
	}

	public void NewLV(){
		SetPercent (0);
	}

	public void SetPercent(float percent){
		// ClipRect width 0 to 1 is the fraction of the bar shown.
		sprite.ClipRect = new Rect (0, 0, percent, 1f);
	}

	public void MakeInvisible(){
		GetComponent<MeshRenderer>().enabled = false;
	}

	public void MakeVisible(){
		GetComponent<MeshRenderer>().enabled = true;
	}

	// Update is called once per frame
	void Update () {
		if (gamecontrolobj.GetComponent<GameController>().submode == "Victory") {
			timer += Time.deltaTime;

			// First, see if the bar is full.

			if (tempclip == 1) {
				tempclip = 0;
				SetPercent (0);
				currentlv++;
				transform.parent.GetComponent<NewBattlePortrait>().NewLV();
				transform.parent.GetComponent<NewBattlePortrait>().LVUp();

				if (targetlv > currentlv) {
					targetclip = 1;
				} else {
					targetclip = finaltargetclip;
				}
			}

			if (targetclip != tempclip) {
				// 0.005 per 0.0166 s step: a full bar takes 200 steps, about 3.3 seconds.
				if (timer >= 0.0166f) {
					timer -= (0.0166f);
					if (targetclip < tempclip) {
						tempclip -= 0.005f;

						if (targetclip >= tempclip) {
							// Clamp so the bar lands exactly on the target and the equality check
							// in Update succeeds.
							tempclip = targetclip;
						}
					} else {
						tempclip += 0.005f;
						if (targetclip <= tempclip) {
							tempclip = targetclip;

						}
					}
					SetPercent (tempclip);

				}
			} else {
				// Called every frame once the bar has reached its target.
				transform.parent.GetComponent<NewBattlePortrait>().DisplayNext();
			}
		}
	}
}
