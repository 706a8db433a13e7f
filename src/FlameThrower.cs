/*
 * Moves a flame projectile in a straight line toward a jittered target. It plays a start clip
 * chosen by direction, then loops "Animation", and destroys itself after lifespan seconds.
 */
using UnityEngine;

public class FlameThrower : MonoBehaviour {
	
  Vector3 target;
  float movexspeed, moveyspeed;
  bool canmove;
  public float timer,lifespan;
  tk2dSpriteAnimator anim;
  tk2dSprite sprite;

  void Awake() {
    anim = GetComponent<tk2dSpriteAnimator>();
    sprite = GetComponent<tk2dSprite>();
    timer = 0;
  }

  /// <summary>
  /// Only the first call takes effect. The target is jittered on the minor axis by a uniform amount
  /// in [-variation/2, variation/2). Velocity is 3.5 times the offset per second, so the flame
  /// covers the distance in about 0.29 s and keeps going; a target 100 units to the right gives 350
  /// units per second.
  /// </summary>
  public void SetTarget(Vector2 thetarget, float variation) {
    if (!canmove) {
      target = thetarget;
      Vector2 mypos = new Vector2(transform.position.x, transform.position.y);
      float xpos = 0;
      float ypos = 0;
      float thedist = Vector2.Distance(mypos, target);
      xpos = target.x - mypos.x;
      ypos = target.y - mypos.y;
      if (Mathf.Abs(xpos) >= Mathf.Abs(ypos)) {
        target.y += Random.Range(0.0f, variation) - (variation * 0.5f);
        if (xpos < 0) {
          anim.Play("Start Left");
        }else {
          anim.Play("Start Right");
        }
      }else {
        target.x += Random.Range(0.0f, variation) - (variation * 0.5f);
        if (ypos < 0) {
          anim.Play("Start Down");
        }else {
          anim.Play("Start Up");
        }
      }
      xpos = (target.x) - mypos.x;
      ypos = (target.y) - mypos.y;
      canmove = true;
      movexspeed = xpos * 3.5f;
      moveyspeed = ypos * 3.5f;
    }
  }

	// Update is called once per frame
	void Update () {
    if (!anim.IsPlaying("Start") && !anim.IsPlaying("Animation") && !anim.IsPlaying("Start Down") && !anim.IsPlaying("Start Up") && !anim.IsPlaying("Start Left") && !anim.IsPlaying("Start Right")) {
      anim.Play("Animation");
    }

    if (canmove){
      transform.Translate(Time.deltaTime * movexspeed, Time.deltaTime * moveyspeed, 0);
    }
    timer += Time.deltaTime;
    if (timer >= lifespan) {
      Destroy(gameObject);
    }
	}
}
