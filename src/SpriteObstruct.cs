/*
 * An obstruction, such as a door, that blocks while isactive and opens or closes through
 * animations. Start registers its name with the GameController and sets the initial state from
 * story[storytrigger] and defaultisactive. OpenDoor and CloseDoor start the transition animations,
 * and Update completes them and writes the story flag so the state lasts. Activate and Deactivate
 * pass the change on to the obstruction named alsoactivate, and with walkonwhenopen they move z
 * between 80 and 99.
 */
using UnityEngine;

public class SpriteObstruct : MonoBehaviour
{
	public bool isactive;

	public int storytrigger;

	public bool defaultisactive;

	public bool isabsoluteobstructpos;

	public int x1;

	public int x2;

	public int y1;

	public int y2;

	public string closedanim;

	public string openedanim;

	public string openinganim;

	public string closinganim;

	public bool isopening;

	public bool isclosing;

	public bool walkonwhenopen;

	public string alsoactivate;

	private tk2dSpriteAnimator anim;

	private GameController theMain;

	private tk2dSprite sprite;

	private void Start()
	{
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		theMain.AddObstructionObject(base.name);

		// Triggers 90 to 100 always start closed, whatever the story flags say.
		if (storytrigger >= 90 && storytrigger <= 100)
		{
			isactive = true;
		}
		else if (!theMain.story[storytrigger])
		{
			if (defaultisactive)
			{
				isactive = true;
			}
			else
			{
				isactive = false;
				Deactivate();
			}
		}
		else if (defaultisactive)
		{
			isactive = false;
			Deactivate();
		}
		else
		{
			isactive = true;
		}
		if (isactive)
		{
			if (closedanim != string.Empty && !anim.IsPlaying(closedanim))
			{
				anim.Play(closedanim);
			}
		}
		else if (openedanim != string.Empty && !anim.IsPlaying(openedanim))
		{
			anim.Play(openedanim);
		}
		if (walkonwhenopen && !isactive)
		{
			base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, 99f);
		}
		isopening = false;
	}
	public void OpenDoor()
	{
		if (!anim.IsPlaying(openinganim))
		{
			anim.Play(openinganim);
		}
		isopening = true;
	}
	public void OpenedDoor()
	{
		if (!anim.IsPlaying(openedanim))
		{
			anim.Play(openedanim);
		}
		Deactivate();
	}
	public void ClosedDoor()
	{
		if (!anim.IsPlaying(closedanim))
		{
			anim.Play(closedanim);
		}
		Activate();
	}
	public void CloseDoor()
	{
		if (!anim.IsPlaying(closinganim))
		{
			anim.Play(closinganim);
		}
		isclosing = true;
	}
	public void Activate()
	{
		isactive = true;
		if (walkonwhenopen)
		{
			base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, 80f);
		}
		if (alsoactivate != string.Empty)
		{
			// The linked obstruction runs its own Activate, so its alsoactivate chain is followed
			// too.
			GameObject.Find(alsoactivate).GetComponent<SpriteObstruct>().Activate();
		}
	}
	public void Deactivate()
	{
		isactive = false;
		if (walkonwhenopen)
		{
			base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, 99f);
		}
		if (alsoactivate != string.Empty)
		{
			GameObject.Find(alsoactivate).GetComponent<SpriteObstruct>().Deactivate();
		}
		// Deactivate can be reached through another obstruction's alsoactivate before this
		// object's Start has run, so the controller is looked up here if needed.
		if (theMain == null)
		{
			theMain = GameObject.Find("GameControl").GetComponent<GameController>();
		}
		theMain.DoorOpen();
	}
	/// <summary>
	/// This flips only the flag; no animation, z change or linked obstruction is involved.
	/// </summary>
	public void SwitchOnOff()
	{
		if (isactive)
		{
			isactive = false;
		}
		else
		{
			isactive = true;
		}
	}
	private void Update()
	{
		// When the opening animation ends, the door shows its opened animation, stops blocking and
		// writes the story flag. A default-closed door sets the flag true and a default-open one
		// sets it false, so Start later derives the same open state.
		if (isopening && !anim.IsPlaying(openinganim))
		{
			isopening = false;
			if (!anim.IsPlaying(openedanim))
			{
				anim.Play(openedanim);
			}
			Deactivate();
			if (defaultisactive)
			{
				theMain.story[storytrigger] = true;
			}
			else
			{
				theMain.story[storytrigger] = false;
			}
		}
		// This mirrors opening: the door blocks again, and the flag is written so Start later
		// derives the closed state.
		if (isclosing && !anim.IsPlaying(closinganim))
		{
			isclosing = false;
			if (!anim.IsPlaying(closedanim))
			{
				anim.Play(closedanim);
			}
			Activate();
			if (defaultisactive)
			{
				theMain.story[storytrigger] = false;
			}
			else
			{
				theMain.story[storytrigger] = true;
			}
		}
	}
}
