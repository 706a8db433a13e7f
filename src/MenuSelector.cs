/*
 * Places a selector sprite and shows or hides it. While isflash is set, Update switches its
 * animation between the Visible and Dim clips to match isflashvisible, which other code sets.
 */
using UnityEngine;

public class MenuSelector : MonoBehaviour
{

	public bool istesting;
	public bool isflash;
	public float timer;
	public bool isflashvisible;
	/// <summary>
	/// Cached in Start and used by Update while flashing, so flashing needs a tk2dSpriteAnimator on
	/// the same object.
	/// </summary>
	private tk2dSpriteAnimator anim;
	private tk2dSprite sprite;
	
	// Use this for initialization
	void Start ()
	{
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		
		timer = 0;
	}
	
	public void SetLocation (Vector3 location)
	{
		transform.position = location;
	}
	
	public void MakeVisible ()
	{
		GetComponent<tk2dSprite>().enabled = true;
		
		if (GetComponent<tk2dSpriteAnimator>() != null)
		{
			GetComponent<tk2dSpriteAnimator>().enabled = true;
		}
		GetComponent<MeshRenderer>().enabled = true;
	}
	
	public void MakeInvisible ()
	{
		GetComponent<tk2dSprite>().enabled = false;
		
		if (GetComponent<tk2dSpriteAnimator>() != null)
		{
			GetComponent<tk2dSpriteAnimator>().enabled = false;
		}
		GetComponent<MeshRenderer>().enabled = false;
	}
	
	// Focus on a spot and start flashing
	public void SetFlash (Vector3 newspot)
	{
		transform.position = newspot;
		isflash = true;
		MakeVisible();
	}
	
	// Stop flashing and hide
	public void StopFlash ()
	{
		isflash = false;
		MakeInvisible();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Flashing menu selector
		if (isflash)
		{
			if (isflashvisible)
			{
				// The clip is played only when it is not already running, so it is not restarted
				// every frame.
				if (!anim.IsPlaying("Visible"))
				{
					anim.Play ("Visible");
				}
			}
			else
			{
				if (!anim.IsPlaying("Dim"))
				{
					anim.Play ("Dim");
				}
			}
		}
	}
}
