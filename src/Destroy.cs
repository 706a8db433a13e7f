/*
 * Destroys its own GameObject once GameController's scenename differs from the name it saw on the
 * previous frame; an empty recorded name is just filled in.
 */
using UnityEngine;

public class Destroy : MonoBehaviour {
	public string currentscene;
	GameObject theMain;
	// Use this for initialization
	void Start () {
		theMain = GameObject.Find ("GameControl");
	}

	void Awake () {
	}

	public void EndObject () {
		Destroy (this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		if (currentscene == string.Empty) {
			currentscene = theMain.GetComponent<GameController>().scenename;
		}else if (currentscene != theMain.GetComponent<GameController>().scenename) {
			Destroy (this.gameObject);
		}
		currentscene = theMain.GetComponent<GameController>().scenename;
	}
}
