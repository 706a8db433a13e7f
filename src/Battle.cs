/*
 * Holds the state of one battle: tag arrays for up to 4 party members and the enemies (20 enemy
 * tag slots, 10 bound enemy objects), snapshots of starting stats and positions, and the ordered
 * target lists that the battle menu reads. SetUpBattle clears tags through Reset. RecordStartStats
 * then binds the filled tags to scene objects with GameObject.Find and saves the snapshot that
 * Retry restores from. During turns, CheckForIncoming, DidEnemyDie and the alive and dead counters
 * poll MyCharacter HP, while SetUpMenu fills menuchoicehoriz and menuchoicevert for the chosen
 * targeting mode. DetermineXP and DetermineMoney total rewards from the enemy slots, and EndBattle
 * gives the enemy ailment markers back to this object.
 */
using System;
using UnityEngine;

public class Battle : MonoBehaviour 
{
	
	public int song;
	public int turn;
	/// <summary>
	/// Battle number stored by SetUpBattle; Retry compares it with 35 to move extra scene objects
	/// away.
	/// </summary>
	public int whichbattle;

	public string[] enemytag;
	public string[] partytag;

	// for checking turnstart and turnover
	public string[] lastenemytag; 
	public string[] lastpartytag;
	/// <summary>
	/// Per enemy slot, whether that enemy had HP above 0 at the previous DidEnemyDie call; false
	/// until the enemy is first seen alive.
	/// </summary>
	public bool[] waslastenemyalive;
	
	// for targeting abilities and heals and such
	public string[] menuchoicehoriz;
	/// <summary>
	/// Both lists hold the same targets in two orders, menuchoicehoriz left to right and
	/// menuchoicevert top to bottom, packed from index 0 with unused entries left as empty strings.
	/// </summary>
	public string[] menuchoicevert;
	
	// Visible Text
	public GameObject[] allyText = new GameObject[4];
	public GameObject[] enemyText = new GameObject[10];
	public GameObject[] enemyAilment = new GameObject[10];
	
	/// <summary>
	/// Name of the acting character; DidEnemyDie copies it into teststring when an enemy falls.
	/// </summary>
	public string currentchar;
	
	public bool[] temp;

	public int xp;
	public int money;
	public int itemint;
	public string itemstring;
	
	// The Stats of all characters at the start of battle
	public int[] startLV;
	public int[] startXP;
	public int[] startHP;
	public int[] startPower;
	public int[] startHealing;
	public int[] startSpeed;
	public int[] startAilment;
	
	/// <summary>
	/// Set by Retry to the HyperTotal of the first starting party member.
	/// </summary>
	public int test;
	public string teststring;
	
	public bool[] isrepeatactive;

	/// <summary>
	/// Objects and 2D positions recorded by RecordStartStats and read back by Retry; a null start
	/// entry marks an empty slot.
	/// </summary>
	public GameObject[] thePartyStart;
	public GameObject[] theEnemyStart;
	public Vector2[] thePartyStartPosition;
	public Vector2[] theEnemyStartPosition;
	
	public GameController theMain;

	public GameObject theAoE;
	
	/// <summary>
	/// Current object for each slot, refreshed from the tag arrays by RecordStartStats, Retry and
	/// CheckForIncoming.
	/// </summary>
	public GameObject[] theParty;
	public GameObject[] theEnemy;

	
	/// <summary>
	/// Only stores the battle number and clears tags and rewards; objects are bound later by
	/// RecordStartStats, once the tags have been filled in.
	/// </summary>
	public void SetUpBattle(int whichbattle)
	{

		this.whichbattle=whichbattle;
		Reset();
	
	}
	
	public void RecordStartStats()
	{
		
		// Stats are read from theParty as it stands before the second loop rebinds it, so the
		// snapshot comes from the previous binding; empty or unbound slots stay at 0.
		for(int i=0;i<4;i++)
		{
			startLV[i]=0;
			startXP[i]=0;
			startHP[i]=0;
			startPower[i]=0;
			startHealing[i]=0;
			startAilment[i]=0;
			startSpeed[i]=0;
			if(partytag[i]!=string.Empty && theParty[i]!=null)
			{
				startLV[i]=theParty[i].GetComponent<MyCharacter>().LV;
				startXP[i]=theParty[i].GetComponent<MyCharacter>().xp;
				startHP[i]=theParty[i].GetComponent<MyCharacter>().MaxHP;
				startPower[i]=theParty[i].GetComponent<MyCharacter>().Power;
				startHealing[i]=theParty[i].GetComponent<MyCharacter>().Healing;
				startSpeed[i]=theParty[i].GetComponent<MyCharacter>().Speed;
				startAilment[i]=theParty[i].GetComponent<MyCharacter>().Ailment;
			}	
		}
		
		// Each occupied tag is looked up by name and its z coordinate is dropped; Retry supplies
		// its own depth when it restores enemy positions.
		for(int i=0;i<4;i++)
		{
			if(partytag[i]!=string.Empty && partytag[i]!=null)
			{
				thePartyStart[i]=GameObject.Find(partytag[i]);
				thePartyStartPosition[i]=new Vector2(thePartyStart[i].transform.position.x,thePartyStart[i].transform.position.y);
				theParty[i]=thePartyStart[i];
			}
			else
			{
				thePartyStart[i]=null;
				theParty[i]=null;
			}
		}
		for(int i=0;i<10;i++)
		{
			if(enemytag[i]!=string.Empty && enemytag[i]!=null)
			{
				theEnemyStart[i]=GameObject.Find(enemytag[i]);
				theEnemyStartPosition[i]=new Vector2(theEnemyStart[i].transform.position.x,theEnemyStart[i].transform.position.y);
				theEnemy[i]=theEnemyStart[i];
			}
			else
			{
				theEnemyStart[i]=null;
				theEnemy[i]=null;
			}
		}
		
	}
	
	/// <summary>
	/// True as soon as any of the first 10 tagged enemy slots has HP other than 0; false when every
	/// slot is empty.
	/// </summary>
	public bool CheckForAliveEnemy()
	{
		
		bool HaveAlivePeople=false;
		
		for(int i=0;i<10;i++)
		{
			if(enemytag[i]!=null && enemytag[i]!=string.Empty && theEnemy[i].GetComponent<MyCharacter>().HP!=0)
			{
					HaveAlivePeople=true;
			}
		}	
		
		return HaveAlivePeople;
		
	}

	public void Retry()
	{
		
		// For battle 35 only, the objects named NPC11 through NPC16 are moved to (-1000, -1000,
		// 80) before the slots are restored.
		if(whichbattle==35)
		{
			for(int i=11;i<17;i++)
			{
				GameObject.Find("NPC"+i).transform.position=new Vector3(-1000f,-1000f,80f);	
			}
		}
			
		// Tags and bindings are rebuilt from the starting objects, so any tag changes made during
		// the fight are replaced by the starting object names, and each member is reset and cured.
		for(int i=0;i<4;i++)
		{
			if(thePartyStart[i]!=null)
			{
				partytag[i]=thePartyStart[i].name;
				theParty[i]=thePartyStart[i];
				thePartyStart[i].GetComponent<MyCharacter>().StartBattleReset();
				thePartyStart[i].GetComponent<MyCharacter>().Cure();
			}
			else
			{
				partytag[i]=string.Empty;
				theParty[i]=null;
			}
		}
		for(int i=0;i<10;i++)
		{
			if(theEnemyStart[i]!=null)
			{
				enemytag[i]=theEnemyStart[i].name;
				theEnemy[i]=theEnemyStart[i];
				theEnemyStart[i].GetComponent<MyCharacter>().StartBattleReset();
				theEnemyStart[i].GetComponent<MyCharacter>().Cure();
				// Only enemies are moved back, to their recorded x and y at depth 60; party
				// positions are left as they are.
				theEnemyStart[i].transform.position=new Vector3(theEnemyStartPosition[i].x,theEnemyStartPosition[i].y,60f);
			}
			else
			{
				enemytag[i]=string.Empty;
			}
		}
	
		test=thePartyStart[0].GetComponent<MyCharacter>().HyperTotal;
	}

	/// <summary>
	/// Clears the autoplay animation name on the CharSprite of every tagged enemy.
	/// </summary>
	public void RemoveAutoPlay()
	{
		for(int i=0;i<10;i++)
		{
			if(enemytag[i]!=null && enemytag[i]!=string.Empty)
			{
				GameObject.Find(enemytag[i]).GetComponent<CharSprite>().autoplayanim=string.Empty;
			}
		}
	}
	
	/// <summary>
	/// Counts the tagged slots among the first 10 whose HP is exactly 0.
	/// </summary>
	public int HowManyEnemyDead()
	{
		
		int amount=0;
		
		for(int i=0;i<10;i++)
		{
			if(enemytag[i]!=null && enemytag[i]!=string.Empty && theEnemy[i].GetComponent<MyCharacter>().HP==0)
			{
				amount++;
			}
		}
		
		return amount;
		
	}
	
	/// <summary>
	/// Empty slots and members at 0 HP are ignored, so the result is also true when no living
	/// member remains; a single living member without Grabbed set makes it false.
	/// </summary>
	public bool CheckForAllGrabbed()
	{
		bool amigrabbed=true;
		
		for(int i=0;i<4;i++)
		{
			if(theParty[i]!=null && theParty[i].GetComponent<MyCharacter>().HP!=0)
			{
				if(theParty[i].GetComponent<MyCharacter>().Grabbed==false)
				{
					amigrabbed=false;
				}
			}
		}
		return amigrabbed;
	}
	
	/// <summary>
	/// Each tagged enemy gets its ailment marker parented under its SpriteVisual child at local
	/// offset (8, 0, -1), and MyCharacter then recomputes the ailment offset; EndBattle undoes this
	/// parenting.
	/// </summary>
	public void SetUpTextAndAilments()
	{
		for(int i=0;i<10;i++)
		{
			if(enemytag[i]!=null && enemytag[i]!=string.Empty)
			{
				GameObject foundit = GameObject.Find(enemytag[i]);
				
				enemyAilment[i].transform.parent=foundit.GetComponentInChildren<SpriteVisual>().transform;
				enemyAilment[i].transform.localPosition=new Vector3(8f,0f,-1f);
				foundit.GetComponent<MyCharacter>().SetAilmentOffsetNow();
			}
		}
	}

	/// <summary>
	/// Edge detection across calls: returns true only when an enemy that had HP above 0 at the
	/// previous call now has 0 or less. Example: HP 5 and then 0 gives true once, and a later call
	/// with HP still at 0 gives false, because the flag was cleared.
	/// </summary>
	public bool DidEnemyDie()
	{
		bool returnvalue=false;
		for(int i=0;i<20;i++)
		{
			if(enemytag[i]!=string.Empty && enemytag[i]!=null)
			{
				if(GameObject.Find(enemytag[i]).GetComponent<MyCharacter>().HP>0)
				{
					waslastenemyalive[i]=true;
				}
				else
				{
					if(waslastenemyalive[i])
					{	
						returnvalue=true;
		
						teststring=currentchar;
					}
					waslastenemyalive[i]=false;
				}
			}
		}	
		return returnvalue;	
	}
	
	/// <summary>
	/// Returns true while any living party member (or one flagged givelife) or any living enemy has
	/// an IncomingEffects that is not readytoact. Cached objects are looked up again only when a
	/// slot's tag differs from the last seen tag or the cache is null.
	/// </summary>
	public bool CheckForIncoming()
	{
		bool isincoming=false;

		for(int i=0;i<4;i++)
		{
			if(partytag[i]!=string.Empty)
			{
				if(partytag[i]!=lastpartytag[i]||theParty[i]==null)
				{
					theParty[i]=GameObject.Find(partytag[i]);
					lastpartytag[i]=partytag[i];
				}
			
				if(theParty[i].GetComponent<MyCharacter>().HP!=0||theParty[i].GetComponent<MyCharacter>().givelife==true)
				{
					if(theParty[i].GetComponent<IncomingEffects>().readytoact==false)
					{
						isincoming=true;
					}
				}
			}
		}	
		
		for(int i=0;i<10;i++)
		{
			if(enemytag[i]!=string.Empty)
			{
				if(enemytag[i]!=lastenemytag[i]||theEnemy[i]==null)
				{
					theEnemy[i]=GameObject.Find(enemytag[i]);
					lastenemytag[i]=enemytag[i];
				}
				
				if(theEnemy[i].GetComponent<MyCharacter>().HP!=0)
				{
					if(theEnemy[i].GetComponent<IncomingEffects>().readytoact==false)
					{
						isincoming=true;
					}
				}
			}
		}
		
		// Final Check since Incomings are flushed
		if(isincoming==false)
		{
			// Runs only when nothing is pending, and resets the IncomingEffects of every tagged
			// slot, dead ones included.
			for(int i=0;i<4;i++)
			{
				if(partytag[i]!=string.Empty)
				{
					theParty[i].GetComponent<IncomingEffects>().ResetAll();
				}
			}
			for(int i=0;i<10;i++)
			{
				if(enemytag[i]!=string.Empty)
				{
					theEnemy[i].GetComponent<IncomingEffects>().ResetAll();
				}
			}
		}
		
		return isincoming;
	}

	/// <summary>
	/// Sums enemy xp over the tagged slots, then applies the equipment passives of the object named
	/// Sprite3, where XP Up and XP Up 2 each add 0.2. Example: a total of 100 with both passives is
	/// multiplied by 1.4 and truncated to 140.
	/// </summary>
	public void DetermineXP()
	{
		
		float XPMultiplier=1.0f;
		xp=0;
		for(int i=0;i<20;i++)
		{
			if(enemytag[i]!=string.Empty)
			{
				xp+=theEnemy[i].GetComponent<MyCharacter>().xp;
			}
		}
		
		if(GameObject.Find("Sprite3").GetComponent<MyCharacter>().CheckForEquipPassive("XP Up")!=-1)
		{
			XPMultiplier+=0.2f;
		}
		if(GameObject.Find("Sprite3").GetComponent<MyCharacter>().CheckForEquipPassive("XP Up 2")!=-1)
		{
			XPMultiplier+=0.2f;	
		}
		
		// With no passive the float multiplication is skipped, so the sum stays exact.
		if(XPMultiplier!=1.0f)
		{
			xp=(int)((float)xp*XPMultiplier);
		}
	}
	
	/// <summary>
	/// Each step truncates toward zero. Example: 100 on difficulty 3 halves to 50, VR battle mode
	/// with storyint[17] not 23 gives 40, one party member with Mercenary in equipment slot 1 gives
	/// 44, and storyint[17] equal to 13 then gives 55.
	/// </summary>
	public void DetermineMoney()
	{
	
		money=0;
		
		for(int i=0;i<20;i++)
		{
			if(enemytag[i]!=string.Empty)
			{
				money+=theEnemy[i].GetComponent<MyCharacter>().money;
			}
		}
		
		// Difficulty 3 halves the sum and difficulty 0 doubles it; other values keep it unchanged.
		if(theMain.difficulty==3)
		{
			money=(int)((float)money*0.5f);
		}
		if(theMain.difficulty==0)
		{
			money=money*2;	
		}
		
		if(theMain.isvrbattlemode == true && theMain.storyint[17]!=23)
		{
			money = (int)((float)money * 0.8f);
		}
		
		// The 10 percent bonus compounds for each party member with Mercenary, so two such members
		// give about 121 percent.
		for(int i=0;i<4;i++)
		{
			if(partytag[i]!=string.Empty && theParty[i].GetComponent<MyCharacter>().EquipmentSlotted[1]=="Mercenary")
			{
				money=(int)((float)money*1.1f);
			}
		}
		
		if(theMain.storyint[17]==13)
		{
			money=(int)((float)money*1.25f);	
		}
	}
	
	// Determine is amount is one, all, random, line
	public void SetUpMenu(string target, string user)
	{
		
		// Every case except Row also sets the circle size on Menu100, empty for modes without a
		// circle, and Row leaves the previous circle setting in place; an unknown target string
		// changes nothing.
		switch(target)
		{
		case "One":
			SetUpMenu(true, false);
			GameObject.Find("Menu100").GetComponent<Menu>().autocontroltype=string.Empty;
			GameObject.Find("Menu100").GetComponent<Menu>().SetCircle(string.Empty);
			break;	
		case "All Enemies":
			SetUpMenuAllEnemies();
			GameObject.Find("Menu100").GetComponent<Menu>().autocontroltype="All Enemies";
			GameObject.Find("Menu100").GetComponent<Menu>().SetCircle(string.Empty);
			break;	
		case "Random":
			SetUpMenuRandom();
			GameObject.Find("Menu100").GetComponent<Menu>().autocontroltype="Random Enemies";
			GameObject.Find("Menu100").GetComponent<Menu>().SetCircle(string.Empty);
			break;	
		case "Row":
			SetUpMenuRowEnemies();
			GameObject.Find("Menu100").GetComponent<Menu>().autocontroltype="Row";
			break;
		// The circle modes reuse the single enemy target lists and pass the size to Menu100
		// instead of calling SetUpMenuCircle.
		case "Circle Small":
			SetUpMenu(true, false);
			GameObject.Find("Menu100").GetComponent<Menu>().autocontroltype=string.Empty;
			GameObject.Find("Menu100").GetComponent<Menu>().SetCircle("Small");
			break;
		case "Circle Medium":
			SetUpMenu(true, false);
			GameObject.Find("Menu100").GetComponent<Menu>().autocontroltype=string.Empty;
			GameObject.Find("Menu100").GetComponent<Menu>().SetCircle("Medium");
			break;
		case "Circle Large":
			SetUpMenu(true, false);
			GameObject.Find("Menu100").GetComponent<Menu>().autocontroltype=string.Empty;
			GameObject.Find("Menu100").GetComponent<Menu>().SetCircle("Large");
			break;
		case "Ally":
			SetUpMenu(false, false);
			GameObject.Find("Menu100").GetComponent<Menu>().autocontroltype=string.Empty;
			GameObject.Find("Menu100").GetComponent<Menu>().SetCircle(string.Empty);
			break;
		case "Self":
			SetUpMenuSelf(user);
			GameObject.Find("Menu100").GetComponent<Menu>().autocontroltype="Self";
			GameObject.Find("Menu100").GetComponent<Menu>().SetCircle(string.Empty);
			break;
		case "All Allies":
			SetUpMenuAllAllies();
			GameObject.Find("Menu100").GetComponent<Menu>().autocontroltype="All Allies";
			GameObject.Find("Menu100").GetComponent<Menu>().SetCircle(string.Empty);
			break;
		case "Ally Dead":
			SetUpMenu(false, true);
			GameObject.Find("Menu100").GetComponent<Menu>().autocontroltype=string.Empty;
			GameObject.Find("Menu100").GetComponent<Menu>().SetCircle(string.Empty);
			break;	
		case "All Allies Dead":
			SetUpMenuAllAlliesDead();
			GameObject.Find("Menu100").GetComponent<Menu>().autocontroltype="All Allies Dead";
			GameObject.Find("Menu100").GetComponent<Menu>().SetCircle(string.Empty);
			break;	
		}
	}
	
	/// <summary>
	/// Builds the single-target enemy lists, then appends " Circle " and the size to each filled
	/// entry in both lists, which hold the same number of entries.
	/// </summary>
	public void SetUpMenuCircle(string thesize)
	{
		SetUpMenu(true, false);
		for(int i=0;i<20;i++)
		{
			if(menuchoicehoriz[i]!=string.Empty)
			{
				menuchoicehoriz[i]+=" Circle "+thesize;
				menuchoicevert[i]+=" Circle "+thesize;
			}
		}
	}

	/// <summary>
	/// Random, All Enemies, All Allies, All Allies Dead and Self each clear both lists and leave
	/// one entry in slot 0, naming the mode, or for Self naming the user.
	/// </summary>
	public void SetUpMenuRandom()
	{
		for(int i=0;i<20;i++)
		{
			menuchoicehoriz[i]=string.Empty;
			menuchoicevert[i]=string.Empty;
		}
		
		menuchoicehoriz[0]="Random";
		menuchoicevert[0]="Random";
	}

	/// <summary>
	/// Row 0 counts as front and any other row as back, looking only at bound enemies whose HP is
	/// not 0; Front Row is listed before Back Row, and Back Row alone is offered whenever no
	/// front-row enemy is found.
	/// </summary>
	public void SetUpMenuRowEnemies()
	{
	
		bool foundfront=false;
		bool foundback=false;
		for(int i=0;i<20;i++)
		{
			menuchoicehoriz[i]=string.Empty;
			menuchoicevert[i]=string.Empty;
		}
		for(int i=0;i<10;i++)
		{
			if(theEnemy[i]!=null && theEnemy[i].GetComponent<MyCharacter>().HP!=0)
			{
				if(theEnemy[i].GetComponent<MyCharacter>().row==0)
				{
					foundfront=true;
				}
				else
				{	
					foundback=true;
				}
			}
		}
		
		if(foundfront && foundback)
		{
			menuchoicehoriz[0]="Front Row";
			menuchoicehoriz[1]="Back Row";
			menuchoicevert[0]="Front Row";
			menuchoicevert[1]="Back Row";
		}
		else if(foundfront)
		{
			menuchoicehoriz[0]="Front Row";
			menuchoicevert[0]="Front Row";
		}
		else
		{
			menuchoicehoriz[0]="Back Row";
			menuchoicevert[0]="Back Row";
		}
	}
	
	public void SetUpMenuAllEnemies()
	{
		
		for(int i=0;i<20;i++)
		{
			menuchoicehoriz[i]=string.Empty;
			menuchoicevert[i]=string.Empty;
		}
		
		menuchoicehoriz[0]="All Enemies";
		menuchoicevert[0]="All Enemies";
	}

	public void SetUpMenuAllAlliesDead()
	{
		for(int i=0;i<20;i++)
		{
			menuchoicehoriz[i]=string.Empty;
			menuchoicevert[i]=string.Empty;
		}
		
		menuchoicehoriz[0]="All Allies Dead";
		menuchoicevert[0]="All Allies Dead";
	}	
	
	public void SetUpMenuAllAllies()
	{
		
		for(int i=0;i<20;i++)
		{
			menuchoicehoriz[i]=string.Empty;
			menuchoicevert[i]=string.Empty;
		}
		
		menuchoicehoriz[0]="All Allies";
		menuchoicevert[0]="All Allies";
	}
	
	/// <summary>
	/// The user's tag is the only entry, so the menu has nothing else to choose.
	/// </summary>
	public void SetUpMenuSelf(string who)
	{
		for(int i=0;i<20;i++)
		{
			menuchoicehoriz[i]=string.Empty;
			menuchoicevert[i]=string.Empty;
		}
		
		menuchoicehoriz[0]=who;
		menuchoicevert[0]=who;
	}
	
	/// <summary>
	/// Orders eligible targets by repeated selection: each pass scans the remaining slots, takes
	/// the best one and marks it done, until none remain. Horizontal order takes the smallest x and
	/// breaks ties by larger y; vertical order takes the largest y and breaks ties by smaller x.
	/// Example: A(0,5), B(0,3), C(2,9) give horizontal A, B, C and vertical C, A, B. A slot is
	/// eligible when it is tagged and, unless cantargetdead is set, its HP is not 0.
	/// </summary>
	public void SetUpMenu(bool isenemy, bool cantargetdead)
	{
		bool alldone=false;
		bool[] donewith=new bool[20];
		// Start values set far above expected coordinates, and reset at the start of every pass.
		float x=100000000f;
		float y=100000000f;
		float lastx=100000000f;
		float lasty=100000000f;
		int k=0;
		int q=0;
		
		for(int i=0;i<20;i++)
		{
			donewith[i]=false;	
		}
		
		if(isenemy)
		{
			for(int i=0;i<20;i++)
			{
				menuchoicehoriz[i]=string.Empty;
				menuchoicevert[i]=string.Empty;	
				if(enemytag[i]==string.Empty)
				{
					donewith[i]=true;	
				}
				else if(GameObject.Find(enemytag[i]).GetComponent<MyCharacter>().HP==0 && !cantargetdead)
				{
					donewith[i]=true;
				}
			}
			while(alldone==false)
			{
				lastx=100000000f;
				lasty=100000000f;
				for(int i=0;i<20;i++)
				{
					if(donewith[i]==false)
					{
						x=GameObject.Find(enemytag[i]).transform.position.x;
						y=GameObject.Find(enemytag[i]).transform.position.y;
						
						if(x<lastx)
						{
							lastx=x;
							lasty=y;
							q=i;
						}
						else if(x==lastx)
						{
							if(y>lasty)
							{
								lastx=x;
								lasty=y;
								q=i;		
							}
						}
					}
				}
				// k counts the positions already filled, so results are packed from index 0
				// without gaps.
				donewith[q]=true;
				menuchoicehoriz[k]=enemytag[q];
				k+=1;
				
				bool someleft=false;
				for(int i=0;i<20;i++)
				{
					if(!donewith[i])
					{
						someleft=true;		
					}	
				}
				if(!someleft)
				{
					alldone=true;
				}
				
			}
			
			// The done flags are rebuilt from scratch because the first ordering marked every
			// eligible slot.
			k=0;
			alldone=false;
			
			for(int i=0;i<20;i++)
			{
				donewith[i]=false;
				if(enemytag[i]==string.Empty)
				{
					donewith[i]=true;	
				}
				else if(GameObject.Find(enemytag[i]).GetComponent<MyCharacter>().HP==0 && !cantargetdead)
				{
					donewith[i]=true;
				}
			}
	
			while(alldone==false)
			{
				lastx=100000000f;
				// The vertical pass starts lasty below any position, so it looks for the largest y first.
				lasty=float.NegativeInfinity;
				for(int i=0;i<20;i++)
				{
					if(donewith[i]==false)
					{
						x=GameObject.Find(enemytag[i]).transform.position.x;
						y=GameObject.Find(enemytag[i]).transform.position.y;
						
						
						if(y>lasty)
						{
							lastx=x;
							lasty=y;
							q=i;
						}
						else if(y==lasty)
						{
							if(x<lastx)
							{
								lastx=x;
								lasty=y;
								q=i;		
							}
						}
					}
				}
				donewith[q]=true;
				menuchoicevert[k]=enemytag[q];
				k+=1;
				
				bool someleft=false;
				for(int i=0;i<20;i++)
				{
					if(!donewith[i])
					{
						someleft=true;		
					}	
				}
				if(!someleft)
				{
					alldone=true;
				}	
			}		
		}
		else
		{
			// Allies use only 4 slots and read positions from each member's theAllySprite, not
			// from the tagged object itself.
			for(int i=0;i<20;i++)
			{
				menuchoicehoriz[i]=string.Empty;
				menuchoicevert[i]=string.Empty;		
			}
			for(int i=0;i<4;i++)
			{
				if(partytag[i]==string.Empty)
				{
					donewith[i]=true;	
				}
				else if(GameObject.Find(partytag[i]).GetComponent<MyCharacter>().HP==0 && !cantargetdead)
				{
					donewith[i]=true;
				}
			}
			while(alldone==false)
			{
				lastx=100000000f;
				lasty=100000000f;
				for(int i=0;i<4;i++)
				{
					if(!donewith[i])
					{
						x=GameObject.Find(partytag[i]).GetComponent<MyCharacter>().theAllySprite.transform.position.x;
						y=GameObject.Find(partytag[i]).GetComponent<MyCharacter>().theAllySprite.transform.position.y;
						
						if(x<lastx)
						{
							lastx=x;
							lasty=y;
							q=i;
						}
						else if(x==lastx)
						{
							if(y>lasty)
							{
								lastx=x;
								lasty=y;
								q=i;		
							}
						}
					}
				}
				donewith[q]=true;
				menuchoicehoriz[k]=partytag[q];
				k+=1;
				
				bool someleft=false;
				for(int i=0;i<4;i++)
				{
					if(!donewith[i])
					{
						someleft=true;		
					}	
				}
				if(!someleft)
				{
					alldone=true;
				}
				
			}
			
			k=0;
			alldone=false;
			
			for(int i=0;i<4;i++)
			{
				donewith[i]=false;
				if(partytag[i]==string.Empty)
				{
					donewith[i]=true;	
				}
				else if(partytag[i]!=string.Empty)
				{
					if(GameObject.Find(partytag[i]).GetComponent<MyCharacter>().HP==0 && !cantargetdead)
					{
						donewith[i]=true;
					}
				}
				else
				{
					donewith[i]=true;	
				}
			}	
			
			while(alldone==false)
			{
				lastx=100000000f;
				lasty=float.NegativeInfinity;
				for(int i=0;i<4;i++)
				{
					if(donewith[i]==false)
					{
						if(partytag[i]!=string.Empty)
						{
							x=GameObject.Find(partytag[i]).GetComponent<MyCharacter>().theAllySprite.transform.position.x;
							y=GameObject.Find(partytag[i]).GetComponent<MyCharacter>().theAllySprite.transform.position.y;
						
							if(y>lasty)
							{
								lastx=x;
								lasty=y;
								q=i;
							}
							else if(y==lasty)
							{
								if(x<lastx)
								{
									lastx=x;
									lasty=y;
									q=i;		
								}
							}
						}
						else
						{
							donewith[q]=true;
						}
					}
				}
				donewith[q]=true;
				menuchoicevert[k]=partytag[q];
				k+=1;
				
				bool someleft=false;
				for(int i=0;i<4;i++)
				{
					if(!donewith[i])
					{
						someleft=true;		
					}	
				}
				if(!someleft)
				{
					alldone=true;
				}
			}	
		}
	}
	
	/// <summary>
	/// Returns all 10 enemy ailment markers to this object and resets their display, undoing
	/// SetUpTextAndAilments.
	/// </summary>
	public void EndBattle()
	{
		for(int i=0;i<10;i++)
		{
			enemyAilment[i].transform.parent=this.transform;
			enemyAilment[i].GetComponent<VisibleAilment>().Reset();
		}
	}
	
	/// <summary>
	/// Clears the 20 enemy tags, the 4 party tags, both target lists and the rewards, with itemint
	/// -1 marking no item; object bindings and start snapshots are left untouched.
	/// </summary>
	public void Reset()
	{	
		for(int i=0;i<20;i++)
		{
			enemytag[i]= string.Empty;
		}	
		for(int i=0;i<4;i++)
		{
			partytag[i]= string.Empty;
		}
		for(int i=0;i<20;i++)
		{
			menuchoicevert[i]= string.Empty;
			menuchoicehoriz[i]= string.Empty;
		}
		xp=0;
		money=0;
		itemint=-1;
		itemstring=string.Empty;
		song=0;
		currentchar=string.Empty;
	}
	
	// Use this for initialization
	void Start () 
	{
		// Arrays are recreated here, replacing any values set in the Inspector, and they must
		// exist before Reset writes into them.
		enemytag = new string[20];
		partytag = new string[4];
		lastenemytag = new string[20];
		lastpartytag = new string[4];
		
		theParty= new GameObject[4];
		theEnemy= new GameObject[10];
		
		thePartyStart= new GameObject[4];
		theEnemyStart= new GameObject[10];
		
		thePartyStartPosition=new Vector2[4];
		theEnemyStartPosition=new Vector2[10];
		
		for(int i=0;i<20;i++)
		{
			enemytag[i]= string.Empty;
			lastenemytag[i]= string.Empty;
		}	
		for(int i=0;i<4;i++)
		{
			partytag[i]= string.Empty;
			lastpartytag[i]= string.Empty;
		}
	
		waslastenemyalive= new bool[20];
		menuchoicevert= new string[20];
		menuchoicehoriz= new string[20];
		temp= new bool[20];
		
		Reset();
		startLV= new int[4];
		startXP= new int[4];
		startHP= new int[4];
		startPower= new int[4];
		startHealing= new int[4];
		startSpeed= new int[4];
		startAilment= new int[4];
		
		// Both lookups use fixed scene object names; DetermineMoney reads difficulty and story
		// values from theMain.
		theAoE=GameObject.Find("BattleAoE");
		
		theMain=GameObject.Find("GameControl").GetComponent<GameController>();
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
}
