// The scenes' objects of the main menu's scene, LSMainMenu, and the objects that its screens look up, in the table form of Scenes.cs.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static readonly Dictionary<string, string[]> MenuTable = new Dictionary<string, string[]>
	{
		{ "LSMainMenu", new string[] {
			"MyNewMainMenu: NewTopMenu StoryCheck BasicAnimation anim",
			"MyItemDB: ItemData",
			"NMenuLayer: BasicAnimation Visible anim",
			"NMTopIcon{0-8}: BasicAnimation Visible anim",
			"NMTopIconGlow: Visible sprite",
			"NMPartySwap: BasicAnimation HighlightMenu Visible anim",
			"NMHighlight{0-2}: HighlightMenu Visible BasicAnimation anim",
			"NMText{0-34}: DisplayData text",
			"NMSmallText{0-25}: DisplayData text",
			"NMTutorialText{0-4}: DisplayData text",
			"NMTextSupportName: DisplayData text",
			"NMTextSupportDescription: DisplayData text",
			"NMImage{0-49}: BasicAnimation Visible anim",
			"NMClipImage{0-3}: BasicAnimation Visible XPBarStart clip",
			"NMClipPortrait: BasicAnimation Visible anim",
			"NMVerticalPortrait{0-3}: BasicAnimation Visible anim",
			"NMAbilityIcon{0-5}: BattleMenuIcon Visible anim",
			// The lists show six rows at once (theText[7..12], NMAbilityIcon0-5; NewTopMenu.SupportAndStore.cs:508).
			"NMScrollMenu: BasicAnimation MidscrollMenu Visible anim MidscrollMenu.onscreenatonce=6",
			"NMScrollMenuArrow: BasicAnimation Visible anim",
			"NMScrollMenuArrowUp: BasicAnimation Visible anim",
			"NMScrollMenuArrowDown: BasicAnimation Visible anim",
			"NMSupportBox: Visible sprite",
			"NMSupportBoxSelect: Visible sprite",
			"NMSupportPortrait: BasicAnimation Visible anim",
			"VNMap0: BasicAnimation Visible anim",
			"VNBackdrop: BasicAnimation Visible anim",
		} },
	};

	/// <summary>The glow behind the top layer's chosen icon, an inspector reference that no code sets.</summary>
	static partial void WireMenu()
	{
		GameObject menu = GameObject.Find("MyNewMainMenu");
		if (menu != null && menu.GetComponent<NewTopMenu>().theTopLayerIconGlow == null)
		{
			menu.GetComponent<NewTopMenu>().theTopLayerIconGlow = GameObject.Find("NMTopIconGlow");
		}
	}
}
