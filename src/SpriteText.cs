/*
 * Shows a tk2d text label with a child ShadowText copy and bounces it each time new non-empty text
 * is set. SetText commits the string and raises isbounceup, and Update then runs the bounce as a
 * state machine: up, down, paused, idle. When the pause ends, the text and shadow are cleared. If
 * an IncomingEffects source exists (theAlly when isally is set, otherwise the parent's component),
 * it is told Next() so it can feed the following message. lasttext caches the applied string so
 * repeated calls with the same text do nothing.
 */
using UnityEngine;

public class SpriteText : MonoBehaviour {

    private tk2dTextMesh textMesh;

    public bool notbounce;

    private int bounceheight;
    private float pausetime;

    private int bouncespeed;

    public bool isbounceup;
    public bool isbouncedown;
    public bool ispaused;

    private float timer;

    public Vector2 baseposition;
    public Vector2 targetposition;

    public int testvalue;

	// Use this for initialization
	void Start () {

        testvalue = 0;
        textMesh = GetComponent<tk2dTextMesh>();

        // At 100 units per second a 15-unit rise takes about 0.15 seconds each way, followed by a
        // 0.5 second rest before the text clears.
        bounceheight = 15;
        pausetime = 0.5f;
        bouncespeed = 100;

        isbounceup = false;
        isbouncedown = false;
        ispaused = false;
        
        // A base of exactly (0,0) counts as unset and is replaced by the current local position,
        // so a label placed at the local origin cannot keep an inspector base.
        if (baseposition.x == 0 && baseposition.y == 0)
        {
            baseposition = new Vector2(transform.localPosition.x, transform.localPosition.y);
        }

        UpdateBasePosition();

        // The bounce peak sits bounceheight above the base on y only; x is not used by the upward
        // leg.
        targetposition = new Vector2(baseposition.x, baseposition.y + bounceheight);
        theShadowText = GetComponentInChildren<ShadowText>();
    }

    public void UpdateBasePosition()
    {
        // Writes the world position from baseposition and keeps the current z.
        transform.position = new Vector3(baseposition.x, baseposition.y, transform.position.z);
    }

    public string lasttext;

    public bool HasText()
    {
        if (textMesh.text == string.Empty || textMesh.text == null)
        {
            return false;
        }
        return true;
    }

    public void SetTextNoBounce(string thetext)
    {
        if (lasttext != thetext)
        {
            textMesh.text = thetext;
            if (textMesh.text != null)
            {
                textMesh.Commit();
                theShadowText.SetText(thetext);
            }
            lasttext = thetext;
        }
    }
    Color lastcolor;

    public void SetText(string thetext,Color thecolor)
    {
        
        // The colour is pushed to the mesh only when it differs from the cached lastcolor.
        if (lastcolor != thecolor)
        {
            textMesh.color = thecolor;
            lastcolor = thecolor;
        }
        SetText(thetext);
    }

    public void SetText(string thetext)
    {
        if (lasttext != thetext)
        {
            textMesh.text = thetext;
            if (textMesh.text != null)
            {
                textMesh.Commit();
                // An empty string clears the label without starting a bounce, but the shadow is
                // still made visible and set to empty.
                if (thetext != string.Empty)
                {
                    isbounceup = true;
                }
                theShadowText.MakeVisible();
                theShadowText.SetText(thetext);
                // lasttext is recorded only when the mesh accepted a non-null string, so a null
                // request is retried on the next call.
                lasttext = thetext;
            }

        }
    }

    public void MakeInvisiblePlusChild()
    {
        GetComponent<MeshRenderer>().enabled = false;
        theShadowText.MakeInvisible();
        // Clearing lasttext lets a later SetText with the same string apply and bounce again after
        // the label was hidden.
        lasttext = string.Empty;
    }

    public void MakeVisiblePlusChild()
    {
        GetComponent<MeshRenderer>().enabled = true;
        theShadowText.MakeVisible();
    }

    public void MakeInvisible()
    {
        GetComponent<MeshRenderer>().enabled = false;
        lasttext = string.Empty;
    }

    public void MakeVisible()
    {
        GetComponent<MeshRenderer>().enabled = true;
    }

    

    public bool isally;
    public IncomingEffects theAlly;
    private ShadowText theShadowText;
    // Update is called once per frame
    void Update()
    {
        // With notbounce set, no movement or clearing happens here; the label keeps its text until
        // changed.
        if (!notbounce)

        {


            if (isbounceup)
            {
                transform.Translate(0, Time.deltaTime * bouncespeed, 0);
                if (transform.localPosition.y >= targetposition.y)
                {
                    // Clamping to the peak keeps an overshoot from a long frame out of the
                    // downward leg.
                    transform.localPosition = new Vector3(transform.localPosition.x, targetposition.y, transform.localPosition.z);
                    isbounceup = false;
                    isbouncedown = true;
                    ispaused = false;
                }
            }
            else if (isbouncedown)
            {
                transform.Translate(0, Time.deltaTime * bouncespeed * -1, 0);
                if (transform.localPosition.y <= baseposition.y)
                {
                    // Snapping to the base also restores x, and resetting timer starts the rest
                    // period.
                    transform.localPosition = new Vector3(baseposition.x, baseposition.y, transform.localPosition.z);
                    isbounceup = false;
                    isbouncedown = false;
                    ispaused = true;
                    timer = 0;

                }
            }
            else if (ispaused)
            {
                bool hasmore = false;
                timer += Time.deltaTime;
                if (isally)
                {
                    if (theAlly != null)
                    {
                        if (theAlly.HasMore())
                        {
                            hasmore = true;
                        }
                        // With pausetime 0.5 the text clears after 0.5 seconds, or after 0.25
                        // seconds when the source reports more messages waiting.
                        if (timer >= pausetime || ((hasmore) && timer >= (pausetime * 0.5f)))
                        {
                            timer = 0;
                            ispaused = false;
                            textMesh.text = string.Empty;
                            lasttext = string.Empty;
                            textMesh.Commit();
                            theShadowText.SetText(string.Empty);
                            theShadowText.MakeInvisible();
                            theAlly.Next();
                        }
                    }
                    else
                    {
                        // If isally is set but no ally is assigned, the text clears on the first
                        // paused frame with no wait.
                        timer = 0;
                        ispaused = false;
                        textMesh.text = string.Empty;
                        lasttext = string.Empty;
                        textMesh.Commit();
                        theShadowText.SetText(string.Empty);
                        theShadowText.MakeInvisible();
                    }
                }
                else if (transform.parent != null && transform.parent.GetComponent<IncomingEffects>() != null)
                {
                    // The parent's IncomingEffects is fetched again on each use; it must stay
                    // attached for Next() to reach the same component HasMore() was asked.
                    if (transform.parent.GetComponent<IncomingEffects>().HasMore())
                    {
                        hasmore = true;
                    }
                    if (timer >= pausetime || ((hasmore) && timer >= (pausetime * 0.5f)))
                    {
                        timer = 0;
                        ispaused = false;
                        textMesh.text = string.Empty;
                        lasttext = string.Empty;
                        textMesh.Commit();
                        theShadowText.SetText(string.Empty);
                        theShadowText.MakeInvisible();
                        transform.parent.GetComponent<IncomingEffects>().Next();
                    }
                }
                else
                {
                    // With no message source the text clears on the first paused frame rather than
                    // after pausetime.
                    timer = 0;
                    ispaused = false;
                    textMesh.text = string.Empty;
                    lasttext = string.Empty;
                    textMesh.Commit();
                    theShadowText.SetText(string.Empty);
                    theShadowText.MakeInvisible();
                }
            }
            else
            {
                // Idle state pins the label to its base every frame.
                transform.localPosition = new Vector3(baseposition.x, baseposition.y, transform.localPosition.z);
            }
        }
        else
        {
            // The "X" marker means lasttext never matches real text here, so every SetText call
            // re-applies its string.
            lasttext = "X";
        }
	}
}
