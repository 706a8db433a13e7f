/*
 * Animates a clipped bar toward the Energy of the party member in battle slot whichslot. Energy is
 * read as a percent of 100. Every 0.166 seconds the shown fraction moves 0.05 toward the target
 * and snaps to it instead of passing it. StartBattle shows the bar full.
 */
using UnityEngine;

public class EnergyBar : MonoBehaviour {
	public tk2dClippedSprite sprite;
	public int whichslot;
	public string partymember;
	
	float timer;
	float tempclip;
	float targetclip;
	public bool isincreasing;
	
	Rect spriteRec;
	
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
	}
	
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

		float targetpercent = 0;
		
		// An empty tag keeps the previously stored partymember.
		if (GameObject.Find("MyBattle").GetComponent<Battle>().partytag[whichslot] != string.Empty)
			partymember = GameObject.Find("MyBattle").GetComponent<Battle>().partytag[whichslot];
	
		if (partymember != string.Empty) {
			targetpercent = GameObject.Find(partymember).GetComponent<MyCharacter>().Energy;
			targetclip = targetpercent/100f;
		}
	
		// Subtracting 0.166 keeps leftover time for the next step. Example: going from a full bar
		// to Energy 40 (0.4) takes about twelve steps, roughly two seconds.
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
