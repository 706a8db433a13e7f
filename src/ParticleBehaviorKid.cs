/*
 * Plays the visible animation for its parent ParticleBehavior and, when killonfinish is set,
 * destroys that parent once the animation stops. Each SetUp marks both this object and the parent
 * active.
 */
using UnityEngine;

public class ParticleBehaviorKid : MonoBehaviour
{
	public bool killonfinish;

	private bool isactive;

	public tk2dSpriteAnimator anim;

	private string whichanim;

	private tk2dSprite sprite;
	private void Start()
	{
	}
	public void SetUp(string mywhichanim)
	{
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		base.transform.localPosition = new Vector3(base.transform.localPosition.x, base.transform.localPosition.y, base.transform.localPosition.z);
		// An animation already playing is not restarted.
		if (!anim.IsPlaying(mywhichanim))
		{
			anim.Play(mywhichanim);
		}
		whichanim = mywhichanim;
		base.transform.parent.GetComponent<ParticleBehavior>().isactive = true;
		isactive = true;
	}
	public void SetUp(string mywhichanim, int height)
	{
		anim = GetComponent<tk2dSpriteAnimator>();
		sprite = GetComponent<tk2dSprite>();
		// The height is added to the current local y, so repeated calls accumulate. For example,
		// two calls with height 10 lift the child by 20.
		base.transform.localPosition = new Vector3(base.transform.localPosition.x, base.transform.localPosition.y + height, base.transform.localPosition.z);
		if (!anim.IsPlaying(mywhichanim))
		{
			anim.Play(mywhichanim);
		}
		whichanim = mywhichanim;
		base.transform.parent.GetComponent<ParticleBehavior>().isactive = true;
		isactive = true;
	}
	private void Update()
	{
		// This is checked every frame. KilltheParent destroys the parent GameObject, and this
		// child is destroyed along with it.
		if (isactive && killonfinish && !GetComponentInChildren<ParticleBehaviorKid>().anim.IsPlaying(whichanim))
		{
			base.transform.parent.GetComponent<ParticleBehavior>().KilltheParent();
		}
	}
}
