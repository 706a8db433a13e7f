/*
 * Runs a three-enemy, turn-based hack battle. It keeps a hack and an alert percentage for each
 * enemy slot, plus the player's HP, the menu cursor and the pending choice, and it writes all
 * battle text into scene objects looked up by name. The turn methods pass data along through
 * shared fields. AlyssaAction copies the choice into currentstrategy, and AIReaction reads it to
 * set the gains or to pose a question. When a question is posed, AIAnswer sets the gains.
 * AdjustHackAlert then applies them. Each step writes a GameController submode string, and the
 * Check methods read the resulting meters.
 */
using UnityEngine;

public class HackGeneral : MonoBehaviour {

/// <summary>
/// ResetBattle only handles 0, which loads enemy ids 0, 100 and 1; any other value leaves the
/// previous enemies in place.
/// </summary>
public int whichhackbattle; //decides which enemies appear
/// <summary>
/// Indexed by slot 0–2; a slot counts as hacked once it reaches 100, which CheckVictory and
/// NextTarget both test.
/// </summary>
public int[] hackpercent = null;
/// <summary>
/// Indexed by slot 0–2; any slot at 100 or more makes CheckDamage true and adds damage in
/// TakeDamage.
/// </summary>
public int[] alertpercent = null;
/// <summary>
/// Read by HackHPBar against a maximum of 10; TakeDamage never lets it go below 0.
/// </summary>
public int alyssahp; //10 at the start
public int currenttarget; //who she is working on right now
/// <summary>
/// Strategy index 0–3, copied from selectedchoice by AlyssaAction so that AIReaction can still see
/// it after selectedchoice is reset to -1.
/// </summary>
public int currentstrategy;
/// <summary>
/// Enemy type id per slot; ids other than 0–2 get the default names and share the same AI branches
/// as the listed types.
/// </summary>
public int[] enemyAI = null;
//0-mechazoid, 1-darkangel, 2-octopoid
public string[] enemyAIname = null; //in lowercase
public string[] TheenemyAIname = null; //in uppercase too, in case it starts the sentence
/// <summary>
/// Article prefixes per slot include their trailing space or are empty, so plain concatenation
/// gives "the mechazoid" or just "Dark Umi".
/// </summary>
public string[] enemythe = null;
public string[] TheEnemy = null;
public string[] enemyan = null;
public int test;
/// <summary>
/// Row 0–3 of the action menu, kept in range by MoveCursor and mapped to screen positions in
/// Update.
/// </summary>
public int menucursor;
/// <summary>
/// -1 means no pending choice; a Confirm sets it, and AlyssaAction and AIAnswer each read it and
/// put it back to -1.
/// </summary>
public int selectedchoice;
/// <summary>
/// Gains stored by SetNotQuestion and applied later by AdjustHackAlert.
/// </summary>
public int thehackup;
public int thealertup;

public string[] answers = null;

private GameObject mygamecontrol; //so we can set its submode to intro or battle, etc, too
/// <summary>
/// Cached once in Start so that Update can move them every frame without searching.
/// </summary>
private GameObject myhackselect;
private GameObject myhackcursor;
private GameObject myhackhighlightcursor;

// Use this for initialization
void Start () {
// Only touches scene objects, so it can run before the arrays below exist.
MakeInvisibleAll();
// Every loop in the class assumes exactly three enemy slots, indexes 0–2.
hackpercent = new int[3];
alertpercent = new int[3];
enemyAI = new int[3];
TheenemyAIname = new string[3];
enemyAIname = new string[3];
enemythe = new string[3];
TheEnemy = new string[3];
enemyan = new string[3];
answers = new string[4];

	for(int i=0; i < 3; i++) {
		hackpercent[i] = 0;
alertpercent[i] = 0;
enemyAIname[i] = string.Empty;
enemythe[i] = string.Empty;
TheEnemy[i] = string.Empty;
enemyan[i] = string.Empty;
TheenemyAIname[i] = string.Empty;
}
for(int i=0; i < 4; i++) {
answers[i] = string.Empty;
}
alyssahp = 10;

mygamecontrol = GameObject.Find("GameControl");
myhackselect = GameObject.Find("HackAISelector");
myhackcursor = GameObject.Find("HackCursor");
myhackhighlightcursor = GameObject.Find("HackHighlightCursor");
}

/// <summary>
/// The argument order puts upperthe into TheEnemy and lowerthe into enemythe, which is the order
/// SetEnemies passes them.
/// </summary>
private void SetEnemyName(int who, string capitalname, string thename, string upperthe, string lowerthe, string thean)
{
TheenemyAIname[who] = capitalname;
enemyAIname[who] = thename;
enemythe[who] = lowerthe;
TheEnemy[who] = upperthe;
enemyan[who] = thean;
}

/// <summary>
/// Clears the meters before SetEnemies runs, and sets selectedchoice to -1 so a choice from an
/// earlier battle is not processed.
/// </summary>
public void ResetBattle()
{
alyssahp = 10;
menucursor = 0;
currenttarget = 0;
for(int i=0; i < 3; i++) {
hackpercent[i] = 0;
alertpercent[i] = 0;
}
switch(whichhackbattle)
{
case 0:
// Worked case: slot 1 gets id 100, which matches no case, so it is named "Enemy" and plays
// animation "Enemy100"; slot 2 gets id 1, "Dark Umi".
SetEnemies(0,100,1);
break;
default:
break;
}
selectedchoice = -1;
SetDialogue("Intercepted! AI defense units approach!");
// Shows the battle through the HackGeneral on the object named "HackBattle".
GameObject.Find("HackBattle").GetComponent<HackGeneral>().MakeVisibleAll();
}


/// <summary>
/// For each slot, starts the animation named "Enemy" plus the id on HackEnemy0–2, then fills that
/// slot's name and article strings.
/// </summary>
public void SetEnemies(int enemya, int enemyb, int enemyc)
{
enemyAI[0] = enemya;
enemyAI[1] = enemyb;
enemyAI[2] = enemyc;
for(int i=0; i < 3; i++) {
GameObject.Find("HackEnemy" + i.ToString()).GetComponent<BasicAnimation>().StartAnimation("Enemy" + enemyAI[i].ToString());
switch(enemyAI[i])
{
case 0:
SetEnemyName(i,"Mechazoid","mechazoid","The ","the ","A ");
break;
case 1:
SetEnemyName(i,"Dark Umi","Dark Umi","","","");
break;
case 2:
SetEnemyName(i,"Octopoid","octopoid","The ","the ","An ");
break;
default:
SetEnemyName(i,"Enemy","enemy","The ","the ","A ");
break;
}
}
}

/// <summary>
/// Puts the question in the upper info box and the four answers on the action rows, then switches
/// the submode so the next confirm is treated as an answer.
/// </summary>
private void SetIsQuestion(string question, string answera, string answerb, string answerc, string answerd)
{
SetUpperText(question); //question overwrite set text later if needed
SetAnswers(answera,answerb,answerc,answerd);
mygamecontrol.GetComponent<GameController>().submode = "AI Question";
}

/// <summary>
/// Only stores the gains; AdjustHackAlert is what applies them.
/// </summary>
private void SetNotQuestion(int hackup, int alertup)
{
mygamecontrol.GetComponent<GameController>().submode = "AI Response";
thehackup = hackup;
thealertup = alertup;
}

/// <summary>
/// The target gains the full amount and every other slot gains half, truncated. For example, with
/// thehackup 40 the target gains 40 and the others 20; with thealertup 5 the others get (int)2.5 =
/// 2.
/// </summary>
public void AdjustHackAlert() //happens after she made a choice
{
float multiplier = 1;
// A meter stops growing once it is at 100, but one step can still carry it past 100, for example
// 90 + 40 = 130.
for(int i=0; i < 3; i++) { //if <100
if(hackpercent[i] < 100) {
if(currenttarget == i) {
hackpercent[i] += thehackup;
} else {
// Every enemy id falls into the single 0.5 branch, so the multiplier is the same for all types.
switch(enemyAI[i])
{
case 0:
default:
multiplier = 0.5f;
break;
}
hackpercent[i] += (int)(multiplier*(thehackup));
}
}
if(alertpercent[i] < 100) {
if(currenttarget == i) {
alertpercent[i] += thealertup;
} else {
switch(enemyAI[i])
{
case 0:
default:
multiplier = 0.5f;
break;
}
alertpercent[i] += (int)(multiplier*(thealertup));
}
}
}
// The text reports only the target's exact gains; the other slots are summarised.
SetDialogue(TheEnemy[currenttarget] + enemyAIname[currenttarget] + "'s hack level goes up " + thehackup.ToString() + "%! " + TheEnemy[currenttarget] +
enemyAIname[currenttarget] + "'s alert level goes up " + thealertup.ToString() + "%! " + "The hack & alert levels of the other AIs go up some too!");
mygamecontrol.GetComponent<GameController>().submode = "HackAlert Modifications";
}

public void Victory() //dance dance dance~ victory
{
SetDialogue("All AIs have been hacked! Victory is yours!");
}

public void Defeat()
{
SetDialogue("You have been defeated!");
}

/// <summary>
/// True only when all three slots are at 100 or more.
/// </summary>
public bool CheckVictory()
{
bool yes = true;
for(int i=0; i < 3; i++) {
if(hackpercent[i] < 100) {yes = false;}
}
return(yes);
}

/// <summary>
/// True once HP is 0 or below.
/// </summary>
public bool CheckDefeat()
{
bool yes = true;
if(alyssahp > 0) {yes = false;}
return(yes);
}

/// <summary>
/// True if any slot's alert is at 100 or more.
/// </summary>
public bool CheckDamage()
{
bool yes = false;
for(int i=0; i < 3; i++) {
if(alertpercent[i] >= 100) {yes = true;}
}
return(yes);
}

/// <summary>
/// Each alerted slot adds 1 damage, whatever its type. For example, two slots at 100 alert with HP
/// 1 gives damage 2, which is not below 1, so HP becomes 0.
/// </summary>
public void TakeDamage()
{
int damage = 0;
for(int i=0; i < 3; i++) {
if(alertpercent[i] >= 100) {
switch(enemyAI[i])
{
case 0:
default:
damage += 1;
break;
}
}
}
//hp never drops below 0
if(damage < alyssahp){alyssahp -= damage;} else {alyssahp = 0;}
SetDialogue("The enemy has become alerted to Alyssa's true intentions and attacks! Alyssa loses " + damage.ToString() + " HP!");
}


/// <summary>
/// Looks up the reply and gains by selectedchoice; all three enemy types share the same table. For
/// example, answer 1 gives +40 hack and +5 alert. A choice of -1 matches no case, so the submode
/// and the stored gains are left as they were.
/// </summary>
public void AIAnswer()
{
switch(enemyAI[currenttarget])
{
case 0:
default:
 switch(selectedchoice) //sent by the controller before it gets zeroed out in function that calls this
 {
case 0:
SetDialogue(TheenemyAIname[currenttarget] + ": I see nothing fun in what you are doing.");
SetNotQuestion(10,40);
break;
case 1:
SetDialogue(TheenemyAIname[currenttarget] + ": Haha! You seek to become stronger through dance? How ridiculous!");
SetNotQuestion(40,5);
break;
case 2:
SetDialogue(TheenemyAIname[currenttarget] + ": Does not compute.");
SetNotQuestion(20,20);
break;
case 3:
SetDialogue(TheenemyAIname[currenttarget] + ": No fair! I want to know!");
SetNotQuestion(40,30);
break;
default:
break;
 }
break;
case 1: //dark angel
 switch(selectedchoice) //sent by the controller before it gets zeroed out in function that calls this
 {
case 0:
SetDialogue(TheenemyAIname[currenttarget] + ": I see nothing fun in what you are doing.");
SetNotQuestion(10,40);
break;
case 1:
SetDialogue(TheenemyAIname[currenttarget] + ": Haha! You seek to become stronger through dance? How ridiculous!");
SetNotQuestion(40,5);
break;
case 2:
SetDialogue(TheenemyAIname[currenttarget] + ": Does not compute.");
SetNotQuestion(20,20);
break;
case 3:
SetDialogue(TheenemyAIname[currenttarget] + ": No fair! I want to know!");
SetNotQuestion(40,30);
break;
default:
break;
 }
break;
case 2:
 switch(selectedchoice) //sent by the controller before it gets zeroed out in function that calls this
 {
case 0:
SetDialogue(TheenemyAIname[currenttarget] + ": I see nothing fun in what you are doing.");
SetNotQuestion(10,40);
break;
case 1:
SetDialogue(TheenemyAIname[currenttarget] + ": Haha! You seek to become stronger through dance? How ridiculous!");
SetNotQuestion(40,5);
break;
case 2:
SetDialogue(TheenemyAIname[currenttarget] + ": Does not compute.");
SetNotQuestion(20,20);
break;
case 3:
SetDialogue(TheenemyAIname[currenttarget] + ": No fair! I want to know!");
SetNotQuestion(40,30);
break;
default:
break;
 }
break;
}
selectedchoice = -1; //current selection gets reset so you don't freaking accidentally do stuff again
}


/// <summary>
/// Strategies 0–2 set the gains directly, for example chat gives 30 hack and 10 alert. Strategy 3
/// asks a question instead, which leaves the gains to AIAnswer; -1 or any other value does nothing.
/// </summary>
public void AIReaction() //beginning of turn, regardless of submode we're in at moment. need currenttarget.
{
switch(enemyAI[currenttarget])
{
case 0:
default:
switch(currentstrategy)
{
case 0: //chat
SetDialogue(TheenemyAIname[currenttarget] + ": I do enjoy a good chat.");
SetNotQuestion(30,10);
break;
case 1: //encourage
SetDialogue(TheenemyAIname[currenttarget] + ": Follow my dreams? Do I dare?");
SetNotQuestion(20,15);
break;
case 2: //threaten
SetDialogue(TheenemyAIname[currenttarget] + ": Hatred? How fitting an emotion from a pathetic organic.");
SetNotQuestion(15,30);
break;
case 3: //dance!
SetDialogue(TheenemyAIname[currenttarget] + ": Cyberspace is no place for dancing. Tell me, why do you dance?");
SetIsQuestion("Why do you dance?", "For fun!", "For exercise!", "For freedom!", "It's a secret!");
break;
default:
 break;
}
break;
case 1: //dark angel
switch(currentstrategy)
{
case 0: //chat
SetDialogue(TheenemyAIname[currenttarget] + ": I do enjoy a good chat.");
SetNotQuestion(30,10);
break;
case 1: //encourage
SetDialogue(TheenemyAIname[currenttarget] + ": Follow my dreams? Do I dare?");
SetNotQuestion(20,15);
break;
case 2: //threaten
SetDialogue(TheenemyAIname[currenttarget] + ": Hatred? How fitting an emotion from a pathetic organic.");
SetNotQuestion(15,30);
break;
case 3: //dance!
SetDialogue(TheenemyAIname[currenttarget] + ": Cyberspace is no place for dancing. Tell me, why do you dance?");
SetIsQuestion("Why do you dance?", "For fun!", "For exercise!", "For freedom!", "It's a secret!");
break;
default:
 break;
}
break;
case 2:
switch(currentstrategy)
{
case 0: //chat
SetDialogue(TheenemyAIname[currenttarget] + ": I do enjoy a good chat.");
SetNotQuestion(30,10);
break;
case 1: //encourage
SetDialogue(TheenemyAIname[currenttarget] + ": Follow my dreams? Do I dare?");
SetNotQuestion(20,15);
break;
case 2: //threaten
SetDialogue(TheenemyAIname[currenttarget] + ": Hatred? How fitting an emotion from a pathetic organic.");
SetNotQuestion(15,30);
break;
case 3: //dance!
SetDialogue(TheenemyAIname[currenttarget] + ": Cyberspace is no place for dancing. Tell me, why do you dance?");
SetIsQuestion("Why do you dance?", "For fun!", "For exercise!", "For freedom!", "It's a secret!");
break;
default:
 break;
}
break;
}
}


/// <summary>
/// Only narrates the player's move; the enemy's response comes from AIReaction reading
/// currentstrategy.
/// </summary>
public void AlyssaAction() //beginning of turn get currenttarget ok yes.
{
switch(selectedchoice) //sent by the controller before it gets zeroed out in function that calls this
{
case 0:
SetDialogue("Alyssa attempts to start up a casual conversation with " + enemythe[currenttarget] + enemyAIname[currenttarget] + ".");
break;
case 1:
SetDialogue("Alyssa encourages " + enemythe[currenttarget] + enemyAIname[currenttarget] + " to think positively!");
break;
case 2:
SetDialogue("Alyssa threatens " + enemythe[currenttarget] + enemyAIname[currenttarget] + " with immediate deletion.");
break;
case 3:
SetDialogue("Alyssa dances! Dance, Alyssa, dance!");
break;
default:
 break;
}
// If no choice was pending, this copies -1, and AIReaction then falls through to its empty
// default.
currentstrategy = selectedchoice; //put this in so we know what we did later
selectedchoice = -1; //make sure there's never an extra call to this anywhere
}


public void SetUpperTextMenu() {
// For example, slot 0 as mechazoid reads "A mechazoid approaches! How will you engage?"
SetUpperText(enemyan[currenttarget] + enemyAIname[currenttarget] + " approaches! How will you engage?");
}

public void SetUpperText(string thedialogue) {
// Looks the text object up by name on every call rather than caching it.
GameObject.Find("HackInfoBoxText").GetComponent<DisplayData>().SetText(thedialogue);
}

public void SetDialogue(string thedialogue) {
GameObject.Find("HackDialogueBoxText").GetComponent<DisplayData>().SetText(thedialogue);
}

public void SetAnswers(string answera, string answerb, string answerc, string answerd) {
GameObject.Find("HackActionText0").GetComponent<DisplayData>().SetText(answera);
GameObject.Find("HackActionText1").GetComponent<DisplayData>().SetText(answerb);
GameObject.Find("HackActionText2").GetComponent<DisplayData>().SetText(answerc);
GameObject.Find("HackActionText3").GetComponent<DisplayData>().SetText(answerd);
}

/// <summary>
/// The label order matches strategy numbers 0–3 in AlyssaAction and AIReaction, so confirming row 3
/// means dance.
/// </summary>
public void SetMenu() {
GameObject.Find("HackActionText0").GetComponent<DisplayData>().SetText("Chat");
GameObject.Find("HackActionText1").GetComponent<DisplayData>().SetText("Encourage");
GameObject.Find("HackActionText2").GetComponent<DisplayData>().SetText("Threaten");
GameObject.Find("HackActionText3").GetComponent<DisplayData>().SetText("Dance");
SetUpperTextMenu();
}

/// <summary>
/// The cursor wraps around, so Up from 0 goes to 3 and Down from 3 goes to 0; Confirm only records
/// the row and does not act on it.
/// </summary>
public void MoveCursor(string direction)
{
switch(direction)
{
case "Up": //where it is is the default
if(menucursor == 0) {menucursor = 3;} else {menucursor -= 1;}
break;
case "Down":
if(menucursor == 3) {menucursor = 0;} else {menucursor += 1;}
break;
case "Confirm":
selectedchoice = menucursor;
break;
default:
break;
}
}

/// <summary>
/// Shows the background, enemies, meters and labels, then the dialogue view. The selector is shown
/// and then hidden again, so it ends up hidden even though MakeVisibleDialogue shows it.
/// </summary>
public void MakeVisibleAll()
{
GameObject.Find("HackBattleBackground").GetComponent<Visible>().MakeVisible();

for(int w = 0; w < 3; w++)
{
GameObject.Find("HackEnemy" + w.ToString()).GetComponent<Visible>().MakeVisible();
GameObject.Find("HackEnemyHighlight" + w.ToString()).GetComponent<Visible>().MakeVisible();
GameObject.Find("HackHackBox" + w.ToString()).GetComponent<Visible>().MakeVisible();
GameObject.Find("HackAlertBox" + w.ToString()).GetComponent<Visible>().MakeVisible();
GameObject.Find("HackHackFill" + w.ToString()).GetComponent<Visible>().MakeVisible();
GameObject.Find("HackAlertFill" + w.ToString()).GetComponent<Visible>().MakeVisible();
}
for(int i=0; i < 3; i++)
{
GameObject.Find("HackText" + i.ToString()).GetComponent<DisplayData>().MakeVisiblePlusShadow();
GameObject.Find("HackAlertText" + i.ToString()).GetComponent<DisplayData>().MakeVisiblePlusShadow();
GameObject.Find("HackValueText" + i.ToString()).GetComponent<DisplayData>().MakeVisiblePlusShadow();
GameObject.Find("HackAlertValueText" + i.ToString()).GetComponent<DisplayData>().MakeVisiblePlusShadow();
}

GameObject.Find("HackAISelector").GetComponent<Visible>().MakeVisible();
MakeVisibleDialogue();
GameObject.Find("HackAISelector").GetComponent<Visible>().MakeInvisible();
}

public void MakeInvisibleAll()
{
GameObject.Find("HackBattleBackground").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackInfoBoxTop").GetComponent<Visible>().MakeInvisible();
for(int w = 0; w < 3; w++)
{
GameObject.Find("HackEnemy" + w.ToString()).GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackEnemyHighlight" + w.ToString()).GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackHackBox" + w.ToString()).GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackAlertBox" + w.ToString()).GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackHackFill" + w.ToString()).GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackAlertFill" + w.ToString()).GetComponent<Visible>().MakeInvisible();
}
GameObject.Find("HackMenuImage").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackAlyssa").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackAlyssaHPBar").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackAlyssaHPFillBar").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackCursor").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackHighlightCursor").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackInfoBoxText").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
for(int i=0; i < 3; i++) {
GameObject.Find("HackText" + i.ToString()).GetComponent<DisplayData>().MakeInvisiblePlusShadow();
GameObject.Find("HackAlertText" + i.ToString()).GetComponent<DisplayData>().MakeInvisiblePlusShadow();
GameObject.Find("HackValueText" + i.ToString()).GetComponent<DisplayData>().MakeInvisiblePlusShadow();
GameObject.Find("HackAlertValueText" + i.ToString()).GetComponent<DisplayData>().MakeInvisiblePlusShadow();
// This loop only covers action rows 0–2; row 3 is hidden separately below.
GameObject.Find("HackActionText" + i.ToString()).GetComponent<DisplayData>().MakeInvisiblePlusShadow();
}
GameObject.Find("HackActionText3").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
GameObject.Find("HackAlyssaHPValueText").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
GameObject.Find("HackAISelector").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackDialogueBox").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackDialogueBoxText").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
GameObject.Find("HackDialogueConfirm").GetComponent<Visible>().MakeInvisible();
}


/// <summary>
/// Switches to the dialogue view by showing the dialogue box and hiding the menu, Alyssa, the HP
/// bar and the cursors; the selector stays visible.
/// </summary>
public void MakeVisibleDialogue() {
GameObject.Find("HackDialogueBox").GetComponent<Visible>().MakeVisible();
GameObject.Find("HackDialogueBoxText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
GameObject.Find("HackDialogueConfirm").GetComponent<Visible>().MakeVisible();

GameObject.Find("HackInfoBoxTop").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackMenuImage").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackAlyssa").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackAlyssaHPBar").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackAlyssaHPFillBar").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackCursor").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackHighlightCursor").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackInfoBoxText").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
for(int i=0; i < 3; i++) {
GameObject.Find("HackActionText" + i.ToString()).GetComponent<DisplayData>().MakeInvisiblePlusShadow();
}
GameObject.Find("HackActionText3").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
GameObject.Find("HackAlyssaHPValueText").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
GameObject.Find("HackAISelector").GetComponent<Visible>().MakeVisible();
}

/// <summary>
/// The reverse of MakeVisibleDialogue: hides the dialogue box and restores the menu, the HP
/// widgets, the cursors and the meter labels.
/// </summary>
public void MakeInvisibleDialogue() {
GameObject.Find("HackDialogueBox").GetComponent<Visible>().MakeInvisible();
GameObject.Find("HackDialogueBoxText").GetComponent<DisplayData>().MakeInvisiblePlusShadow();
GameObject.Find("HackDialogueConfirm").GetComponent<Visible>().MakeInvisible();

GameObject.Find("HackInfoBoxTop").GetComponent<Visible>().MakeVisible();
GameObject.Find("HackMenuImage").GetComponent<Visible>().MakeVisible();
GameObject.Find("HackAlyssa").GetComponent<Visible>().MakeVisible();
GameObject.Find("HackAlyssaHPBar").GetComponent<Visible>().MakeVisible();
GameObject.Find("HackAlyssaHPFillBar").GetComponent<Visible>().MakeVisible();
GameObject.Find("HackCursor").GetComponent<Visible>().MakeVisible();
GameObject.Find("HackHighlightCursor").GetComponent<Visible>().MakeVisible();
GameObject.Find("HackInfoBoxText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
for(int i=0; i < 3; i++) {
GameObject.Find("HackActionText" + i.ToString()).GetComponent<DisplayData>().MakeVisiblePlusShadow();
GameObject.Find("HackText" + i.ToString()).GetComponent<DisplayData>().MakeVisiblePlusShadow();
GameObject.Find("HackAlertText" + i.ToString()).GetComponent<DisplayData>().MakeVisiblePlusShadow();
GameObject.Find("HackValueText" + i.ToString()).GetComponent<DisplayData>().MakeVisiblePlusShadow();
GameObject.Find("HackAlertValueText" + i.ToString()).GetComponent<DisplayData>().MakeVisiblePlusShadow();
}
GameObject.Find("HackActionText3").GetComponent<DisplayData>().MakeVisiblePlusShadow();
GameObject.Find("HackAlyssaHPValueText").GetComponent<DisplayData>().MakeVisiblePlusShadow();
GameObject.Find("HackAISelector").GetComponent<Visible>().MakeVisible();
}

public void NextTarget() {
//change this.currenttarget, moving from left to right, skipping unhackable enemies, wrapping around
bool done = false;
// Hacked slots are skipped. For example, from target 0 with slot 1 at 100 and slot 2 at 50, the
// loop tries 1, rejects it and stops at 2.
while(!done) {
switch(currenttarget)
{
case 0:
currenttarget = 1;
break;
case 1:
currenttarget = 2;
break;
case 2:
currenttarget = 0;
break;
default:
break;
}
if(hackpercent[currenttarget] < 100) {done = true;}
}
}

// Update is called once per frame
void Update () {
// All display syncing happens only while the mode string is "Hack Battle".
if(mygamecontrol.GetComponent<GameController>().mode == "Hack Battle") {
	for(int i=0; i < 3; i++) {
		// The slot index is passed so that each value text shows its own slot.
		GameObject.Find("HackValueText" + i.ToString()).GetComponent<DisplayData>().UpdateValue(i);
		GameObject.Find("HackAlertValueText" + i.ToString()).GetComponent<DisplayData>().UpdateValue(i);
	}
	GameObject.Find("HackAlyssaHPValueText").GetComponent<DisplayData>().UpdateValue(0);
	// Slots sit at x 108, 240 and 375; the middle slot uses the "Big" selector animation and the
	// outer slots use "Small".
	switch(currenttarget)
	{
case 0:
myhackselect.transform.position = new Vector3(108,136,myhackselect.transform.position.z);
myhackselect.GetComponent<BasicAnimation>().StartAnimation("Hack Select Small");
break;
case 1:
myhackselect.transform.position = new Vector3(240,136,myhackselect.transform.position.z);
myhackselect.GetComponent<BasicAnimation>().StartAnimation("Hack Select Big");
break;
case 2:
myhackselect.transform.position = new Vector3(375,136,myhackselect.transform.position.z);
myhackselect.GetComponent<BasicAnimation>().StartAnimation("Hack Select Small");
break;
default:
break;
	}
// Each row is 9 units right of and 13 units below the previous one, and both cursors share the
// same position.
switch(menucursor)
{
case 0:
myhackcursor.transform.position = new Vector3(216,66,myhackcursor.transform.position.z);
myhackhighlightcursor.transform.position = new Vector3(216,66,myhackhighlightcursor.transform.position.z);
break;
case 1:
myhackcursor.transform.position = new Vector3(225,53,myhackcursor.transform.position.z);
myhackhighlightcursor.transform.position = new Vector3(225,53,myhackhighlightcursor.transform.position.z);
break;
case 2:
myhackcursor.transform.position = new Vector3(234,40,myhackcursor.transform.position.z);
myhackhighlightcursor.transform.position = new Vector3(234,40,myhackhighlightcursor.transform.position.z);
break;
case 3:
myhackcursor.transform.position = new Vector3(243,27,myhackcursor.transform.position.z);
myhackhighlightcursor.transform.position = new Vector3(243,27,myhackhighlightcursor.transform.position.z);
break;
default:
break;
}
    }

}
}
