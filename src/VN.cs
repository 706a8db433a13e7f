using UnityEngine;

public class VN : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Turn in-game visual novel BGs on
	#region BG visibility
	public void MakeVisibleTown() {
		// Plays the town background animation and makes the object visible.
		GetComponent<BasicAnimation>().StartAnimation("Town BG");
        GetComponent<Visible>().MakeVisible();
	}
	#endregion
	
	// Update is called once per frame
	void Update () {
	
	}
}
