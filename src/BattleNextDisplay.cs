/*
 * Shows level-up text and remaining XP under a battle portrait while the Victory submode is
 * active. Activate switches updating on. LVUp shows "Level Up!" for at least 0.6 seconds. After
 * that, if DisplayNext has been called, the text shows the parent portrait's remaining XP, or
 * nothing when it is 0.
 */
using UnityEngine;

public class BattleNextDisplay : MonoBehaviour {
	public string whichchar;
	public bool ispaused;
	public bool waitingfornext;
	public float timer;
	public bool isactive;
	public bool isvisible;
	GameObject gamecontrolobj;
	// Use this for initialization
	void Start () {
		whichchar=string.Empty;
		gamecontrolobj = GameObject.Find("GameControl");
	}
	public void Reset()
	{
		ispaused=false;
		waitingfornext=false;
		GetComponent<ReceiveText>().SetTextPlusShadow(string.Empty);
	}
	public void MakeVisible()
	{
		GetComponent<MeshRenderer>().enabled=true;
		GetComponentInChildren<ShadowText>().MakeVisible();
	}
	public void MakeInvisible()
	{
		GetComponent<MeshRenderer>().enabled=false;
		GetComponentInChildren<ShadowText>().MakeInvisible();
	}
	public void LVUp()
	{
		ispaused=true;
		timer=0;
	}
	public void DisplayNext()
	{
		waitingfornext=true;
	}
	public void Activate()
	{
		isactive=true;
		isvisible=true;
	}
	public void Deactivate()
	{
		// Clears the pause and the text but leaves waitingfornext set, so a later Activate brings
		// the XP line back.
		isactive=false;
		ispaused=false;
		GetComponent<ReceiveText>().SetTextPlusShadow(string.Empty);
	}
	void Update () {
		if (isactive)
		{
			if (gamecontrolobj.GetComponent<GameController>().submode=="Victory")
			{
				// While ispaused is set, the level-up message takes precedence over the XP line.
				// The timer advances only during Victory.
				if (ispaused)
				{
					GetComponent<ReceiveText>().SetTextPlusShadow("Level Up!");
					timer+=Time.deltaTime;
					if (timer>=0.6f)
					{
						ispaused=false;
					}
				}
				else if (waitingfornext)
				{
					int tempint=transform.parent.GetComponent<NewBattlePortrait>().GetXPRemaining();
					if (tempint!=0)
					{
						GetComponent<ReceiveText>().SetTextPlusShadow("Next:"+tempint.ToString()+"XP");
					}
					else
					{
						GetComponent<ReceiveText>().SetTextPlusShadow(string.Empty);
					}
				}
				else
				{
					GetComponent<ReceiveText>().SetTextPlusShadow(string.Empty);
				}
				
			}
		}
		else
		{
		}
	}
}
