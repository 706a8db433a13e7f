/*
 * During the Victory submode, each frame shows the parent portrait's character name followed by
 * its temporary level, or empty text when that level is 0. The name comes from the Battle
 * component's party tag for the portrait's slot, resolved to a scene object.
 */
using UnityEngine;

public class BattleLVDisplay : MonoBehaviour {
	public string whichchar;
    public int test;
	GameObject battleobj;
	GameObject gamecontrolobj;
	// Use this for initialization
	void Start () {
		whichchar=string.Empty;
		battleobj = GameObject.Find("MyBattle");
		gamecontrolobj=GameObject.Find("GameControl");
	}
	public void MakeVisible()
	{
		GetComponent<MeshRenderer>().enabled=true;
        test += 10;
		GetComponentInChildren<ShadowText>().MakeVisible();
	}
	public void MakeInvisible()
	{
		GetComponent<MeshRenderer>().enabled=false;
        test++;
		GetComponentInChildren<ShadowText>().MakeInvisible();
	}
	void Update () {
		if (gamecontrolobj.GetComponent<GameController>().submode=="Victory")
		{
			// Level and slot are read fresh every frame from the parent's NewBattlePortrait.
			int templv=transform.parent.GetComponent<NewBattlePortrait>().GetTempLV();
			int slot=transform.parent.GetComponent<NewBattlePortrait>().whichslot;
			if (templv!=0)
			{
				// MyBattle is looked up again if the lookup in Start found nothing.
				if (battleobj==null)
				{
					battleobj=GameObject.Find("MyBattle");
				}
				GetComponent<ReceiveText>().SetTextPlusShadow(
					GameObject.Find(battleobj.GetComponent<Battle>().partytag[slot]).GetComponent<MyCharacter>().myname
					+" LV"+templv.ToString());
			}
			else
			{
				GetComponent<ReceiveText>().SetTextPlusShadow(string.Empty);
			}
		}
	}
}
