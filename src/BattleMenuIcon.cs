/*
 * One icon slot of the battle menu: it shows a named sprite, or the Blank sprite for an empty
 * name, and can hide or show its renderer.
 */
using UnityEngine;

public class BattleMenuIcon : MonoBehaviour {
	
	tk2dSpriteAnimator anim;
	tk2dSprite sprite;
	public string myname;
	public void MakeInvisible()
    {
        GetComponent<MeshRenderer>().enabled = false;
        
    }
    public void MakeVisible()
    {
        GetComponent<MeshRenderer>().enabled = true;
    }
	// Use this for initialization
	void Start () {
		anim=GetComponent<tk2dSpriteAnimator>();
		sprite=GetComponent<tk2dSprite>();
		// myname sets the first sprite. Start caches the sprite component that SetImage needs, so
		// it must run first.
		SetImage(myname);
		
	}
	public void SetImage(string imagename)
	{
		if (imagename!=string.Empty)
		{
			sprite.SetSprite(imagename);
		}
		else
		{
			sprite.SetSprite("Blank");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
