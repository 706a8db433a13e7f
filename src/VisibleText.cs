using UnityEngine;

/// <summary>
/// Toggles this object's mesh together with the ShadowText found on itself or a child, so text and
/// shadow stay in step.
/// </summary>
public class VisibleText : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MakeVisible ()
	{
		GetComponent<MeshRenderer>().enabled = true;
		GetComponentInChildren<ShadowText>().MakeVisible();
	
	}
	
	public void MakeInvisible ()
	{
		GetComponent<MeshRenderer>().enabled = false;
		GetComponentInChildren<ShadowText>().MakeInvisible();
	
	}
}
