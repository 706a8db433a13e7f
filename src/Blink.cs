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
		// While active, the renderer is on for 0.4 seconds and off for 0.1, the rhythm of the
		// menu's flashing cursor; while inactive it is kept off.
		if (isactive)
		{
			timer += Time.deltaTime;
			if (isvisible && timer >= 0.4f)
			{
				timer -= 0.4f;
				MakeInvisible();
			}
			else if (!isvisible && timer >= 0.1f)
			{
				timer -= 0.1f;
				MakeVisible();
			}
		}
		else if (isvisible)
		{
			MakeInvisible();
		}
	}
}
