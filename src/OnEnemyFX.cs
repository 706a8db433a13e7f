/*
 * A short-lived effect that a setup call arms; it plays a tk2d animation, waits for it to stop and
 * for a minimum time to pass, then reports to a source object found by name and destroys itself.
 * SetUpRepeat sends its report to a RepeatEffect on the source, and the three-argument SetUp sends
 * it to a CharSprite. The two-argument SetUp plays nothing and hides the renderer, so that effect
 * ends on its next Update. Nothing runs until a setup call sets active.
 */
using System;
using UnityEngine;

public class OnEnemyFX : MonoBehaviour
{
	public bool istiled;

	public string source;

	public string whichanim;

	private tk2dSpriteAnimator anim;

	private float howlong;

	private float mytimer;

	private bool active;

	private bool isrepeat;

	private tk2dSprite sprite;

	public int test;

	private tk2dTiledSprite tiledsprite;
	/// <summary>
	/// The source is found by name on every call, and isrepeat, set by the last setup call, decides
	/// which component receives FinishAttack.
	/// </summary>
	public void DestroyMe()
	{
		if (isrepeat)
		{
			GameObject.Find(source).GetComponent<RepeatEffect>().FinishAttack();
		}
		else
		{
			GameObject.Find(source).GetComponent<CharSprite>().FinishAttack();
		}
		UnityEngine.Object.Destroy(base.gameObject);
	}
	public void Finish()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
	public void SetUpRepeat(string animation, string mysource, float length)
	{
		isrepeat = true;
		anim = GetComponent<tk2dSpriteAnimator>();
		if (istiled)
		{
			tiledsprite = GetComponent<tk2dTiledSprite>();
		}
		else
		{
			sprite = GetComponent<tk2dSprite>();
		}
		whichanim = string.Empty;
		anim.Play(animation);
		whichanim = animation;
		source = mysource;
		mytimer = 0f;
		howlong = length;
		active = true;
	}
	public void SetUp(string animation, string mysource, float length)
	{
		isrepeat = false;
		anim = GetComponent<tk2dSpriteAnimator>();
		if (istiled)
		{
			tiledsprite = GetComponent<tk2dTiledSprite>();
		}
		else
		{
			sprite = GetComponent<tk2dSprite>();
		}
		whichanim = string.Empty;
		anim.Play(animation);
		whichanim = animation;
		source = mysource;
		mytimer = 0f;
		howlong = length;
		active = true;
	}
	public void SetUp(string mysource, float length)
	{
		// Leaves isrepeat unchanged, so DestroyMe reports to whichever component the previous
		// setup chose (CharSprite on a fresh component).
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		whichanim = string.Empty;
		MakeInvisible();
		mytimer = 0f;
		howlong = length;
		active = true;
		source = mysource;
	}
	public void MakeVisible()
	{
		GetComponent<MeshRenderer>().enabled = true;
	}
	public void MakeInvisible()
	{
		GetComponent<MeshRenderer>().enabled = false;
	}
	private void Start()
	{
	}
	private void Update()
	{
		if (active)
		{
			// An empty whichanim comes only from the two-argument SetUp, and that effect ends on
			// its first active frame without regard to howlong.
			if (whichanim != string.Empty)
			{
				mytimer += Time.deltaTime;
				// Once the animation stops, the effect is hidden but kept until mytimer reaches
				// howlong. For example, a 0.5 s animation with length 1.2 stays invisible for
				// about 0.7 s more. If length is shorter than the animation, the effect ends as
				// soon as the animation stops.
				if (!anim.IsPlaying(whichanim))
				{
					MakeInvisible();
					if (mytimer >= howlong)
					{
						DestroyMe();
					}
				}
			}
			else
			{
				DestroyMe();
			}
			// An effect armed with the animation name "None" ends on its first active frame.
			if (whichanim == "None")
			{
				DestroyMe();
			}
		}
	}
}
