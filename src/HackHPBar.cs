/*
 * Draws the player's HP as a horizontally clipped sprite. Each frame in "Hack Battle" it reads
 * alyssahp from HackGeneral and moves the visible width toward hp/MaxHP by 0.05 every 0.166
 * seconds.
 */
using UnityEngine;

public class HackHPBar : MonoBehaviour {
	
public tk2dClippedSprite sprite;
public int whichslot; //who owns me?
public float MaxHP;
public float currentHP;

private float timer;
private float tempclip;
private float targetclip;
public bool isincreasing;
private Rect spriteRec;
private GameObject mygamecontrol;
private GameObject myhackbattleobj;

public void MakeInvisible()
{
GetComponent<MeshRenderer>().enabled = false;
}

public void MakeVisible()
{
GetComponent<MeshRenderer>().enabled = true;
}

// Use this for initialization
void Start () {
sprite = GetComponent<tk2dClippedSprite>();
spriteRec = sprite.ClipRect;
spriteRec.y = 1;
sprite.ClipRect = spriteRec;
tempclip = 0f;
isincreasing = true;
timer = 0f;
MaxHP = 10f;
mygamecontrol = GameObject.Find("GameControl");
myhackbattleobj = GameObject.Find("HackBattle");
StartBattle();
}

public void StartBattle() {
SetPercent(1f);
tempclip = 1;
targetclip = 1;
}

public void SetPercent(float percent) {
// Shows the left fraction of the sprite, from 0 up to percent, at full height.
sprite.ClipRect = new Rect(0,0,percent,1);
}

// Update is called once per frame
void Update () {
if(mygamecontrol.GetComponent<GameController>().mode == "Hack Battle") {
timer += Time.deltaTime;
currentHP = myhackbattleobj.GetComponent<HackGeneral>().alyssahp;
if(currentHP > MaxHP) {currentHP = MaxHP;}
// For example, HP 7 of 10 gives 0.7; from 1.0 that takes six 0.05 steps, about one second.
targetclip = currentHP/MaxHP;
if(targetclip != tempclip) {
	if(timer >= 0.166f) {
		timer -= 0.166f;
		if(targetclip < tempclip) {
			tempclip -= 0.05f;
			// Snapping to the target stops the float steps from overshooting it.
			if(targetclip >= tempclip) {tempclip = targetclip;}
		} else {
			tempclip += 0.05f;
			if(targetclip <= tempclip) {tempclip = targetclip;}
		}
		SetPercent(tempclip);
	}
}
}
}
}
