/*
 * Drives one party member's battle portrait: its tk2d animation, health bar, hyper pips, HP and
 * energy displays, and level and XP displays. Update polls the Battle's partytag entry for
 * whichslot. When the tag changes, it finds that character's MyCharacter by object name, stores
 * myname in charname and plays the base clip. It then shows or hides the whole portrait depending
 * on whether a tag is set and on the GameController mode. Clip names are charname plus a suffix
 * such as " Turn", " Hyper", " Desperate", " Dead", " XP", " Gray" or " LV-Up". The other public
 * methods pass battle and XP phases on to child components.
 */
using UnityEngine;

public class BattlePortrait : MonoBehaviour {
    public int whichslot;
    public string whichchar;
    public string charname;
    
    tk2dSpriteAnimator anim;
    tk2dSprite sprite;
    public string temp;
    
    public int test;
    public bool dontdisplaynext;
    
    public bool isvisible;
    /// <summary>
    /// Set from MyCharacter.HasHyper in UpdateVisibleHyper and CurrentTurn, and read by CurrentTurn
    /// to choose the Hyper clip.
    /// </summary>
    bool ishyperactive=false;
    /// <summary>
    /// Looked up by name in Start and dereferenced by Update and most methods, so Start must run
    /// before they are used.
    /// </summary>
    GameObject theMain,theBattle;
    
    void Start () {
        anim = GetComponent<tk2dSpriteAnimator>();
        sprite = GetComponent<tk2dSprite>();
        // An empty charname plays nothing here; Update fills it in once the slot gets a party tag.
        if (charname!=string.Empty){
            anim.Play(charname);
        }
        theMain = GameObject.Find("GameControl");
        theBattle = GameObject.Find("MyBattle");
    }
    
    public void StartBattle(){
        GetComponentInChildren<HealthBar>().StartBattle();
        GetComponentInChildren<BattleNextDisplay>().Reset();
        dontdisplaynext=false;
        // Clearing whichchar makes the next Update see a changed tag whenever the slot's tag is
        // non-empty. It then rebinds charname and the HP and energy displays.
        whichchar=string.Empty;
    }
    public void StartXP(){
        // Takes the slot index from the object names MyBattlePortrait0 to MyBattlePortrait3; with
        // any other name no XP bar is started.
        for (int x=0;x<4;x++){
            if (name=="MyBattlePortrait"+x.ToString()){
                GetComponentInChildren<XPBarStart>().StartBattle(x);
            }
        }
    }
    public void StartXPNew(){
        GetComponentInChildren<XPBarNew>().DetermineTarget();
        GetComponentInChildren<BattleLVDisplay>().MakeVisible();
        GetComponentInChildren<BattleNextDisplay>().Reset();
    }
    
    public void UpdateHyper(string whichcharacter){
        // Expects five children named Hyper0 to Hyper4.
        for (int x=0;x<5;x++){
            transform.Find("Hyper"+x.ToString()).GetComponent<Hyper>().UpdateVisual(whichcharacter);           
        }
    }
    
    public void UpdateVisibleHyper(){
        // An empty tag leaves the pips and ishyperactive unchanged.
        string temp=theBattle.GetComponent<Battle>().partytag[whichslot];
        if (temp!=string.Empty){
            int max = GameObject.Find(temp).GetComponent<MyCharacter>().HyperTotal;
            // Hides all five pips and then shows the first HyperTotal of them, so HyperTotal 3
            // shows Hyper0 to Hyper2 and 0 shows none.
            for (int x=0;x<5;x++){
                transform.Find("Hyper"+x.ToString()).GetComponent<Visible>().MakeInvisible();           
            }
            if (max>0){
                for (int x=0;x<max;x++){
                    transform.Find("Hyper"+x.ToString()).GetComponent<Visible>().MakeVisible();           
                }
            }
            
            if (GameObject.Find(temp).GetComponent<MyCharacter>().HasHyper()){
                ishyperactive=true;
            } else {
                ishyperactive=false;
            }
        }
    }
    
    public void MakeInvisibleHyper(){
        for (int x=0;x<5;x++){
            transform.Find("Hyper"+x.ToString()).GetComponent<Visible>().MakeInvisible();           
        }
    }
    
    
    
    
    
    public void MakeVisibleLVText(){
        GetComponentInChildren<BattleNextDisplay>().MakeVisible();
        GetComponentInChildren<BattleLVDisplay>().MakeVisible();
    }
    
    public void MakeInvisibleLVText(){
        // GetXPRemaining reports 0 while this is set, until StartBattle clears it.
        dontdisplaynext=true;
        ResetTempLV();
        GetComponentInChildren<BattleNextDisplay>().Deactivate();
        GetComponentInChildren<BattleNextDisplay>().MakeInvisible();
        GetComponentInChildren<BattleLVDisplay>().MakeInvisible();
    }
    
    public void MakeVisible(){
        isvisible=true;
        GetComponent<MeshRenderer>().enabled=true;
        GetComponentInChildren<HealthBar>().MakeVisible();
        GetComponentInChildren<BattleNextDisplay>().Activate();
        UpdateVisibleHyper();
    }
    
    public void NewLV(){
        GetComponentInChildren<XPBarStart>().NewLV();
    }

    public void DisplayNext(){
        GetComponentInChildren<BattleNextDisplay>().DisplayNext();
    }
    
    public void ActivateXPBarNew(int slot, float clip){
        GetComponentInChildren<XPBarNew>().StartBattle(slot,clip);
    }
    
    public int GetXPRemaining(){
        int temp=0;
        // Uses the slot derived from the object name, not whichslot.
        string tempneeded=theBattle.GetComponent<Battle>().partytag[GetSlot()];
        if (tempneeded!=string.Empty){
            temp=GameObject.Find(tempneeded).GetComponent<MyCharacter>().NextXP - 
            GameObject.Find(tempneeded).GetComponent<MyCharacter>().xp;
        }
        
        // For example, NextXP 120 and xp 85 give 35; an empty tag or a set dontdisplaynext gives
        // 0.
        if (dontdisplaynext){
            temp=0;
        }
        return temp;
    }
    
    public void ResetTempLV(){
        GetComponentInChildren<XPBarNew>().Reset();
    }
    
    public int GetTempLV(){
        int temp=0;
        temp = GetComponentInChildren<XPBarNew>().currentlv;
        return temp;
    }

    public void LVUp(){
        GetComponentInChildren<BattleNextDisplay>().LVUp();
    }
    
    public int GetSlot(){
        // Returns 0 for any name outside MyBattlePortrait0 to 3, so slot 0 and an unrecognised
        // name give the same result.
        int temp=0;
        for (int x=0;x<4;x++){
            if (name=="MyBattlePortrait"+x.ToString()){
                temp=x;
            }            
        }
        return temp;
    }
    
    public void MakeInvisible(){
        isvisible=false;
        GetComponent<MeshRenderer>().enabled=false;
        GetComponentInChildren<HealthBar>().MakeInvisible();
        GetComponentInChildren<BattleHeart>().MakeInvisible();
        MakeInvisibleHyper();
        GetComponentInChildren<XPBarStart>().MakeInvisible();
        GetComponentInChildren<XPBarNew>().MakeInvisible();
        MakeInvisibleLVText();
    }
    
    public void CurrentTurn(){
        // Reads the tag straight from the party list instead of waiting for Update to refresh
        // whichchar.
        whichchar = theBattle.GetComponent<Battle>().partytag[whichslot];
        if (charname!=string.Empty){
            if (GameObject.Find(whichchar).GetComponent<MyCharacter>().HasHyper()){
                ishyperactive=true;
            } else {
                ishyperactive=false;
            }
            // Negative HP means desperate and takes priority over hyper. The IsPlaying checks keep
            // repeated calls from restarting a clip that is already running.
            if (GameObject.Find(whichchar).GetComponent<MyCharacter>().HP < 0){
                if (!anim.IsPlaying(charname + " Desperate Turn")){
                    temp = charname;
                    anim.Play(charname + " Desperate Turn");
                }
            } else if (ishyperactive){
                if (!anim.IsPlaying(charname+" Hyper")){
                    temp = charname;
                    anim.Play(charname + " Hyper");
                }
            } else {
                if (!anim.IsPlaying(charname+" Turn")){
                    temp = charname;
                    anim.Play(charname + " Turn");
                }
            }
        }
    }
    
    public void EndTurn(){
        // Returns any turn clip to a resting clip. A desperate turn ends on Dead, Desperate or the
        // base clip, according to HP at that moment.
        if (charname!=string.Empty){
            if (anim.IsPlaying(charname + " Turn")){
                anim.Play(charname);
            }
            if (anim.IsPlaying(charname + " Hyper")){
                anim.Play(charname);
            }
            if (anim.IsPlaying(charname + " Desperate Turn") && charname!=string.Empty){
                if (GameObject.Find(whichchar).GetComponent<MyCharacter>().HP==0){
                    anim.Play(charname + " Dead");
                }else if (GameObject.Find(whichchar).GetComponent<MyCharacter>().HP < 0){
                    anim.Play(charname + " Desperate");
                }else {
                    anim.Play(charname);
                }
            }
        }
    }
    
    public void UpdateForHealth(int currenthp){
        if (charname!=string.Empty){
            // HP above, below and exactly at zero map to the base, Desperate and Dead clips.
            if (currenthp>0){
                anim.Play(charname);
            }
            if (currenthp<0){
                anim.Play(charname + " Desperate");
            }
            if (currenthp==0){
                anim.Play(charname + " Dead");
            }
        }
    }
    
    public void XPPortrait(){
        GetComponentInChildren<HealthBar>().MakeInvisible();
        GetComponentInChildren<BattleHPDisplay>().MakeInvisible();
        GetComponentInChildren<BattleEnergyDisplay>().MakeInvisible();
        MakeInvisibleHyper();
        // Hides the combat displays and pips before switching to the XP clip, which plays only
        // when it is not already running.
        if (charname!=string.Empty && !anim.IsPlaying(charname + " XP")){
            anim.Play(charname + " XP");
        }
    }
    
    public void GrayPortrait(){
        // Like LVUpPortrait, this starts the clip only when it is not already playing.
        if (!anim.IsPlaying(charname + " Gray")){
            anim.Play(charname + " Gray");
        }
    }
    
    public void LVUpPortrait(){
        if (!anim.IsPlaying(charname + " LV-Up")){
            anim.Play(charname + " LV-Up");
        }
    }
    
    void Update () {
        // A whichslot of -1 stops polling, so the portrait keeps its current character.
        if (whichslot!=-1){
            string newchar = theBattle.GetComponent<Battle>().partytag[whichslot];
            if (newchar!=whichchar){
                whichchar=newchar;
                if (whichchar!=string.Empty){
                    // The character object is found by its tag name, and its myname becomes the
                    // prefix for every clip name.
                    charname = GameObject.Find(whichchar).GetComponent<MyCharacter>().myname;
                    anim.Play(charname);
                    GetComponentInChildren<BattleHPDisplay>().whichchar=whichchar;
                    GetComponentInChildren<BattleEnergyDisplay>().whichchar=whichchar;
                }
            }
        }
        // Acts only while the mesh is enabled, so hiding runs once per change and not every frame.
        if (whichchar==string.Empty){
            if (GetComponent<MeshRenderer>().enabled){
                MakeInvisible();
                GetComponentInChildren<BattleHPDisplay>().MakeInvisible();
                GetComponentInChildren<BattleEnergyDisplay>().MakeInvisible();
            }
        } else {
            // During the Victory submode visibility is left as it is.
            if (theMain.GetComponent<GameController>().submode!="Victory"){
                if (theMain.GetComponent<GameController>().mode!="Battle"){
                    if (GetComponent<MeshRenderer>().enabled){
                        MakeInvisible();
                        GetComponentInChildren<BattleHPDisplay>().MakeInvisible();
                        GetComponentInChildren<BattleEnergyDisplay>().MakeInvisible();
                    }
                } else {
                    // MakeVisible also refreshes the hyper pips, and this branch additionally
                    // shows the HP and energy displays.
                    if (whichchar!=string.Empty && GetComponent<MeshRenderer>().enabled==false){
                        MakeVisible();
                        GetComponentInChildren<BattleHPDisplay>().MakeVisible();
                        GetComponentInChildren<BattleEnergyDisplay>().MakeVisible();
                    }
                }
            }
        }
        
        
        
    }
    
    

}
