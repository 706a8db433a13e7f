/*
 * Drives a full-screen colour overlay whose alpha hides the scene at 1 and shows it at 0. FeadeIn
 * and FadeInEvent raise alpha to 1, FadeOut and FadeOutEvent lower it to 0, and the fade-save pair
 * dims the screen to 0.8 and then clears it. Update advances whichever mode is flagged by one step
 * each frame. The Event variants call StoryCheck.Finish on the same object once their fade
 * completes, and FadeOutEvent also holds its fade until the current scene's map is shown.
 */
using UnityEngine;

public class FadeScreen : MonoBehaviour {

  public Color fadeColor;
  public bool isfadeout,isfadein,isfadesave,lastisfadesave;
  tk2dSpriteAnimator anim;
  tk2dSprite sprite;
  public float speed;
  public bool fadeinevent,fadeoutevent,startfaded,iswhite,isbattleleft,canfadeoutfmv,checkforloaded,forceloaded;
  GameController theMain;
  string[] tempstring = new string[5];
	// Use this for initialization
	void Start () {
    anim = GetComponent<tk2dSpriteAnimator>();
    sprite = GetComponent<tk2dSprite>();
    theMain = GameObject.Find("GameControl").GetComponent<GameController>();
    // Keeps the sprite's RGB and only overrides alpha, so startfaded decides whether the first
    // frame is covered.
    fadeColor = sprite.color;
    if (startfaded) {
      fadeColor.a = 1;
    }else {
      fadeColor.a = 0;
    }
    sprite.color = fadeColor;
    MakeVisible();
    isfadeout = false;
    isfadein = false;
    fadeoutevent = false;
    fadeinevent = false;
    checkforloaded = true;
	}

  public void MakeWhite() {
    iswhite = true;
    sprite.SetSprite("WhitePixel");
  }

  public void MakeBlack() {
    iswhite = false;
    sprite.SetSprite("BlackPixel");
  }

  public void MakeInvisible() {
    GetComponent<MeshRenderer>().enabled = false;
  }
  public void MakeVisible() {
    GetComponent<MeshRenderer>().enabled = true;
  }

  public void FadeOut() {
    isfadeout = true;
    isfadein = false;
  }

  public void FadeOutFMV() {
    if (canfadeoutfmv) FadeOut();
  }

  public void FadeOutEvent() {
    isfadeout = true;
    isfadein = false;
    fadeoutevent = true;
    // Clearing checkforloaded makes Update wait for the map of theMain.scenename before revealing
    // anything.
    checkforloaded = false;
  }

  public void FeadeIn() {
    isfadein = true;
    isfadeout = false;
  }

  public void FadeInEvent() {
    isfadein = true;
    isfadeout = false;
    fadeinevent = true;
  }

  public void BlackOut() {
    fadeColor.a = 1;
    sprite.color = fadeColor;
  }

  /// <summary>
  /// Offsets the overlay by half the gap between a 480 by 270 frame and the given size; for 400 by
  /// 225 that gives (40, 22.5), and the right-hand copy adds nativex, so x is 440.
  /// </summary>
  public void DetermineResolution(float nativex, float nativey) {
    float newx, newy;
    if (isbattleleft) {
      newx = ((480 - nativex) * 0.5f);
      newy = ((270 - nativey) * 0.5f);
      transform.position = new Vector3(newx, newy, transform.position.z);
    }else {
      newx = nativex + ((480f - nativex) * 0.5f);
      newy = ((270 - nativey) * 0.5f);
      transform.position = new Vector3(newx, newy, transform.position.z);
    }
  }

  public void StopFadeSave() {
    fadeColor.a = 0;
    isfadesave = false;
    lastisfadesave = false;
    sprite.color = fadeColor;
  }
	
	// Update is called once per frame
	void Update () {
    // Fade-save takes priority and returns early, so normal fades and event finishes wait while it
    // runs.
    if (isfadesave || lastisfadesave) {
      if (isfadesave) {
        fadeColor = sprite.color;
        // Alpha rises slowly below 0.5 and twice as fast above it, capped at 0.8 so the scene
        // stays partly visible.
        if (fadeColor.a < 0.5f) {
          fadeColor.a += 0.005f * speed;
          sprite.color = fadeColor;
        }else if (fadeColor.a < 0.8f) {
          fadeColor.a += 0.01f * speed;
          if (fadeColor.a >= 0.8f) fadeColor.a = 0.8f;
          sprite.color = fadeColor;
        }else {
          fadeColor.a = 0.8f;
          sprite.color = fadeColor;
        }
      }else {
        if (fadeColor.a == 0.2f) return;
        if (fadeColor.a > 0.5f) {
          fadeColor.a -= 0.01f * speed;
          sprite.color = fadeColor;
        }else if (fadeColor.a > 0) {
          fadeColor.a -= 0.005f * speed;
          if (fadeColor.a <= 0) {
            fadeColor.a = 0;
            // Clearing lastisfadesave ends the fade-save branch once the overlay is fully clear.
            lastisfadesave = false;
          }
          sprite.color = fadeColor;
        }
      }
      return;
    }
    if (isfadeout) {
      // The fade is held until the scene counts as loaded: "Start2" is accepted at once, other
      // scenes need an object named "Map" plus the scene name with its renderer enabled, and
      // forceloaded overrides both.
      if (!checkforloaded) {
        if (theMain.scenename == "Start2") {
          checkforloaded = true;
        }else if (GameObject.Find("Map"+theMain.scenename) != null && GameObject.Find("Map"+theMain.scenename).GetComponent<MeshRenderer>().enabled) {
          checkforloaded = true;
        }
      }
      if (forceloaded) checkforloaded = true;
      if (checkforloaded) {
        // With speed 1, alpha falls 0.01 per frame from 1 to 0.5 (about 50 frames), then 0.005 per
        // frame to 0 (about 100 frames), and is clamped at 0.
        if (fadeColor.a > 0.5f) {
          fadeColor.a -= 0.01f * speed;
          sprite.color = fadeColor;
        }else if (fadeColor.a > 0) {
          fadeColor.a -= 0.005f * speed;
          if (fadeColor.a <= 0) {
            fadeColor.a = 0;
            isfadeout = false;
          }
          sprite.color = fadeColor;
        }else {
          isfadeout = false;
        }
      }
    }else if (isfadein) {
      // Re-reads the sprite colour, so an alpha set elsewhere, for example by BlackOut, is the
      // starting point.
      fadeColor = sprite.color;
      if (fadeColor.a < 0.5f) {
        fadeColor.a += 0.005f * speed;
        sprite.color = fadeColor;
      }else if (fadeColor.a < 1f) {
        fadeColor.a += 0.01f * speed;
        if (fadeColor.a >= 1f) fadeColor.a = 1f;
        sprite.color = fadeColor;
      }else {
        fadeColor.a = 1f;
        sprite.color = fadeColor;
        isfadein = false;
      }
    }
    // Runs after the fade steps, so Finish fires on the same frame the matching fade flag goes
    // false.
    if (fadeoutevent && !isfadeout) {
      fadeoutevent = false;
      GetComponent<StoryCheck>().Finish();
    }
    if (fadeinevent && !isfadein) {
      fadeinevent = false;
      GetComponent<StoryCheck>().Finish();
    }
	}

}
