/*
 * Animates a grappling rope that the heroine ("Sprite0") hangs from, using the string mode as a
 * state for Update. "Grow" unclips the rope, "Go Up" climbs until a target y, and "Die" drops the
 * heroine; an empty mode does nothing.
 */
using UnityEngine;

public class GrappleHook : MonoBehaviour {
	public int test;
  public tk2dClippedSprite sprite;
  public tk2dSpriteAnimator anim;
  public float theheight, timer;
  float limitedTimer;
  public int distance;
  public string mode;
  float ymovement, targety;
  GameObject theHeroine;

	// Use this for initialization
	void Start () {
    sprite = GetComponent<tk2dClippedSprite>();
    anim = GetComponent<tk2dSpriteAnimator>();
    theHeroine = GameObject.Find("Sprite0");
	}

  public void StartGrappling() {
    theheight = 0f;
    sprite.ClipRect = new Rect(0, 0, 1, theheight);
    transform.position = new Vector3(theHeroine.transform.position.x - 8, theHeroine.transform.position.y + 184, 65);
    // Parenting the heroine lets "Go Up" carry her with the rope; she sits 184 units below it,
    // which EndDie restores.
    theHeroine.transform.parent = this.transform;
    timer = 0;
    mode = "Grow";
  }

  public void StartGrappleBattleAscend() {
    transform.position = new Vector3(208, 330, 80);
    targety = 490;
    distance = 15;
    theheight = 1;
    sprite.ClipRect = new Rect(0, 0, 1, theheight);
    mode = "Go Up";
  }

  public void StartGrappleDead() {
    if (mode != "Die") {
      timer = 0;
      distance = -60;
      mode = "Die";
    }
  }

  public void EndDie() {
    mode = string.Empty;
    theHeroine.transform.localPosition = new Vector3(theHeroine.transform.localPosition.x, -184, theHeroine.transform.localPosition.z);
  }

  public void StartGrappleWin() {
    targety = 650;
    distance = 10;
    mode = "Go Up";
  }

  public void Finish() {
    mode = string.Empty;
  }

	// Update is called once per frame
	void Update () {
    if (mode == "Die") {
      timer += Time.deltaTime;
      // Per-frame movement is limitedTimer times distance. It starts after 0.05 s and caps at 0.2
      // s, so with distance -60 she drops up to 12 units each frame.
      if (timer > 0.2f) limitedTimer = 0.2f;
      else limitedTimer = timer;
      if (limitedTimer > 0.05f){
        ymovement = limitedTimer * distance;
        theHeroine.transform.localPosition = new Vector3(theHeroine.transform.localPosition.x, theHeroine.transform.localPosition.y + ymovement, theHeroine.transform.localPosition.z);
      }
    }
    if (mode == "Go Up") {
      timer += Time.deltaTime;
      if (timer > 0.2f) limitedTimer = 0.2f;
      else limitedTimer = timer;
      if (limitedTimer > 0.05f){
        ymovement = limitedTimer * distance;
        transform.Translate(0, ymovement, 0);
      }
      if (transform.position.y >= targety) {
        Finish();
      }
    }
    if (mode == "Grow") {
      timer += Time.deltaTime;
      if (timer >= 0.05f) {
        // Adds the elapsed time as clip height at each step of at least 0.05 s, so the full 0.5
        // height takes several steps; reaching it starts a 200-unit climb at distance 40, up to 8
        // units per frame.
        theheight += timer;
        timer = 0;
        if (theheight > 0.5f) theheight = 0.5f;
        sprite.ClipRect = new Rect(0, 0, 1, theheight);
        if (theheight == 0.5f) {
          mode = "Go Up";
          distance = 40;
          targety = transform.position.y + 200;
          timer = 0;
        }
      }
    }
	}
}
