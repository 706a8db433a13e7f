/*
 * Shows a heart marker tied to one of four character sprites during battle and picks its animation
 * every frame. Start binds the character and sprite components from the object chosen by
 * whichchar, plus the game controller. MakeVisible and MakeInvisible switch the mesh on or off and
 * set the isactive flag that Update reads.
 */
using UnityEngine;

public class BattleHeart : MonoBehaviour {

    public int whichchar;
    public bool isactive;
    public MyCharacter theCharacter;
    public CharSprite theCharSprite;
    GameController theMain;

    void Start () {
        // Values outside 0 to 3 match no case, so both fields keep whatever the Inspector
        // assigned.
        switch (whichchar){
        case 0:
            theCharacter = GameObject.Find("Sprite0").GetComponent<MyCharacter>();
            theCharSprite = GameObject.Find("Sprite0").GetComponent<CharSprite>();
            break;
        case 1:
            theCharacter = GameObject.Find("Sprite1").GetComponent<MyCharacter>();
            theCharSprite = GameObject.Find("Sprite1").GetComponent<CharSprite>();
            break;
        case 2:
            theCharacter = GameObject.Find("Sprite2").GetComponent<MyCharacter>();
            theCharSprite = GameObject.Find("Sprite2").GetComponent<CharSprite>();
            break;
        case 3:
            theCharacter = GameObject.Find("Sprite3").GetComponent<MyCharacter>();
            theCharSprite = GameObject.Find("Sprite3").GetComponent<CharSprite>();
            break;
        }
        theMain = GameObject.Find("GameControl").GetComponent<GameController>();
    }

    public void MakeVisible(){
        GetComponent<MeshRenderer>().enabled=true;
        isactive=true;
    }
    
    public void MakeInvisible(){
        GetComponent<MeshRenderer>().enabled=false;
        isactive=false;
    }
    
    void Update () {
        if (isactive){
            // With no character bound, an active heart keeps whatever animation it last started.
            if (theCharacter!=null){
                if (theCharSprite.teamposition!=-1) {    
                    // Death and the end-of-battle submodes are checked before Unstoppable, so a
                    // fallen character never shows the halo.
                    if (theCharacter.HP==0 || theMain.submode=="Victory" || theMain.submode=="EndBattle StartFade"){
                        GetComponent<BasicAnimation>().StartAnimation("Invisible");
                    }  else if (theCharacter.HasIndividualEffect("Unstoppable") && theCharacter.HP!=0){
                        GetComponent<BasicAnimation>().StartAnimation("Halo");
                    }else {
                        GetComponent<BasicAnimation>().StartAnimation("Heart");
                    }
                }else {
                    GetComponent<BasicAnimation>().StartAnimation("Invisible");
                }
            }
        }else {
            GetComponent<BasicAnimation>().StartAnimation("Invisible");
        }
    }
}
