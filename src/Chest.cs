/*
 * Represents a treasure chest whose opened state is kept in GameController.chest at index
 * whichchest, so it lasts beyond this object. Start reads that flag, plays the visual animation
 * with " Open" or " Closed" appended, and registers the chest's name with PressA. OpenReward
 * grants the content according to contenttype, plays a sound and records the chest as opened.
 */
using UnityEngine;

public class Chest : MonoBehaviour {
	public int whichchest;
	tk2dSpriteAnimator anim;
	tk2dSprite sprite;
	public string visual;
	public string contenttype;
	public int contentvalue;
	public string contentstring;
	public int dialoguefull;
	GameController theMain;
	public bool isempty;
	// Use this for initialization
	void Start () {
		anim = GetComponent<tk2dSpriteAnimator> ();
		sprite = GetComponent<tk2dSprite> ();
		isempty = GameObject.Find ("GameControl").GetComponent<GameController> ().chest [whichchest];
		UpdateVisual ();
		GameObject.Find ("PressABox").GetComponent<PressA> ().AddChest (gameObject.name);
		theMain = GameObject.Find ("GameControl").GetComponent<GameController> ();
	}

	/// <summary>
	/// Inclusive 15-unit square from the chest's position: a chest at (32,48) accepts x 32 to 47
	/// and y 48 to 63.
	/// </summary>
	public bool IsPressA(int checkx, int checky) {
		bool inbounds = false;
		if (checkx >= transform.position.x) {
			if (checkx <= transform.position.x + 15) {
				if (checky >= transform.position.y) {
					if (checky <= transform.position.y + 15) {
						inbounds = true;
					}
				}
			}
		}
		return inbounds;
	}

	public void UpdateVisual()
	{
		if (!isempty) {
			anim.Play (visual + " Closed");
		} else {
			anim.Play (visual + " Open");
		}
	}

	public void OpenReward()
	{
		switch(contenttype){
		case "Equipment":
			theMain.AddEquipment(contentstring);
			break;
		case "Money":
			theMain.money += contentvalue;
			break;
		case "Item":
			// Here contentvalue is an item index, whereas for Money it is an amount.
			theMain.itemquantity[contentvalue] += 1;
			break;
		}
		GameObject.Find ("SoundEffects").GetComponent<NewSoundEffects> ().PlaySoundEffect ("ChestOpen");
		isempty = true;
		GameObject.Find ("GameControl").GetComponent<GameController> ().chest [whichchest] = true; //save to gamecontroller
		UpdateVisual ();
	}
}
