/*
 * Applies a horizontal sprite flip at start when ishorizflipped is set, and Flip toggles that flip
 * on each call.
 */
using UnityEngine;

public class Mirror : MonoBehaviour {
	
  public bool ishorizflipped, isvertflipped;
  tk2dSprite sprite;
  // Use this for initialization
	void Start () {
    sprite = GetComponent<tk2dSprite>();
    if (ishorizflipped) sprite.FlipX = true;
	}
	
	public void Flip() {
    if (!sprite.FlipX) {
      sprite.FlipX = true;
    }else {
      sprite.FlipX = false;
    }
  }
}
