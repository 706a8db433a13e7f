/*
 * Runs the game's scripted story events and party chatter as methods on the RxEvents component,
 * each a fixed, linear sequence of calls to the class's presentation helpers with no branching
 * inside any method. Full story events open with Story, then a StartFade, Song, BG and EndFade
 * block, alternate BG changes with Talk lines, and close with Equipment followed by NextDay. The
 * three Jolliness branches skip that opening block and share an identical rules-and-reward tail.
 * Dungeon chats end with Random then EndVN, while the battle and weekly chats end with VNMenu. No
 * method keeps state of its own, so everything shown or granted depends on the order of these
 * calls.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class RxEvents : MonoBehaviour {



  /// <summary>
  /// One of three Jolliness branch endings. Unlike the full events, it issues no Story, Song or
  /// fade call of its own and starts directly at BG(3909). From BG(3913) onward its Talk lines,
  /// Equipment argument and NextDay call are identical to JollinessBUnwise and JollinessBGetAway,
  /// so any change to the ground-rules dialogue or the reward has to be repeated in all three
  /// methods to keep the branches consistent.
  /// </summary>
  public void JollinessBSup() {
    Talk("Umi", "Why do all Elder Gods have to use archaic slang? Now I don't even know if I want to be with you.");
    Talk("Umi", "Just kidding. It's glomping time!");
    // Backgrounds 3909 and 3910 appear only in this branch; the other two branches open on 3911
    // and 3912 instead.
    BG(3909);
    Talk("", "Umi takes a step back and then runs full steam ahead, hoping to jump and hug Cthulhu!");
    BG(3910);
    Talk("", "She misses.");
    Talk("Umi", "Oomph!");
    // BG(3913) is where all three branches converge; everything from here to NextDay is repeated
    // word for word in each of them.
    BG(3913);
    Talk("Cthulhu Thinking", "If you want to hang out around me, we have to establish some ground rules.");
    Talk("Umi", "Okay!");
    Talk("Cthulhu", "First, you cannot try to see me outside of this beach!");
    Talk("Umi", "Okay!");
    Talk("Cthulhu Concern", "Second, no physical contact!");
    Talk("Umi", "You want to take things slow? To think that you'd be such a perfect gentleman! Be still my heart!");
    Talk("Cthulhu Worry", "Third, if you show up in any future game, you need to pretend like you've never met me before!");
    Talk("Umi", "That's oddly specific, but it's a deal!");
    BG(3914);
    Talk("Umi", "Now that I've agreed to your terms, let me show you my collection of starfish hairpieces.");
    Talk("", "Cthulhu spends many an agonizing moment with Umi before managing to escape her clutches.");
    // Single-argument Talk calls pass only text, while the two-argument calls above put a label
    // such as 'Cthulhu Thinking' first and the line second; both forms are mixed throughout this
    // class.
    Talk("I'm tired of coming up with flimsy excuses of why you get new stuff from these events, so just enjoy the gear and be done, okay?");
    Talk("Cthulhu got a Hyper Wand. This weapon for Crystal allows her to start in hyper mode at the beginning of combat.");
    // The name passed to Equipment matches the item announced in the Talk line just before it, as
    // in every event in this class; renaming one without the other leaves the displayed text and
    // the Equipment argument out of step.
    Equipment("Hyper Wand");
    // Every story event in this class ends with Equipment immediately followed by NextDay, so
    // NextDay is always the last call in these methods.
    NextDay();
  }


  /// <summary>
  /// Second Jolliness branch. It opens on BG(3911) with its own short exchange, then joins the
  /// shared tail at BG(3913).
  /// </summary>
  public void JollinessBUnwise() {
    BG(3911);
    Talk("Umi", "I don't care! The thought of you consumes my every waking moment.");
    Talk("Cthulhu Angry", "We met ten seconds ago.");
    Talk("Umi", "That's how much I'm in love! I can't live without you!");
    // From here to NextDay the body matches JollinessBSup exactly, including the BG(3914) switch
    // and the Hyper Wand reward.
    BG(3913);
    Talk("Cthulhu Thinking", "If you want to hang out around me, we have to establish some ground rules.");
    Talk("Umi", "Okay!");
    Talk("Cthulhu", "First, you cannot try to see me outside of this beach!");
    Talk("Umi", "Okay!");
    Talk("Cthulhu Concern", "Second, no physical contact!");
    Talk("Umi", "You want to take things slow? To think that you'd be such a perfect gentleman! Be still my heart!");
    Talk("Cthulhu Worry", "Third, if you show up in any future game, you need to pretend like you've never met me before!");
    Talk("Umi", "That's oddly specific, but it's a deal!");
    BG(3914);
    Talk("Umi", "Now that I've agreed to your terms, let me show you my collection of starfish hairpieces.");
    Talk("", "Cthulhu spends many an agonizing moment with Umi before managing to escape her clutches.");
    Talk("I'm tired of coming up with flimsy excuses of why you get new stuff from these events, so just enjoy the gear and be done, okay?");
    Talk("Cthulhu got a Hyper Wand. This weapon for Crystal allows her to start in hyper mode at the beginning of combat.");
    Equipment("Hyper Wand");
    NextDay();
  }


  /// <summary>
  /// Third Jolliness branch, opening on BG(3912). Like the other two, it relies on no opening fade
  /// and returns control through NextDay after the same Hyper Wand grant.
  /// </summary>
  public void JollinessBGetAway() {
    BG(3912);
    Talk("Umi", "Ooh, playing hard to get? I like!");
    Talk("Cthulhu Cocky", "I'm the ultimate bad boy, baby! Wait, what am I even saying? I can't be in a long-term relationship. I'm Cthulhu!");
    Talk("Umi", "Your words say no, but your eyes say yes.");
    Talk("Cthulhu Angry", "That's harassment talk. And nobody harasses Cthulhu!");
    // Joins the shared ground-rules tail; BG(3914) later switches to the final image before the
    // reward lines.
    BG(3913);
    Talk("Cthulhu Thinking", "If you want to hang out around me, we have to establish some ground rules.");
    Talk("Umi", "Okay!");
    Talk("Cthulhu", "First, you cannot try to see me outside of this beach!");
    Talk("Umi", "Okay!");
    Talk("Cthulhu Concern", "Second, no physical contact!");
    Talk("Umi", "You want to take things slow? To think that you'd be such a perfect gentleman! Be still my heart!");
    Talk("Cthulhu Worry", "Third, if you show up in any future game, you need to pretend like you've never met me before!");
    Talk("Umi", "That's oddly specific, but it's a deal!");
    BG(3914);
    Talk("Umi", "Now that I've agreed to your terms, let me show you my collection of starfish hairpieces.");
    Talk("", "Cthulhu spends many an agonizing moment with Umi before managing to escape her clutches.");
    Talk("I'm tired of coming up with flimsy excuses of why you get new stuff from these events, so just enjoy the gear and be done, okay?");
    Talk("Cthulhu got a Hyper Wand. This weapon for Crystal allows her to start in hyper mode at the beginning of combat.");
    Equipment("Hyper Wand");
    NextDay();
  }


  /// <summary>
  /// Full story event with the standard opening. Story(36) comes first, then StartFade, Song and
  /// the first background, and EndFade runs before any Talk line. Its backgrounds run from 3600 to
  /// 3608, which is the story number times 100 plus a step index. The other full events follow the
  /// same numbering: Story(37) uses 3700 to 3715, and Story(43) uses 4300 to 4307.
  /// </summary>
  public void IceSkating1() {
    Story(36);
    StartFade();
    Song("Upbeat Sim");
    // BG is set between StartFade and EndFade, so the opening image is already in place when
    // EndFade is called and the first line appears.
    BG(3600);
    EndFade();
    Talk("", "Cthulhu decides to go ice skating.");
    BG(3601);
    Talk("", "The outdoor ice skating rink is already full of eager skaters. Crystal, already on the rink, sees Cthulhu and rushes over to greet him.");
    Talk("Crystal Thinking", "I didn't know you enjoyed ice skating?");
    Talk("Cthulhu Happy", "You don't know all there is to know about me. Besides, if you don't learn how to ice skate, you can't play hockey.");
    Talk("Cthulhu", "I'll show you.");
    BG(3602);
    Talk("", "Cthulhu puts on his ice skates, grabs a long stick, and rushes out to the center of the rink.");
    BG(3603);
    Talk("Crystal Worry", "But nobody else is playing hockey... wait, what do you think you're doing?!");
    BG(3604);
    Talk("", "Smack!");
    BG(3605);
    Talk("", "One, two, three... skaters fall to the ground, holding their ankles in pain from the sudden blow of Cthulhu's makeshift hockey stick.");
    BG(3606);
    Talk("Crystal Angry1", "Oh, no, you don't!");
    BG(3607);
    Talk("", "Crystal raises her hands. The ice underneath Cthulhu breaks from the rink and flies up into the air, flinging Cthulhu off the rink at high speed.");
    Talk("Cthulhu Sad", "Aaaaaaaaghhh!");
    BG(3608);
    Talk("Crystal Certain", "I take rink safety very seriously! You are not to injure anyone with that stick of yours, do I make myself clear?");
    Talk("Cthulhu Unsure", "Yes, ma'am.");
    Talk("Crystal Cocky3", "If you want to go ice skating, you need to play nice with others. Follow the flow of traffic and no sticks.");
    Talk("Cthulhu Angry", "Fhtagn! Ice skating sucks.");
    Talk("Cthulhu Worry", "I'm sorry. Ice skating sucks, ma'am.");
    // This narration uses the one-argument Talk form, while earlier narration in the same method
    // passes an empty label to the two-argument form.
    Talk("Crystal throws something at Cthulhu.");
    Talk("You got a Frozen Wand. This weapon for Crystal boosts her ice damage.");
    // Equipment receives the same Frozen Wand name announced in the previous line, and NextDay
    // follows it directly.
    Equipment("Frozen Wand");
    NextDay();
  }



  /// <summary>
  /// Second ice skating event, Story(37). It steps through backgrounds 3700 to 3715 in ascending
  /// order. Besides the standard opening, it contains a second StartFade/BG/EndFade block partway
  /// through to separate the match setup from its aftermath.
  /// </summary>
  public void IceSkating2() {
    Story(37);
    StartFade();
    Song("Upbeat Sim");
    BG(3700);
    EndFade();
    Talk("", "Cthulhu decides to go ice skating again. This time, the rink is empty except for Crystal, Baba Yaga, and Belsnickel.");
    Talk("Crystal Cocky1", "I'd better not see a repeat of last time from you.");
    BG(3701);
    Talk("Cthulhu Happy", "And why not? It's just the four of us. Why waste our time merely ice skating, when we could play hockey.");
    BG(3702);
    Talk("Baba Laugh", "Ooh, I love hockey!");
    BG(3703);
    Talk("Belsnickel Laugh", "I wouldn't mind batting the old pigskin around for a bit.");
    Talk("Cthulhu Cocky", "Or are you chicken that you can't beat me.");
    Talk("Baba Determined", "Not cool, boss. Chickens are the bravest of us all.");
    Talk("Cluck Cluck", "Bagawk!");
    BG(3704);
    Talk("Crystal Cocky3", "Oh, you want a go at me? You're going to get more than you asked for! Baba Yaga, you're on my team!");
    Talk("Baba Smile2", "Come on, Cluck-Cluck! You can be goalie!");
    Talk("Cluck Cluck", "Bagawk!");
    BG(3705);
    Talk("Cthulhu Angry", "You are not seriously sticking me with Belsnickel! I don't think he's even played hockey before!");
    BG(3706);
    Talk("Belsnickel Laugh", "Nonsense! Why I was on a professional team when I was a wee bairn. The Hatful Hockeyers, we used to call ourselves.");
    BG(3707);
    Talk("", "Crystal forms a small disk out of snow and then freezes it into a hard hockey puck.");
    BG(3708);
    Talk("Crystal Certain", "Ready when you are!");
    // This fade around BG(3709) is the only mid-scene fade in the class; every other StartFade
    // call belongs to an event's opening block.
    StartFade();
    BG(3709);
    EndFade();
    Talk("", "An hour later, the outcome is clear.");
    Talk("Crystal Laugh", "Had enough of a beating yet?");
    Talk("Cthulhu Surprise", "Who would have thought that a chicken would be such an effective goalie? It was everywhere!");
    BG(3710);
    Talk("Baba Determined", "Never underestimate the Cluckster!");
    Talk("Cluck Cluck", "Bagawk!");
    BG(3711);
    Talk("Cthulhu Angry", "And you! Why didn't you try to stop the pucks from getting in our goal! That's literally the goalie's job!");
    BG(3712);
    Talk("Belsnickel Doubt", "The two young misses were making such fantastic shots that it just seemed rude to interrupt them.");
    BG(3713);
    Talk("Cthulhu Angry", "And that icy hockey puck! I swear you were controlling it with your mind.");
    BG(3714);
    Talk("Crystal Embarrass", "Like that's even in my skill set.");
    Talk("", "It is.");
    BG(3715);
    Talk("Crystal Cocky1", "Face it, Cthulhu! You lost fair and square.");
    Talk("", "Not entirely fair or square.");
    Talk("Crystal Sly", "But don't feel bad. I'll let you keep the hockey puck as a memento of your defeat.");
    // The Hockey Puck exists only in the dialogue text; the one Equipment call in this method is
    // for the Skating Cloak.
    Talk("", "Cthulhu got the Hockey Puck!");
    Talk("Being magically, the hockey puck quickly vanishes and reforms itself into a... cloak?");
    Talk("Cthulhu got a Skating Cloak. This accessory for Crystal allows her Chill ability to target an entire row.");
    Talk("", "Tired and discouraged from the day, Cthulhu returns home.");
    // Equipment comes after the closing narration here rather than right after the item
    // announcement, but it still directly precedes NextDay.
    Equipment("Skating Cloak");
    NextDay();
  }
  /// <summary>
  /// Dacre's closing event, Story(43), using backgrounds 4300 to 4307. Like October3, Umi3 and
  /// Paws3, it calls Trophy(14) immediately before the narration about a lasting R'lyehtionship, so
  /// all four character endings pass the same trophy number.
  /// </summary>
  public void Dacre3() {
    Story(43);
    StartFade();
    Song("Unbreaking Bonds");
    BG(4300);
    EndFade();
    Talk("", "Cthulhu decides to return to the park. Dacre is sitting on a park bench with his eyes closed.");
    Talk("Cthulhu Cocky", "Asleep in the middle of the day, old man? You're not as spry as you think you are.");
    Talk("Dacre", "Not asleep, just thinking. And seeing. I now know what I have to do.");
    BG(4301);
    Talk("Cthulhu Thinking", "Time to feed the fishes?");
    Talk("Dacre", "You're going to save Christmas. I can feel it in my bones. And after that, there will be a bit of trouble, but in the end, it will all work out.");
    BG(4302);
    Talk("Dacre", "You're really not a bad person, Cthulhu. You talk big, but when push comes to shove, you'll step up. I know you will.");
    BG(4303);
    Talk("Cthulhu Angry", "Cthulhu steps up for no man!");
    Talk("Dacre", "And if you don't step up, well, I'll deal with that. I'll shake you from your seat.");
    BG(4304);
    Talk("Cthulhu Unsure", "You? An old man who feeds squirrels and falls asleep in the park? What exactly do you think you can do?");
    Talk("Dacre", "You'd be surprised. I may be old, but I'm not senile yet.");
    BG(4305);
    Talk("Cthulhu Cocky", "Give it time.");
    Talk("Dacre", "We two are bound together by fate. I think you feel it too, else why come out and seek me so many times?");
    Talk("Dacre", "Who knows? In time, we may even be friends.");
    // Trophy gets 14, the same argument as in the other three character endings. The Ribbon Candy
    // Equipment call waits until the end, after the remaining dialogue and two more background
    // changes.
    Trophy(14);
    Talk("", "Cthulhu senses that he will forge a lasting R'lyehtionship with the old man, Dacre, in the next game!");
    Talk("Dacre", "Until we meet again.");
    BG(4306);
    Talk("", "A beam of light engulfs Dacre. When the light vanishes, he is nowhere to be found.");
    BG(4307);
    Talk("A small piece of candy can be found where Dacre once stood.");
    Talk("Cthulhu got Ribbon Candy. This accessory for Belsnickel allows buffs gained from the Jolly Laugh ability to last an entire battle.");
    Equipment("Ribbon Candy");
    NextDay();
  }

  /// <summary>
  /// October's closing event, Story(46). It has the longest run of backgrounds in this class, 4600
  /// to 4616, with a change before most lines.
  /// </summary>
  public void October3() {
    Story(46);
    StartFade();
    Song("Unbreaking Bonds");
    BG(4600);
    EndFade();
    Talk("", "Cthulhu decides to return to the graveyard.");
    BG(4601);
    Talk("", "There are still some gravestone messages that he has not yet read. Cthulhu begins to read.");
    BG(4602);
    Talk("", "Khutulun. Wrestled the Grim Reaper and almost won.");
    BG(4603);
    Talk("", "Chandra Kelodsazma. Had an affair with a zombie. Ended poorly.");
    BG(4604);
    Talk("", "Tomas Aaahol. A real piece of work.");
    BG(4605);
    Talk("", "Borisusovksky. His death sparked off a massive chain of events culminating in an epic space battle.");
    BG(4606);
    Talk("", "Arianrhood Zzyzx. The z is silent.");
    BG(4607);
    Talk("", "Cthulhu tires of reading the gravestone messages.");
    BG(4608);
    Talk("October", "I wasn't sure you'd come back.");
    BG(4609);
    Talk("Cthulhu Happy", "The lingering stench of death, the incoherent rambling gravestone messages, why wouldn't I return?");
    BG(4610);
    Talk("October", "When I first saw you, I wondered if I really wanted to get mixed up with an Elder God.");
    Talk("", "The answer to that question is always no.");
    Talk("October", "But then I sensed a great feeling of loss from you and realized we weren't really that different after all.");
    BG(4611);
    Talk("Cthulhu Concern", "I HAVE lost something, haven't I? And I will stop at nothing to get it back, even if it means defeating the entire League of Christmas Evil.");
    BG(4612);
    Talk("October", "I know you'll succeed. And I'm not just saying that because this is a prequel. I can see your victory in the stars.");
    BG(4613);
    Talk("Cthulhu Laugh", "A necromancer and a stargazer? If I didn't already have a full party, I'd try to recruit you.");
    BG(4614);
    Talk("October", "Haha. You're getting a little impatient, aren't you?");
    BG(4615);
    Talk("October", "Our paths weren't supposed to cross this closely, this early, but the fates can surprise you.");
    BG(4616);
    Talk("October", "Take this. It will help you in the battles to come.");
    // The Rebirth Egg is announced here, but its Equipment call comes only after Trophy(14) and
    // the R'lyehtionship narration, so the announcement and the grant are several steps apart.
    Talk("Cthulhu got a Rebirth Egg. This accessory for Baba gives her the Unstoppable buff at the start of combat.");
    Talk("October", "We both have work to do. Until we meet again.");
    Trophy(14);
    Talk("", "Cthulhu senses that he will forge a lasting R'lyehtionship with the dark sorceress, October in the next game!");
    Equipment("Rebirth Egg");
    NextDay();
  }

  /// <summary>
  /// Umi's closing event, Story(40), using backgrounds 4000 to 4004. Here Trophy(14) comes early,
  /// right after the R'lyehtionship is granted in dialogue. The Life Tentacle is announced
  /// mid-scene, but Equipment is not called for it until the end.
  /// </summary>
  public void Umi3() {
    Story(40);
    StartFade();
    Song("Unbreaking Bonds");
    BG(4000);
    EndFade();
    Talk("", "Cthulhu returns to the beach.");
    Talk("Umi", "Cthulhu! I thought you'd never come back!");
    Talk("Umi", "I've been coming back here every day for the last two weeks thinking that today would be the day that you showed up. And you finally did!");
    BG(4001);
    Talk("Cthulhu Unsure", "Don't take it personally. I need to build up my R'lyehtionship power in order to complete this video game and I thought you'd be an easy target.");
    BG(4002);
    Talk("Umi", "Say no more. R'lyehtionship granted!");
    // Trophy is called before the item announcement in this event, unlike Dacre3 and October3,
    // where the trophy follows the item text.
    Trophy(14);
    Talk("", "Cthulhu senses that he will forge a lasting R'leythionship with the girl of the sea, Umi, in the next game!");
    Talk("Umi", "I know we can't be together until the next game, but I only want the best for you.");
    Talk("Cthulhu", "Whatever.");
    BG(4003);
    Talk("Umi", "Here. Take this. It will keep you safe until the next game.");
    Talk("Cthulhu got a Life Tentacle. This accessory for Cthulhu gives him the Unstoppable buff.");
    BG(4004);
    Talk("Umi", "I know that I'm just a mark to check off on your list, but I hope one day you feel the same about me as I do about you.");
    Talk("Cthulhu", "Whatever.");
    Talk("Umi", "You may have the power to drive men insane, but I will be the one to drive your heart insane. I can guarantee it.");
    Talk("Umi", "I'll train my womanly wiles to a level that even you will be powerless against!");
    Talk("Umi", "In the meantime, go and save Christmas. I know you can do it.");
    Equipment("Life Tentacle");
    NextDay();
  }

  /// <summary>
  /// Paws's closing event, Story(49), using backgrounds 4900 to 4908. Trophy(14) is the
  /// third-to-last call, followed only by the R'lyehtionship narration, then Equipment for the
  /// Ultharian Sword, then NextDay.
  /// </summary>
  public void Paws3() {
    Story(49);
    StartFade();
    Song("Unbreaking Bonds");
    BG(4900);
    EndFade();
    Talk("", "Cthulhu decides to go to the park.");
    Talk("Paws", "There you are, Cthulhu!");
    BG(4901);
    Talk("Cthulhu Surprise", "You actually stuck around? I would have left the moment I was out of sight.");
    BG(4902);
    Talk("Paws", "No, I agreed to pay you for your help and an Ultharian doesn't back out of a deal.");
    BG(4903);
    Talk("Paws", "Here is the item as promised.");
    Talk("Cthulhu got an Ultharian Sword. This weapon for Cthulhu boosts the damage of insanity abilities.");
    BG(4904);
    Talk("Cthulhu Happy", "You have no idea how long I've wanted one of these.");
    Talk("Paws", "I don't want to hear about it.");
    BG(4905);
    Talk("Paws", "Take care of yourself, Cthulhu. Don't get yourself killed before the sequel!");
    BG(4906);
    Talk("Cthulhu Laugh", "And if you want to get yourself captured and sold into slavery again, I wouldn't be opposed to bailing you out again.");
    Talk("Paws", "You've gone soft.");
    BG(4907);
    Talk("Cthulhu Cocky", "Soft? Me! The great Cthulhu! I am as hard as the statues that adorn the R'lyeh throne!");
    BG(4908);
    Talk("Paws", "Hahahaha!");
    Trophy(14);
    Talk("", "Cthulhu senses that he will forge a lasting R'lyehtionship with the alien cat, Paws, in the next game!");
    Equipment("Ultharian Sword");
    NextDay();
  }



  //THIS SETS UP CHATTING BY RANDOM;

  //Chatting in Dungeon 0
  public void ChatDungeon0() {
    // ChatDungeon0 is the only dungeon chat that calls EndVN without calling Random first; every
    // other ChatDungeon and NGChatDungeon method calls Random and then EndVN.
    Talk("Cthulhu tries to start a conversation but there's no one else to talk to!");
    Talk("Cthulhu Cocky", "Why do I need someone else to talk to, when I have the best person here already - myself!");
    Talk("Cthulhu Happy", "Hello, Cthulhu, how are you today?");
    Talk("Cthulhu Laugh", "I'm fine, Cthulhu. And you?");
    Talk("Cthulhu Thinking", "I'm also fine, Cthulhu. And you?");
    Talk("Cthulhu Unsure", "I'm also also fine, Cthulhu. And you?");
    Talk("Cthulhu Sad", "I'm also also also fine, Cthulhu. And you?");
    Talk("Cthulhu Silly", "I'm also also also also fine, Cthulhu. And you?");
    // A one-argument Talk line carries the narrator's interruption that ends the repeating
    // self-conversation before EndVN.
    Talk("Since Cthulhu is stuck in a loop, let's just get back to the game.");
    EndVN();
  }

  //In the first dungeon, when only Cthulhu and Crystal are in the party.
  public void ChatDungeon1() {
    // Dungeon chats share one shape: a short run of Talk lines, then Random, then EndVN as the
    // final call. They grant no items and call neither Story nor BG.
    Talk("Crystal Uncertain", "I've never been in an RPG before. How's this work?");
    Talk("Cthulhu Concern", "For starters, you have HP. When it goes down to 0, you die. But not really, unless it's in a cutscene.");
    Talk("Crystal Certain", "HP, don't hit 0 or yule be sorry! Got it! What else?");
    Talk("Cthulhu Happy", "Make sure to equip new equipment and abilities, otherwise you can't use them.");
    Talk("Cthulhu", "Oh and don't forget to save your game. If the player messes up (and they will), you'll be glad you did.");
    Talk("Crystal Smile3", "This is all great advice, Cthulhu. Good tidings received!");
    Talk("Cthulhu Worry", "I'm not normally this nice, but if you mess up, it reflects badly on me. So don't mess up.");
    // The Random-then-EndVN order is the same in all sixteen numbered dungeon chats, ChatDungeon1
    // to 8 and NGChatDungeon1 to 8.
    Random();
    EndVN();
  }

  //Dungeon 2 when Baba Yaga joins the party.
  public void ChatDungeon2() {
    // Labels usually pair a speaker name with an expression word, such as 'Baba Cocky2', while
    // some speakers, such as Umi, Dacre and Paws, appear under a bare name.
    Talk("Cthulhu Angry", "New girl, I expect you to pull your weight around here. No slacking off in battles!");
    Talk("Baba Smile2", "You got it boss!");
    Talk("Crystal Concern2", "Be nice to the girl, Cthulhu. She's just a kid!");
    Talk("Baba Cocky2", "Just a kid?! I'll have you know that Cluck-Cluck and I have been fighting monsters since we were both in diapers!");
    Talk("Baba Unsure", "They were low-level mice monsters and Cluck-Cluck mostly just ate them, but you have to start somewhere!");
    Talk("Baba Wink", "Just point me to the bad guys and I'll hex them good.");
    Talk("Cthulhu Unsure", "Aren't I the bad guy?");
    Talk("Baba Laugh", "The good guys then. I ain't picky.");
    Random();
    EndVN();
  }

  //Dungeon 3 when Belsnickel joins the party.
  public void ChatDungeon3() {
    // Four lines of dialogue, followed by the standard Random and EndVN close.
    Talk("Cthulhu Concern", "First a kid, then an old man. Why can't we ever get party members that are of an appropriate fighting age?");
    Talk("Belsnickel Cocky2", "Don't discount my years of experience. Why if you need candy thrown or villains whipped, I'm your man.");
    Talk("Baba Thinking", "Hey, boss, aren't you an Old One, yourself.");
    Talk("Cthulhu Cocky", "Yes, but for an Old One, I'm in the prime of life! I won't be over the hill for another century at least!");
    Random();
    EndVN();
  }

  //Dungeon 4.
  public void ChatDungeon4() {
    // Nine Talk lines, all two-argument, with Crystal's label changing expression on each reindeer
    // line before the usual close.
    Talk("Crystal Worry", "Hold on for deer life! The monsters here must be strong to defeat Santa's elite team of reindeers.");
    Talk("Cthulhu Happy", "So dish, girl. Who's the most powerful reindeer?");
    Talk("Crystal Thinking", "That's a tough one. Comet can summon meteors but he's kind of a one-trick pony.");
    Talk("Crystal Smile1", "Dancer has got the moves but has never been the same since the leg surgery.");
    Talk("Crystal Smile2", "Dasher is fast but doesn't have enough stamina to last the deer-ation.");
    Talk("Crystal Smile3", "Vixen talks the talk but is a bit of a grinch.");
    Talk("Crystal Grin", "Dunder is strong but dumb.");
    Talk("Belsnickel Wink", "Maybe Cupid?");
    Talk("Crystal Laugh", "That's a good choice. Strong, plus she could always just charm the enemy into fighting on her side.");
    Random();
    EndVN();
  }

  //Dungeon 5.
  public void ChatDungeon5() {
    // Pure dialogue with no item or background calls; only the two closing calls affect flow.
    Talk("Baba Unsure", "This dimension feels weird.");
    Talk("Cthulhu", "That's just what non-euclidean space feels like. You get used to it.");
    Talk("Crystal Cocky3", "We need to blitz-en the ruler of this dimension quickly and get out of here.");
    Talk("Belsnickel Unsure", "I remember when I visited my first alternate dimension. It was in the year 489. Or was it 490? Or maybe 537? One of those years.");
    Talk("Cthulhu Cocky", "It was definitely in 518.");
    Talk("Belsnickel Unsure", "No, I don't think so. Or was it? What was I saying again?");
    Random();
    EndVN();
  }

  //Dungeon 6 no one joins the party.
  public void ChatDungeon6() {
    // Five exchanges among three speakers, then the standard closing pair.
    Talk("Crystal Worry", "With how cold it is here, I don't think my ice magic will be very elf-ective in combat.");
    Talk("Cthulhu Happy", "Not to worry! We just need to insanify everything and their elemental resistance will swap.");
    Talk("Crystal Concern", "But isn't it cruel to strip their sanity away from them?");
    Talk("Cthulhu Angry", "Not any crueler than destroying them which is what we'll be doing afterwards anyway.");
    Talk("Baba Wink", "He's got you there.");
    Random();
    EndVN();
  }

  //Dungeon 7.
  public void ChatDungeon7() {
    // A bare 'Cthulhu' label with '...' as its text serves as the silent reply between Crystal's
    // lines.
    Talk("Crystal Silly", "Bow me down & wrap me up! I love Tannenbaum!");
    Talk("Cthulhu", "...");
    Talk("Crystal Silly", "This tree is lit!");
    Talk("Cthulhu", "...");
    Talk("Crystal Cocky1", "You'd better mistletoe the line, Cthulhu, and don't get your tinsel in a twist or yule never get your powers back.");
    Talk("Cthulhu Concern", "Stop. Just stop.");
    Random();
    EndVN();
  }

  //Dungeon 8.
  public void ChatDungeon8() {
    // The narrator's one-argument Talk line sits in the middle of the conversation, and the
    // replies after it respond to it.
    Talk("Crystal Certain", "This is it. The grand finale. Everything's been leading up to this moment.");
    Talk("Cthulhu Surprise", "Isn't this short for an RPG? Shouldn't we still have 15 more dungeons to go?");
    Talk("Nobody's got time for that damage these days. Just be glad that you got a new game at all.");
    Talk("Crystal Cocky2", "The narrator is right. Why these days, kids don't even bother actually playing video games.");
    Talk("Baba Wink", "Sorry, I wasn't paying attention. I was too busy watching this stream of a better videogame on my phone.");
    Talk("Belsnickel Smile1", "Back in my day, videogames were two sticks and a ball in the snow and we liked it.");
    Talk("Cthulhu Unsure", "If my next game isn't at least 1000 hours, I don't know what I'll do, but you'd better watch out.");
    Random();
    EndVN();
  }

  //First dungeon of "New Game!".
  public void NGChatDungeon1() {
    // The NGChatDungeon methods mirror ChatDungeon1 to 8 by dungeon number and keep the same
    // Random-then-EndVN ending.
    Talk("Belsnickel Smile1", "I've never been to the cliffs near R'lyeh.");
    Talk("Baba Laugh", "I'm so excited to be here! I thought I'd never see you all again!");
    Talk("Crystal Laugh", "We're excited to see you too.");
    Talk("Cthulhu Unsure", "Aren't you frustrated at having to go through all these events again?");
    Talk("Baba Laugh", "It'll be fun! Even if we do the same stuff, we can make brand new memories!");
    Talk("Belsnickel Laugh", "I can barely remember what happened yesterday so I'll be fine!");
    Talk("Crystal Laugh", "Let's make this a playthrough to remember!");
    Random();
    EndVN();
  }

  //New Game! second dungeon.
  public void NGChatDungeon2() {
    // Alternates two-argument Cthulhu lines with one-argument narrator replies.
    Talk("Cthulhu Thinking", "I feel like we've seen all of these treasure chests before.");
    Talk("That's by design so that you can collect items you missed the first time.");
    Talk("Cthulhu Angry", "Or more realistically, the developers were too lazy to make up new items.");
    Talk("Can't count that out.");
    Random();
    EndVN();
  }

  //New Game! third dungeon.
  public void NGChatDungeon3() {
    // The shortest dungeon chat, with three Talk lines before Random and EndVN.
    Talk("Cthulhu Angry", "Nope, not doing it.");
    Talk("Cthulhu", "Not engaging in meaningless banter just to amuse the puppet master in front of the screen.");
    Talk("Cthulhu Silly", "You can try all you want. I'm not going to do or say anything funny right now.");
    Random();
    EndVN();
  }

  //New Game! fourth dungeon.
  public void NGChatDungeon4() {
    Talk("Cthulhu Thinking", "I wonder what reindeer tastes like.");
    Talk("Crystal Angry2", "That's horrible! Why would you even think about eating a reindeer?");
    Talk("Belsnickel Thinking", "Probably like chicken.");
    Talk("Baba Angry2", "I'll pretend I didn't hear that.");
    Talk("Cthulhu Thinking", "There's gotta be a dead reindeer around here that we can cook.");
    Talk("Crystal Angry1", "There will be no reindeer eating on my watch!");
    Random();
    EndVN();
  }

  //New Game! fifth dungeon.
  public void NGChatDungeon5() {
    // Here the 'Cluck Cluck' label speaks full sentences; elsewhere the same label only says
    // 'Bagawk!'.
    Talk("Baba Smile1", "I'm so glad I have a chance to talk with you again, Cluck-Cluck!");
    Talk("Cluck Cluck", "Again, little miss? What are you talking about?");
    Talk("Baba Laugh", "Again? Did I say again? I didn't say anything. Hahaha.");
    Talk("Cluck Cluck", "I see... so this isn't the first time we've been here.");
    Talk("Cthulhu Laugh", "Silly girl, by giving knowledge of the time loop to another person, you've irrevocably destroyed the space-time continuum!");
    Talk("Baba Worry", "Eeek!");
    Talk("Crystal Thinking", "Ignore him. You've done no such thing. Space-time can't be destroyed so easily.");
    Talk("Baba Smile2", "Whew...");
    Talk("Baba Pensive", "Now, Cluck-Cluck, tell me how you feel about rollercoasters.");
    Random();
    EndVN();
  }

  //New Game! sixth dungeon.
  public void NGChatDungeon6() {
    // All four lines come from Baba under different expression labels.
    Talk("Baba Worry", "I'm not afraid of being eaten by Gryla this time.");
    Talk("Baba Determined", "We beat her once and we'll do it again.");
    Talk("Baba Cocky2", "If anything she should be afraid of me.");
    Talk("Baba Evil Eyes", "She will fear the chicken.");
    Random();
    EndVN();
  }

  //New Game! seventh dungeon.
  public void NGChatDungeon7() {
    // A solo Crystal sequence ending on an angry expression, then the standard close.
    Talk("Crystal Smile1", "I've loved coming to Tannenbaum ever since I was a little kid.");
    Talk("Crystal Smile2", "It just makes me want to sing!");
    Talk("Crystal Laugh", "O Tannenbaum, O Tannenbaum, how faithfully you blossom!");
    Talk("Crystal Uncertain", "Something, something, Christmas tree?");
    Talk("Crystal Sad1", "...");
    Talk("Crystal Angry2", "What?! And you know all the words without looking them up? As if!");
    Random();
    EndVN();
  }

  //New Game! eighth dungeon.
  public void NGChatDungeon8() {
    // The narrator's one-argument reply is placed between Cthulhu's lines, and the chat closes
    // with Random and EndVN like the others.
    Talk("Cthulhu Unsure", "When we defeat the final boss, things are going to end for real, right?");
    Talk("Cthulhu Worry", "We're not trapped in an infinite groundhog-y loop, are we?");
    Talk("Cthulhu Sad", "ARE WE?!");
    Talk("Let's see what happens.");
    Talk("Cthulhu Angry", "I hate you so much right now.");
    Random();
    EndVN();
  }

  //Chat in the Battle.
  public void ChatBattle() {
    // Ends with VNMenu rather than EndVN, as the four ChatWeek methods do, and calls no Random.
    // Its narration mixes empty-label two-argument Talk calls with a one-argument Talk call.
    Talk("", "Cthulhu tries to start a fight, but there are no monsters to be found.");
    Talk("Cthulhu", "Hey, take that back!");
    Talk("", "As you wish.");
    Talk("There is one monster to be found, but seeing as how that's Cthulhu himself, he can't start a fight right now.");
    VNMenu();
  }

  /// <summary>
  /// The weekly chats are short exchanges that grant nothing and close with VNMenu; ChatWeek1 to 4
  /// differ only in their dialogue.
  /// </summary>
  public void ChatWeek1() {
    Talk("Cthulhu Thinking", "Hey, narrator, I'm supposed to work on my R'lyehtionships while I'm in town, right?");
    Talk("That is correct.");
    Talk("Cthulhu Thinking", "Do I have to build up any non-combat stats in order to unlock new R'lyehtionships?");
    Talk("No, the developers thought about that, but decided that was stupid and just made everything time-dependent.");
    Talk("Cthulhu Cocky", "I hear you. Lazy developers.");
    VNMenu();
  }

  /// <summary>
  /// Four lines among three speakers, then VNMenu.
  /// </summary>
  public void ChatWeek2() {
    Talk("Crystal Concern", "How's the R'lyehtionship building going?");
    Talk("Cthulhu Happy", "I'm just picking the choices that get me the best stuff.");
    Talk("Baba Grin", "That makes sense.");
    Talk("Crystal Angry2", "But you're not supposed to say it out loud!");
    VNMenu();
  }

  /// <summary>
  /// A one-argument narrator line answers Cthulhu's request before the closing VNMenu.
  /// </summary>
  public void ChatWeek3() {
    Talk("Crystal Grin", "Now that we have a full party of playable characters, we can jingle all the way into rescuing Santa!");
    Talk("Cthulhu Happy", "How about it, narrator? What say, we skip all this silly R'lyehtionship stuff and get right to the meat of things?");
    Talk("Not a chance. People don't want regular RPGs these days. They want life sims with a little RPG on top.");
    Talk("Cthulhu Sad", "People are dumb.");
    VNMenu();
  }

  /// <summary>
  /// Seven Talk lines, the longest weekly chat, ending with VNMenu like the other three.
  /// </summary>
  public void ChatWeek4() {
    Talk("Crystal Sly", "What up, grinches?");
    Talk("Belsnickel Worried", "Are you feeling okay, Crystal?");
    Talk("Crystal Laugh", "I'm trying to show that Christmas can be hip!");
    Talk("Crystal Evil Grin", "I'm a sleigh queen! A real gangsta wrapper! It's time to treat yo 'elf!");
    Talk("Cthulhu Silly", "Snow thank you.");
    Talk("Baba Laugh", "Nice one, boss!");
    Talk("Crystal Sad1", "But what about... I mean, I said all those... fine, be a humbug.");
    VNMenu();
  }
}
