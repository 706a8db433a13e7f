/*
 * Saves and loads a game save slot through the PreviewLabs PlayerPrefs key-value store. Every key
 * is the slot number followed by a field name and, where needed, an index, for example "2Chest17".
 * Start caches the GameController, the Encounter and twenty character sprites. LoadMyData and
 * SaveMyData read and write the same keys against those cached objects, so Start must run before
 * either is called. CheckForSaveData and LoadMyData treat a slot as present when its Version key
 * exists.
 */
using UnityEngine;

public class MySaveLoad : MonoBehaviour
{
	/// <summary>
	/// Cached in Start and used by every load and save. The value of temp is only used inside one
	/// loop pass of LoadMyData.
	/// </summary>
	GameController theMain;
	GameObject[] theCharacters;
	Encounter theEncounter;
	int temp;

	/// <summary>
	/// Finds scene objects by name, so the "GameControl", "EncounterMeter" and "Sprite0" to
	/// "Sprite19" objects must exist when this runs.
	/// </summary>
	private void Start ()
	{
		theMain = GameObject.Find ("GameControl").GetComponent<GameController>();
		theEncounter = GameObject.Find ("EncounterMeter").GetComponent<Encounter>();

		// Character index n here is the same n used in the CharName, LV and Equipment keys, so the
		// sprite order defines the save layout.
		theCharacters = new GameObject[20];
		for(int counter=0; counter<20; counter++)
		{
			theCharacters[counter] = GameObject.Find("Sprite"+counter);
		}
	}
	
	/// <summary>
	/// Clears every key in the store, so all slots are removed, not just one.
	/// </summary>
	public void DeleteAll ()
	{
		PreviewLabs.PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// Only checks for the Version key, which SaveMyData always writes. No other field is checked.
	/// </summary>
	public bool CheckForSaveData (int whichslot)
	{
		bool foundsave = false;
		if(PreviewLabs.PlayerPrefs.HasKey(whichslot+"Version"))
		{
			foundsave = true;
		}
		return foundsave;
	}

	/// <summary>
	/// Returns false and changes nothing when the slot has no Version key. Otherwise it overwrites
	/// the cached GameController, Encounter, character and menu timer state and returns true.
	/// </summary>
	public bool LoadMyData (int whichslot)
	{
		bool foundsave = false;
		if(PreviewLabs.PlayerPrefs.HasKey(whichslot+"Version"))
		{
			theMain.version = PreviewLabs.PlayerPrefs.GetInt(whichslot+"Version");
			theMain.difficulty = PreviewLabs.PlayerPrefs.GetInt(whichslot+"Diff");
			// NGP is stored as 0 or 1. Any nonzero value loads as true.
			if(PreviewLabs.PlayerPrefs.GetInt(whichslot+"NGP") == 0)
			{
				theMain.newgameplus = false;
			}
			else
			{
				theMain.newgameplus = true;
			}
			theMain.money = PreviewLabs.PlayerPrefs.GetInt(whichslot+"Money");
			theMain.lastgate = PreviewLabs.PlayerPrefs.GetInt(whichslot+"LastGate");

			// StoryInt and ItemQuantity share one loop because both cover indices 0 to 99.
			for(int counter=0; counter<100; counter++)
			{
				theMain.storyint[counter] = PreviewLabs.PlayerPrefs.GetInt(whichslot+"StoryInt"+counter);
				theMain.itemquantity[counter] = PreviewLabs.PlayerPrefs.GetInt(whichslot+"ItemQuantity"+counter);
			}

			// Chest flags cover indices 0 to 499, the same range SaveMyData writes.
			for(int counter=0; counter<500; counter++)
			{
				if(PreviewLabs.PlayerPrefs.GetInt(whichslot+"Chest"+counter) == 0)
				{
					theMain.chest[counter] = false;
				}
				else
				{
					theMain.chest[counter] = true;
				}
			}

			// Story, Battle, Equip and SellEquip all cover indices 0 to 999 and are read together
			// in one pass.
			for(int counter=0; counter<1000; counter++)
			{
				if(PreviewLabs.PlayerPrefs.GetInt(whichslot+"Story"+counter) == 0)
				{
					theMain.story[counter] = false;
				}
				else
				{
					theMain.story[counter] = true;
				}

				if(PreviewLabs.PlayerPrefs.GetInt(whichslot+"Battle"+counter) == 0)
				{
					theMain.winbattle[counter] = false;
				}
				else
				{
					theMain.winbattle[counter] = true;
				}

				theMain.equip[counter] = PreviewLabs.PlayerPrefs.GetInt(whichslot+"Equip"+counter);

				// Unlike the other flags, only a stored 1 gives true here. Any other value, such
				// as 2, gives false.
				temp = PreviewLabs.PlayerPrefs.GetInt(whichslot+"SellEquip"+counter);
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
				theMain.satchel[counter] = PreviewLabs.PlayerPrefs.GetString(whichslot+"Satchel"+counter);
			}

			// The play timer lives on the NewTopMenu component of "MyNewMainMenu", which is looked
			// up at each call rather than cached.
			GameObject.Find ("MyNewMainMenu").GetComponent<NewTopMenu>().gametimer = PreviewLabs.PlayerPrefs.GetFloat(whichslot+"Timer");

			for(int counter=0; counter<20; counter++)
			{
				// A character is loaded only if its stored name is non-empty. Characters with no
				// name in this slot keep whatever values they already had.
				if(PreviewLabs.PlayerPrefs.GetString(whichslot+"CharName"+counter) != null &&
				   PreviewLabs.PlayerPrefs.GetString(whichslot+"CharName"+counter) != string.Empty)
				{
					theCharacters[counter].GetComponent<MyCharacter>().myname = PreviewLabs.PlayerPrefs.GetString(whichslot+"CharName"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().LV = PreviewLabs.PlayerPrefs.GetInt(whichslot+"LV"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().NextXP = PreviewLabs.PlayerPrefs.GetInt(whichslot+"NextXP"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().xp = PreviewLabs.PlayerPrefs.GetInt(whichslot+"XP"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().Power = PreviewLabs.PlayerPrefs.GetInt(whichslot+"Power"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().Healing = PreviewLabs.PlayerPrefs.GetInt(whichslot+"Healing"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().Speed = PreviewLabs.PlayerPrefs.GetInt(whichslot+"Speed"+counter);
					theCharacters[counter].GetComponent<MyCharacter>().Ailment = PreviewLabs.PlayerPrefs.GetInt(whichslot+"Ailment"+counter);
					
					// Party position belongs to the CharSprite component, not MyCharacter.
					theCharacters[counter].GetComponent<CharSprite>().teamposition = PreviewLabs.PlayerPrefs.GetInt(whichslot+"Party"+counter);
					
					// Equipment keys carry both indices. For example, character 3 slot 4 in slot 1
					// reads "1Equipment3Slot4". There are 10 equipment slots and 8 ability slots.
					for(int counter2=0; counter2<10; counter2++)
					{
						theCharacters[counter].GetComponent<MyCharacter>().EquipmentSlotted[counter2] = PreviewLabs.PlayerPrefs.GetString(whichslot+"Equipment"+counter+"Slot"+counter2);
					}
					
					for(int counter2=0; counter2<8; counter2++)
					{
						theCharacters[counter].GetComponent<MyCharacter>().AbilityName[counter2] = PreviewLabs.PlayerPrefs.GetString(whichslot+"Ability"+counter+"Slot"+counter2);
					}
				}
			}

			// Chapter and Day are read after the characters, but nothing here depends on that
			// order.
			theMain.chapter = PreviewLabs.PlayerPrefs.GetInt(whichslot+"Chapter");
			theMain.day = PreviewLabs.PlayerPrefs.GetInt(whichslot+"Day");
			theEncounter.recentdodgesuccess = PreviewLabs.PlayerPrefs.GetInt(whichslot+"DodgeSuccess");
			// The stored count is raised by one after loading. For example, a saved 3 becomes 4 in
			// the Encounter.
			theEncounter.recentdodgesuccess++;

			// Twenty per-area battle counters, matching the twenty written by SaveMyData.
			for(int counter=0; counter<20; counter++)
			{
				theEncounter.areabattlecount[counter] = PreviewLabs.PlayerPrefs.GetInt(whichslot+"AreaBattle"+counter);
			}
			
			foundsave = true;
		}
		return foundsave;
	}

	/// <summary>
	/// Writes every field of the slot and then flushes. Keys are overwritten in place, so saving
	/// twice to one slot replaces the earlier values.
	/// </summary>
	public void SaveMyData (int whichslot)
	{
		PreviewLabs.PlayerPrefs.SetInt(whichslot+"Version",theMain.GetComponent<GameController>().version);
		PreviewLabs.PlayerPrefs.SetInt(whichslot+"Diff",theMain.GetComponent<GameController>().difficulty);
		// Booleans are stored as ints 0 and 1, which the matching checks in LoadMyData turn back
		// into bools.
		if(theMain.GetComponent<GameController>().newgameplus == false)
		{
			PreviewLabs.PlayerPrefs.SetInt(whichslot+"NGP",0);
		}
		else
		{
			PreviewLabs.PlayerPrefs.SetInt(whichslot+"NGP",1);
		}
		PreviewLabs.PlayerPrefs.SetString(whichslot+"SceneName", theMain.GetComponent<GameController>().scenename);
		PreviewLabs.PlayerPrefs.SetInt(whichslot+"Money", theMain.GetComponent<GameController>().money);
		PreviewLabs.PlayerPrefs.SetInt(whichslot+"LastGate", theMain.GetComponent<GameController>().lastgate);
		
		for(int counter=0; counter<100; counter++)
		{
			PreviewLabs.PlayerPrefs.SetInt(whichslot+"StoryInt"+counter, theMain.GetComponent<GameController>().storyint[counter]);
			PreviewLabs.PlayerPrefs.SetInt(whichslot+"ItemQuantity"+counter, theMain.GetComponent<GameController>().itemquantity[counter]);
		}
		
		for(int counter=0; counter<500; counter++)
		{
			if(theMain.GetComponent<GameController>().chest[counter] == false)
			{
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"Chest"+counter, 0);
			}
			else
			{
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"Chest"+counter, 1);
			}
		}
		
		for(int counter=0; counter<1000; counter++)
		{
			if(theMain.GetComponent<GameController>().story[counter] == false)
			{
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"Story"+counter, 0);
			}
			else
			{
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"Story"+counter, 1);
			}
			if(theMain.GetComponent<GameController>().winbattle[counter] == false)
			{
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"Battle"+counter, 0);
			}
			else
			{
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"Battle"+counter, 1);
			}
			PreviewLabs.PlayerPrefs.SetInt(whichslot+"Equip"+counter, theMain.GetComponent<GameController>().equip[counter]);
			if(theMain.GetComponent<GameController>().sellequip[counter] == false)
			{
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"SellEquip"+counter, 0);
			}
			else
			{
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"SellEquip"+counter, 1);
			}
		}
		
		for(int counter=0; counter<8; counter++)
		{
			PreviewLabs.PlayerPrefs.SetString(whichslot+"Satchel"+counter, theMain.GetComponent<GameController>().satchel[counter]);
		}

		PreviewLabs.PlayerPrefs.SetFloat(whichslot+"Timer", GameObject.Find ("MyNewMainMenu").GetComponent<NewTopMenu>().gametimer);

		// Characters with a null or empty name are skipped and write no keys. Keys from an earlier
		// save of that index in this slot stay as they were.
		for(int counter=0; counter<20; counter++)
		{
			if(theCharacters[counter].GetComponent<MyCharacter>().myname != null && 
			   theCharacters[counter].GetComponent<MyCharacter>().myname != string.Empty)
			{
				PreviewLabs.PlayerPrefs.SetString(whichslot+"CharName"+counter, theCharacters[counter].GetComponent<MyCharacter>().myname);
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"LV"+counter, theCharacters[counter].GetComponent<MyCharacter>().LV);
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"NextXP"+counter, theCharacters[counter].GetComponent<MyCharacter>().NextXP);
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"XP"+counter, theCharacters[counter].GetComponent<MyCharacter>().xp);
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"Power"+counter, theCharacters[counter].GetComponent<MyCharacter>().Power);
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"Healing"+counter, theCharacters[counter].GetComponent<MyCharacter>().Healing);
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"Speed"+counter, theCharacters[counter].GetComponent<MyCharacter>().Speed);
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"Ailment"+counter, theCharacters[counter].GetComponent<MyCharacter>().Ailment);
				
				PreviewLabs.PlayerPrefs.SetInt(whichslot+"Party"+counter, theCharacters[counter].GetComponent<CharSprite>().teamposition);
				
				// Null or empty slots are stored as string.Empty, so every slot key exists and
				// loads back as an empty string.
				for(int counter2=0; counter2<10; counter2++)
				{
					if(theCharacters[counter].GetComponent<MyCharacter>().EquipmentSlotted[counter2] != null && 
					   theCharacters[counter].GetComponent<MyCharacter>().EquipmentSlotted[counter2] != string.Empty)
					{
						PreviewLabs.PlayerPrefs.SetString(whichslot+"Equipment"+counter+"Slot"+counter2, theCharacters[counter].GetComponent<MyCharacter>().EquipmentSlotted[counter2]);
					}
					else
					{
						PreviewLabs.PlayerPrefs.SetString(whichslot+"Equipment"+counter+"Slot"+counter2, string.Empty);
					}
				}
				
				for(int counter2=0; counter2<8; counter2++)
				{
					if(theCharacters[counter].GetComponent<MyCharacter>().AbilityName[counter2] != null && theCharacters[counter].GetComponent<MyCharacter>().AbilityName[counter2] != string.Empty)
					{
						PreviewLabs.PlayerPrefs.SetString(whichslot+"Ability"+counter+"Slot"+counter2, theCharacters[counter].GetComponent<MyCharacter>().AbilityName[counter2]);
					}
					else
					{
						PreviewLabs.PlayerPrefs.SetString(whichslot+"Ability"+counter+"Slot"+counter2, string.Empty);
					}
				}
			}
		}
		PreviewLabs.PlayerPrefs.SetInt(whichslot+"Chapter", theMain.chapter);
		PreviewLabs.PlayerPrefs.SetInt(whichslot+"Day", theMain.day);
		// The value is stored as it is, and LoadMyData adds one when it reads it back.
		PreviewLabs.PlayerPrefs.SetInt(whichslot+"DodgeSuccess", theEncounter.recentdodgesuccess);

		for(int counter=0; counter<20; counter++)
		{
			PreviewLabs.PlayerPrefs.SetInt(whichslot+"AreaBattle"+counter, theEncounter.areabattlecount[counter]);
		}
		// Called once after all the sets, so the writes of this save are committed together.
		PreviewLabs.PlayerPrefs.Flush();
	}

	// Update is called once per frame
	private void Update ()
	{
	}
}
