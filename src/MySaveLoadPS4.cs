/*
 * Saves and loads a game save slot through Unity's built-in PlayerPrefs. It uses keys made of the
 * slot number, a field name and an optional index, for example "1Story42". Start caches the
 * GameController and twenty character sprites, so it must run before the load or save calls.
 * Compared with the PreviewLabs-based saver, this one also stores the HackBattle flags. It does
 * not touch any Encounter data, Day or area battle counts. A slot counts as present when its
 * Version key exists.
 */
using UnityEngine;

public class MySaveLoadPS4 : MonoBehaviour
{
	/// <summary>
	/// Filled in Start. temp only carries the SellEquip value within one loop pass of LoadMyData.
	/// </summary>
	GameController theMain;
	GameObject[] theCharacters;
	int temp;

	// Use this for initialization
	void Start ()
	{
		// Looks the objects up by name, so "GameControl" and "Sprite0" to "Sprite19" must exist in
		// the scene at Start.
		theMain = GameObject.Find ("GameControl").GetComponent<GameController>();

		theCharacters = new GameObject[20];
		for(int counter=0; counter<20; counter++)
		{
			theCharacters[counter] = GameObject.Find("Sprite"+counter);
		}
	}
	
	/// <summary>
	/// PlayerPrefs.DeleteAll removes every key, which clears all slots at once.
	/// </summary>
	public void DeleteAll ()
	{
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// Reports only whether the slot's Version key exists. It does not check that the other fields
	/// are there.
	/// </summary>
	public bool CheckForSaveData (int whichslot)
	{
		bool foundsave = false;
		if(PlayerPrefs.HasKey(whichslot+"Version"))
		{
			foundsave = true;
		}
		return foundsave;
	}

	/// <summary>
	/// Returns false and leaves all state untouched when Version is missing. Otherwise it copies
	/// the stored values into GameController, the character sprites and the menu timer, and returns
	/// true.
	/// </summary>
	public bool LoadMyData (int whichslot)
	{
		bool foundsave = false;
		if(PlayerPrefs.HasKey(whichslot+"Version"))
		{
			theMain.version = PlayerPrefs.GetInt(whichslot+"Version");
			theMain.difficulty = PlayerPrefs.GetInt(whichslot+"Diff");
			if(PlayerPrefs.GetInt(whichslot+"NGP") == 0)
			{
				theMain.newgameplus = false;
			}
			else
			{
				theMain.newgameplus = true;
			}
			theMain.money = PlayerPrefs.GetInt(whichslot+"Money");
			theMain.lastgate = PlayerPrefs.GetInt(whichslot+"LastGate");

			// StoryInt, HackBattle and ItemQuantity share the 0 to 99 index range. A HackBattle
			// value of 0 gives false and any other value gives true.
			for(int counter=0; counter<100; counter++)
			{
				theMain.storyint[counter] = PlayerPrefs.GetInt(whichslot+"StoryInt"+counter);
				if(PlayerPrefs.GetInt(whichslot+"HackBattle"+counter) == 0)
				{
					theMain.hackbattlewin[counter] = false;
				}
				else
				{
					theMain.hackbattlewin[counter] = true;
				}
				theMain.itemquantity[counter] = PlayerPrefs.GetInt(whichslot+"ItemQuantity"+counter);
			}

			// 500 chest flags. Unity's GetInt returns 0 for a missing key, so an absent flag loads
			// as false.
			for(int counter=0; counter<500; counter++)
			{
				if(PlayerPrefs.GetInt(whichslot+"Chest"+counter) == 0)
				{
					theMain.chest[counter] = false;
				}
				else
				{
					theMain.chest[counter] = true;
				}
			}

			// Indices 0 to 999 for Story, Battle, Equip and SellEquip, matching what SaveMyData
			// writes.
			for(int counter=0; counter<1000; counter++)
			{
				if(PlayerPrefs.GetInt(whichslot+"Story"+counter) == 0)
				{
					theMain.story[counter] = false;
				}
				else
				{
					theMain.story[counter] = true;
				}

				if(PlayerPrefs.GetInt(whichslot+"Battle"+counter) == 0)
				{
					theMain.winbattle[counter] = false;
				}
				else
				{
					theMain.winbattle[counter] = true;
				}

				theMain.equip[counter] = PlayerPrefs.GetInt(whichslot+"Equip"+counter);

				temp = PlayerPrefs.GetInt(whichslot+"SellEquip"+counter);
				// Only an exact 1 marks the item as sellable. The other flags here accept any
				// nonzero value.
				if (temp == 1)
				{
					theMain.sellequip[counter] = true;
				}
				else
				{
					theMain.sellequip[counter] = false;
				}
			}

			for(int counter=0; counter<8; counter++)
			{
				theMain.satchel[counter] = PlayerPrefs.GetString(whichslot+"Satchel"+counter);
			}

			// The timer is read into the NewTopMenu on "MyNewMainMenu", which is found again on
			// each load.
			GameObject.Find ("MyNewMainMenu").GetComponent<NewTopMenu>().gametimer = PlayerPrefs.GetFloat(whichslot+"Timer");

			for(int counter=0; counter<20; counter++)
			{
				// Unity's GetString returns an empty string for a missing key, so unsaved
				// character indices are skipped and keep their current values.
				if(PlayerPrefs.GetString(whichslot+"CharName"+counter) != null &&
				   PlayerPrefs.GetString(whichslot+"CharName"+counter) != string.Empty)
				{
					theCharacters[counter].GetComponent<MyCharacter>().myname = PlayerPrefs.GetString(whichslot+"CharName"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().LV = PlayerPrefs.GetInt(whichslot+"LV"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().NextXP = PlayerPrefs.GetInt(whichslot+"NextXP"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().xp = PlayerPrefs.GetInt(whichslot+"XP"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().Power = PlayerPrefs.GetInt(whichslot+"Power"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().Healing = PlayerPrefs.GetInt(whichslot+"Healing"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().Speed = PlayerPrefs.GetInt(whichslot+"Speed"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().Ailment = PlayerPrefs.GetInt(whichslot+"Ailment"+counter);
					
					theCharacters[counter].GetComponent<CharSprite>().teamposition = PlayerPrefs.GetInt(whichslot+"Party"+counter);
					
					// Key example: slot 2, character 5, equipment slot 0 reads "2Equipment5Slot0".
					// There are ten equipment slots and eight ability slots.
					for(int counter2=0; counter2<10; counter2++)
					{
						theCharacters[counter].GetComponent<MyCharacter>().EquipmentSlotted[counter2] = PlayerPrefs.GetString(whichslot+"Equipment"+counter+"Slot"+counter2);
					}
					
					for(int counter2=0; counter2<8; counter2++)
					{
						theCharacters[counter].GetComponent<MyCharacter>().AbilityName[counter2] = PlayerPrefs.GetString(whichslot+"Ability"+counter+"Slot"+counter2);
					}
				}
			}

			// Chapter is the last field read. Day and dodge data are not part of this slot format.
			theMain.chapter = PlayerPrefs.GetInt(whichslot+"Chapter");
			
			foundsave = true;
		}
		return foundsave;
	}

	/// <summary>
	/// Overwrites every key of the slot from current game state and then calls PlayerPrefs.Save to
	/// write them to storage.
	/// </summary>
	public void SaveMyData (int whichslot)
	{
		PlayerPrefs.SetInt(whichslot+"Version",theMain.GetComponent<GameController>().version);
		PlayerPrefs.SetInt(whichslot+"Diff",theMain.GetComponent<GameController>().difficulty);
		if(theMain.GetComponent<GameController>().newgameplus == false)
		{
			PlayerPrefs.SetInt(whichslot+"NGP",0);
		}
		else
		{
			PlayerPrefs.SetInt(whichslot+"NGP",1);
		}
		PlayerPrefs.SetString(whichslot+"SceneName", theMain.GetComponent<GameController>().scenename);
		PlayerPrefs.SetInt(whichslot+"Money", theMain.GetComponent<GameController>().money);
		PlayerPrefs.SetInt(whichslot+"LastGate", theMain.GetComponent<GameController>().lastgate);
		
		for(int counter=0; counter<100; counter++)
		{
			PlayerPrefs.SetInt(whichslot+"StoryInt"+counter, theMain.GetComponent<GameController>().storyint[counter]);
			// Booleans are stored as 0 or 1 so LoadMyData can turn them back with its zero test.
			if(theMain.GetComponent<GameController>().hackbattlewin[counter] == false)
			{
				PlayerPrefs.SetInt(whichslot+"HackBattle"+counter, 0);
			}
			else
			{
				PlayerPrefs.SetInt(whichslot+"HackBattle"+counter, 1);
			}
			PlayerPrefs.SetInt(whichslot+"ItemQuantity"+counter, theMain.GetComponent<GameController>().itemquantity[counter]);
		}
		
		for(int counter=0; counter<500; counter++)
		{
			if(theMain.GetComponent<GameController>().chest[counter] == false)
			{
				PlayerPrefs.SetInt(whichslot+"Chest"+counter, 0);
			}
			else
			{
				PlayerPrefs.SetInt(whichslot+"Chest"+counter, 1);
			}
		}
		
		for(int counter=0; counter<1000; counter++)
		{
			if(theMain.GetComponent<GameController>().story[counter] == false)
			{
				PlayerPrefs.SetInt(whichslot+"Story"+counter, 0);
			}
			else
			{
				PlayerPrefs.SetInt(whichslot+"Story"+counter, 1);
			}
			if(theMain.GetComponent<GameController>().winbattle[counter] == false)
			{
				PlayerPrefs.SetInt(whichslot+"Battle"+counter, 0);
			}
			else
			{
				PlayerPrefs.SetInt(whichslot+"Battle"+counter, 1);
			}
			PlayerPrefs.SetInt(whichslot+"Equip"+counter, theMain.GetComponent<GameController>().equip[counter]);
			if(theMain.GetComponent<GameController>().sellequip[counter] == false)
			{
				PlayerPrefs.SetInt(whichslot+"SellEquip"+counter, 0);
			}
			else
			{
				PlayerPrefs.SetInt(whichslot+"SellEquip"+counter, 1);
			}
		}
		
		for(int counter=0; counter<8; counter++)
		{
			PlayerPrefs.SetString(whichslot+"Satchel"+counter, theMain.GetComponent<GameController>().satchel[counter]);
		}

		PlayerPrefs.SetFloat(whichslot+"Timer", GameObject.Find ("MyNewMainMenu").GetComponent<NewTopMenu>().gametimer);

		// Only named characters are written. Unnamed indices write nothing, so their keys from any
		// earlier save in this slot remain.
		for(int counter=0; counter<20; counter++)
		{
			if(theCharacters[counter].GetComponent<MyCharacter>().myname != null && 
			   theCharacters[counter].GetComponent<MyCharacter>().myname != string.Empty)
			{
				PlayerPrefs.SetString(whichslot+"CharName"+counter, theCharacters[counter].GetComponent<MyCharacter>().myname);
				PlayerPrefs.SetInt(whichslot+"LV"+counter, theCharacters[counter].GetComponent<MyCharacter>().LV);
				PlayerPrefs.SetInt(whichslot+"NextXP"+counter, theCharacters[counter].GetComponent<MyCharacter>().NextXP);
				PlayerPrefs.SetInt(whichslot+"XP"+counter, theCharacters[counter].GetComponent<MyCharacter>().xp);
				PlayerPrefs.SetInt(whichslot+"Power"+counter, theCharacters[counter].GetComponent<MyCharacter>().Power);
				PlayerPrefs.SetInt(whichslot+"Healing"+counter, theCharacters[counter].GetComponent<MyCharacter>().Healing);
				PlayerPrefs.SetInt(whichslot+"Speed"+counter, theCharacters[counter].GetComponent<MyCharacter>().Speed);
				PlayerPrefs.SetInt(whichslot+"Ailment"+counter, theCharacters[counter].GetComponent<MyCharacter>().Ailment);
				
				PlayerPrefs.SetInt(whichslot+"Party"+counter, theCharacters[counter].GetComponent<CharSprite>().teamposition);
				
				// Empty or null entries are saved as string.Empty, so each of the 10 equipment and
				// 8 ability keys is always written for a saved character.
				for(int counter2=0; counter2<10; counter2++)
				{
					if(theCharacters[counter].GetComponent<MyCharacter>().EquipmentSlotted[counter2] != null && 
					   theCharacters[counter].GetComponent<MyCharacter>().EquipmentSlotted[counter2] != string.Empty)
					{
						PlayerPrefs.SetString(whichslot+"Equipment"+counter+"Slot"+counter2, theCharacters[counter].GetComponent<MyCharacter>().EquipmentSlotted[counter2]);
					}
					else
					{
						PlayerPrefs.SetString(whichslot+"Equipment"+counter+"Slot"+counter2, string.Empty);
					}
				}
				
				for(int counter2=0; counter2<8; counter2++)
				{
					if(theCharacters[counter].GetComponent<MyCharacter>().AbilityName[counter2] != null && theCharacters[counter].GetComponent<MyCharacter>().AbilityName[counter2] != string.Empty)
					{
						PlayerPrefs.SetString(whichslot+"Ability"+counter+"Slot"+counter2, theCharacters[counter].GetComponent<MyCharacter>().AbilityName[counter2]);
					}
					else
					{
						PlayerPrefs.SetString(whichslot+"Ability"+counter+"Slot"+counter2, string.Empty);
					}
				}
			}
		}
		PlayerPrefs.SetInt(whichslot+"Chapter", theMain.chapter);

		// Writes the changed keys to storage. Without it, Unity writes them only at its own
		// points, such as on quit.
		PlayerPrefs.Save();
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
