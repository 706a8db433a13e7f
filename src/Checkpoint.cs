using UnityEngine;
using System.Collections;

public class Checkpoint : MonoBehaviour {
	// Use this for initialization
	public Checkpoint () {
	}

	/// <summary>
	/// A coroutine that waits, a frame at a time, until Y is pressed.
	/// </summary>
	public IEnumerator LetsWait()
	{
		bool anykey = false;
		while(!anykey)
		{
			if(Input.GetKeyDown(KeyCode.Y))
			{
				anykey = true;
			}
			yield return null;
		}
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
