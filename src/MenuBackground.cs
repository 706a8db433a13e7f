/*
 * Switches the main menu between its layers. MakeVisible(layer) hides the other layers and then
 * shows the named one, while MakeInvisible(layer) hides a single layer. The parameterless pair
 * toggle this object's own renderer and the Top layer, and isvisible guards them so a repeated
 * call does nothing.
 */
using UnityEngine;

public class MenuBackground : MonoBehaviour {

	/// <summary>
	/// Tracks whether the menu is open; only the parameterless MakeVisible and MakeInvisible read
	/// and set it.
	/// </summary>
	public bool isvisible;

	
	// Use this for initialization
	void Start () {

	}
		
	/// <summary>
	/// "Status" or an unknown name does nothing. The level-up layer opens with "LV-Up", but the
	/// other branches hide it with "LVUp"; MakeInvisible accepts both spellings.
	/// </summary>
	public void MakeVisible(string layer)
	{
		if (layer == "Top")
		{
			MakeInvisible("Equip");
			MakeInvisible("Ability");
			MakeInvisible("Item");
			MakeInvisible("LVUp");
			MakeInvisible("Status");
			MakeInvisible("System");
			MakeInvisible("Journal");
			GameObject.Find("MyMainMenuTopLayer").GetComponent<MenuTopLayer>().MakeVisible();
		}
		if (layer == "Equip")
		{
			MakeInvisible("Top");
			MakeInvisible("Ability");
			MakeInvisible("Item");
			MakeInvisible("LVUp");
			MakeInvisible("Status");
			MakeInvisible("System");
			MakeInvisible("Journal");
			GameObject.Find("MyMainMenuEquipLayer").GetComponent<MenuEquip>().MakeVisible();
		}
		if (layer == "Ability")
		{
			MakeInvisible("Top");
			MakeInvisible("Equip");
			MakeInvisible("Item");
			MakeInvisible("LVUp");
			MakeInvisible("Status");
			MakeInvisible("System");
			MakeInvisible("Journal");
			GameObject.Find("MyMainMenuAbilityLayer").GetComponent<MenuAbility>().MakeVisible();
		}			
		if (layer == "Item")
		{
			MakeInvisible("Top");
			MakeInvisible("Equip");
			MakeInvisible("Ability");
			MakeInvisible("LVUp");
			MakeInvisible("Status");
			MakeInvisible("System");
			MakeInvisible("Journal");
			GameObject.Find("MyMainMenuItemLayer").GetComponent<MenuItemLayer>().MakeVisible();
		}
		if (layer == "LV-Up")
		{
			MakeInvisible("Top");
			MakeInvisible("Equip");
			MakeInvisible("Ability");
			MakeInvisible("Item");
			MakeInvisible("Status");
			MakeInvisible("System");
			MakeInvisible("Journal");
			GameObject.Find("MyMainMenuLVUpLayer").GetComponent<MenuLVUp>().MakeVisible();
		}
		if (layer == "Status")
		{
		}
		if (layer == "Journal")
		{
			MakeInvisible("Top");
			MakeInvisible("Equip");
			MakeInvisible("Ability");
			MakeInvisible("Item");
			MakeInvisible("LVUp");
			MakeInvisible("Status");
			MakeInvisible("System");
			GameObject.Find("MyMainMenuJournalLayer").GetComponent<MenuJournal>().MakeVisible();
		}
		if (layer == "System")
		{
			MakeInvisible("Top");
			MakeInvisible("Equip");
			MakeInvisible("Ability");
			MakeInvisible("Item");
			MakeInvisible("LVUp");
			MakeInvisible("Status");
			MakeInvisible("Journal");
			GameObject.Find("MyMainMenuSystemLayer").GetComponent<MenuSystem>().MakeVisible();
		}
	}
	
	/// <summary>
	/// Each name maps to one layer component's MakeInvisible; "Status" and unknown names do
	/// nothing.
	/// </summary>
	public void MakeInvisible(string layer)
	{
		if (layer == "Top")
		{
			GameObject.Find("MyMainMenuTopLayer").GetComponent<MenuTopLayer>().MakeInvisible();
		}
		if (layer == "Equip")
		{
			GameObject.Find("MyMainMenuEquipLayer").GetComponent<MenuEquip>().MakeInvisible();
		}
		if (layer == "Ability")
		{
			GameObject.Find("MyMainMenuAbilityLayer").GetComponent<MenuAbility>().MakeInvisible();
		}		
		if (layer == "Item")
		{
			GameObject.Find("MyMainMenuItemLayer").GetComponent<MenuItemLayer>().MakeInvisible();
		}
		if (layer == "LV-Up" || layer == "LVUp")
		{
			GameObject.Find("MyMainMenuLVUpLayer").GetComponent<MenuLVUp>().MakeInvisible();
		}
		if (layer == "Status")
		{
		}
		if (layer == "System")
		{
			GameObject.Find("MyMainMenuSystemLayer").GetComponent<MenuSystem>().MakeInvisible();
		}
		if (layer == "Journal")
		{
			GameObject.Find("MyMainMenuJournalLayer").GetComponent<MenuJournal>().MakeInvisible();
		}
	}
	
	/// <summary>
	/// Opening goes through the "Top" branch, which also hides the other layers before showing the
	/// top one.
	/// </summary>
	public void MakeVisible()
	{
		if (!isvisible)
		{
			GetComponent<MeshRenderer>().enabled = true;
			MakeVisible("Top");
			isvisible = true;
		}
	}
	
	/// <summary>
	/// Closes through MakeInvisible("Top") and clears isvisible; a second call while closed does
	/// nothing.
	/// </summary>
	public void MakeInvisible()
	{
		if (isvisible)
		{
			GetComponent<MeshRenderer>().enabled = false;
			MakeInvisible("Top");
			isvisible = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
