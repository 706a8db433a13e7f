using UnityEngine;

/// <summary>
/// Has only empty Start and Update, so it adds no behaviour.
/// </summary>
public class Awards : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
