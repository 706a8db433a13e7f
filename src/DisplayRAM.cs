using UnityEngine;

/// <summary>
/// Has no behaviour of its own.
/// </summary>
public class DisplayRAM : MonoBehaviour {
	// Use this for initialization
	public DisplayRAM () {
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
