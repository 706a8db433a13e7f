using UnityEngine;

public class BattleEffectVisual : MonoBehaviour {
	
	public string currentanim;

	// Use this for initialization
	void Start () {
		currentanim = string.Empty;
	}
	
	public void SetAnimation(string theanim)
	{
		currentanim = theanim;
		GetComponent<SpriteVisual>().StartAnimation(currentanim);
	}

	// Update is called once per frame
	void Update () {
		if (currentanim != string.Empty && !GetComponent<SpriteVisual>().CheckAnimation(currentanim))
		{
			// Shows "None" once the effect ends. Clearing currentanim afterwards makes this run
			// only once.
			SetAnimation ("None");
			currentanim = string.Empty;
		}
	}
}
