/*
 * Draws an experience bar as a clipped sprite whose visible width is the fraction of XP earned
 * toward the next level. The main menu path reads xp and NextXP from a named character object. The
 * battle path reads the battle's starting XP for a party slot and passes the fraction to the
 * parent portrait. Start must run before SetPercent, since it fetches the sprite.
 */
using UnityEngine;

public class XPBarStart : MonoBehaviour 
{

	public tk2dClippedSprite sprite;
	private tk2dSpriteAnimator anim;


	public int whichslot;
	public string partymember;
	public float targetclip;


	private Rect spriteRec;

	public void MakeInvisible()
	{
		GetComponent<MeshRenderer>().enabled = false;	
	}

	public void MakeVisible()
	{
		GetComponent<MeshRenderer>().enabled = true;
	}

	void Start () 
	{
	sprite = GetComponent<tk2dClippedSprite>();
	anim = GetComponent<tk2dSpriteAnimator>();
	spriteRec = sprite.ClipRect;
	sprite.ClipRect = spriteRec;
	}
	
	public void Focus()
	{
		sprite.SetSprite("bluexpbar");
		MakeVisible();
	}
	
	public void Unfocus()
	{
		sprite.SetSprite("bluexpbar");
	}

	public void SetUpMainMenu(int whichsprite)
	{
		float tmpXP = 0;
		float tmpNextXP = 0;
		float tmpxpPCT = 0;
		tmpXP = GameObject.Find("Sprite" + whichsprite.ToString()).GetComponent<MyCharacter>().xp;

		tmpNextXP = GameObject.Find("Sprite" + whichsprite.ToString()).GetComponent<MyCharacter>().NextXP;

		// For example, 30 XP with NextXP 120 gives 0.25, a quarter-width bar.
		tmpxpPCT = tmpXP / tmpNextXP;
		SetPercent(tmpxpPCT);

	}

	
	public void StartBattle(int x)
	{
		whichslot = x;
		Focus();
		// An empty tag leaves partymember holding its previous value.
		if(GameObject.Find("MyBattle").GetComponent<Battle>().partytag[whichslot] != string.Empty)
		{
			partymember = GameObject.Find("MyBattle").GetComponent<Battle>().partytag[whichslot];
		}
		
		float tmpXP = 0;
		float tmpNextXP = 0;
		
		if(partymember != string.Empty)
		{
		tmpXP = GameObject.Find("MyBattle").GetComponent<Battle>().startXP[whichslot];
		
		tmpNextXP = GameObject.Find(partymember).GetComponent<MyCharacter>().NextXP;
		
		targetclip = tmpXP/tmpNextXP;
		
		SetPercent(targetclip);
		}
		else
		{
		targetclip = 0;
		SetPercent(0);
		}
		
		// The portrait receives the same fraction shown here.
		transform.parent.GetComponent<NewBattlePortrait>().ActivateXPBarNew(x, targetclip);
	
	}
	
	public void NewLV()
	{
		SetPercent(0);
	}
	
	public void SetPercent(float percent)
	{
		// The rect keeps the full height and only the leftmost `percent` of the width.
		sprite.ClipRect = new Rect(0,0, percent, 1);
	}
}
