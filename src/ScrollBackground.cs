/*
 * Moves a background layer in every LateUpdate. It either scrolls at scrollspeed along one axis
 * or, in the vertical case only, follows the y of the object named basedonmovement. Once it passes
 * a fixed edge, it wraps behind the object named leftofwhat, so that layers can tile without end.
 * Separately, it pulses the sprite alpha between maxopacity and minopacity.
 */
using UnityEngine;

public class ScrollBackground : MonoBehaviour
{
	public string leftofwhat;

	public string basedonmovement;

	public int scrollspeed;

	public int width;

	public int height;

	public float maxopacity;

	public float minopacity;

	public float faderefreshspeed;

	private float fadetimer;

	private bool isfadeout;

	public float fadecolor;

	public bool movehoriz;

	private GameObject theBased;

	private GameObject theLeft;

	private tk2dSpriteAnimator anim;

	private tk2dSprite sprite;
	private void Start()
	{
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		sprite.color = new Color(1f, 1f, 1f, maxopacity);
		fadecolor = maxopacity;
		isfadeout = true;
		// The names are resolved once here; if a name is left empty, its reference stays null.
		if (basedonmovement != string.Empty)
		{
			theBased = GameObject.Find(basedonmovement);
		}
		if (leftofwhat != string.Empty)
		{
			theLeft = GameObject.Find(leftofwhat);
		}
	}
	private void LateUpdate()
	{
		if (basedonmovement == string.Empty)
		{
			if (movehoriz)
			{
				base.transform.Translate(Time.deltaTime * (float)scrollspeed, 0f, 0f);
			}
			else
			{
				base.transform.Translate(0f, Time.deltaTime * (float)scrollspeed, 0f);
			}
		}
		else if (!movehoriz)
		{
			// Follow mode places this layer one height above or below the followed layer,
			// depending on which side of y 0 that layer is on. Horizontal follow mode does not
			// move anything here.
			if (theBased.transform.position.y < 0f)
			{
				base.transform.position = new Vector3(base.transform.position.x, theBased.transform.position.y + height, base.transform.position.z);
			}
			else
			{
				base.transform.position = new Vector3(base.transform.position.x, theBased.transform.position.y - height, base.transform.position.z);
			}
		}
		if (movehoriz)
		{
			// Past x 480 (or y 270 when vertical), the layer jumps to one width (or height) before
			// the leftofwhat object. For example, width 960 with that object at x 100 puts this
			// layer at -860.
			if (base.transform.position.x >= 480f)
			{
				base.transform.position = new Vector3(theLeft.transform.position.x - width, base.transform.position.y, base.transform.position.z);
			}
		}
		else if (base.transform.position.y >= 270f)
		{
			base.transform.position = new Vector3(base.transform.position.x, theLeft.transform.position.y - height, base.transform.position.z);
		}
		// Equal opacities turn fading off. Every faderefreshspeed seconds the alpha moves by 0.01,
		// and subtracting the interval keeps any leftover time. Going from 1.0 to 0.5 at 0.02 s
		// per step takes 50 steps, about 1 s, before the direction reverses.
		if (maxopacity != minopacity)
		{
			fadetimer += Time.deltaTime;
			if (fadetimer >= faderefreshspeed)
			{
				fadetimer -= faderefreshspeed;
				if (isfadeout)
				{
					fadecolor -= 0.01f;
					if (fadecolor <= minopacity)
					{
						fadecolor = minopacity;
						isfadeout = false;
					}
				}
				else
				{
					fadecolor += 0.01f;
					if (fadecolor >= maxopacity)
					{
						fadecolor = maxopacity;
						isfadeout = true;
					}
				}
				sprite.color = new Color(1f, 1f, 1f, fadecolor);
			}
		}
	}
}
