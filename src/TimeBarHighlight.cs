using UnityEngine;

public class TimeBarHighlight : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Turns off both the animation and the renderer, so the highlight neither draws nor advances
	/// frames while hidden.
	/// </summary>
	public void MakeInvisible () {
		GetComponent<tk2dSpriteAnimator>().enabled = false;
        GetComponent<MeshRenderer>().enabled = false;
	}

	public void MakeVisible () {
		GetComponent<tk2dSpriteAnimator>().enabled = true;
        GetComponent<MeshRenderer>().enabled = true;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
