using UnityEngine;

/// <summary>
/// Level-up panel: shows or hides only this object's renderer.
/// </summary>
public class MenuLVUp : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MakeVisible() {
		GetComponent<MeshRenderer>().enabled = true;
	}
	
	public void MakeInvisible() {
		GetComponent<MeshRenderer>().enabled = false;
	}
}
