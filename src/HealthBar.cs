/*
 * Animates a clipped bar toward the HP of the party member in battle slot whichslot, as a fraction
 * of TrueMaxHP. The Battle comes from GameController.theBattle. The party member's GameObject is
 * looked up again only when the slot's tag changes. Every 0.166 seconds the shown fraction moves
 * 0.05 toward the target and snaps to it instead of passing it.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour {
	public tk2dClippedSprite sprite;
	public int whichslot;
	public string partymember;
	public string lastpartymember;
	
	float timer;
	float tempclip;
	float targetclip;
	public bool isincreasing;
	
	Rect spriteRec;
	
	GameObject theBattle;
	GameObject thePartyMember;
	
	public void MakeInvisible() {
		GetComponent<MeshRenderer>().enabled = false;
	}
	
	public void MakeVisible() {
		GetComponent<MeshRenderer>().enabled = true;
	}
	
	//Allows the value of "sprite" to be set upon the start of the battle.
	void Start () {
		sprite = GetComponent<tk2dClippedSprite>();
		
		spriteRec = sprite.ClipRect;
		spriteRec.y = 1;
		sprite.ClipRect = spriteRec;
		
		tempclip = 0f;
		
		isincreasing = true;
		
		timer = 0f;
		
		lastpartymember = string.Empty;
		theBattle = GameObject.Find("GameControl").GetComponent<GameController>().theBattle;
	}
	
	//Allows you to set the percent the health bar should be at on battle start.
	public void StartBattle() {
		SetPercent(1);
		tempclip = 1f;
		targetclip = 1f;
	}
	
	public void SetPercent(float percent) {
		sprite.ClipRect = new Rect(0,0, percent, 1f);
	}
	
	void Update () {
		timer += Time.deltaTime;

		float targethealth = 0;
		float targetmaxhealth = 0;
		
		// A null or empty tag keeps the previous partymember, so the bar keeps tracking that
		// character.
		if (theBattle.GetComponent<Battle>().partytag[whichslot] != null && theBattle.GetComponent<Battle>().partytag[whichslot] != string.Empty)
			partymember = theBattle.GetComponent<Battle>().partytag[whichslot];
	
		if (partymember != string.Empty) {
			// lastpartymember starts empty, so the first non-empty name always triggers the
			// lookup.
			if (lastpartymember != partymember) {
				thePartyMember = GameObject.Find(partymember);
			
				lastpartymember = partymember;
			}
			targethealth = thePartyMember.GetComponent<MyCharacter>().HP;
			targetmaxhealth = thePartyMember.GetComponent<MyCharacter>().TrueMaxHP();
			// Example: HP 30 with TrueMaxHP 120 gives a target of 0.25.
			targetclip = targethealth/targetmaxhealth;
		}
		
		// Subtracting 0.166 instead of zeroing the timer carries leftover time into the next step.
		if (targetclip != tempclip && timer >= 0.166f) {
			
			timer -= 0.166f;
			
			if (targetclip < tempclip) {
				tempclip -= 0.05f;
				if (targetclip >= tempclip) {
					tempclip = targetclip;
				}
			}
			else {
				tempclip += 0.05f;
				if (targetclip <= tempclip) {
					tempclip = targetclip;
				}
			}
			
			SetPercent(tempclip);
		}
	}
}
