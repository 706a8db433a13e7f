/*
 * Toggles a mesh renderer, and its sprite animator when hasanimator is set, and tracks the state
 * in isvisible, which Start reads from the renderer.
 */
using UnityEngine;

public class Visible : MonoBehaviour {

    public bool hasanimator;
    public bool isvisible;

	// Use this for initialization
	void Start () {
        if (GetComponent<MeshRenderer>().enabled == true) {
            isvisible = true;
        }
        else {
            isvisible = false;
        }
	}

    public void ForceVisible() {
        GetComponent<MeshRenderer>().enabled = true;
        if (hasanimator == true) {
            GetComponent<tk2dSpriteAnimator>().enabled = true;
        }
        isvisible = true;
    }
	
    /// <summary>
    /// MakeVisible and MakeInvisible act only when isvisible differs from the requested state,
    /// while ForceVisible enables the renderer even when isvisible already says it is shown.
    /// </summary>
    public void MakeVisible() {
        if (isvisible == false) {
            GetComponent<MeshRenderer>().enabled = true;
            if (hasanimator == true) {
                GetComponent<tk2dSpriteAnimator>().enabled = true;
            }
            isvisible = true;
        }
    }

    public void MakeInvisible() {
        if (isvisible == true) {
            GetComponent<MeshRenderer>().enabled = false;
            if (hasanimator == true) {
                GetComponent<tk2dSpriteAnimator>().enabled = false;
            }
            isvisible = false;
        }
    }
}
