/*
 * Chooses which chat event plays for the current in-game day and runs the unite-attack bookkeeping
 * for the party held in the mysprites array. DetermineInsight sets mode and submode, hands one
 * RxEvents chat to NoChoices on the "MyEvents" object and then calls StartEvent. SetInsight keeps
 * the insight value in storyint[18]. SetUpHeroine fills the three ProgramName slots of
 * mysprites[0] with unite names taken from teammates at team positions 1–3. StartUniteAnimation
 * maps those same names back to a sprite, and CheckForDeadUnite clears ProgramReady slots among
 * sprites 0–3 when one of them has 0 HP. The loops read mysprites[0] through mysprites[19], so the
 * array needs at least 20 entries.
 */
using UnityEngine;

public partial class GameController : MonoBehaviour {
	
	/// <summary>
	/// Sets mode to "VN" and submode to "Menu BG" first, then may switch submode to "Map" on
	/// dungeon days. When insightbattle is true, ChatBattle is used whatever the day. Otherwise the
	/// day is compared against separate constants, so at most one branch matches. The days follow
	/// 7-day blocks: day 7(n-1)... wait, more exactly, ChatDungeon n falls on day 7n with submode
	/// "Map", and ChatWeek n runs from day 7n-5 to day 7n-2. For example, day 10 gives ChatWeek2
	/// and submode stays "Menu BG". Days with no branch, such as 1, 6, 8 or 50, queue no chat.
	/// </summary>
	public void DetermineInsight(){
		mode="VN";
		submode="Menu BG";
		// A battle insight takes priority over every day-based choice.
		if(insightbattle){
			GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatBattle);
		}else{
			// Day 0 is the only branch that reads a story flag: story[76] decides between
			// ChatDungeon0 and ChatDungeon1. Both options use the "Map" submode.
			if(day==0){
				submode="Map";
				if(!story[76]){
					GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatDungeon0);
				}else{
					GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatDungeon1);
				}
			}
			// Days 2 through 5 all use the same ChatWeek1. Each later week repeats the same
			// four-day pattern.
			if(day==2){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek1);
			}
			if(day==3){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek1);
			}
			if(day==4){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek1);
			}
			if(day==5){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek1);
			}
			// On dungeon days, submode is set to "Map" instead of the default "Menu BG". This
			// holds for every DungeonN and NGChatDungeonN branch.
			if(day==7){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatDungeon2);
			}
			if(day==9){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek2);
			}
			if(day==10){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek2);
			}
			if(day==11){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek2);
			}
			if(day==12){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek2);
			}
			if(day==14){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatDungeon3);
			}
			if(day==16){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek3);
			}
			if(day==17){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek3);
			}
			if(day==18){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek3);
			}
			if(day==19){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek3);
			}
			if(day==21){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatDungeon4);
			}
			if(day==23){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek4);
			}
			if(day==24){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek4);
			}
			if(day==25){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek4);
			}
			if(day==26){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek4);
			}
			if(day==28){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatDungeon5);
			}
			if(day==30){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek5);
			}
			if(day==31){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek5);
			}
			if(day==32){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek5);
			}
			if(day==33){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek5);
			}
			if(day==35){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatDungeon6);
			}
			if(day==37){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek6);
			}
			if(day==38){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek6);
			}
			if(day==39){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek6);
			}
			if(day==40){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek6);
			}
			if(day==42){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatDungeon7);
			}
			if(day==44){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek7);
			}
			if(day==45){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek7);
			}
			if(day==46){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek7);
			}
			if(day==47){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatWeek7);
			}
			if(day==49){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().ChatDungeon8);
			}
			// After ChatDungeon8 on day 49, a second series starts two days later. NGChatDungeon n
			// falls on day 51+7(n-1); for example, n=3 gives day 65. NGChatWeek n covers days
			// 53+7(n-1) through 56+7(n-1); for example, week 2 is days 60–63.
			if(day==51){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatDungeon1);
			}
			if(day==53){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek1);
			}
			if(day==54){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek1);
			}
			if(day==55){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek1);
			}
			if(day==56){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek1);
			}
			if(day==58){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatDungeon2);
			}
			if(day==60){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek2);
			}
			if(day==61){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek2);
			}
			if(day==62){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek2);
			}
			if(day==63){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek2);
			}
			if(day==65){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatDungeon3);
			}
			if(day==67){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek3);
			}
			if(day==68){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek3);
			}
			if(day==69){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek3);
			}
			if(day==70){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek3);
			}
			if(day==72){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatDungeon4);
			}
			if(day==74){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek4);
			}
			if(day==75){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek4);
			}
			if(day==76){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek4);
			}
			if(day==77){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek4);
			}
			if(day==79){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatDungeon5);
			}
			if(day==81){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek5);
			}
			if(day==82){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek5);
			}
			if(day==83){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek5);
			}
			if(day==84){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek5);
			}
			if(day==86){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatDungeon6);
			}
			if(day==88){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek6);
			}
			if(day==89){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek6);
			}
			if(day==90){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek6);
			}
			if(day==91){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek6);
			}
			if(day==93){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatDungeon7);
			}
			if(day==95){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek7);
			}
			if(day==96){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek7);
			}
			if(day==97){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek7);
			}
			if(day==98){
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatWeek7);
			}
			if(day==100){
				submode="Map";
				GameObject.Find("MyEvents").GetComponent<RxEvents>().NoChoices(GameObject.Find("MyEvents").GetComponent<RxEvents>().NGChatDungeon8);
			}
		}
		// StartEvent is called after whichever NoChoices call ran. It is also called on days where
		// no branch matched, so no chat was handed over in that case.
		GameObject.Find("MyEvents").GetComponent<RxEvents>().StartEvent();
	}
	/// <summary>
	/// Raises storyint[18] to whichvalue only when whichvalue is larger, so smaller values are
	/// ignored. For example, with a stored 3, SetInsight(2) leaves 3. The value 5 is the exception,
	/// because the second check writes it whatever was stored. For example, with a stored 7,
	/// SetInsight(5) passes over the first check and then sets 5.
	/// </summary>
	public void SetInsight(int whichvalue){
		if(storyint[18]<whichvalue){ //Insight is 18
			storyint[18]=whichvalue;
		}
		if(whichvalue==5){
			storyint[18]=5;
		}
	}
	/// <summary>
	/// Maps a unite program name to the sprite whose CharSprite plays UniteAttack. For example,
	/// "Duet" runs on mysprites[1] and "Do or Die" on mysprites[8]. The strings must match exactly
	/// the names SetUpHeroine writes. A name not in the switch does nothing.
	/// </summary>
	public void StartUniteAnimation(string whichunite){
		switch(whichunite){
			case "Star Storm":
				mysprites[9].GetComponent<CharSprite>().UniteAttack();
				break;
			case "LAN Party":
				mysprites[5].GetComponent<CharSprite>().UniteAttack();
				break;
			case "Force Field":
				mysprites[10].GetComponent<CharSprite>().UniteAttack();
				break;
			case "Water Cannon":
				mysprites[4].GetComponent<CharSprite>().UniteAttack();
				break;
			case "Double Team":
				mysprites[6].GetComponent<CharSprite>().UniteAttack();
				break;
			case "Duet":
				mysprites[1].GetComponent<CharSprite>().UniteAttack();
				break;
			case "Groovin'":
				mysprites[3].GetComponent<CharSprite>().UniteAttack();
				break;
			case "Harmony":
				mysprites[7].GetComponent<CharSprite>().UniteAttack();
				break;
			case "Spy and Sleuth":
				mysprites[2].GetComponent<CharSprite>().UniteAttack();
				break;
			case "Do or Die":
				mysprites[8].GetComponent<CharSprite>().UniteAttack();
				break;
		}
	}
	/// <summary>
	/// Each of sprites 0–3 keeps three ProgramReady slots, one for each of the other three sprites
	/// in ascending index order. A dead sprite d therefore sits at slot d on higher-numbered
	/// sprites and at slot d-1 on lower-numbered ones. For example, if mysprites[2] has 0 HP, slot
	/// 1 is cleared on sprites 0 and 1 and slot 2 on sprite 3. Slots are only cleared here, never
	/// set back to true. Sprites whose teamposition is -1 are left untouched.
	/// </summary>
	public void CheckForDeadUnite(){
		// The test is for HP exactly 0. The four checks are independent, so two downed sprites
		// clear both of their slots on every teammate.
		if(mysprites[0].GetComponent<MyCharacter>().HP==0){
			if(mysprites[1].GetComponent<CharSprite>().teamposition!=-1){
				mysprites[1].GetComponent<MyCharacter>().ProgramReady[0]=false;
			}
			if(mysprites[2].GetComponent<CharSprite>().teamposition!=-1){
				mysprites[2].GetComponent<MyCharacter>().ProgramReady[0]=false;
			}
			if(mysprites[3].GetComponent<CharSprite>().teamposition!=-1){
				mysprites[3].GetComponent<MyCharacter>().ProgramReady[0]=false;
			}
		}
		if(mysprites[1].GetComponent<MyCharacter>().HP==0){
			if(mysprites[0].GetComponent<CharSprite>().teamposition!=-1){
				mysprites[0].GetComponent<MyCharacter>().ProgramReady[0]=false;
			}
			if(mysprites[2].GetComponent<CharSprite>().teamposition!=-1){
				mysprites[2].GetComponent<MyCharacter>().ProgramReady[1]=false;
			}
			if(mysprites[3].GetComponent<CharSprite>().teamposition!=-1){
				mysprites[3].GetComponent<MyCharacter>().ProgramReady[1]=false;
			}
		}
		if(mysprites[2].GetComponent<MyCharacter>().HP==0){
			if(mysprites[0].GetComponent<CharSprite>().teamposition!=-1){
				mysprites[0].GetComponent<MyCharacter>().ProgramReady[1]=false;
			}
			if(mysprites[1].GetComponent<CharSprite>().teamposition!=-1){
				mysprites[1].GetComponent<MyCharacter>().ProgramReady[1]=false;
			}
			if(mysprites[3].GetComponent<CharSprite>().teamposition!=-1){
				mysprites[3].GetComponent<MyCharacter>().ProgramReady[2]=false;
			}
		}
		if(mysprites[3].GetComponent<MyCharacter>().HP==0){
			if(mysprites[0].GetComponent<CharSprite>().teamposition!=-1){
				mysprites[0].GetComponent<MyCharacter>().ProgramReady[2]=false;
			}
			if(mysprites[1].GetComponent<CharSprite>().teamposition!=-1){
				mysprites[1].GetComponent<MyCharacter>().ProgramReady[2]=false;
			}
			if(mysprites[2].GetComponent<CharSprite>().teamposition!=-1){
				mysprites[2].GetComponent<MyCharacter>().ProgramReady[2]=false;
			}
		}
	}
	/// <summary>
	/// Adds the Energy of mysprites[0] and mysprites[3] and passes that one total to ModifyStyle on
	/// all 20 sprites. For example, energies of 30 and 20 give 50 to every sprite, including
	/// sprites not on the team.
	/// </summary>
	public void Groove(){
		var energy=0;
		energy=mysprites[0].GetComponent<MyCharacter>().Energy+mysprites[3].GetComponent<MyCharacter>().Energy;
		for(var i=0;i<20;i++){
			mysprites[i].GetComponent<MyCharacter>().ModifyStyle(energy);
		}
	}
	/// <summary>
	/// Builds the unite program names of mysprites[0]. Each teammate at team position p (1 to 3)
	/// writes its program name into ProgramName[p-1]. For example, "Lauren" at position 2 puts
	/// "Duet" into ProgramName[1].
	/// </summary>
	public void SetUpHeroine(){
		for(var i=0;i<20;i++){
			// Position 0 and -1 are skipped, as are any values above 3, so only slots 0–2 are
			// written. If two sprites share a position, the one with the higher index writes last.
			// Any slot whose position is empty keeps its earlier value.
			if(mysprites[i].GetComponent<CharSprite>().teamposition>=1 && mysprites[i].GetComponent<CharSprite>().teamposition<=3){
				// Names not listed here leave their slot unchanged. Each program string written
				// below is one of the cases StartUniteAnimation recognises.
				switch(mysprites[i].GetComponent<MyCharacter>().myname){
				case "Arete":
					mysprites[0].GetComponent<MyCharacter>().ProgramName[mysprites[i].GetComponent<CharSprite>().teamposition-1]="Star Storm";
					break;
				case "Dave":
					mysprites[0].GetComponent<MyCharacter>().ProgramName[mysprites[i].GetComponent<CharSprite>().teamposition-1]="LAN Party";
					break;
				case "Finn":
					mysprites[0].GetComponent<MyCharacter>().ProgramName[mysprites[i].GetComponent<CharSprite>().teamposition-1]="Force Field";
					break;
				case "Chahn":
					mysprites[0].GetComponent<MyCharacter>().ProgramName[mysprites[i].GetComponent<CharSprite>().teamposition-1]="Water Cannon";
					break;
				case "Sue":
					mysprites[0].GetComponent<MyCharacter>().ProgramName[mysprites[i].GetComponent<CharSprite>().teamposition-1]="Double Team";
					break;
				case "Lauren":
					mysprites[0].GetComponent<MyCharacter>().ProgramName[mysprites[i].GetComponent<CharSprite>().teamposition-1]="Duet";
					break;
				case "Clarke":
					mysprites[0].GetComponent<MyCharacter>().ProgramName[mysprites[i].GetComponent<CharSprite>().teamposition-1]="Groovin'";
					break;
				case "Psybe":
					mysprites[0].GetComponent<MyCharacter>().ProgramName[mysprites[i].GetComponent<CharSprite>().teamposition-1]="Harmony";
					break;
				case "Orson":
					mysprites[0].GetComponent<MyCharacter>().ProgramName[mysprites[i].GetComponent<CharSprite>().teamposition-1]="Spy and Sleuth";
					break;
				case "Zxorv":
					mysprites[0].GetComponent<MyCharacter>().ProgramName[mysprites[i].GetComponent<CharSprite>().teamposition-1]="Do or Die";
					break;
				}
			}
		}
	}
}
