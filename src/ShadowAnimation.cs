/*
 * A shadow sprite whose visibility is set every frame from the GameController's scenename and, in
 * the lab scenes, from story flag 52. It can also glide in local space to a target given by
 * SetTarget. Start looks up the GameControl object and, when ismain is set, calls
 * LinkShadowAnimation on the controller. ChangeParent and DontFollow change which object the local
 * coordinates are measured from.
 */
using System;
using UnityEngine;

public class ShadowAnimation : MonoBehaviour
{
	public bool ismain;

	private tk2dSprite sprite;

	private GameObject myMain;

	/// <summary>
	/// This is the integer local-space target; the glide stops once both coordinates reach it
	/// exactly.
	/// </summary>
	private int targetxrel;

	private int targetyrel;

	private float xspeedrel;

	private float yspeedrel;

	private float tempx;

	private float tempy;
	private void Start()
	{
		sprite = GetComponent<tk2dSprite>();
		myMain = GameObject.Find("GameControl");
		if (ismain)
		{
			myMain.GetComponent<GameController>().LinkShadowAnimation();
		}
	}
	public void DontFollow()
	{
		base.transform.parent = null;
	}
	public void MakeInvisible()
	{
		GetComponent<MeshRenderer>().enabled = false;
	}
	public void MakeVisible()
	{
		GetComponent<MeshRenderer>().enabled = true;
	}
	public void Follow()
	{
	}
	/// <summary>
	/// Speeds are in units per second, chosen so the glide from the current local position takes
	/// howlong seconds. For example, moving from x 10 to x 40 in 0.5 s gives 60 per second, and an
	/// axis already at its target gets speed 0.
	/// </summary>
	public void SetTarget(int x, int y, float howlong)
	{
		targetxrel = x;
		targetyrel = y;
		xspeedrel = ((float)targetxrel - base.transform.localPosition.x) / howlong;
		yspeedrel = ((float)targetyrel - base.transform.localPosition.y) / howlong;
	}
	public void Finish()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
	public void SetPosition(int x, int y)
	{
		// Z is fixed at -41 for every position set this way.
		base.transform.localPosition = new Vector3((float)x, (float)y, -41f);
	}
	public void ChangeParent(int x)
	{
		// The new parent is found by name, so 3 selects the object named "Sprite3".
		base.transform.parent = GameObject.Find("Sprite" + x).transform;
	}
	private void Update()
	{
		// Visibility is re-applied every frame, overriding outside calls to MakeVisible or
		// MakeInvisible. Lab scenes show the shadow until story[52] is set, police scenes always
		// show it, and every other scene hides it.
		switch (myMain.GetComponent<GameController>().scenename)
		{
		case "Lab1":
			if (!myMain.GetComponent<GameController>().story[52])
			{
				MakeVisible();
			}
			else
			{
				MakeInvisible();
			}
			break;
		case "Lab2":
			if (!myMain.GetComponent<GameController>().story[52])
			{
				MakeVisible();
			}
			else
			{
				MakeInvisible();
			}
			break;
		case "Lab3":
			if (!myMain.GetComponent<GameController>().story[52])
			{
				MakeVisible();
			}
			else
			{
				MakeInvisible();
			}
			break;
		case "Lab4":
			if (!myMain.GetComponent<GameController>().story[52])
			{
				MakeVisible();
			}
			else
			{
				MakeInvisible();
			}
			break;
		case "Lab5":
			if (!myMain.GetComponent<GameController>().story[52])
			{
				MakeVisible();
			}
			else
			{
				MakeInvisible();
			}
			break;
		case "Lab5-2":
			if (!myMain.GetComponent<GameController>().story[52])
			{
				MakeVisible();
			}
			else
			{
				MakeInvisible();
			}
			break;
		case "Lab6":
			if (!myMain.GetComponent<GameController>().story[52])
			{
				MakeVisible();
			}
			else
			{
				MakeInvisible();
			}
			break;
		case "Police1":
			MakeVisible();
			break;
		case "Police2":
			MakeVisible();
			break;
		case "Police3":
			MakeVisible();
			break;
		case "Police4":
			MakeVisible();
			break;
		default:
			MakeInvisible();
			break;
		}
		// Movement runs only while a speed is nonzero. Each axis is clamped so it cannot overshoot
		// its target, and the speeds are zeroed once both axes sit exactly on the target.
		if (xspeedrel != 0f || yspeedrel != 0f)
		{
			tempx = base.transform.localPosition.x + xspeedrel * Time.deltaTime;
			tempy = base.transform.localPosition.y + yspeedrel * Time.deltaTime;
			if (xspeedrel >= 0f)
			{
				if ((float)targetxrel < tempx)
				{
					tempx = targetxrel;
				}
			}
			else if ((float)targetxrel > tempx)
			{
				tempx = targetxrel;
			}
			if (yspeedrel >= 0f)
			{
				if ((float)targetyrel < tempy)
				{
					tempy = targetyrel;
				}
			}
			else if ((float)targetyrel > tempy)
			{
				tempy = targetyrel;
			}
			base.transform.localPosition = new Vector3(tempx, tempy, base.transform.localPosition.z);
			if (tempx == (float)targetxrel && tempy == (float)targetyrel)
			{
				xspeedrel = 0f;
				yspeedrel = 0f;
			}
		}
	}
}
