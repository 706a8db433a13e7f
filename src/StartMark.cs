using UnityEngine;
using UnityEngine.SceneManagement;

public class StartMark : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Requires a scene object named EncounterMeter carrying an Encounter component.
		GameObject.Find("EncounterMeter").GetComponent<Encounter>().InitializeMark();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
