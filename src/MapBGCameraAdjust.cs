/*
 * Attaches a background sprite to the tk2dCamera at start and scales it up uniformly for native
 * resolutions beyond 480x270, using the larger axis ratio so both axes stay covered.
 */
using UnityEngine;

public class MapBGCameraAdjust : MonoBehaviour {
    tk2dSpriteAnimator anim;
    tk2dSprite sprite;
    GameController theMain;
    
    // Use this for initialization
    void Start () {
        anim = GetComponent<tk2dSpriteAnimator>();
        sprite = GetComponent<tk2dSprite>();
        theMain = GameObject.Find("GameControl").GetComponent<GameController>();
        
        transform.parent = GameObject.Find("tk2dCamera").transform; 
        transform.localPosition = new Vector3(0,0,110); 
        
        // resize because phones with higher resolutions make the sprite smaller

        float width = 1f;
        float height = 1f;
        float resize = 1f;
        
        if (theMain.nativeres.x > 480) {
            width = theMain.nativeres.x/480;
        }

        if (theMain.nativeres.y > 270) {
            height = theMain.nativeres.y/270;
        }
        
        // Ties go to width. For example, 1000x300 gives width 2.083 and height 1.111, so resize is
        // 2.083.
        if (width >= height) {
            resize = width;
        }
        
        if (height > width) {
            resize = height;
        }

        // Both ratios start at 1, so resize never drops below 1, and at or below 480x270 the
        // sprite scale is left unchanged.
        if (resize > 1) {           
            sprite.scale = new Vector3(resize, resize, 1);
        }       
        
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
