/*
 * Shows this character's sprite only while GameController is in mode "Battle" with submode "Menu"
 * and its currentcharacter equals myname. In every other state the sprite and animator are
 * disabled and Visible hides the object. The isvisible flag records the state last applied, so
 * each switch runs once rather than every frame. Finish destroys the whole object.
 */
using UnityEngine;

public class CharacterTurn : MonoBehaviour
{
	public bool isvisible;
	public string targetload;
	GameObject mainobj;
	public string myname;
	// Use this for initialization
	void Start () {
		// Update reads GameController through this reference every frame, so it must be found here
		// before any Update runs.
		mainobj = GameObject.Find("GameControl");
		// Starting as true makes the first Update outside this character's menu turn run the hide
		// path.
		isvisible = true;
		transform.localPosition = new Vector3(0.0f,8.0f,-30.0f);
	}
	
	public void DisableSpriteAnimator()
	{
		GetComponent<tk2dSprite>().enabled = false;
		GetComponent<tk2dSpriteAnimator>().enabled = false;
	}
	
	public void EnableSpriteAnimator()
	{
		GetComponent<tk2dSprite>().enabled = true;
		GetComponent<tk2dSpriteAnimator>().enabled = true;
	}
	
	
	public void Finish()
	{
		Destroy(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (mainobj.GetComponent<GameController>().mode=="Battle")
		{
			if (mainobj.GetComponent<GameController>().submode=="Menu")
			{
				if (myname == mainobj.GetComponent<GameController>().currentcharacter)
				{
					if (isvisible == false)
					{
						EnableSpriteAnimator();
						GetComponent<Visible>().MakeVisible();
						isvisible = true;
					}
				}
				else
				{
					if (isvisible==true)
					{
						DisableSpriteAnimator();
						GetComponent<Visible>().MakeInvisible();
						isvisible=false;
					}
				}
			}
			else
			{
				if (isvisible==true)
				{
					DisableSpriteAnimator();
					GetComponent<Visible>().MakeInvisible();
					isvisible = false;
				}
			}
		}
		else
		{
			if (isvisible==true)
			{
				DisableSpriteAnimator();
				GetComponent<Visible>().MakeInvisible();
				isvisible=false;
			}
		}
	}
}
