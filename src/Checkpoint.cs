using UnityEngine;

public class Checkpoint : MonoBehaviour {
	// Use this for initialization
	public Checkpoint () {
	}

	/// <summary>
	/// Busy-waits on the calling thread until Y is pressed.
	/// </summary>
	public void LetsWait()
	{
		bool anykey = false;
		while(!anykey)
		{
			if(Input.GetKeyDown(KeyCode.Y))
			{
				anykey = true;
			}
		}
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
