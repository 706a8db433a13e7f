/*
 * Counts frame time and destroys its object after five seconds while cankill is set; DontKill
 * clears that flag.
 */
using UnityEngine;

public class FireballDestroy : MonoBehaviour {

  tk2dSpriteAnimator anim;
  public float timer;
  public bool cankill,doneinitializing;

  void Wake() {
    anim = GetComponent<tk2dSpriteAnimator>();
    timer = 0;
    doneinitializing = true;
  }

  public void DontKill() {
    cankill = false;
  }
	
	// Update is called once per frame
	void Update () {
    timer += Time.deltaTime;
    if (timer >= 5 && cankill) {
      Destroy(gameObject);
    }
	}
}
