/*
 * Shows one value on a text label, where displaywhat names which value to show. The UpdateValue
 * overloads look up scene objects by name, such as the battle, the hack battle, game control, a
 * character named by who, or the equipment layer and database. They then pass the formatted value
 * to SetText. SetText skips text that has not changed and copies it to a child ShadowText when
 * hasshadow is set. whichnumber picks the passive effect column or the Hyper line to show.
 */
using UnityEngine;

public class DisplayData : MonoBehaviour {
	public string displaywhat;
	public int whichnumber;
	public tk2dTextMesh textMesh;
	string who;
	public bool hasshadow;
	public string constanttext;
	public string currenttext;
	public int test;
	public string teststring;
	public string lasttext;
	public Color lastcolor;
	GameObject theEquip;
	GameObject theEquipDB;
	// Use this for initialization
	void Start () {
		// hasshadow is turned off while the first text is set, so the ShadowText child is not
		// called before it is needed. It is restored afterwards.
		bool savedhasshadow = hasshadow;
		hasshadow = false;
		who = string.Empty;
		lasttext = string.Empty;
		lastcolor = new Color(0,0,0,0);
		textMesh = GetComponent<tk2dTextMesh>();
		// lasttext starts empty, so when constanttext is empty this SetText call matches lasttext
		// and leaves the mesh unchanged.
		if(constanttext!=string.Empty){
			SetText(constanttext);
		}
		else{
			SetText(string.Empty);
		}
		hasshadow=savedhasshadow;
		theEquip = GameObject.Find("MyMainMenuEquipLayer");
		theEquipDB = GameObject.Find("MyEquipDB");
	}
	/// <summary>
	/// The lasttext comparison makes repeated calls with the same string cheap, because the mesh is
	/// only re-committed and the shadow only updated when the text changes.
	/// </summary>
	public void SetText(string thetext){
		if(lasttext != thetext){
			currenttext = thetext;
			textMesh.text = thetext;
			if(textMesh.text != null){
				textMesh.Commit();
				if(hasshadow){
					GetComponentInChildren<ShadowText>().SetText(thetext);
				}
			}
			lasttext = thetext;
		}
	}
	public void ChangeWordWrap(int newsize){
		textMesh.wordWrapWidth = newsize;
		if(hasshadow){
			GetComponentInChildren<ShadowText>().ChangeWordWrap(newsize);
		}
	}
	public void ChangeAnchor(string newanchor){
		switch(newanchor){
		case("LowerLeft"):
			textMesh.anchor = TextAnchor.LowerLeft;
			break;
		case("LowerRight"):
			textMesh.anchor = TextAnchor.LowerRight;
			break;
		case("UpperLeft"):
			textMesh.anchor = TextAnchor.UpperLeft;
			break;
		case("UpperCenter"):
			textMesh.anchor = TextAnchor.UpperCenter;
			break;
		}
		if(hasshadow){
			GetComponentInChildren<ShadowText>().ChangeAnchor(newanchor);
		}
	}
	/// <summary>
	/// The color is applied only when it differs from lastcolor. This happens even if the text then
	/// turns out to be unchanged.
	/// </summary>
	public void SetText(string thetext,Color thecolor){
		if(lastcolor != thecolor){
			textMesh.color = thecolor;
			lastcolor = thecolor;
		}
		SetText(thetext);
	}
	public void MakeVisiblePlusShadow(){
		GetComponent<MeshRenderer>().enabled = true;
		if(hasshadow){
			GetComponentInChildren<ShadowText>().MakeVisible();
		}
	}
	public void MakeInvisiblePlusShadow(){
		GetComponent<MeshRenderer>().enabled = false;
		if(hasshadow){
			GetComponentInChildren<ShadowText>().MakeInvisible();
		}
	}
	/// <summary>
	/// The shadow-visible step runs after the value update, so the label shows the new text.
	/// </summary>
	public void UpdateValue(int who,bool displayshadow){
		UpdateValue(who);
		if(displayshadow){
			MakeVisiblePlusShadow();
		}
		else{
		}
	}
	public void UpdateValue(string who,bool displayshadow){
		UpdateValue(who);
		if(displayshadow){
			MakeVisiblePlusShadow();
		}
		else{
		}
	}
	/// <summary>
	/// who is a party index into the Battle arrays. Battle stats are shown only when partytag[who]
	/// names a character. The New stats show the current stat minus the value recorded at battle
	/// start. For example, MaxHP 130 and startHP 120 display "10". NewLV shows the plain current
	/// level. The second switch runs whatever partytag holds.
	/// </summary>
	public void UpdateValue(int who){
		string tempname = string.Empty;
		tempname = GameObject.Find("MyBattle").GetComponent<Battle>().partytag[who];
		if(tempname!=string.Empty){
			switch(displaywhat){
			case("StartLV"):
				SetText(GameObject.Find("MyBattle").GetComponent<Battle>().startLV[who] + "");
				break;
			case("StartMaxHP"):
				SetText(GameObject.Find("MyBattle").GetComponent<Battle>().startHP[who] + "");
				break;
			case("StartPhysique"):
				break;
			case("StartHackitude"):
				break;
			case("StartSparke"):
				break;
			case("StartCunning"):
				break;
			case("NewLV"):
				SetText(GameObject.Find(tempname).GetComponent<MyCharacter>().LV + "");
				break;
			case("NewMaxHP"):
				int tempint = 0;
				tempint = GameObject.Find(tempname).GetComponent<MyCharacter>().MaxHP - GameObject.Find("MyBattle").GetComponent<Battle>().startHP[who];
				SetText(tempint + "");
				break;
			case("NewPhysique"):
				break;
			case("NewHackitude"):
				break;
			case("NewSparke"):
				break;
			case("NewCunning"):
				break;
			case("StartPower"):
				SetText(GameObject.Find("MyBattle").GetComponent<Battle>().startPower[who] + "");
				break;
			case("StartHealing"):
				SetText(GameObject.Find("MyBattle").GetComponent<Battle>().startHealing[who] + "");
				break;
			case("StartSpeed"):
				SetText(GameObject.Find("MyBattle").GetComponent<Battle>().startSpeed[who] + "");
				break;
			case("StartAilment"):
				SetText(GameObject.Find("MyBattle").GetComponent<Battle>().startAilment[who] + "");
				break;
			case("NewPower"):
				SetText((GameObject.Find(tempname).GetComponent<MyCharacter>().Power - GameObject.Find("MyBattle").GetComponent<Battle>().startPower[who]).ToString());
				break;
			case("NewHealing"):
				SetText((GameObject.Find(tempname).GetComponent<MyCharacter>().Healing - GameObject.Find("MyBattle").GetComponent<Battle>().startHealing[who]).ToString());
				break;
			case("NewSpeed"):
				SetText((GameObject.Find(tempname).GetComponent<MyCharacter>().Speed - GameObject.Find("MyBattle").GetComponent<Battle>().startSpeed[who]).ToString());
				break;
			case("NewAilment"):
				SetText((GameObject.Find(tempname).GetComponent<MyCharacter>().Ailment - GameObject.Find("MyBattle").GetComponent<Battle>().startAilment[who]).ToString());
				break;
			}
		}
		switch(displaywhat){
			case("HackValue"):
				// These cases read the hack battle arrays with the same index, or game control's
				// money, and add a suffix such as "%" or " CR".
				SetText(GameObject.Find("HackBattle").GetComponent<HackGeneral>().hackpercent[who] + "%");
				break;
			case("AlertValue"):
				SetText(GameObject.Find("HackBattle").GetComponent<HackGeneral>().alertpercent[who] + "%");
				break;
			case("HackHP"):
				SetText(GameObject.Find("HackBattle").GetComponent<HackGeneral>().alyssahp + "/10");
				break;
			case("Money"):
				SetText(GameObject.Find("GameControl").GetComponent<GameController>().money + " CR");
				break;
		}
	}
	/// <summary>
	/// When TrueMaxHP exceeds MaxHP, the higher value is shown in the green tint. When it is lower,
	/// the label is left unchanged. When the two are equal, MaxHP is shown in white.
	/// </summary>
	public void UpdateValueModded(string who){
		if(who != string.Empty){
			switch(displaywhat){
			case("MaxHP"):
				if(GameObject.Find(who).GetComponent<MyCharacter>().TrueMaxHP() > GameObject.Find(who).GetComponent<MyCharacter>().MaxHP){
					SetText(GameObject.Find(who).GetComponent<MyCharacter>().TrueMaxHP() + "",new Color(0.619f,0.992f,0.219f,1f));
					break;
				}
				if(GameObject.Find(who).GetComponent<MyCharacter>().TrueMaxHP() < GameObject.Find(who).GetComponent<MyCharacter>().MaxHP){
					break;
				}
				SetText(GameObject.Find(who).GetComponent<MyCharacter>().MaxHP + "",new Color(1f,1f,1f,1f));
				break;
			}
		}
		else{
		}
	}
	/// <summary>
	/// who is a character object's name. The equipment cases act only while the equip menu's
	/// whichlayer is 0 and it has a character selected. EquipmentSlotted is read at index 0 for the
	/// weapon, 1 for the shield, 2 for the accessory and 3 for support.
	/// </summary>
	public void UpdateValue(string who){
		if(who != string.Empty){
			switch(displaywhat){
			case("LV"):
				SetText(GameObject.Find(who).GetComponent<MyCharacter>().LV + "");
				break;
			case("MaxHP"):
				SetText(GameObject.Find(who).GetComponent<MyCharacter>().MaxHP + "",new Color(1f,1f,1f,1f));
				break;
			case("Physique"):
				break;
			case("Hackitude"):
				break;
			case("Sparke"):
				break;
			case("Cunning"):
				break;
			case("NextLV"):
				SetText(GameObject.Find(who).GetComponent<MyCharacter>().NextXP + "XP");
				break;
			case("WeaponName"):
				if(theEquip.GetComponent<MenuEquip>().who != string.Empty && theEquip.GetComponent<MenuEquip>().whichlayer == 0 && theEquip.GetComponent<MenuEquip>().who != string.Empty){

					SetText(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[0]);
				}
				break;
			case("WeaponPower"):
				if(theEquip.GetComponent<MenuEquip>().whichlayer == 0 && theEquip.GetComponent<MenuEquip>().who != string.Empty){
					// FindEquip turns the slotted item name into its database index, and
					// SearchForPassive reads the "Weapon" value from that entry.
					int wepnumber = theEquipDB.GetComponent<EquipData>().SearchForPassive(theEquipDB.GetComponent<EquipData>().FindEquip(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[0]),"Weapon");
					SetText(wepnumber.ToString());
				}
				break;
			case("WeaponPassive"):
				if(theEquip.GetComponent<MenuEquip>().whichlayer == 0 && theEquip.GetComponent<MenuEquip>().who != string.Empty){
					string effectname = string.Empty;
					// EffectName is indexed by the equipment's index and the effect column
					// whichnumber. An empty name leaves the label unchanged.
					effectname = theEquipDB.GetComponent<EquipData>().EffectName[theEquipDB.GetComponent<EquipData>().FindEquip(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[0]),whichnumber];
					if(effectname!=string.Empty){
						// An effect without passive info shows its bare name. One whose
						// PassiveAddValue is set also shows its amount, such as name+3.
						if(theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo(effectname)==-1){
							SetText(effectname);
						}
						else if(theEquipDB.GetComponent<EquipData>().PassiveAddValue[theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo(effectname)]){
							SetText(effectname + "+" + theEquipDB.GetComponent<EquipData>().EffectValue[theEquipDB.GetComponent<EquipData>().FindEquip(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[0]),whichnumber]);
						}
						else{
							SetText(effectname);
						}
					}
				}
				break;
			case("WeaponPassiveDescription"):
				break;
			case("ShieldName"):
				if(theEquip.GetComponent<MenuEquip>().who != string.Empty && theEquip.GetComponent<MenuEquip>().whichlayer == 0){
					SetText(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[1]);
				}
				break;
			case("ShieldDef"):
				if(theEquip.GetComponent<MenuEquip>().who != string.Empty && theEquip.GetComponent<MenuEquip>().whichlayer == 0){
					SetText(theEquipDB.GetComponent<EquipData>().SearchForPassive(theEquipDB.GetComponent<EquipData>().FindEquip(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[1]),"Def") + "");
				}
				break;
			case("ShieldMDef"):
				if(theEquip.GetComponent<MenuEquip>().who != string.Empty && theEquip.GetComponent<MenuEquip>().whichlayer == 0){
					SetText(theEquipDB.GetComponent<EquipData>().SearchForPassive(theEquipDB.GetComponent<EquipData>().FindEquip(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[1]),"MDef") + "");
				}
				break;
			case("ShieldProgram"):
				break;
			case("ShieldPassive"):
				if(theEquip.GetComponent<MenuEquip>().whichlayer == 0 && theEquip.GetComponent<MenuEquip>().who != string.Empty){
					string effectname = string.Empty;
					effectname = theEquipDB.GetComponent<EquipData>().EffectName[theEquipDB.GetComponent<EquipData>().FindEquip(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[1]),whichnumber];
					if(effectname!=string.Empty){
						if(theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo(effectname)==-1){
							SetText(effectname);
						}
						else if(theEquipDB.GetComponent<EquipData>().PassiveAddValue[theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo(effectname)]){
							SetText(effectname + "+" + theEquipDB.GetComponent<EquipData>().EffectValue[theEquipDB.GetComponent<EquipData>().FindEquip(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[1]),whichnumber]);
						}
						else{
							SetText(effectname);
						}
					}
				}
				break;
			case("ShieldPassiveDescription"):
				break;
			case("AccessoryName"):
				if(theEquip.GetComponent<MenuEquip>().who != string.Empty && theEquip.GetComponent<MenuEquip>().whichlayer == 0){
					SetText(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[2]);
				}
				break;
			case("AccessoryPassive"):
				if(theEquip.GetComponent<MenuEquip>().who != string.Empty && theEquip.GetComponent<MenuEquip>().whichlayer == 0){
					SetText(theEquipDB.GetComponent<EquipData>().EffectName[theEquipDB.GetComponent<EquipData>().FindEquip(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[2]),whichnumber]);
				}
				break;
			case("Hyper"):
				if(theEquip.GetComponent<MenuEquip>().who != string.Empty && theEquip.GetComponent<MenuEquip>().whichlayer == 0){
					// whichnumber 0 shows the first Hyper turn, and 1 shows the repeat interval.
					// Intervals outside 1 to 5 leave the text unchanged.
					switch(whichnumber){
					case(0):
						switch(GameObject.Find(who).GetComponent<MyCharacter>().HyperFirstInterval){
						case(1):
							SetText("1st Turn");
							break;
						case(2):
							SetText("2nd Turn");
							break;
						case(3):
							SetText("3rd Turn");
							break;
						case(4):
							SetText("4th Turn");
							break;
						case(5):
							SetText("5th Turn");
							break;
						}
						break;
					case(1):
						switch(GameObject.Find(who).GetComponent<MyCharacter>().HyperInterval){
						case(1):
							SetText("Repeat: Every Turn");
							break;
						case(2):
							SetText("Repeat: Every 2 Turns");
							break;
						case(3):
							SetText("Repeat: Every 3 Turns");
							break;
						case(4):
							SetText("Repeat: Every 4 Turns");
							break;
						case(5):
							SetText("Repeat: Every 5 Turns");
							break;
						}
						break;
					}
				}
				break;
			case("SupportPassive"):
				if(theEquip.GetComponent<MenuEquip>().whichlayer == 0 && theEquip.GetComponent<MenuEquip>().who != string.Empty){
					SetText(theEquipDB.GetComponent<EquipData>().EffectName[theEquipDB.GetComponent<EquipData>().FindEquip(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[3]),whichnumber]);
				}
				break;
			case("AccessoryDescription"):
				if(theEquip.GetComponent<MenuEquip>().who != string.Empty && theEquip.GetComponent<MenuEquip>().whichlayer == 0){
					string effectname = string.Empty;
					effectname = theEquipDB.GetComponent<EquipData>().EffectName[theEquipDB.GetComponent<EquipData>().FindEquip(GameObject.Find(who).GetComponent<MyCharacter>().EquipmentSlotted[2]),whichnumber];
					// An effect with no passive info, which includes an empty name if the lookup
					// finds none, clears the description.
					if(theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo(effectname)!=-1){  					
				  		SetText(theEquipDB.GetComponent<EquipData>().PassiveDescription[theEquipDB.GetComponent<EquipData>().SearchForPassiveInfo(effectname)]);
					}
					else{
						SetText(string.Empty);
					}
				}
				break;
			}
		}
		else{
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
