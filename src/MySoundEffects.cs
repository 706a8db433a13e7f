/*
 * Plays the game's sound effects through the one AudioSource on this GameObject. It picks a clip
 * either by a string key or by an integer index, and sets the volume from a level stored in the
 * GameController's storyint[22]. The string overload of PlaySoundEffect turns its first group of
 * keys into integer indices for the int overload and sends the rest straight to PlayOneShot, so
 * both paths end in PlayOneShot, which also records startTime. isPlaying and StopSoundEffect use
 * that single timestamp to decide whether to stop the source. KillEnemy and PlayHyper limit how
 * often their sounds play through killtimer and hypertimer, which Update counts down to zero each
 * frame.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))] public class MySoundEffects : MonoBehaviour {

	/// <summary>
	/// Time.time at the most recent PlayOneShot call, whatever clip it played. It is one value for
	/// the whole component, so isPlaying compares every clip's length against the start of the last
	/// sound played rather than against the start of that clip.
	/// </summary>
	float startTime = 0f;
	/// <summary>
	/// None of these public clips is assigned in this code; they are serialized fields, so their
	/// values come from the Unity Inspector. swordclash is index 0, reached by the key "Battle
	/// Start", and titlestart is index 4, reached by "Title Start".
	/// </summary>
	public AudioClip swordclash, titlestart;
	/// <summary>
	/// AlyssaBash is index 22 ("Alyssa Bash"). The clips from AlyssaDrown to AlyssaKnockOut mostly
	/// go through the index table (Drown 5, DrownHit 6, Laser 7, LaserHit 8, Inspire 24, Rest 25,
	/// FirstAid 31, InspireCast 53, KnockOut 76). AlyssaFirstAidHit is played directly under
	/// "Alyssa First Aid Hit".
	/// </summary>
	public AudioClip AlyssaBash;
	public AudioClip AlyssaDrown;
	public AudioClip AlyssaDrownHit;
    public AudioClip AlyssaLaser;
    public AudioClip AlyssaLaserHit;
	public AudioClip AlyssaInspire;
	public AudioClip AlyssaRest;
    public AudioClip AlyssaFirstAid;
    public AudioClip AlyssaFirstAidHit;
    public AudioClip AlyssaInspireCast;
    public AudioClip AlyssaKnockOut;
	/// <summary>
	/// The Alyssa clips from AlyssaAllOut to AlyssaTyphoon have no index. Their string keys are the
	/// field names written without spaces, for example "AlyssaAllOut".
	/// </summary>
	public AudioClip AlyssaAllOut;
	public AudioClip AlyssaDataStorm;
	public AudioClip AlyssaDelegate;
	public AudioClip AlyssaFinalBlow;
	public AudioClip AlyssaHeroineAura;
	public AudioClip AlyssaPacifistSmash;
	public AudioClip AlyssaRally;
	public AudioClip AlyssaRevive;
	public AudioClip AlyssaSpySense;
	public AudioClip AlyssaSurpriseStash;
	public AudioClip AlyssaTyphoon;
	
	/// <summary>
	/// Each clip in this block is played under a key equal to its field name, including the four
	/// without the Arete prefix ("PurityField", "PurityFieldHit", "StasisField", "Supercharge").
	/// None of them has an integer index.
	/// </summary>
	public AudioClip AreteAcidVial;
    public AudioClip AreteAcidVialHit;
    public AudioClip AreteActivate;
    public AudioClip AreteAlchemize;
    public AudioClip AreteChillVial;
    public AudioClip AreteChillVialHit;
    public AudioClip AreteDebug;
    public AudioClip AreteDismantle;
    public AudioClip AreteEyeBeamCast;
    public AudioClip AreteEyeBeamHit;
    public AudioClip AreteFreezeRay;
    public AudioClip AreteFreezeRayHit;
    public AudioClip AreteMolotov;
    public AudioClip AreteMolotovHit;
    public AudioClip AreteMutate;
    public AudioClip AreteNuke;
    public AudioClip AreteNukeHit;
    public AudioClip PurityField;
    public AudioClip PurityFieldHit;
    public AudioClip StasisField;
    public AudioClip Supercharge;
    public AudioClip AreteVivaLaRevolution;
	
	/// <summary>
	/// ChahnFocus, ChahnHealBlaster, ChahnPistol and ChahnRest are indices 9 to 12, and
	/// ChahnPurificationTorch is 29, all reached by spaced keys such as "Chahn Focus". ChahnFortify
	/// and ChahnPickMeUp have no index and are played under "Chahn Fortify" and "Chahn Pick Me Up".
	/// </summary>
	public AudioClip ChahnFocus;
    public AudioClip ChahnHealBlaster;
    public AudioClip ChahnPistol;
    public AudioClip ChahnRest;
    public AudioClip ChahnPurificationTorch;
    public AudioClip ChahnFortify; 
    public AudioClip ChahnPickMeUp;
	
	/// <summary>
	/// Each Clarke clip is played directly under a key equal to its field name, such as
	/// "ClarkeRocketBoot". None of them has an integer index.
	/// </summary>
	public AudioClip ClarkeRocketBoot;
	public AudioClip ClarkeChillax;
	public AudioClip ClarkeDanceOff;
	public AudioClip ClarkeDanceParty;
	public AudioClip ClarkeElectrify;
	public AudioClip ClarkeGlitch;
	public AudioClip ClarkeJazzHands;
	public AudioClip ClarkeJitterbug;
	public AudioClip ClarkeKick;
	public AudioClip ClarkeMortify;
	public AudioClip ClarkeOilSpill;
	public AudioClip ClarkeOilSpillHit;
	public AudioClip ClarkeParaPara;
	public AudioClip ClarkePettyTheft;
	public AudioClip ClarkeSaveQuit;
	public AudioClip ClarkeSelfDestruct;
	public AudioClip ClarkeSpinSpinSpin;
	public AudioClip ClarkeTooCool;
	public AudioClip ClarkeWaltz;
	
	/// <summary>
	/// This second group of Chahn clips uses unspaced keys equal to the field names, for example
	/// "ChahnSniper". The first Chahn group above uses spaced keys, so the same character needs
	/// both key styles.
	/// </summary>
	public AudioClip ChahnArsenalMaelstrom;
	public AudioClip ChahnEnthusiasm;
	public AudioClip ChahnExplosion;
	public AudioClip ChahnOrbitalAssault;
	public AudioClip ChahnPsionicSuppress;
	public AudioClip ChahnReviveRay;
	public AudioClip ChahnSealingRitual;
	public AudioClip ChahnSharing;
	public AudioClip ChahnSilverBullets;
	public AudioClip ChahnSniper;
	public AudioClip ChahnUnleashed;
	
	/// <summary>
	/// DaveConfound (13), DaveRest (15), DaveZap (16), DavePatch (27) and DaveGrind (30) go through
	/// the index table. DaveTroll and DaveSystemCrash are played directly under "Dave Troll" and
	/// "Dave System Crash".
	/// </summary>
	public AudioClip DaveConfound;
    public AudioClip DaveRest;
    public AudioClip DaveZap;
    public AudioClip DavePatch;
    public AudioClip DaveGrind;
	public AudioClip DaveTroll;
	public AudioClip DaveSystemCrash;
	
	/// <summary>
	/// These Dave clips are keyed by their exact field names, capitals included, for example
	/// "DaveDDOS" and "DavePWN". String matching is case-sensitive, so "DaveDdos" plays nothing.
	/// </summary>
	public AudioClip DaveBandwidth;
	public AudioClip DaveBreach;
	public AudioClip DaveBufferZone;
	public AudioClip DaveCheatCode;
	public AudioClip DaveDDOS;
	public AudioClip DaveFAQ;
	public AudioClip DaveInTheZone;
	public AudioClip DaveNull;
	public AudioClip DavePWN;
	public AudioClip DaveReboot;
	public AudioClip DaveRNG;
	
	/// <summary>
	/// Each Finn clip is played under a key equal to its field name, for example
	/// "FinnFlawlessShotHit".
	/// </summary>
	public AudioClip FinnArrest;
	public AudioClip FinnBlindFire;
	public AudioClip FinnBurn;
	public AudioClip FinnCombust;
	public AudioClip FinnCoverFire;
	public AudioClip FinnDefenseStance;
	public AudioClip FinnEnergyWave;
	public AudioClip FinnEntrench;
	public AudioClip FinnFlawlessShot;
	public AudioClip FinnFlawlessShotHit;
	public AudioClip FinnHeatUp;
	public AudioClip FinnHide;
	public AudioClip FinnImpendingDoom;
	public AudioClip FinnMartyr;
	public AudioClip FinnSecondWind;
	public AudioClip FinnShoot;
	public AudioClip FinnStingingFly;
	
	/// <summary>
	/// Each Lauren clip is played under a key equal to its field name, for example
	/// "LaurenMicrophowned".
	/// </summary>
	public AudioClip LaurenAssassinate;
	public AudioClip LaurenCuttingWinds;
	public AudioClip LaurenDesperateStab;
	public AudioClip LaurenDisable;
	public AudioClip LaurenMesmerize;
	public AudioClip LaurenMicDrop;
	public AudioClip LaurenMicrophowned;
	public AudioClip LaurenOpeningSlash;
	public AudioClip LaurenPlague;
	public AudioClip LaurenRest;
	public AudioClip LaurenSirenShriek;
	public AudioClip LaurenSnakeStrike;
	public AudioClip LaurenSoloAct;
	public AudioClip LaurenSoulStealer;
	public AudioClip LaurenSpotlight;
	public AudioClip LaurenSuddenStab;
	public AudioClip LaurenSwiftBreeze;
	public AudioClip LaurenTornado;
	
	/// <summary>
	/// The Orson clips are played under keys equal to their field names. The "...Hit" variants are
	/// separate clips with their own keys.
	/// </summary>
	public AudioClip OrsonAccuse;
	public AudioClip OrsonAnvilDrop;
	public AudioClip OrsonAnvilDropHit;
	public AudioClip OrsonAstralize;
	public AudioClip OrsonBlizzard;
	public AudioClip OrsonChant;
	public AudioClip OrsonFireball;
	public AudioClip OrsonFireballHit;
	public AudioClip OrsonGaeasRage;
	public AudioClip OrsonGravityBlast;
	public AudioClip OrsonGravityBlastHit;
	public AudioClip OrsonGumshoeShift;
	public AudioClip OrsonLightningBolt;
	public AudioClip OrsonMeteor;
	public AudioClip OrsonNetherTendrils;
	public AudioClip OrsonShadowShift;
	public AudioClip OrsonSpectralShot;
	public AudioClip OrsonSpiritWalk;
	public AudioClip OrsonSpiritWalkHit;
	public AudioClip OrsonTempest;
	public AudioClip OrsonUltimateCurse;
	public AudioClip OrsonWindSlice;
	public AudioClip OrsonWindSliceHit;
	
	/// <summary>
	/// Program clips are keyed by their field names, for example "ProgramAquaBlade". The cases for
	/// ProgramAlliance and ProgramDivineBolt sit after the Zxorv cases in the string switch, not
	/// with the other Program cases.
	/// </summary>
	public AudioClip ProgramAquaBlade;
	public AudioClip ProgramArrest;
	public AudioClip ProgramBlackHole;
	public AudioClip ProgramBlock;
	public AudioClip ProgramBoo;
	public AudioClip ProgramBrains;
	public AudioClip ProgramCheatCode;
	public AudioClip ProgramCleanse;
	public AudioClip ProgramComet;
	public AudioClip ProgramCorrodingBite;
	public AudioClip ProgramCrush;
	public AudioClip ProgramDanceParty;
	public AudioClip ProgramDarkMist;
	public AudioClip ProgramDelegate;
	public AudioClip ProgramDeputize;
	public AudioClip ProgramDrench;
	public AudioClip ProgramEarthquake;
	public AudioClip ProgramElecBlade;
	public AudioClip ProgramFlameBlade;
	public AudioClip ProgramFrozenBlade;
	public AudioClip ProgramGodMode;
	public AudioClip ProgramGoldAvalanche;
	public AudioClip ProgramGoldBlast;
	public AudioClip ProgramGraniteBlade;
	public AudioClip ProgramIncinerate;
	public AudioClip ProgramInspire;
	public AudioClip ProgramLaugh;
	public AudioClip ProgramLightningBolt;
	public AudioClip ProgramMegaBash;
	public AudioClip ProgramMeteor;
	public AudioClip ProgramMolotov;
	public AudioClip ProgramPatch;
	public AudioClip ProgramPlague;
	public AudioClip ProgramPrank;
	public AudioClip ProgramPrepare;
	public AudioClip ProgramRegenerate;
	public AudioClip ProgramRevive;
	public AudioClip ProgramRNG;
	public AudioClip ProgramRustWave;
	public AudioClip ProgramSeaWall;
	public AudioClip ProgramSealingRitual;
	public AudioClip ProgramSelfMotivate;
	public AudioClip ProgramShareLife;
	public AudioClip ProgramSnakeStrike;
	public AudioClip ProgramSurpriseStash;
	public AudioClip ProgramSwipe;
	public AudioClip ProgramVoidBlast;
	public AudioClip ProgramWindBlade;
	public AudioClip ProgramZap;
	public AudioClip ProgramAlliance;
	public AudioClip ProgramDivineBolt;
	
	/// <summary>
	/// Each Unite clip is played under a key equal to its field name, for example "UniteLANParty".
	/// </summary>
	public AudioClip UniteStarStorm;
	public AudioClip UniteWaterCannon;
	public AudioClip UniteGroovin;
	public AudioClip UniteLANParty;
	public AudioClip UniteForceField;
	public AudioClip UniteDuet;
	public AudioClip UniteSpyAndSleuth;
	public AudioClip UniteHarmony;
	public AudioClip UniteDoubleTeam;
	public AudioClip UniteDoOrDie;
	
	/// <summary>
	/// The Psybe clips are keyed by their field names, with one exception: PsybeHypercharge is
	/// reached by "PsybeHyperCharge", with a capital C that the field name lacks.
	/// </summary>
	public AudioClip PsybeAvatar;
	public AudioClip PsybeBalance;
	public AudioClip PsybeBriskSong;
	public AudioClip PsybeCacophony;
	public AudioClip PsybeCrescendo;
	public AudioClip PsybeDigest;
	public AudioClip PsybeEarthquake;
	public AudioClip PsybeExoskeleton;
	public AudioClip PsybeHiveMind;
	public AudioClip PsybeHiveMindHit;
	public AudioClip PsybeHyperAwareness;
	public AudioClip PsybeHypercharge;
	public AudioClip PsybePainSong;
	public AudioClip PsybePainSongHit;
	public AudioClip PsybeRebirthSong;
	public AudioClip PsybeShareLife;
	public AudioClip PsybeSlash;
	public AudioClip PsybeSonicScream;
	public AudioClip PsybeUnifiedDefense;
	public AudioClip PsybeUnifiedOffense;
	public AudioClip PsybeWireless;
	
	/// <summary>
	/// The eight clips from SueBoloPunch to SueUpperCut use spaced keys such as "Sue Bolo Punch",
	/// and SueUpperCut is reached by "Sue Uppercut" with a lowercase c. From SueAdjustTie on, the
	/// keys are the unspaced field names.
	/// </summary>
	public AudioClip SueBoloPunch;
	public AudioClip SueCounter;
	public AudioClip SueFacePunch;
	public AudioClip SueFeint;
	public AudioClip SueRockSolid;
	public AudioClip SueShowboat;
	public AudioClip SueTaunt;
	public AudioClip SueUpperCut;
	public AudioClip SueAdjustTie;
	public AudioClip SueAvengeMe;
	public AudioClip SueBelowTheBelt;
	public AudioClip SueBumRush;
	public AudioClip SueBumRushHit;
	public AudioClip SueCallInAFavor;
	public AudioClip SueCallInAFavorHit;
	public AudioClip SueCombo;
	public AudioClip SueGroundSlam;
	public AudioClip SueLaugh;
	public AudioClip SueTurnabout;
	
	/// <summary>
	/// DaveEnviroHackIntro is index 14 ("Dave Enviro Hack Intro"), EnviroHackJungle is 20 and
	/// EnviroHackLab is 21, all reached through the index table.
	/// </summary>
	public AudioClip DaveEnviroHackIntro;
	public AudioClip EnviroHackJungle;
	public AudioClip EnviroHackLab;
	
	/// <summary>
	/// Each Zxorv clip is played under a key equal to its field name, for example
	/// "ZxorvSnowBreathHit".
	/// </summary>
	public AudioClip ZxorvAcidCloud;
	public AudioClip ZxorvAcidCloudHit;
	public AudioClip ZxorvBloodlust;
	public AudioClip ZxorvBrinkOfDefeat;
	public AudioClip ZxorvBrutalize;
	public AudioClip ZxorvCorneredBeast;
	public AudioClip ZxorvCut;
	public AudioClip ZxorvDieOrDie;
	public AudioClip ZxorvFreezingTouch;
	public AudioClip ZxorvHotBlooded;
	public AudioClip ZxorvInfect;
	public AudioClip ZxorvInfectHit;
	public AudioClip ZxorvInjection;
	public AudioClip ZxorvInsultAndInjury;
	public AudioClip ZxorvMincemeat;
	public AudioClip ZxorvRiskyAssault;
	public AudioClip ZxorvSnowBreath;
	public AudioClip ZxorvSnowBreathHit;
	public AudioClip ZxorvSubZero;

	
	/// <summary>
	/// ItemPoisonMist (17), ItemShieldBreaker (18) and ItemUse (19) go through the index table. The
	/// other item clips are played directly under spaced keys such as "Item Aegis" and "Item Pain
	/// Pill".
	/// </summary>
	public AudioClip ItemPoisonMist;
	public AudioClip ItemShieldBreaker;
	public AudioClip ItemAegis;
	public AudioClip ItemSunglasses;
	public AudioClip ItemPotion;
	public AudioClip ItemPainPill;
	public AudioClip ItemHyperizer;
	public AudioClip ItemBuffz;
	public AudioClip ItemUse;
	
	/// <summary>
	/// Breather is index 23, AbsorbShield is 26 and VoidBullet is 28, reached by "Breather",
	/// "Absorb Shield" and "Void Bullet".
	/// </summary>
	public AudioClip Breather, AbsorbShield, VoidBullet;
	/// <summary>
	/// Index 52, reached by the key "Chahn Heal Wave".
	/// </summary>
	public AudioClip ChahnHealWave;
	/// <summary>
	/// These are played directly under "Alchemize", "Block", "Hide", "Murder" and "Solid Stance".
	/// They are separate fields from AreteAlchemize, ProgramBlock and FinnHide, which have their
	/// own keys.
	/// </summary>
	public AudioClip Alchemize, Block, Hide, Murder,SolidStance;
	/// <summary>
	/// Enemy clips reached through the index table: FlowerAttack 32, BeastAttack 33, BeastRoar 34,
	/// FrogAttack 35, FrogBubbles 36, SlimeGoop 37, InfectedSecurityBotAttack 38, InfectorAttack
	/// 39, MutantBirdAttack 40, MutantBirdSpeedUp 41, MutantTurretAttack 42, SkeletonBeastAttack
	/// 43, SecurityBotAttack 44, SlimeAttack 45, SlimeGoopTarget 46 and BeastDieDarkStory 49.
	/// </summary>
	public AudioClip FlowerAttack, FrogAttack, FrogBubbles, SlimeAttack,SlimeGoopTarget;
	public AudioClip SlimeGoop, MutantBirdAttack,MutantBirdSpeedUp,MutantTurretAttack;
	public AudioClip SkeletonBeastAttack, BeastAttack,BeastRoar,InfectedSecurityBotAttack;
	public AudioClip InfectorAttack,SecurityBotAttack;
	public AudioClip BeastDieDarkStory, InfectorTransformRobot;
	/// <summary>
	/// The HyperBeast and SteeleDragon clips have no index and are played directly under spaced
	/// keys such as "Hyper Beast Slam" and "Steele Dragon Attack A".
	/// </summary>
	public AudioClip HyperBeastSlam, HyperBeastSwipe, HyperBeastDie;
	public AudioClip SteeleDragonAttackA, SteeleDragonAttackB;
	/// <summary>
	/// StartHyper is index 47, played by PlayHyper. EnemyDie is 48, played by KillEnemy and by
	/// "Enemy Die". TreasureChestOpen is 50, reached by the key "Open Chest".
	/// </summary>
	public AudioClip StartHyper,EnemyDie, TreasureChestOpen;
	/// <summary>
	/// The cursor clips are indices 54 to 59 in declaration order. LVUpSound is 60, reached by the
	/// key "LV-Up" with its hyphen.
	/// </summary>
	public AudioClip CursorMove, CursorConfirm, CursorCancel, CursorMoveMenu, CursorConfirmMenu, CursorCancelMenu, LVUpSound;
	/// <summary>
	/// These are played directly under "Store Buy", "Save Game" and "Load Game".
	/// </summary>
	public AudioClip StoreBuy, SaveGame, LoadGame;
	public AudioClip DaveHackStory;
	/// <summary>
	/// dooropen (1), scientistdie (2) and treefall (3), together with swordclash (0), are the only
	/// clips StopSoundEffect checks.
	/// </summary>
	public AudioClip dooropen, scientistdie, treefall;
	
	/// <summary>
	/// GrapHookFire is 73, GrapHookLand is 74 and DefuseBomb is 75. MetalHatchOpen has no index and
	/// is played under "Metal Hatch Open".
	/// </summary>
	public AudioClip GrapHookFire, GrapHookLand, DefuseBomb, MetalHatchOpen;
	/// <summary>
	/// The Groff clips are indices 62 to 69, with GroffThrowEnterMech reached by the shorter key
	/// "Groff Throw Mech". RuffianAttackA is 70 and RoboDogAttack is 72.
	/// </summary>
	public AudioClip GroffThrowEnterMech, GroffDefeat,GroffEscape,GroffStyleUp,GroffMechAttackA,GroffMechAttackB,GroffEnrage,GroffAttack, RuffianAttackA, RoboDogAttack;
	/// <summary>
	/// These are played directly, mostly under spaced forms of their names. TransformoAttack is
	/// reached by "Transformo Bot Attack" and CleanerRinse by "Cleaner Rinse Cycle".
	/// </summary>
	public AudioClip AgentBladeAttack, AgentGunAttack, FlyingSentryAttack, RobotAgentSpin, FactoryDefenseTurretAttack, TellyAttack,TransformoAttack,CleanerAttack,CleanerRinse,ClawGrab,ClawSqueeze,OverseerAttack,OverseerSummon,BoobTube,TransformoBlend;
	/// <summary>
	/// A shared pool of generic effects, each keyed by its exact field name. Numbered names such as
	/// Barf1 and Barf2 are separate clips with their own keys, not volume or pitch variants that
	/// this code picks between.
	/// </summary>
	public AudioClip AcidSplash, AcidSplash1,Barf,Barf1,Barf2,BarfRobot,BarfRobot1,BiteFlesh,BiteFlesh1,BiteGoo,BiteGoo1,BiteMetal,BiteMetal2,BiteMetal3,BladesAppearSlash, BuffGeneric,BuffGeneric1;
    public AudioClip BulletFireGeneric,ChargeSpearFlesh,ChargeSpearMetal,ChestGhost,DebuffGeneric,DebuffGeneric1,DebuffGeneric2,DebuffStat,DebuffStat1,DrillStab,DrillStab1,ElectricWeb;
    public AudioClip Extinguisher,Extinguisher1,FireWave,FireWave1,FleshGutsPuncture, FleshGutsPuncture1, FleshGutsPuncture2, FourShot, FourShot1;
    public AudioClip GasCloudGeneric,AbsorbElectricity, AbsorbElectricity1, AbsorbElectricity2, BurningFire, CastHexLarge, CastHexSmall; 
    public AudioClip GenericElectrification,GenericElectrification1,GenericExplosion,GenericExplosionElectric,GenericExplosionPlasma,FireballCast,FireballCast1,FireballCast2,GoopyElectricSpell;
    public AudioClip GoopyElectricSpell1,HexSpark,IceBlast,LightningBoltCrash,SwirlingIce,SwirlingIce1,ThickGoopySplash, ThickGoopySplash1,HealGeneric,HeavyAxeRocketSlash,HeavyAxeSlash;
    public AudioClip HeavyClawScratch, HeavySwordRocketSlash,ElectricBaton,ElectricBaton1,ElectricBaton2,HitPole,HitPole1,HitPole2,HitPole3,HitPole4,HitPole5;
    public AudioClip HitWhip,HitWhip1,IceSmash,LargeLaser,LargeLaser1,LaserBeamLarge,LaserBeamLarge1,LaserBeamLarge2,LaserBeamLarge3,LaserBeamLargeLoop,LaserRifle,LaserRifle1,LaserRifle2;
    public AudioClip LaserShieldAppear,LaserShieldAppear1,LaserShieldAppear2,LaserSwordSlash,LaserSwordSlash1,LaserSwordSlash2,MediumClawScratch,MediumClawScratch1,MediumClawScratch2;
    public AudioClip MetalClampLarge,MetalClampLarge1,MetalClampSmall,MetalClampSmall1,MetalSmash,MetalSmash1,MetalSmash2,MetalSmash3,MetalSmash4,MetalSmash5,PhaseOut,PhaseOut1,PistolShot;
    public AudioClip PistolShot1,PlasmaExplosion,PlasmaExplosion1,RobotWolfHowl,RobotWolfHowl1,RobotWolfBuff,RockSmash,RockSmash1,RockSmash3,RockSmash4;
    public AudioClip ShotgunCannonLaser,ShotgunCannonLaser1,ShotgunShot,ShotgunShot1,SmallLaser,SmallLaser1,SpearFlesh,SpearMetal,SpearMetal1,SwordRip,SwordRip1;
    public AudioClip TentaclePierce,TentaclePierce1,TentaclePierce2,TentaclePortal,Throw,Throw1,Throw2,TwoShot,TwoShot1,WaterFlapping,WaterFlapping1;

	/// <summary>
	/// Assigned in Start from the "GameControl" object. Every play call reads storyint[22] from it,
	/// so it must be set before the first sound.
	/// </summary>
	public GameController theMain;
	/// <summary>
	/// Seconds left before KillEnemy may play EnemyDie again. Zero means idle; Update counts it
	/// down and clamps it at zero.
	/// </summary>
	public float killtimer = 0;
	/// <summary>
	/// Seconds left before PlayHyper may play StartHyper again. It follows the same countdown as
	/// killtimer in Update.
	/// </summary>
	public float hypertimer = 0;



	/// <summary>
	/// Unity calls Start once, before this component's first Update. Any theMain value set in the
	/// Inspector is replaced here, and a play call that comes before Start uses whatever theMain
	/// held beforehand.
	/// </summary>
	void Start(){
		// GameObject.Find matches the exact name and only active objects. If none is found it
		// returns null, and the GetComponent call on the next line then throws.
		GameObject theGameControl = GameObject.Find("GameControl");
		theMain = theGameControl.GetComponent<GameController>();
	}
	
	/// <summary>
	/// Passes 1.0f, but the int overload replaces it whenever storyint[22] is 0 to 3, so the
	/// player's setting decides the volume.
	/// </summary>
	public void PlaySoundEffect(int which){
		PlaySoundEffect(which, 1.0f);
	}
	
	/// <summary>
	/// Every play request ends here. PlayOneShot layers a new sound on the shared AudioSource
	/// without cutting earlier ones, and volume scales that one sound against the source's own
	/// volume.
	/// </summary>
	void PlayOneShot(AudioClip clip, float volume){
		// Fetches the AudioSource on every call. RequireComponent makes Unity add one when this
		// script is attached in the editor.
		GetComponent<AudioSource>().PlayOneShot(clip, volume);
		// Because this runs even at volume 0, a silent play still resets the timestamp that
		// isPlaying reads.
		startTime = Time.time; // keep track of when the clip started playing
	}
	
	/// <summary>
	/// Returns true while fewer than clip.length seconds have passed since the last PlayOneShot of
	/// any clip. Example: a 2.5 s clip with the last sound started at Time.time 10.0 gives true at
	/// 11.0 (1.0 &lt; 2.5) and false at 12.5 (2.5 &gt;= 2.5). Before anything has played, startTime
	/// is 0, so the answer depends only on whether Time.time is below the clip length.
	/// </summary>
	public bool isPlaying(AudioClip clip){
		if (Time.time - startTime >= clip.length)
			return false;
		else
			return true;
	}
	
	/// <summary>
	/// Passes 1.0f to the two-argument overload, which replaces it with the player's level when
	/// storyint[22] is 0 to 3.
	/// </summary>
	public void PlaySoundEffect(string which){
		PlaySoundEffect(which, 1.0f);
	}

	/// <summary>
	/// Looks up a clip by string key and plays it at the player's volume level. Keys in the first
	/// group are turned into indices and handed to PlaySoundEffect(int, float); the rest go
	/// straight to PlayOneShot.
	/// </summary>
	public void PlaySoundEffect(string which, float thevolume){
		
		// Turns the player's sound level into a volume: 0 gives full volume, 1 gives 0.6, 2 gives
		// 0.3 and 3 mutes. Any other value leaves the caller's volume as it is. Example:
		// storyint[22] == 2 with PlaySoundEffect("Door") plays dooropen at 0.3.
		switch (theMain.storyint[22]){
		    case (0):
		        thevolume = 1;
		        break;
		    case (1):
		        thevolume = 0.6f;
		        break;
		    case (2):
		        thevolume = 0.3f;
		        break;
		    case (3):
		        thevolume = 0;
		        break;
		}

		// C# string switches compare ordinally, so keys must match exactly, including case and
		// spaces. A key with no case falls through with no sound, no error and no change to
		// startTime.
		switch (which){
		// The cases from here to "Alyssa Knock Out" pass an integer index, and the int overload's
		// table picks the clip. Renumbering a case here means changing the matching case in
		// PlaySoundEffect(int, float) as well.
		case "Battle Start":
			PlaySoundEffect(0, thevolume);
			break;
		case "Door":
			PlaySoundEffect(1, thevolume);
			break;
		case "Scientist Die":
			PlaySoundEffect(2, thevolume);
			break;
		case "Tree Fall":
			PlaySoundEffect(3, thevolume);
			break;
		case "Title Start":
			PlaySoundEffect(4, thevolume);
			break;
		case "Alyssa Drown":
			PlaySoundEffect(5, thevolume);
			break;
		case "Alyssa Drown Hit":
			PlaySoundEffect(6, thevolume);
			break;
		case "Alyssa Laser":
			PlaySoundEffect(7, thevolume);
			break;
		case "Alyssa Laser Hit":
			PlaySoundEffect(8, thevolume);
			break;
		case "Chahn Focus":
			PlaySoundEffect(9, thevolume);
			break;
		case "Chahn Heal Blaster":
			PlaySoundEffect(10, thevolume);
			break;
		case "Chahn Pistol":
			PlaySoundEffect(11, thevolume);
			break;
		case "Chahn Rest":
			PlaySoundEffect(12, thevolume);
			break;
		case "Dave Confound":
			PlaySoundEffect(13, thevolume);
			break;
		case "Dave Enviro Hack Intro":
			PlaySoundEffect(14, thevolume);
			break;
		case "Dave Rest":
			PlaySoundEffect(15, thevolume);
			break;
		case "Dave Zap":
			PlaySoundEffect(16, thevolume);
			break;
		case "Item Poison Mist":
			PlaySoundEffect(17, thevolume);
			break;
		case "Item Shield Breaker":
			PlaySoundEffect(18, thevolume);
			break;
		case "Item Use":
			PlaySoundEffect(19, thevolume);
			break;
		case "Enviro Hack Jungle":
			PlaySoundEffect(20, thevolume);
			break;
		case "Enviro Hack Lab":
			PlaySoundEffect(21, thevolume);
			break;
		// Indices are not in field declaration order (AlyssaBash is 22, AlyssaDrown is 5). An
		// index is only a label that the two switches share.
		case "Alyssa Bash":
			PlaySoundEffect(22, thevolume);
			break;
		case "Breather":
			PlaySoundEffect(23, thevolume);
			break;
		case "Alyssa Inspire":
			PlaySoundEffect(24, thevolume);
			break;
		case "Alyssa Rest":
			PlaySoundEffect(25, thevolume);
			break;
		case "Absorb Shield":
			PlaySoundEffect(26, thevolume);
			break;
		case "Dave Patch":
			PlaySoundEffect(27, thevolume);
			break;
		case "Void Bullet":
			PlaySoundEffect(28, thevolume);
			break;
		case "Chahn Purification Torch":
			PlaySoundEffect(29, thevolume);
			break;
		case "Dave Grind":
			PlaySoundEffect(30, thevolume);
			break;
		case "Alyssa First Aid":
			PlaySoundEffect(31, thevolume);
			break;
		case "Alyssa First Aid Hit":
			// The one key in the indexed group that skips the int table and plays its clip
			// directly.
			PlayOneShot(AlyssaFirstAidHit, thevolume);
			break;
		case "Flower Attack":
			PlaySoundEffect(32, thevolume);
			break;
		case "Beast Attack":
			PlaySoundEffect(33, thevolume);
			break;
		case "Beast Roar":
			PlaySoundEffect(34, thevolume);
			break;
		case "Frog Attack":
			PlaySoundEffect(35, thevolume);
			break;
		case "Frog Bubbles":
			PlaySoundEffect(36, thevolume);
			break;
		case "Slime Goop":
			PlaySoundEffect(37, thevolume);
			break;
		case "Infected Security Bot Attack":
			PlaySoundEffect(38, thevolume);
			break;
		case "Infector Attack":
			PlaySoundEffect(39, thevolume);
			break;
		case "Mutant Bird Attack":
			PlaySoundEffect(40, thevolume);
			break;
		case "Mutant Bird SpeedUp":
			PlaySoundEffect(41, thevolume);
			break;
		case "Mutant Turret Attack":
			PlaySoundEffect(42, thevolume);
			break;
		case "Skeleton Beast Attack":
			PlaySoundEffect(43, thevolume);
			break;
		case "Security Bot Attack":
			PlaySoundEffect(44, thevolume);
			break;
		case "Slime Attack":
			PlaySoundEffect(45, thevolume);
			break;
		case "Slime Goop Target":
			PlaySoundEffect(46, thevolume);
			break;
		case "Start Hyper":
			PlaySoundEffect(47, thevolume);
			break;
		case "Enemy Die":
			PlaySoundEffect(48, thevolume);
			break;
		case "Beast Die Dark Story":
			PlaySoundEffect(49, thevolume);
			break;
		// The key does not match the field name: "Open Chest" leads through index 50 to
		// TreasureChestOpen.
		case "Open Chest":
			PlaySoundEffect(50, thevolume);
			break;
		case "Infector Transform Robot":
			PlaySoundEffect(51, thevolume);
			break;
		case "Chahn Heal Wave":
			PlaySoundEffect(52, thevolume);
			break;
		case "Alyssa Inspire Cast":
			PlaySoundEffect(53, thevolume);
			break;
		case "Cursor Move":
			PlaySoundEffect(54, thevolume);
			break;
		case "Cursor Confirm":
			PlaySoundEffect(55, thevolume);
			break;
		case "Cursor Cancel":
			PlaySoundEffect(56, thevolume);
			break;
		case "Cursor Move Menu":
			PlaySoundEffect(57, thevolume);
			break;
		case "Cursor Confirm Menu":
			PlaySoundEffect(58, thevolume);
			break;
		case "Cursor Cancel Menu":
			PlaySoundEffect(59, thevolume);
			break;
		// The key contains a hyphen ("LV-Up") and maps through index 60 to LVUpSound.
		case "LV-Up":
			PlaySoundEffect(60, thevolume);
			break;
		case "Dave Hack Story":
			PlaySoundEffect(61, thevolume);
			break;
		// The shorter key "Groff Throw Mech" maps through index 62 to GroffThrowEnterMech.
		case "Groff Throw Mech":
			PlaySoundEffect(62, thevolume);
			break;
		case "Groff Defeat":
			PlaySoundEffect(63, thevolume);
			break;
		case "Groff Escape":
			PlaySoundEffect(64, thevolume);
			break;
		case "Groff Style Up":
			PlaySoundEffect(65, thevolume);
			break;
		case "Groff Mech Attack A":
			PlaySoundEffect(66, thevolume);
			break;
		case "Groff Mech Attack B":
			PlaySoundEffect(67, thevolume);
			break;
		case "Groff Enrage":
			PlaySoundEffect(68, thevolume);
			break;
		case "Groff Attack":
			PlaySoundEffect(69, thevolume);
			break;
		case "Ruffian Attack A":
			PlaySoundEffect(70, thevolume);
			break;
		case "Ruffian Attack B":
			PlaySoundEffect(71, thevolume);
			break;
		case "Robo Dog Attack":
			PlaySoundEffect(72, thevolume);
			break;
		case "Grap Hook Fire":
			PlaySoundEffect(73, thevolume);
			break;
		case "Grap Hook Land":
			PlaySoundEffect(74, thevolume);
			break;
		case "Defuse Bomb":
			PlaySoundEffect(75, thevolume);
			break;
		case "Alyssa Knock Out":
			PlaySoundEffect(76, thevolume);
			break;
		// From here to the end, each key plays its clip directly with no index. A new sound added
		// in this style needs only a field and one case here.
		case "Chahn Fortify":
				PlayOneShot(ChahnFortify, thevolume);
				break;
		case "Chahn Pick Me Up":
				PlayOneShot(ChahnPickMeUp, thevolume);
				break;
		case "Dave System Crash":
				PlayOneShot(DaveSystemCrash, thevolume);
				break;
		case "Dave Troll":
				PlayOneShot(DaveTroll, thevolume);
				break;
		case "Sue Bolo Punch":
				PlayOneShot(SueBoloPunch, thevolume);
				break;
		case "Sue Counter":
				PlayOneShot(SueCounter, thevolume);
				break;
		case "Sue Face Punch":
				PlayOneShot(SueFacePunch, thevolume);
				break;
		case "Sue Feint":
				PlayOneShot(SueFeint, thevolume);
				break;
		case "Sue Rock Solid":
				PlayOneShot(SueRockSolid, thevolume);
				break;
		case "Sue Showboat":
				PlayOneShot(SueShowboat, thevolume);
				break;
		case "Sue Taunt":
				PlayOneShot(SueTaunt, thevolume);
				break;
		// The key "Sue Uppercut" has a lowercase c while the field is SueUpperCut; callers must
		// use the key.
		case "Sue Uppercut":
				PlayOneShot(SueUpperCut, thevolume);
				break;
		case "Hyper Beast Slam":
				PlayOneShot(HyperBeastSlam, thevolume);
				break;
		case "Hyper Beast Swipe":
				PlayOneShot(HyperBeastSwipe, thevolume);
				break;
		case "Hyper Beast Die":
				PlayOneShot(HyperBeastDie, thevolume);
				break;
		case "Steele Dragon Attack A":
				PlayOneShot(SteeleDragonAttackA, thevolume);
				break;
		case "Steele Dragon Attack B":
				PlayOneShot(SteeleDragonAttackB, thevolume);
				break;
		case "Metal Hatch Open":
				PlayOneShot(MetalHatchOpen, thevolume);
				break;
		case "Store Buy":
				PlayOneShot(StoreBuy, thevolume);
				break;
		case "Save Game":
				PlayOneShot(SaveGame, thevolume);
				break;
		case "Load Game":
				PlayOneShot(LoadGame, thevolume);
				break;
		case "Agent Blade Attack":
				PlayOneShot(AgentBladeAttack, thevolume);
				break;
		case "Agent Gun Attack":
				PlayOneShot(AgentGunAttack, thevolume);
				break;
		case "Flying Sentry Attack":
				PlayOneShot(FlyingSentryAttack, thevolume);
				break;
		case "Robot Agent Spin":
				PlayOneShot(RobotAgentSpin, thevolume);
				break;
		case "Factory Defense Turret Attack":
				PlayOneShot(FactoryDefenseTurretAttack, thevolume);
				break;
		case "Telly Attack":
				PlayOneShot(TellyAttack, thevolume);
				break;
		case "Boob Tube":
				PlayOneShot(BoobTube, thevolume);
				break;
		// Key and field differ: "Transformo Bot Attack" plays TransformoAttack.
		case "Transformo Bot Attack":
				PlayOneShot(TransformoAttack, thevolume);
				break;
		case "Transformo Blend":
				PlayOneShot(TransformoBlend, thevolume);
				break;
		case "Cleaner Attack":
				PlayOneShot(CleanerAttack, thevolume);
				break;
		// Key and field differ: "Cleaner Rinse Cycle" plays CleanerRinse.
		case "Cleaner Rinse Cycle":
				PlayOneShot(CleanerRinse, thevolume);
				break;
		case "Claw Grab":
				PlayOneShot(ClawGrab, thevolume);
				break;
		case "Claw Squeeze":
				PlayOneShot(ClawSqueeze, thevolume);
				break;
		case "Overseer Attack":
				PlayOneShot(OverseerAttack, thevolume);
				break;
		case "Overseer Summon":
				PlayOneShot(OverseerSummon, thevolume);
				break;
		case "Item Aegis":
				PlayOneShot(ItemAegis, thevolume);
				break;
		case "Item Sunglasses":
				PlayOneShot(ItemSunglasses, thevolume);
				break;
		case "Item Potion":
				PlayOneShot(ItemPotion, thevolume);
				break;
		case "Item Pain Pill":
				PlayOneShot(ItemPainPill, thevolume);
				break;
		case "Item Hyperizer":
				PlayOneShot(ItemHyperizer, thevolume);
				break;
		case "Item Buffz":
				PlayOneShot(ItemBuffz, thevolume);
				break;
		// "Alchemize" plays the standalone Alchemize clip; "AreteAlchemize" further down plays a
		// separate field.
		case "Alchemize":
				PlayOneShot(Alchemize, thevolume);
				break;
		// "Block" and "Hide" play the standalone clips; "ProgramBlock" and "FinnHide" are separate
		// keys with their own clips.
		case "Block":
				PlayOneShot(Block, thevolume);
				break;
		case "Hide":
				PlayOneShot(Hide, thevolume);
				break;
		case "Murder":
				PlayOneShot(Murder, thevolume);
				break;
		case "Solid Stance":
				PlayOneShot(SolidStance, thevolume);
				break;
		// Keys switch to the unspaced form here, so "AlyssaAllOut" matches and "Alyssa All Out"
		// matches nothing.
		case "AlyssaAllOut":
				PlayOneShot(AlyssaAllOut, thevolume);
				break;
		case "AlyssaDataStorm":
				PlayOneShot(AlyssaDataStorm, thevolume);
				break;
		case "AlyssaDelegate":
				PlayOneShot(AlyssaDelegate, thevolume);
				break;
		case "AlyssaFinalBlow":
				PlayOneShot(AlyssaFinalBlow, thevolume);
				break;
		case "AlyssaHeroineAura":
				PlayOneShot(AlyssaHeroineAura, thevolume);
				break;
		case "AlyssaPacifistSmash":
				PlayOneShot(AlyssaPacifistSmash, thevolume);
				break;
		case "AlyssaRally":
				PlayOneShot(AlyssaRally, thevolume);
				break;
		case "AlyssaRevive":
				PlayOneShot(AlyssaRevive, thevolume);
				break;
		case "AlyssaSpySense":
				PlayOneShot(AlyssaSpySense, thevolume);
				break;
		case "AlyssaSurpriseStash":
				PlayOneShot(AlyssaSurpriseStash, thevolume);
				break;
		case "AlyssaTyphoon":
				PlayOneShot(AlyssaTyphoon, thevolume);
				break;
		case "AreteAcidVial":
				PlayOneShot(AreteAcidVial, thevolume);
				break;
		case "AreteAcidVialHit":
				PlayOneShot(AreteAcidVialHit, thevolume);
				break;
		case "AreteActivate":
				PlayOneShot(AreteActivate, thevolume);
				break;
		case "AreteAlchemize":
				PlayOneShot(AreteAlchemize, thevolume);
				break;
		case "AreteChillVial":
				PlayOneShot(AreteChillVial, thevolume);
				break;
		case "AreteChillVialHit":
				PlayOneShot(AreteChillVialHit, thevolume);
				break;
		case "AreteDebug":
				PlayOneShot(AreteDebug, thevolume);
				break;
		case "AreteDismantle":
				PlayOneShot(AreteDismantle, thevolume);
				break;
		case "AreteEyeBeamCast":
				PlayOneShot(AreteEyeBeamCast, thevolume);
				break;
		case "AreteEyeBeamHit":
				PlayOneShot(AreteEyeBeamHit, thevolume);
				break;
		case "AreteFreezeRay":
				PlayOneShot(AreteFreezeRay, thevolume);
				break;
		case "AreteFreezeRayHit":
				PlayOneShot(AreteFreezeRayHit, thevolume);
				break;
		case "AreteMolotov":
				PlayOneShot(AreteMolotov, thevolume);
				break;
		case "AreteMolotovHit":
				PlayOneShot(AreteMolotovHit, thevolume);
				break;
		case "AreteMutate":
				PlayOneShot(AreteMutate, thevolume);
				break;
		case "AreteNuke":
				PlayOneShot(AreteNuke, thevolume);
				break;
		case "AreteNukeHit":
				PlayOneShot(AreteNukeHit, thevolume);
				break;
		// These four keys have no Arete prefix, matching their field names, even though they sit
		// among the Arete cases.
		case "PurityField":
				PlayOneShot(PurityField, thevolume);
				break;
		case "PurityFieldHit":
				PlayOneShot(PurityFieldHit, thevolume);
				break;
		case "StasisField":
				PlayOneShot(StasisField, thevolume);
				break;
		case "Supercharge":
				PlayOneShot(Supercharge, thevolume);
				break;
		case "AreteVivaLaRevolution":
				PlayOneShot(AreteVivaLaRevolution, thevolume);
				break;
		case "ClarkeRocketBoot":
				PlayOneShot(ClarkeRocketBoot, thevolume);
				break;
		case "ClarkeChillax":
				PlayOneShot(ClarkeChillax, thevolume);
				break;
		case "ClarkeDanceOff":
				PlayOneShot(ClarkeDanceOff, thevolume);
				break;
		case "ClarkeDanceParty":
				PlayOneShot(ClarkeDanceParty, thevolume);
				break;
		case "ClarkeElectrify":
				PlayOneShot(ClarkeElectrify, thevolume);
				break;
		case "ClarkeGlitch":
				PlayOneShot(ClarkeGlitch, thevolume);
				break;
		case "ClarkeJazzHands":
				PlayOneShot(ClarkeJazzHands, thevolume);
				break;
		case "ClarkeJitterbug":
				PlayOneShot(ClarkeJitterbug, thevolume);
				break;
		case "ClarkeKick":
				PlayOneShot(ClarkeKick, thevolume);
				break;
		case "ClarkeMortify":
				PlayOneShot(ClarkeMortify, thevolume);
				break;
		case "ClarkeOilSpill":
				PlayOneShot(ClarkeOilSpill, thevolume);
				break;
		case "ClarkeOilSpillHit":
				PlayOneShot(ClarkeOilSpillHit, thevolume);
				break;
		case "ClarkeParaPara":
				PlayOneShot(ClarkeParaPara, thevolume);
				break;
		case "ClarkePettyTheft":
				PlayOneShot(ClarkePettyTheft, thevolume);
				break;
		case "ClarkeSaveQuit":
				PlayOneShot(ClarkeSaveQuit, thevolume);
				break;
		case "ClarkeSelfDestruct":
				PlayOneShot(ClarkeSelfDestruct, thevolume);
				break;
		case "ClarkeSpinSpinSpin":
				PlayOneShot(ClarkeSpinSpinSpin, thevolume);
				break;
		case "ClarkeTooCool":
				PlayOneShot(ClarkeTooCool, thevolume);
				break;
		case "ClarkeWaltz":
				PlayOneShot(ClarkeWaltz, thevolume);
				break;
		case "ChahnArsenalMaelstrom":
				PlayOneShot(ChahnArsenalMaelstrom, thevolume);
				break;
		case "ChahnEnthusiasm":
				PlayOneShot(ChahnEnthusiasm, thevolume);
				break;
		case "ChahnExplosion":
				PlayOneShot(ChahnExplosion, thevolume);
				break;
		case "ChahnOrbitalAssault":
				PlayOneShot(ChahnOrbitalAssault, thevolume);
				break;
		case "ChahnPsionicSuppress":
				PlayOneShot(ChahnPsionicSuppress, thevolume);
				break;
		case "ChahnReviveRay":
				PlayOneShot(ChahnReviveRay, thevolume);
				break;
		case "ChahnSealingRitual":
				PlayOneShot(ChahnSealingRitual, thevolume);
				break;
		case "ChahnSharing":
				PlayOneShot(ChahnSharing, thevolume);
				break;
		case "ChahnSilverBullets":
				PlayOneShot(ChahnSilverBullets, thevolume);
				break;
		case "ChahnSniper":
				PlayOneShot(ChahnSniper, thevolume);
				break;
		case "ChahnUnleashed":
				PlayOneShot(ChahnUnleashed, thevolume);
				break;
		case "DaveBandwidth":
				PlayOneShot(DaveBandwidth, thevolume);
				break;
		case "DaveBreach":
				PlayOneShot(DaveBreach, thevolume);
				break;
		case "DaveBufferZone":
				PlayOneShot(DaveBufferZone, thevolume);
				break;
		case "DaveCheatCode":
				PlayOneShot(DaveCheatCode, thevolume);
				break;
		case "DaveDDOS":
				PlayOneShot(DaveDDOS, thevolume);
				break;
		case "DaveFAQ":
				PlayOneShot(DaveFAQ, thevolume);
				break;
		case "DaveInTheZone":
				PlayOneShot(DaveInTheZone, thevolume);
				break;
		case "DaveNull":
				PlayOneShot(DaveNull, thevolume);
				break;
		case "DavePWN":
				PlayOneShot(DavePWN, thevolume);
				break;
		case "DaveReboot":
				PlayOneShot(DaveReboot, thevolume);
				break;
		case "DaveRNG":
				PlayOneShot(DaveRNG, thevolume);
				break;
		case "FinnArrest":
				PlayOneShot(FinnArrest, thevolume);
				break;
		case "FinnBlindFire":
				PlayOneShot(FinnBlindFire, thevolume);
				break;
		case "FinnBurn":
				PlayOneShot(FinnBurn, thevolume);
				break;
		case "FinnCombust":
				PlayOneShot(FinnCombust, thevolume);
				break;
		case "FinnCoverFire":
				PlayOneShot(FinnCoverFire, thevolume);
				break;
		case "FinnDefenseStance":
				PlayOneShot(FinnDefenseStance, thevolume);
				break;
		case "FinnEnergyWave":
				PlayOneShot(FinnEnergyWave, thevolume);
				break;
		case "FinnEntrench":
				PlayOneShot(FinnEntrench, thevolume);
				break;
		case "FinnFlawlessShot":
				PlayOneShot(FinnFlawlessShot, thevolume);
				break;
		case "FinnFlawlessShotHit":
				PlayOneShot(FinnFlawlessShotHit, thevolume);
				break;
		case "FinnHeatUp":
				PlayOneShot(FinnHeatUp, thevolume);
				break;
		case "FinnHide":
				PlayOneShot(FinnHide, thevolume);
				break;
		case "FinnImpendingDoom":
				PlayOneShot(FinnImpendingDoom, thevolume);
				break;
		case "FinnMartyr":
				PlayOneShot(FinnMartyr, thevolume);
				break;
		case "FinnSecondWind":
				PlayOneShot(FinnSecondWind, thevolume);
				break;
		case "FinnShoot":
				PlayOneShot(FinnShoot, thevolume);
				break;
		case "FinnStingingFly":
				PlayOneShot(FinnStingingFly, thevolume);
				break;
		case "LaurenAssassinate":
				PlayOneShot(LaurenAssassinate, thevolume);
				break;
		case "LaurenCuttingWinds":
				PlayOneShot(LaurenCuttingWinds, thevolume);
				break;
		case "LaurenDesperateStab":
				PlayOneShot(LaurenDesperateStab, thevolume);
				break;
		case "LaurenDisable":
				PlayOneShot(LaurenDisable, thevolume);
				break;
		case "LaurenMesmerize":
				PlayOneShot(LaurenMesmerize, thevolume);
				break;
		case "LaurenMicDrop":
				PlayOneShot(LaurenMicDrop, thevolume);
				break;
		case "LaurenMicrophowned":
				PlayOneShot(LaurenMicrophowned, thevolume);
				break;
		case "LaurenOpeningSlash":
				PlayOneShot(LaurenOpeningSlash, thevolume);
				break;
		case "LaurenPlague":
				PlayOneShot(LaurenPlague, thevolume);
				break;
		case "LaurenRest":
				PlayOneShot(LaurenRest, thevolume);
				break;
		case "LaurenSirenShriek":
				PlayOneShot(LaurenSirenShriek, thevolume);
				break;
		case "LaurenSnakeStrike":
				PlayOneShot(LaurenSnakeStrike, thevolume);
				break;
		case "LaurenSoloAct":
				PlayOneShot(LaurenSoloAct, thevolume);
				break;
		case "LaurenSoulStealer":
				PlayOneShot(LaurenSoulStealer, thevolume);
				break;
		case "LaurenSpotlight":
				PlayOneShot(LaurenSpotlight, thevolume);
				break;
		case "LaurenSuddenStab":
				PlayOneShot(LaurenSuddenStab, thevolume);
				break;
		case "LaurenSwiftBreeze":
				PlayOneShot(LaurenSwiftBreeze, thevolume);
				break;
		case "LaurenTornado":
				PlayOneShot(LaurenTornado, thevolume);
				break;
		case "OrsonAccuse":
				PlayOneShot(OrsonAccuse, thevolume);
				break;
		case "OrsonAnvilDrop":
				PlayOneShot(OrsonAnvilDrop, thevolume);
				break;
		case "OrsonAnvilDropHit":
				PlayOneShot(OrsonAnvilDropHit, thevolume);
				break;
		case "OrsonAstralize":
				PlayOneShot(OrsonAstralize, thevolume);
				break;
		case "OrsonBlizzard":
				PlayOneShot(OrsonBlizzard, thevolume);
				break;
		case "OrsonChant":
				PlayOneShot(OrsonChant, thevolume);
				break;
		case "OrsonFireball":
				PlayOneShot(OrsonFireball, thevolume);
				break;
		case "OrsonFireballHit":
				PlayOneShot(OrsonFireballHit, thevolume);
				break;
		case "OrsonGaeasRage":
				PlayOneShot(OrsonGaeasRage, thevolume);
				break;
		case "OrsonGravityBlast":
				PlayOneShot(OrsonGravityBlast, thevolume);
				break;
		case "OrsonGravityBlastHit":
				PlayOneShot(OrsonGravityBlastHit, thevolume);
				break;
		case "OrsonGumshoeShift":
				PlayOneShot(OrsonGumshoeShift, thevolume);
				break;
		case "OrsonLightningBolt":
				PlayOneShot(OrsonLightningBolt, thevolume);
				break;
		case "OrsonMeteor":
				PlayOneShot(OrsonMeteor, thevolume);
				break;
		case "OrsonNetherTendrils":
				PlayOneShot(OrsonNetherTendrils, thevolume);
				break;
		case "OrsonShadowShift":
				PlayOneShot(OrsonShadowShift, thevolume);
				break;
		case "OrsonSpectralShot":
				PlayOneShot(OrsonSpectralShot, thevolume);
				break;
		case "OrsonSpiritWalk":
				PlayOneShot(OrsonSpiritWalk, thevolume);
				break;
		case "OrsonSpiritWalkHit":
				PlayOneShot(OrsonSpiritWalkHit, thevolume);
				break;
		case "OrsonUltimateCurse":
				PlayOneShot(OrsonUltimateCurse, thevolume);
				break;
		case "OrsonTempest":
				PlayOneShot(OrsonTempest, thevolume);
				break;
		case "OrsonWindSlice":
				PlayOneShot(OrsonWindSlice, thevolume);
				break;
		case "OrsonWindSliceHit":
				PlayOneShot(OrsonWindSliceHit, thevolume);
				break;
		case "ProgramAquaBlade":
				PlayOneShot(ProgramAquaBlade, thevolume);
				break;
		case "ProgramArrest":
				PlayOneShot(ProgramArrest, thevolume);
				break;
		case "ProgramBlackHole":
				PlayOneShot(ProgramBlackHole, thevolume);
				break;
		case "ProgramBlock":
				PlayOneShot(ProgramBlock, thevolume);
				break;
		case "ProgramBoo":
				PlayOneShot(ProgramBoo, thevolume);
				break;
		case "ProgramBrains":
				PlayOneShot(ProgramBrains, thevolume);
				break;
		case "ProgramCheatCode":
				PlayOneShot(ProgramCheatCode, thevolume);
				break;
		case "ProgramCleanse":
				PlayOneShot(ProgramCleanse, thevolume);
				break;
		case "ProgramComet":
				PlayOneShot(ProgramComet, thevolume);
				break;
		case "ProgramCorrodingBite":
				PlayOneShot(ProgramCorrodingBite, thevolume);
				break;
		case "ProgramCrush":
				PlayOneShot(ProgramCrush, thevolume);
				break;
		case "ProgramDanceParty":
				PlayOneShot(ProgramDanceParty, thevolume);
				break;
		case "ProgramDarkMist":
				PlayOneShot(ProgramDarkMist, thevolume);
				break;
		case "ProgramDelegate":
				PlayOneShot(ProgramDelegate, thevolume);
				break;
		case "ProgramDeputize":
				PlayOneShot(ProgramDeputize, thevolume);
				break;
		case "ProgramDrench":
				PlayOneShot(ProgramDrench, thevolume);
				break;
		case "ProgramEarthquake":
				PlayOneShot(ProgramEarthquake, thevolume);
				break;
		case "ProgramElecBlade":
				PlayOneShot(ProgramElecBlade, thevolume);
				break;
		case "ProgramFlameBlade":
				PlayOneShot(ProgramFlameBlade, thevolume);
				break;
		case "ProgramFrozenBlade":
				PlayOneShot(ProgramFrozenBlade, thevolume);
				break;
		case "ProgramGodMode":
				PlayOneShot(ProgramGodMode, thevolume);
				break;
		case "ProgramGoldAvalanche":
				PlayOneShot(ProgramGoldAvalanche, thevolume);
				break;
		case "ProgramGoldBlast":
				PlayOneShot(ProgramGoldBlast, thevolume);
				break;
		case "ProgramGraniteBlade":
				PlayOneShot(ProgramGraniteBlade, thevolume);
				break;
		case "ProgramIncinerate":
				PlayOneShot(ProgramIncinerate, thevolume);
				break;
		case "ProgramInspire":
				PlayOneShot(ProgramInspire, thevolume);
				break;
		case "ProgramLaugh":
				PlayOneShot(ProgramLaugh, thevolume);
				break;
		case "ProgramLightningBolt":
				PlayOneShot(ProgramLightningBolt, thevolume);
				break;
		case "ProgramMegaBash":
				PlayOneShot(ProgramMegaBash, thevolume);
				break;
		case "ProgramMeteor":
				PlayOneShot(ProgramMeteor, thevolume);
				break;
		case "ProgramMolotov":
				PlayOneShot(ProgramMolotov, thevolume);
				break;
		case "ProgramPatch":
				PlayOneShot(ProgramPatch, thevolume);
				break;
		case "ProgramPlague":
				PlayOneShot(ProgramPlague, thevolume);
				break;
		case "ProgramPrank":
				PlayOneShot(ProgramPrank, thevolume);
				break;
		case "ProgramPrepare":
				PlayOneShot(ProgramPrepare, thevolume);
				break;
		case "ProgramRegenerate":
				PlayOneShot(ProgramRegenerate, thevolume);
				break;
		case "ProgramRevive":
				PlayOneShot(ProgramRevive, thevolume);
				break;
		case "ProgramRNG":
				PlayOneShot(ProgramRNG, thevolume);
				break;
		case "ProgramRustWave":
				PlayOneShot(ProgramRustWave, thevolume);
				break;
		case "ProgramSeaWall":
				PlayOneShot(ProgramSeaWall, thevolume);
				break;
		case "ProgramSelfMotivate":
				PlayOneShot(ProgramSelfMotivate, thevolume);
				break;
		case "ProgramShareLife":
				PlayOneShot(ProgramShareLife, thevolume);
				break;
		case "ProgramSnakeStrike":
				PlayOneShot(ProgramSnakeStrike, thevolume);
				break;
		case "ProgramSurpriseStash":
				PlayOneShot(ProgramSurpriseStash, thevolume);
				break;
		case "ProgramSwipe":
				PlayOneShot(ProgramSwipe, thevolume);
				break;
		case "ProgramVoidBlast":
				PlayOneShot(ProgramVoidBlast, thevolume);
				break;
		case "ProgramWindBlade":
				PlayOneShot(ProgramWindBlade, thevolume);
				break;
		case "ProgramZap":
				PlayOneShot(ProgramZap, thevolume);
				break;
		case "PsybeAvatar":
				PlayOneShot(PsybeAvatar, thevolume);
				break;
		case "PsybeBalance":
				PlayOneShot(PsybeBalance, thevolume);
				break;
		case "PsybeBriskSong":
				PlayOneShot(PsybeBriskSong, thevolume);
				break;
		case "PsybeCacophony":
				PlayOneShot(PsybeCacophony, thevolume);
				break;
		case "PsybeCrescendo":
				PlayOneShot(PsybeCrescendo, thevolume);
				break;
		case "PsybeDigest":
				PlayOneShot(PsybeDigest, thevolume);
				break;
		case "PsybeEarthquake":
				PlayOneShot(PsybeEarthquake, thevolume);
				break;
		case "PsybeExoskeleton":
				PlayOneShot(PsybeExoskeleton, thevolume);
				break;
		case "PsybeHiveMind":
				PlayOneShot(PsybeHiveMind, thevolume);
				break;
		case "PsybeHiveMindHit":
				PlayOneShot(PsybeHiveMindHit, thevolume);
				break;
		case "PsybeHyperAwareness":
				PlayOneShot(PsybeHyperAwareness, thevolume);
				break;
		// The key has a capital C ("PsybeHyperCharge") while the field is PsybeHypercharge.
		case "PsybeHyperCharge":
				PlayOneShot(PsybeHypercharge, thevolume);
				break;
		case "PsybePainSong":
				PlayOneShot(PsybePainSong, thevolume);
				break;
		case "PsybePainSongHit":
				PlayOneShot(PsybePainSongHit, thevolume);
				break;
		case "PsybeRebirthSong":
				PlayOneShot(PsybeRebirthSong, thevolume);
				break;
		case "PsybeShareLife":
				PlayOneShot(PsybeShareLife, thevolume);
				break;
		case "PsybeSlash":
				PlayOneShot(PsybeSlash, thevolume);
				break;
		case "PsybeSonicScream":
				PlayOneShot(PsybeSonicScream, thevolume);
				break;
		case "PsybeUnifiedDefense":
				PlayOneShot(PsybeUnifiedDefense, thevolume);
				break;
		case "PsybeUnifiedOffense":
				PlayOneShot(PsybeUnifiedOffense, thevolume);
				break;
		case "PsybeWireless":
				PlayOneShot(PsybeWireless, thevolume);
				break;
		case "SueAdjustTie":
				PlayOneShot(SueAdjustTie, thevolume);
				break;
		case "SueAvengeMe":
				PlayOneShot(SueAvengeMe, thevolume);
				break;
		case "SueBelowTheBelt":
				PlayOneShot(SueBelowTheBelt, thevolume);
				break;
		case "SueBumRush":
				PlayOneShot(SueBumRush, thevolume);
				break;
		case "SueBumRushHit":
				PlayOneShot(SueBumRushHit, thevolume);
				break;
		case "SueCallInAFavor":
				PlayOneShot(SueCallInAFavor, thevolume);
				break;
		case "SueCombo":
				PlayOneShot(SueCombo, thevolume);
				break;
		case "SueGroundSlam":
				PlayOneShot(SueGroundSlam, thevolume);
				break;
		case "SueLaugh":
				PlayOneShot(SueLaugh, thevolume);
				break;
		case "SueTurnabout":
				PlayOneShot(SueTurnabout, thevolume);
				break;
		case "ZxorvAcidCloud":
				PlayOneShot(ZxorvAcidCloud, thevolume);
				break;
		case "ZxorvAcidCloudHit":
				PlayOneShot(ZxorvAcidCloudHit, thevolume);
				break;
		case "ZxorvBloodlust":
				PlayOneShot(ZxorvBloodlust, thevolume);
				break;
		case "ZxorvBrinkOfDefeat":
				PlayOneShot(ZxorvBrinkOfDefeat, thevolume);
				break;
		case "ZxorvBrutalize":
				PlayOneShot(ZxorvBrutalize, thevolume);
				break;
		case "ZxorvCorneredBeast":
				PlayOneShot(ZxorvCorneredBeast, thevolume);
				break;
		case "ZxorvCut":
				PlayOneShot(ZxorvCut, thevolume);
				break;
		case "ZxorvDieOrDie":
				PlayOneShot(ZxorvDieOrDie, thevolume);
				break;
		case "ZxorvFreezingTouch":
				PlayOneShot(ZxorvFreezingTouch, thevolume);
				break;
		case "ZxorvHotBlooded":
				PlayOneShot(ZxorvHotBlooded, thevolume);
				break;
		case "ZxorvInfect":
				PlayOneShot(ZxorvInfect, thevolume);
				break;
		case "ZxorvInfectHit":
				PlayOneShot(ZxorvInfectHit, thevolume);
				break;
		case "ZxorvInjection":
				PlayOneShot(ZxorvInjection, thevolume);
				break;
		case "ZxorvInsultAndInjury":
				PlayOneShot(ZxorvInsultAndInjury, thevolume);
				break;
		case "ZxorvMincemeat":
				PlayOneShot(ZxorvMincemeat, thevolume);
				break;
		case "ZxorvRiskyAssault":
				PlayOneShot(ZxorvRiskyAssault, thevolume);
				break;
		case "ZxorvSnowBreath":
				PlayOneShot(ZxorvSnowBreath, thevolume);
				break;
		case "ZxorvSnowBreathHit":
				PlayOneShot(ZxorvSnowBreathHit, thevolume);
				break;
		case "ZxorvSubZero":
				PlayOneShot(ZxorvSubZero, thevolume);
				break;
		// The two remaining Program keys are placed here, after Zxorv; switch order does not
		// affect which case matches.
		case "ProgramAlliance":
				PlayOneShot(ProgramAlliance, thevolume);
				break;
		case "ProgramDivineBolt":
				PlayOneShot(ProgramDivineBolt, thevolume);
				break;
		// Each Unite key equals its field name; none of them goes through the index table.
		case "UniteStarStorm":
				PlayOneShot(UniteStarStorm, thevolume);
				break;
		case "UniteWaterCannon":
				PlayOneShot(UniteWaterCannon, thevolume);
				break;
		case "UniteGroovin":
				PlayOneShot(UniteGroovin, thevolume);
				break;
		case "UniteLANParty":
				PlayOneShot(UniteLANParty, thevolume);
				break;
		case "UniteForceField":
				PlayOneShot(UniteForceField, thevolume);
				break;
		case "UniteDuet":
				PlayOneShot(UniteDuet, thevolume);
				break;
		case "UniteSpyAndSleuth":
				PlayOneShot(UniteSpyAndSleuth, thevolume);
				break;
		case "UniteHarmony":
				PlayOneShot(UniteHarmony, thevolume);
				break;
		case "UniteDoubleTeam":
				PlayOneShot(UniteDoubleTeam, thevolume);
				break;
		case "UniteDoOrDie":
				PlayOneShot(UniteDoOrDie, thevolume);
				break;
		// The generic effect pool starts here. Each key is the exact field name, numeric suffix
		// included, so "Barf1" and "Barf" play different clips.
		case "AcidSplash":
				PlayOneShot(AcidSplash, thevolume);
				break;
		case "AcidSplash1":
				PlayOneShot(AcidSplash1, thevolume);
				break;
		case "Barf":
				PlayOneShot(Barf, thevolume);
				break;
		case "Barf1":
				PlayOneShot(Barf1, thevolume);
				break;
		case "Barf2":
				PlayOneShot(Barf2, thevolume);
				break;
		case "BarfRobot":
				PlayOneShot(BarfRobot, thevolume);
				break;
		case "BarfRobot1":
				PlayOneShot(BarfRobot1, thevolume);
				break;
		case "BiteFlesh":
				PlayOneShot(BiteFlesh, thevolume);
				break;
		case "BiteFlesh1":
				PlayOneShot(BiteFlesh1, thevolume);
				break;
		case "BiteGoo":
				PlayOneShot(BiteGoo, thevolume);
				break;
		case "BiteGoo1":
				PlayOneShot(BiteGoo1, thevolume);
				break;
		case "BiteMetal":
				PlayOneShot(BiteMetal, thevolume);
				break;
		case "BiteMetal2":
				PlayOneShot(BiteMetal2, thevolume);
				break;
		case "BiteMetal3":
				PlayOneShot(BiteMetal3, thevolume);
				break;
		case "BladesAppearSlash":
				PlayOneShot(BladesAppearSlash, thevolume);
				break;
		case "BuffGeneric":
				PlayOneShot(BuffGeneric, thevolume);
				break;
		case "BuffGeneric1":
				PlayOneShot(BuffGeneric1, thevolume);
				break;
		case "BulletFireGeneric":
				PlayOneShot(BulletFireGeneric, thevolume);
				break;
		case "ChargeSpearFlesh":
				PlayOneShot(ChargeSpearFlesh, thevolume);
				break;
		case "ChargeSpearMetal":
				PlayOneShot(ChargeSpearMetal, thevolume);
				break;
		case "ChestGhost":
				PlayOneShot(ChestGhost, thevolume);
				break;
		case "DebuffGeneric":
				PlayOneShot(DebuffGeneric, thevolume);
				break;
		case "DebuffGeneric1":
				PlayOneShot(DebuffGeneric1, thevolume);
				break;
		case "DebuffGeneric2":
				PlayOneShot(DebuffGeneric2, thevolume);
				break;
		case "DebuffStat":
				PlayOneShot(DebuffStat, thevolume);
				break;
		case "DebuffStat1":
				PlayOneShot(DebuffStat1, thevolume);
				break;
		case "DrillStab":
				PlayOneShot(DrillStab, thevolume);
				break;
		case "DrillStab1":
				PlayOneShot(ElectricWeb, thevolume);
				break;
		case "Extinguisher":
				PlayOneShot(Extinguisher, thevolume);
				break;
		case "Extinguisher1":
				PlayOneShot(Extinguisher1, thevolume);
				break;
		case "FireWave":
				PlayOneShot(FireWave, thevolume);
				break;
		case "FireWave1":
				PlayOneShot(FireWave1, thevolume);
				break;
		case "FleshGutsPuncture":
				PlayOneShot(FleshGutsPuncture, thevolume);
				break;
		case "FleshGutsPuncture1":
				PlayOneShot(FleshGutsPuncture1, thevolume);
				break;
		case "FleshGutsPuncture2":
				PlayOneShot(FleshGutsPuncture2, thevolume);
				break;
		case "FourShot":
				PlayOneShot(FourShot, thevolume);
				break;
		case "FourShot1":
				PlayOneShot(FourShot1, thevolume);
				break;
		case "GasCloudGeneric":
				PlayOneShot(GasCloudGeneric, thevolume);
				break;
		case "AbsorbElectricity":
				PlayOneShot(AbsorbElectricity, thevolume);
				break;
		case "AbsorbElectricity1":
				PlayOneShot(AbsorbElectricity1, thevolume);
				break;
		case "AbsorbElectricity2":
				PlayOneShot(AbsorbElectricity2, thevolume);
				break;
		case "BurningFire":
				PlayOneShot(BurningFire, thevolume);
				break;
		case "CastHexLarge":
				PlayOneShot(CastHexLarge, thevolume);
				break;
		case "CastHexSmall":
				PlayOneShot(CastHexSmall, thevolume);
				break;
		case "GenericElectrification":
				PlayOneShot(GenericElectrification, thevolume);
				break;
		case "GenericElectrification1":
				PlayOneShot(GenericElectrification1, thevolume);
				break;
		case "GenericExplosion":
				PlayOneShot(GenericExplosion, thevolume);
				break;
		case "GenericExplosionElectric":
				PlayOneShot(GenericExplosionElectric, thevolume);
				break;
		case "GenericExplosionPlasma":
				PlayOneShot(GenericExplosionPlasma, thevolume);
				break;
		case "FireballCast":
				PlayOneShot(FireballCast, thevolume);
				break;
		case "FireballCast1":
				PlayOneShot(FireballCast1, thevolume);
				break;
		case "FireballCast2":
				PlayOneShot(FireballCast2, thevolume);
				break;
		case "GoopyElectricSpell":
				PlayOneShot(GoopyElectricSpell, thevolume);
				break;
		case "GoopyElectricSpell1":
				PlayOneShot(GoopyElectricSpell1, thevolume);
				break;
		case "HexSpark":
				PlayOneShot(HexSpark, thevolume);
				break;
		case "IceBlast":
				PlayOneShot(IceBlast, thevolume);
				break;
		case "LightningBoltCrash":
				PlayOneShot(LightningBoltCrash, thevolume);
				break;
		case "SwirlingIce":
				PlayOneShot(SwirlingIce, thevolume);
				break;
		case "SwirlingIce1":
				PlayOneShot(SwirlingIce1, thevolume);
				break;
		case "ThickGoopySplash":
				PlayOneShot(ThickGoopySplash, thevolume);
				break;
		case "ThickGoopySplash1":
				PlayOneShot(ThickGoopySplash1, thevolume);
				break;
		case "HealGeneric":
				PlayOneShot(HealGeneric, thevolume);
				break;
		case "HeavyAxeRocketSlash":
				PlayOneShot(HeavyAxeRocketSlash, thevolume);
				break;
		case "HeavyAxeSlash":
				PlayOneShot(HeavyAxeSlash, thevolume);
				break;
		case "HeavyClawScratch":
				PlayOneShot(HeavyClawScratch, thevolume);
				break;
		case "HeavySwordRocketSlash":
				PlayOneShot(HeavySwordRocketSlash, thevolume);
				break;
		case "ElectricBaton":
				PlayOneShot(ElectricBaton, thevolume);
				break;
		case "ElectricBaton1":
				PlayOneShot(ElectricBaton1, thevolume);
				break;
		case "ElectricBaton2":
				PlayOneShot(ElectricBaton2, thevolume);
				break;
		// HitPole through HitPole5 are six separate keys; this code never picks between them, so
		// any variation has to come from the caller.
		case "HitPole":
				PlayOneShot(HitPole, thevolume);
				break;
		case "HitPole1":
				PlayOneShot(HitPole1, thevolume);
				break;
		case "HitPole2":
				PlayOneShot(HitPole2, thevolume);
				break;
		case "HitPole3":
				PlayOneShot(HitPole3, thevolume);
				break;
		case "HitPole4":
				PlayOneShot(HitPole4, thevolume);
				break;
		case "HitPole5":
				PlayOneShot(HitPole5, thevolume);
				break;
		case "HitWhip":
				PlayOneShot(HitWhip, thevolume);
				break;
		case "HitWhip1":
				PlayOneShot(HitWhip1, thevolume);
				break;
		case "IceSmash":
				PlayOneShot(IceSmash, thevolume);
				break;
		case "LargeLaser":
				PlayOneShot(LargeLaser, thevolume);
				break;
		case "LargeLaser1":
				PlayOneShot(LargeLaser1, thevolume);
				break;
		case "LaserBeamLarge":
				PlayOneShot(LaserBeamLarge, thevolume);
				break;
		case "LaserBeamLarge1":
				PlayOneShot(LaserBeamLarge1, thevolume);
				break;
		case "LaserBeamLarge2":
				PlayOneShot(LaserBeamLarge2, thevolume);
				break;
		case "LaserBeamLarge3":
				PlayOneShot(LaserBeamLarge3, thevolume);
				break;
		case "LaserBeamLargeLoop":
				PlayOneShot(LaserBeamLargeLoop, thevolume);
				break;
		case "LaserRifle":
				PlayOneShot(LaserRifle, thevolume);
				break;
		case "LaserRifle1":
				PlayOneShot(LaserRifle1, thevolume);
				break;
		case "LaserRifle2":
				PlayOneShot(LaserRifle2, thevolume);
				break;
		case "LaserShieldAppear":
				PlayOneShot(LaserShieldAppear, thevolume);
				break;
		case "LaserShieldAppear2":
				PlayOneShot(LaserShieldAppear2, thevolume);
				break;
		case "LaserSwordSlash":
				PlayOneShot(LaserSwordSlash, thevolume);
				break;
		case "LaserSwordSlash1":
				PlayOneShot(LaserSwordSlash1, thevolume);
				break;
		case "LaserSwordSlash2":
				PlayOneShot(LaserSwordSlash2, thevolume);
				break;
		case "MediumClawScratch":
				PlayOneShot(MediumClawScratch, thevolume);
				break;
		case "MediumClawScratch1":
				PlayOneShot(MediumClawScratch1, thevolume);
				break;
		case "MediumClawScratch2":
				PlayOneShot(MediumClawScratch2, thevolume);
				break;
		case "MetalClampLarge":
				PlayOneShot(MetalClampLarge, thevolume);
				break;
		case "MetalClampLarge1":
				PlayOneShot(MetalClampLarge1, thevolume);
				break;
		case "MetalClampSmall":
				PlayOneShot(MetalClampSmall, thevolume);
				break;
		case "MetalClampSmall1":
				PlayOneShot(MetalClampSmall1, thevolume);
				break;
		case "MetalSmash":
				PlayOneShot(MetalSmash, thevolume);
				break;
		case "MetalSmash1":
				PlayOneShot(MetalSmash1, thevolume);
				break;
		case "MetalSmash2":
				PlayOneShot(MetalSmash2, thevolume);
				break;
		case "MetalSmash3":
				PlayOneShot(MetalSmash3, thevolume);
				break;
		case "MetalSmash4":
				PlayOneShot(MetalSmash4, thevolume);
				break;
		case "MetalSmash5":
				PlayOneShot(MetalSmash5, thevolume);
				break;
		case "PhaseOut":
				PlayOneShot(PhaseOut, thevolume);
				break;
		case "PhaseOut1":
				PlayOneShot(PhaseOut1, thevolume);
				break;
		case "PistolShot":
				PlayOneShot(PistolShot, thevolume);
				break;
		case "PistolShot1":
				PlayOneShot(PistolShot1, thevolume);
				break;
		case "PlasmaExplosion":
				PlayOneShot(PlasmaExplosion, thevolume);
				break;
		case "PlasmaExplosion1":
				PlayOneShot(PlasmaExplosion1, thevolume);
				break;
		case "RobotWolfHowl":
				PlayOneShot(RobotWolfHowl, thevolume);
				break;
		case "RobotWolfHowl1":
				PlayOneShot(RobotWolfHowl1, thevolume);
				break;
		case "RobotWolfBuff":
				PlayOneShot(RobotWolfBuff, thevolume);
				break;
		case "RockSmash":
				PlayOneShot(RockSmash, thevolume);
				break;
		case "RockSmash1":
				PlayOneShot(RockSmash1, thevolume);
				break;
		case "RockSmash3":
				PlayOneShot(RockSmash3, thevolume);
				break;
		case "RockSmash4":
				PlayOneShot(RockSmash4, thevolume);
				break;
		case "ShotgunCannonLaser":
				PlayOneShot(ShotgunCannonLaser, thevolume);
				break;
		case "ShotgunCannonLaser1":
				PlayOneShot(ShotgunCannonLaser1, thevolume);
				break;
		case "ShotgunShot":
				PlayOneShot(ShotgunShot, thevolume);
				break;
		case "ShotgunShot1":
				PlayOneShot(ShotgunShot1, thevolume);
				break;
		case "SmallLaser":
				PlayOneShot(SmallLaser, thevolume);
				break;
		case "SmallLaser1":
				PlayOneShot(SmallLaser1, thevolume);
				break;
		case "SpearFlesh":
				PlayOneShot(SpearFlesh, thevolume);
				break;
		case "SpearMetal":
				PlayOneShot(SpearMetal, thevolume);
				break;
		case "SpearMetal1":
				PlayOneShot(SpearMetal1, thevolume);
				break;
		case "SwordRip":
				PlayOneShot(SwordRip, thevolume);
				break;
		case "SwordRip1":
				PlayOneShot(SwordRip1, thevolume);
				break;
		case "TentaclePierce":
				PlayOneShot(TentaclePierce, thevolume);
				break;
		case "TentaclePierce1":
				PlayOneShot(TentaclePierce1, thevolume);
				break;
		case "TentaclePierce2":
				PlayOneShot(TentaclePierce2, thevolume);
				break;
		case "TentaclePortal":
				PlayOneShot(TentaclePortal, thevolume);
				break;
		case "Throw":
				PlayOneShot(Throw, thevolume);
				break;
		case "Throw1":
				PlayOneShot(Throw1, thevolume);
				break;
		case "Throw2":
				PlayOneShot(Throw2, thevolume);
				break;
		case "TwoShot":
				PlayOneShot(TwoShot, thevolume);
				break;
		case "TwoShot1":
				PlayOneShot(TwoShot1, thevolume);
				break;
		case "WaterFlapping":
				PlayOneShot(WaterFlapping, thevolume);
				break;
		// This is the last key; any other string leaves the switch without playing a sound.
		case "WaterFlapping1":
				PlayOneShot(WaterFlapping1, thevolume);
				break;

		}
	}

	/// <summary>
	/// Plays StartHyper at most once per second through the string path ("Start Hyper" leads to
	/// index 47). Calls made while the timer runs are dropped, not queued.
	/// </summary>
	public void PlayHyper(){
		// An exact-zero check works because Update clamps the countdown to 0 instead of letting it
		// go negative.
		if (hypertimer == 0){
			PlaySoundEffect("Start Hyper");
			// Set after the play call. A call during the next second finds a nonzero timer and
			// plays nothing.
			hypertimer = 1f;
		}

	}
	/// <summary>
	/// Plays EnemyDie at most once per second, so several enemies dying on the same frame produce
	/// one sound. The volume follows the player's sound setting, as in PlaySoundEffect(int, float).
	/// </summary>
	public void KillEnemy(){
		// Relies on Update clamping killtimer to exactly 0; the gate would stay shut if the value
		// were left slightly negative.
		if (killtimer == 0){
			// Uses index 48 (EnemyDie) directly, skipping the string lookup.
			PlaySoundEffect(48, 1.0f);
			killtimer = 1f;
		}
		
	}
	
	/// <summary>
	/// The index table: each case from 0 to 76 plays one clip. An index with no case plays nothing
	/// and leaves startTime unchanged.
	/// </summary>
	public void PlaySoundEffect(int which, float thevolume){

		// The same level switch as in the string overload. Callers who pass an index directly,
		// such as KillEnemy, still get the player's level; calls coming from the string overload
		// have the same value applied a second time.
		switch (theMain.storyint[22]){
		    case (0):
		        thevolume = 1;
		        break;
		    case (1):
		        thevolume = 0.6f;
		        break;
		    case (2):
		        thevolume = 0.3f;
		        break;
		    case(3):
		        thevolume = 0;
		        break;
		}

		// The numbers here must stay equal to the ones the string overload passes, or a key will
		// play a different clip or none.
		switch (which){
			case 0:
				PlayOneShot(swordclash, thevolume);
				break;
			case 1:
				PlayOneShot(dooropen, thevolume);
				break;
			case 2:
				PlayOneShot(scientistdie, thevolume);
				break;
			case 3:
				PlayOneShot(treefall, thevolume);
				break;
			case 4:
				PlayOneShot(titlestart, thevolume);
				break;
			case 5:
				PlayOneShot(AlyssaDrown, thevolume);
				break;
			case 6:
				PlayOneShot(AlyssaDrownHit, thevolume);
				break;
			case 7:
				PlayOneShot(AlyssaLaser, thevolume);
				break;
			case 8:
				PlayOneShot(AlyssaLaserHit, thevolume);
				break;
			case 9:
				PlayOneShot(ChahnFocus, thevolume);
				break;
			case 10:
				PlayOneShot(ChahnHealBlaster, thevolume);
				break;
			case 11:
				PlayOneShot(ChahnPistol, thevolume);
				break;
			case 12:
				PlayOneShot(ChahnRest, thevolume);
				break;
			case 13:
				PlayOneShot(DaveConfound, thevolume);
				break;
			case 14:
				PlayOneShot(DaveEnviroHackIntro, thevolume);
				break;
			case 15:
				PlayOneShot(DaveRest, thevolume);
				break;
			case 16:
				PlayOneShot(DaveZap, thevolume);
				break;
			case 17:
				PlayOneShot(ItemPoisonMist, thevolume);
				break;
			case 18:
				PlayOneShot(ItemShieldBreaker, thevolume);
				break;
			case 19:
				PlayOneShot(ItemUse, thevolume);
				break;
			case 20:
				PlayOneShot(EnviroHackJungle, thevolume);
				break;
			case 21:
				PlayOneShot(EnviroHackLab, thevolume);
				break;
			case 22:
				PlayOneShot(AlyssaBash, thevolume);
				break;
			case 23:
				PlayOneShot(Breather, thevolume);
				break;
			case 24:
				PlayOneShot(AlyssaInspire, thevolume);
				break;
			case 25:
				PlayOneShot(AlyssaRest, thevolume);
				break;
			case 26:
				PlayOneShot(AbsorbShield, thevolume);
				break;
			case 27:
				PlayOneShot(DavePatch, thevolume);
				break;
			case 28:
				PlayOneShot(VoidBullet, thevolume);
				break;
			case 29:
				PlayOneShot(ChahnPurificationTorch, thevolume);
				break;
			case 30:
				PlayOneShot(DaveGrind, thevolume);
				break;
			case 31:
				PlayOneShot(AlyssaFirstAid, thevolume);
				break;
			case 32:
				PlayOneShot(FlowerAttack, thevolume);
				break;
			case 33:
				PlayOneShot(BeastAttack, thevolume);
				break;
			case 34:
				PlayOneShot(BeastRoar, thevolume);
				break;
			case 35:
				PlayOneShot(FrogAttack, thevolume);
				break;
			case 36:
				PlayOneShot(FrogBubbles, thevolume);
				break;
			case 37:
				PlayOneShot(SlimeGoop, thevolume);
				break;
			case 38:
				PlayOneShot(InfectedSecurityBotAttack, thevolume);
				break;
			case 39:
				PlayOneShot(InfectorAttack, thevolume);
				break;
			case 40:
				PlayOneShot(MutantBirdAttack, thevolume);
				break;
			case 41:
				PlayOneShot(MutantBirdSpeedUp, thevolume);
				break;
			case 42:
				PlayOneShot(MutantTurretAttack, thevolume);
				break;
			case 43:
				PlayOneShot(SkeletonBeastAttack, thevolume);
				break;
			case 44:
				PlayOneShot(SecurityBotAttack, thevolume);
				break;
			case 45:
				PlayOneShot(SlimeAttack, thevolume);
				break;
			case 46:
				PlayOneShot(SlimeGoopTarget, thevolume);
				break;
			case 47:
				PlayOneShot(StartHyper, thevolume);
				break;
			case 48:
				PlayOneShot(EnemyDie, thevolume);
				break;
			case 49:
				PlayOneShot(BeastDieDarkStory, thevolume);
				break;
			case 50:
				PlayOneShot(TreasureChestOpen, thevolume);
				break;
			case 52:
				PlayOneShot(ChahnHealWave, thevolume);
				break;
			case 53:
				PlayOneShot(AlyssaInspireCast, thevolume);
				break;
			case 54:
				PlayOneShot(CursorMove, thevolume);
				break;
			case 55:
				PlayOneShot(CursorConfirm, thevolume);
				break;
			case 56:
				PlayOneShot(CursorCancel, thevolume);
				break;
			case 57:
				PlayOneShot(CursorMoveMenu, thevolume);
				break;
			case 58:
				PlayOneShot(CursorConfirmMenu, thevolume);
				break;
			case 59:
				PlayOneShot(CursorCancelMenu, thevolume);
				break;
			case 60:
				PlayOneShot(LVUpSound, thevolume);
				break;
			case 61:
				PlayOneShot(DaveHackStory, thevolume);
				break;
			case 62:
				PlayOneShot(GroffThrowEnterMech, thevolume);
				break;
			case 63:
				PlayOneShot(GroffDefeat, thevolume);
				break;
			case 64:
				PlayOneShot(GroffEscape, thevolume);
				break;
			case 65:
				PlayOneShot(GroffStyleUp, thevolume);
				break;
			case 66:
				PlayOneShot(GroffMechAttackA, thevolume);
				break;
			case 67:
				PlayOneShot(GroffMechAttackB, thevolume);
				break;
			case 68:
				PlayOneShot(GroffEnrage, thevolume);
				break;
			case 69:
				PlayOneShot(GroffAttack, thevolume);
				break;
			case 70:
				PlayOneShot(RuffianAttackA, thevolume);
				break;
			case 72:
				PlayOneShot(RoboDogAttack, thevolume);
				break;
			case 73:
				PlayOneShot(GrapHookFire, thevolume);
				break;
			case 74:
				PlayOneShot(GrapHookLand, thevolume);
				break;
			case 75:
				PlayOneShot(DefuseBomb, thevolume);
				break;
			case 76:
				PlayOneShot(AlyssaKnockOut, thevolume);
				break;
		
		}
	}
	
	/// <summary>
	/// Checks indices 0 to 3, the only ones StopSoundEffect handles (swordclash, dooropen,
	/// scientistdie, treefall).
	/// </summary>
	public void StopAll(){
		// Each pass can call Stop on the same AudioSource; once it is stopped, further calls make
		// no audible difference.
		for (int a = 0; a <4; a++){
			StopSoundEffect(a);
		}
	}
	
	/// <summary>
	/// Stops the source if isPlaying reports the indexed clip as still within its length since the
	/// last play. Stop acts on the whole AudioSource, not on the one clip named by which.
	/// </summary>
	public void StopSoundEffect(int which){
		// Stays false for indices outside 0 to 3, so those calls do nothing.
		bool ispla = false;
		switch (which){
			case 0:
				ispla =	isPlaying(swordclash);
				break;
			case 1:
				ispla =	isPlaying(dooropen);
				break;
			case 2:
				ispla =	isPlaying(scientistdie);
				break;
			case 3:
				ispla =	isPlaying(treefall);
				break;
		}
		
		// isPlaying measures time since the last sound of any kind, so a later, different sound
		// can keep this true for the named clip's full length.
		if (ispla)
			GetComponent<AudioSource>().Stop();
	}
	
	/// <summary>
	/// Counts both throttle timers down each frame so KillEnemy and PlayHyper can fire again after
	/// about one second.
	/// </summary>
	void Update(){
		if (killtimer != 0){
			// Example: at 60 fps deltaTime is about 0.0167, so a timer set to 1 passes zero after
			// roughly 60 frames.
			killtimer -= Time.deltaTime;
			// Clamping to exactly 0 is what the == 0 checks in KillEnemy and PlayHyper, and the !=
			// 0 checks here, depend on.
			if (killtimer < 0)
				killtimer = 0;
		}
		// Same countdown and clamp as killtimer, handled separately so the two throttles do not
		// affect each other.
		if (hypertimer != 0){
			hypertimer -= Time.deltaTime;
			if (hypertimer < 0)
				hypertimer = 0;
		}
	}
	
	
	
}
