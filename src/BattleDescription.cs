/*
 * Shows the battle menu's name and description panel and clips its sprite sideways to fit the
 * current native resolution. Start caches the child texts, the edge object and the game
 * controller. MakeVisible recomputes the clip through SetupResolution, then turns on the panel,
 * its two texts, their shadow texts and the edge. MakeInvisible turns the same set off. Start must
 * run before any other method here, because they all use the references it caches.
 */
using UnityEngine;

public class BattleDescription : MonoBehaviour {
	
    tk2dSpriteAnimator anim;
    public tk2dClippedSprite sprite;
    GameController theMain;
    GameObject theEdge;
    SpriteText theDescriptionText;
    SpriteText theNameText;
    /// <summary>
    /// Visible width last computed by SetupResolution, before it is turned into a clip fraction.
    /// </summary>
    public float tempvisible;
	// Use this for initialization
	void Start () {
        sprite = GetComponent<tk2dClippedSprite>();
        anim = GetComponent<tk2dSpriteAnimator>();
        theMain = GameObject.Find("GameControl").GetComponent<GameController>();
        theEdge = GameObject.Find("MyBattleMenuDescriptionEdge");
        theDescriptionText = transform.Find("DescriptionText").GetComponent<SpriteText>();
        theNameText = transform.Find("NameText").GetComponent<SpriteText>();
	}
    public void MakeInvisible()
    {
        GetComponent<MeshRenderer>().enabled = false;
        theDescriptionText.MakeInvisible();
        // The shadow texts are found by scene name on each call rather than cached, so objects
        // with these exact names must exist whenever the panel is shown or hidden.
        GameObject.Find("DescriptionShadowText").GetComponent<ShadowText>().MakeInvisible();
        theNameText.MakeInvisible();
        GameObject.Find("NameShadowText").GetComponent<ShadowText>().MakeInvisible();
        theEdge.GetComponent<Visible>().MakeInvisible();
    }
    public void SetName(string text)
    {
        theNameText.SetTextNoBounce(text);
    }
    public void SetDescription(string text)
    {
        theDescriptionText.SetTextNoBounce(text);
    }
    public void SetupResolution()
    {
        // Adds half the gap between 480 and the native width, then subtracts 24 and the panel's
        // own x. For example, nativeres.x 400 and position.x 100 give 400 + 40 - 24 - 100 = 316.
        tempvisible = theMain.nativeres.x + (480f - theMain.nativeres.x) * 0.5f
                - 24f - this.transform.position.x;
        // Continuing the example, 316 / 401 ≈ 0.788 of the sprite stays visible. The fraction is
        // not clamped to the range 0 to 1.
        float clipfraction = tempvisible / 401f;
        // At a native height of 240 a further 0.12 is trimmed, so 0.788 becomes 0.668.
        if (theMain.nativeres.y == 240)
            clipfraction -= 0.12f;
        sprite.ClipRect = new Rect(0f, 0f, clipfraction, 1f);
        // The edge goes to clipfraction * 401 in local x, the same factor used to make the
        // fraction. Without the 0.12 trim, that puts it at tempvisible.
        theEdge.transform.localPosition = new Vector3(clipfraction * 401f,0f,0f);
    }
    public void MakeVisible()
    {
        // The clip is recomputed every time the panel is shown, so a changed resolution takes
        // effect on the next show.
        SetupResolution();
        GetComponent<MeshRenderer>().enabled = true;
        theDescriptionText.GetComponent<SpriteText>().MakeVisible();
        GameObject.Find("DescriptionShadowText").GetComponent<ShadowText>().MakeVisible();
        theNameText.MakeVisible();
        GameObject.Find("NameShadowText").GetComponent<ShadowText>().MakeVisible();
        theEdge.GetComponent<Visible>().MakeVisible();
    }
}
