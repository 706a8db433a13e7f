/// <summary>
/// Exposes whether Cancel is held this frame, for other scripts to poll.
/// </summary>
public class TheInput : UnityEngine.MonoBehaviour {

	public bool cancelhold;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
		if (UnityEngine.Input.GetButton ("Cancel")) {
			cancelhold = true;
		}
		else {
			cancelhold = false;
		}
	}
}
