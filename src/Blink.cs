using UnityEngine;

//Actually a little more generic now, because we're gonna use this for things other than spell effects now.
public class Blink : MonoBehaviour {
	
	private bool isactive;
	private float timer;
	private bool isvisible;
	
	// Use this for initialization
	void Start () {
		isactive = false;
	}
	
	/// <summary>
	/// A repeat Activate while already active changes nothing.
	/// </summary>
	public void Activate()
	{
		if (!isactive)
		{
			isactive = true;
			timer = 0;
			MakeVisible();
		}
	}
	
	public void Deactivate()
	{
			isactive = false;
	}
	
	public void MakeVisible()
	{
		GetComponent<MeshRenderer>().enabled = true;
		isvisible = true;
	}
	
	public void MakeInvisible()
	{
		GetComponent<MeshRenderer>().enabled = false;
		isvisible = false;
	}

	// Update is called once per frame
	void Update () {
		// The renderer is forced to match isactive every frame, so outside MakeVisible or
		// MakeInvisible calls last only until the next Update.
		if (isactive)
		{
			if (!isvisible)
			{
				MakeVisible();
			}
		}
		else if (isvisible)
		{
			MakeInvisible();
		}
	}
}
