/*
 * Plays a run of story scenes as fixed, straight-line sequences of calls into helpers of RxEvents,
 * with no branching, loops or fields of its own. Three shapes recur. Day scenes open with
 * StartFade, Song and BG, then play Talk lines with further BG calls between them, and finish with
 * NextDay. Dungeon entries pass an index to MapStuff, switch to a named map shown with ShowMap2,
 * and finish with MapStuff(1), Random and EndVN instead of NextDay. Battle scenes start from
 * ShowMap2, end the pre-fight talk with EndTalk before Battle, resume with EndFade, and record
 * Trophy and Story numbers before NextDay.
 */
using System;
using UnityEngine;
using RTP;

public partial class RxEvents : MonoBehaviour
{
    /// <summary>
    /// Day scene. StartFade and EndFade enclose all of the opening set-up (Song, BG, SwitchMap and
    /// ShowMapVN), so any new set-up call for this scene belongs between that pair rather than
    /// after EndFade.
    /// </summary>
    public void DepressedCarolers()
    {
        StartFade();
        Song("City Sim");
        // The BG numbers in this scene rise by one from 9200 to 9209, and each call sits just
        // above the Talk line it belongs to. Every scene in this file keeps its own hundred-block
        // in the same way (9300s, 9600s, 9700s, 10000s, 10100s, 10400s), so an added BG call here
        // continues the 92xx run.
        BG(9200);

        // The pair "VNMap" and 90 is passed unchanged in Blizzard, PartyDiscouraged and
        // StillNotChristmas too, and each of those follows it with ShowMapVN. The dungeon entries
        // instead pass their own map name and use ShowMap2.
        SwitchMap("VNMap", 90);
        ShowMapVN();
        EndFade();
        // The first Talk argument is a name, optionally followed by a mood word such as Worry or
        // Distraught, and it changes from line to line for the same character. The second argument
        // is the spoken line, passed exactly as written.
        Talk("Crystal Worry", "I haven't been able to find anything about the remaining League of Christmas Evil members.");
        Talk("Cthulhu Happy", "You worry too much! Take it easy. The Mari Lwyd said they would come to us. Relax!");
        Talk("Crystal Distraught", "Relax? How can I possibly relax?! Every day that we don't rescue Santa is another day that Christmas doesn't come!");
        // BG changes here come between lines with no StartFade/EndFade around them, unlike the
        // fade-wrapped opening.
        BG(9201);
        Talk("Cthulhu Concern","Is it really so bad for it to be perpetually Christmas Eve? All the anticipation of presents without the crushing disappointment.");
        BG(9202);
        Talk("Baba Cocky2", "I'm with you, boss. I never get what I want for Christmas.");
        BG(9203);
        Talk("Crystal Grossed", "That's because you two are on the naughty list! Your experience isn't indicative of everyone else.");
        BG(9204);
        Talk("Baba Grossed", "You're telling me that Cluck-Cluck doesn't deserve any presents? That can't be right!");
        // "Cluck Cluck" is passed with no mood word, as it is everywhere in this file.
        Talk("Cluck Cluck", "Bagawk!");
        Talk("Crystal Embarrass", "Chicken presents aren't really under Santa's jurisdiction.");
        BG(9205);
        Talk("Baba Angry1", "He has claws in his name!");
        Talk("Baba Angry2", "I shouldn't need a Chicken Claws just to get some presents for Cluck-Cluck!");
        BG(9206);
        // Belsnickel's first line in this scene comes right after BG(9206), keeping the pattern of
        // one BG step before a new beat of the conversation.
        Talk("Belsnickel Doubt", "Hey, you three. Has this town always sounded this gloomy?");
        BG(9207);
        Talk("Crystal Worry", "Now that you mention it, the carolers do sound less lively than normal. Could it be a portent?");
        Talk("Cthulhu", "Can carolers sense impending doom? Is that a power they have?");
        BG(9208);
        Talk("Crystal Cocky2", "Yes, carolers can sense impending doom, just like cows can tell the weather.");
        BG(9209);
        Talk("Belsnickel Worried", "Or maybe it's not that carolers can sense doom so much as they're part of it.");
        Talk("Cthulhu Worry", "That theory is so ridiculous, it must be true.");
        // NextDay is the last call here, as it is in every day scene and every battle scene in
        // this file. Nothing may be placed after it expecting to run as part of this scene's
        // dialogue order.
        NextDay();
    }

    /// <summary>
    /// Day scene with a shorter opening than DepressedCarolers: only Song and BG sit inside the
    /// first fade, and there is no SwitchMap or ShowMapVN call.
    /// </summary>
    public void SilentStreets()
    {
        StartFade();
        Song("Mysterious Sim");
        BG(9300);
        EndFade();

        // Talk calls with an empty first argument carry narrator text. This one is played only
        // after the opening EndFade.
        Talk("", "Cthulhu wakes up to the sound of silence.");
        // A second StartFade/EndFade pair encloses just BG(9301), so the change from 9300 to 9301
        // is the only one in this scene made inside a fade. BG(9302) to BG(9311) follow without
        // one.
        StartFade();
        BG(9301);
        EndFade();
        Talk("Crystal Distraught", "Cthulhu! It's horrible! Everybody's gone! It's a snowman's land out there!");
        Talk("Belsnickel Freaked", "Not everybody.");
        Talk("Baba Silly", "I'm still here!");
        Talk("Crystal", "I mean the NPCs! The townsfolk! They're all gone.");
        BG(9302);
        Talk("Cthulhu Laugh", "Guess that's it for R'lyehtionship building. And I was having so much fun having pointless conversations with losers.");
        // An empty-name line answers the character directly; the same device recurs in
        // FrozenStreets, Blizzard, FreezingDay and later scenes.
        Talk("", "No, there are plenty of pointless conversations yet in store for you.");
        BG(9303);
        Talk("Cthulhu Silly", "Fhtagn!");
        BG(9304);
        Talk("Belsnickel Doubt", "It doesn't feel like this is the endgame. This must be only a temporary setback.");
        BG(9305);
        Talk("Crystal Pensive", "The city feels so empty without the sound of carolers singing.");
        Talk("Baba Cocky1", "We could make our own carols!");
        Talk("Crystal Worry", "I really think we should stick to the time-tested classics.");
        Talk("Baba", "I'll start!");
        // Each song in the sequence below gets its own BG step (9306, 9307, 9308) before the
        // singer's lines, then 9309 and 9310 mark the reactions.
        BG(9306);
        Talk("Baba Silly", "Chickens love Christmas! Chickens, they do! Bawk bawk bawk Christmas! Bawk bawk bawk presents!");
        Talk("Crystal Embarrass", "Um...");
        BG(9307);
        Talk("Belsnickel Smile1", "I'll go next!");
        Talk("Belsnickel Laugh", "Toss out the candy. Look for the kids. When they grab the candy, you hit their shins!");
        Talk("Crystal Distraught", "Please stop.");
        Talk("Cthulhu Cocky", "My turn.");
        BG(9308);
        Talk("Cthulhu Laugh", "Cthulhu! Cthulhu! We all love Cthulhu! He sleeps in R'lyeh and when he wakes, our flesh will burn and we will learn the joy of Christmas day!");
        BG(9309);
        Talk("Crystal Grossed", "What on earth did that have to do with Christmas!?");
        Talk("Cthulhu Silly", "Joy of Christmas day. Flesh burning. Cthulhu. How can I make this any clearer?");
        Talk("Baba Grin", "I thought it was a neat song, boss.");
        Talk("Cthulhu Happy", "At least someone here appreciates quality music.");
        BG(9310);
        Talk("Crystal Angry2", "Yeaaargh!");
        Talk("Cthulhu Concern","I don't think anyone's coming to attack us today so let's turn in early.");
        BG(9311);
        Talk("Baba Evil Eyes","Sleepy time!");
        // Ends with NextDay, like the other day scenes.
        NextDay();
    }
    /// <summary>
    /// Dungeon entry. MapStuff(5) is called before SwitchMap and ShowMap2, all inside the fade.
    /// There is no Song or BG call, unlike the day scenes.
    /// </summary>
    public void FrozenStreets()
    {
        StartFade();
        // MapStuff takes 5 here, 6 in ChristmasCave and 7 in WorldChristmasTree. The same three
        // numbers are passed to Battle in DarkCaroler, GrylaBattle and the first fight of
        // KrampusBattle.
        MapStuff(5);
        // The map name and number travel as a pair: "Street1" with 33 here, "Cave0" with 48 in
        // ChristmasCave, "Tree1" with 58 in WorldChristmasTree. ShowMap2 follows each of them.
        SwitchMap("Street1", 33);
        ShowMap2();
        EndFade();
        // The dialogue begins only after EndFade, so the map is already switched and shown when
        // the first line plays.
        Talk("", "Cthulhu wakes up feeling cold, even for him and Cthulhu always feels cold.");
        Talk("Cthulhu Unsure", "I feel cold even for me and I always feel cold.");
        Talk("", "That's what I just said.");
        Talk("Cthulhu Worry", "Don't steal my lines.");
        Talk("Crystal Grossed", "The city streets are frozen over and the whole place reeks of death.");
        Talk("Belsnickel Determined", "The fifth League of Christmas Evil member must be out there somewhere waiting for us.");
        Talk("Baba Pensive", "But who could it be?");
        Talk("Cluck Cluck", "Allow me to explain.");
        Talk("Baba Surprise", "Aaaahhh! Cluck-Cluck! You're talking!");
        Talk("Cluck Cluck", "In this dimension, chickens talk. A happy coincidence in an otherwise miserable world.");
        Talk("Belsnickel Pensive", "This dimension?");
        Talk("Cluck Cluck", "You have been brought to a pocket dimension that mirrors the world you know, but is emptier. Darker. Eviler.");
        Talk("Cluck Cluck", "And yes, a little chickenier.");
        Talk("Cluck Cluck", "The people you know and love remain safe but only if you are able to prevent this dimension from spilling into reality.");
        Talk("Baba Determined", "How do we do that, Cluck-Cluck?");
        Talk("Cluck Cluck", "You must defeat the ruler of this world, Bel, before it grows too powerful for this dimension to contain.");
        Talk("Crystal Cocky2", "Bel must be the fourth member of the League of Christmas Evil!");
        Talk("Cluck Cluck", "Bel is the world ender. He will ring the note that will shatter existence if given the opportunity.");
        Talk("Cluck Cluck", "Beware the carolers and their song. Each accursed note that they chant grants Bel more and more strength.");
        Talk("Cluck Cluck", "If Bel becomes too powerful, the world will be destroyed and there's nothing anyone will be able to do to stop it.");
        Talk("Cthulhu Angry", "Not on my watch! Nobody destroys the world except me!");
        Talk("Baba Angry2", "Let's do this! Thank you for your help, Cluck-Cluck!");
        Talk("Cluck Cluck", "I live to serve, little miss.");
        // MapStuff(1), then Random, then EndVN is the exact closing order shared by all three
        // dungeon entries. Unlike the day scenes, this method does not call NextDay.
        MapStuff(1);
        Random();
        // EndVN is the final call. No Talk line follows it in any of the three entries.
        EndVN(); 
    }
    /// <summary>
    /// Battle scene. It starts with ShowMap2 and makes no StartFade, Song, BG or SwitchMap call of
    /// its own. The talk is split by the fight: lines above EndTalk come before Battle(5), and
    /// lines after EndFade come after it.
    /// </summary>
    public void DarkCaroler()
    {
        ShowMap2();
        Talk("Belsnickel Angry", "That must be Bel!");
        Talk("Cthulhu Surprise", "Bel is just a giant Christmas bell? A little on the nose, don't you think?");
        Talk("Baba Surprise", "There's two of them?");
        Talk("Cluck Cluck", "This is bad. Bel has already begun to multiply to fill all space.");
        Talk("Bel", "I am Bel. Before the Deep Ones, I was. Before the Great Old Ones, I was. I am eternal.");
        Talk("Bel", "When my note rings out, nations fall. Dimensions shatter. Existence breaks.");
        Talk("Cluck Cluck", "Don't let its appearance fool you! It's just trying to stall for time while its power increases!");
        Talk("Carolers", "Falalala! Falalalala! Hahahaha!");
        Talk("Cthulhu Angry", "Smash! Smash the bell! Silence the bell! Oh no, the bell! Here comes the bell!");

        // EndTalk is placed directly above every Battle call in this file, four times in all. A
        // line added before a fight belongs above EndTalk, not between it and Battle.
        EndTalk();
        // Battle takes 5 here. That matches the MapStuff(5) passed in FrozenStreets, and the
        // numbers rise by one across the later fights.
        Battle(5);
        // EndFade directly follows Battle in all four fights here, before the first post-battle
        // line.
        EndFade();
        Talk("Bel", "I am Bel. I am... eternal. I was... eternal.");
        Talk("Crystal Angry1", "Where's my grandfather? Where's Santa Claus?");
        Talk("Bel", "Not here. The other three, I mean two, members of the League of Christmas Evil know where he is kept.");
        Talk("Bel", "You have bested me, sleeper of R'lyeh. You fought well. Perhaps you are the chosen one after all...");
        Talk("Cthulhu Cocky", "Always bet on Cthulhu!");
        // Trophy(4) is called before Story(95). GrylaBattle keeps the same order with 5 and 99,
        // while KrampusBattle calls Story(103) before Trophy(6). Trophy numbers run one below the
        // Battle numbers of the same arc: 4 with 5, 5 with 6, 6 with 7.
        Trophy(4);
        Story(95);
        
        // The farewell dialogue below runs after both Trophy and Story, up to NextDay.
        Talk("", "Bel fades away.");
        Talk("Cluck Cluck", "You did it, Baba Yaga. You really did it.");
        Talk("Baba Laugh", "Yippeee!");
        Talk("Cluck Cluck", "With Bel defeated, this dimension will not last much longer. And when it is gone, you will return to your own dimension.");
        Talk("Baba Worry", "But what about you, Cluck-Cluck? What will happen to you?");
        Talk("Cluck Cluck", "I will once again lose the power of speech and become just a regular chicken.");
        Talk("Baba Embarrass", "Don't say that! You're no ordinary chicken! You're my best friend!");
        Talk("Cluck Cluck", "You are too kind, little miss.");
        Talk("Baba Unsure", "I have so many questions I wanted to ask you! What's your favorite color? Your favorite number? Your favorite food?!");
        Talk("Cluck Cluck", "I like yellow and the number ten. And the Mouse King was most delicious.");
        Talk("Baba Sad2", "See! These are things I didn't know! If only we had more time!");
        Talk("Cluck Cluck", "We have all the time in the world. I will remain forever on your head, little miss.");
        Talk("Baba Sad", "Cluck-Cluck!");
        Talk("Cluck Cluck", "Ba...");
        Talk("Cluck Cluck", "Bagawk!");
        Talk("Baba Pensive", "No...");
        Talk("Baba Sad2", "Waaaaaah!");
        Talk("", "Baba Yaga cries for several minutes. Cluck-Cluck looks for worms.");
        Talk("Crystal", "Are you going to be okay?");
        Talk("Baba Embarrass", "Snnf. Yes... I have to be strong.");
        Talk("Baba Determined", "For Cluck-Cluck's sake.");
        Talk("Cluck Cluck", "Bagawk!");
        // NextDay closes the scene, as in the other battle scenes.
        NextDay();
    }
    /// <summary>
    /// Day scene. It has the same opening as DepressedCarolers, with "VNMap", 90 and ShowMapVN
    /// inside the fade, and a single BG step from 9600 to 9601.
    /// </summary>
    public void Blizzard()
    {
        StartFade();
        Song("City Sim");
        BG(9600);
        
        SwitchMap("VNMap", 90);
        ShowMapVN();
        EndFade();
        // The scene's dialogue is mostly narrator lines with empty names, alternating with
        // Cthulhu's replies.
        Talk("", "A powerful blizzard pummels the town, preventing anyone from going outside.");
        Talk("Cthulhu Happy", "A roaring fire, a cup of hot chocolate, a book of ancient curses, this is perfect. What could go wrong?");
        Talk("", "Absolutely nothing.");
        BG(9601);
        Talk("Cthulhu Unsure", "Seriously? You're not going to do that switcheroo thing you do?");
        Talk("", "Hey, I'm snowed in too. Take a day off. You deserve it.");
        Talk("Cthulhu Laugh", "I do deserve it!");
        Talk("", "The day passes uneventfully. The blizzard subsides. Tomorrow will be an ordinary day.");
        NextDay();
    }
    /// <summary>
    /// Day scene without a map switch. BG steps through 9700 to 9710, each placed before its line
    /// or pair of lines, with no fades around them.
    /// </summary>
    public void FreezingDay()
    {
        StartFade();
        Song("City Sim");
        BG(9700);
        EndFade();
        Talk("Baba Worry", "Brrr.... it's so cold. So much snow.");
        BG(9701);
        Talk("Belsnickel Cocky2", "This is nothing! Why when I was a youngun, I was running through sky-high snow, barefooted, both ways! In the snow!");
        BG(9702);
        Talk("Cthulhu Concern", "Both ways? Keep your glory day stories to yourself, old man.");
        Talk("Crystal Thinking", "It's not definite, but...");
        BG(9703);
        Talk("Cthulhu", "Do you have a lead on the next League of Christmas Evil member?");
        Talk("Crystal Uncertain", "Just a hunch.");
        BG(9704);
        // The mood word can be left off, as in "Crystal" here and "Cthulhu" above, while other
        // lines by the same speakers carry one.
        Talk("Crystal", "All snowstorms that affect Christmas Land originate from the Christmas Caves in the far north.");
        BG(9705);
        Talk("Crystal Cocky3", "If the Christmas Caves are generating an abnormally large number of snowstorms that could indicate something's amiss there.");
        BG(9706);
        Talk("Cthulhu Worry", "Weather? We're basing our next dungeon choice on the weather?");
        Talk("", "She's not wrong.");
        BG(9707);
        Talk("Cthulhu Angry", "Gee thanks, narrator, for making me look really dumb!");
        BG(9708);
        Talk("Cthulhu Cocky", "That was sarcasm.");
        Talk("Baba Unsure", "We're going to a really cold place, Cluck-Cluck. Are you going to be warm enough?");
        BG(9709);
        Talk("Cluck Cluck", "Bagawk!");
        BG(9710);
        Talk("Baba Laugh", "You heard the chicken. Let's go!");
        NextDay();
    }

    /// <summary>
    /// Dungeon entry. Same order as FrozenStreets with MapStuff(6) and the "Cave0", 48 pair, and
    /// the same MapStuff(1), Random, EndVN ending.
    /// </summary>
    public void ChristmasCave()
    {
        StartFade();
        MapStuff(6);
        SwitchMap("Cave0", 48);
        ShowMap2();
        EndFade();
        // Narrator text opens the scene; the first named speaker follows two narrator lines.
        Talk("", "It's cold. Crazy cold. Huddle in a corner and wish for death levels of cold. An ordinary party would be dead at this point.");
        Talk("", "But this is no ordinary party.");
        Talk("Cthulhu Cocky", "You got that right! To the great Cthulhu, this is nothing! I laugh at such a feeble attempt at death by freezing.");
        Talk("Crystal Smile2", "I'm the Snow Maiden. The cold never...");
        Talk("Cthulhu Angry", "Don't you dare finish that sentence.");
        Talk("Crystal Smile3", "...affects my core temperature or wellbeing at all. Gee, what did you think I was going to say?");
        Talk("Belsnickel Laugh", "I'm not bothered by the cold. These clothes may look all raggy & hobo-esque, but they're actually quite warm.");
        Talk("Baba Laugh", "And I have the power of the chicken! I'm fine!");
        Talk("Crystal Uncertain", "I didn't know chickens were immune to freezing temperatures.");
        Talk("Baba Silly", "Wait a second. You're right! Chickens freeze in the cold! What was I thinking?");
        Talk("Cluck Cluck", "Baaa....gaaaa.....brrr........kkkk");
        Talk("Baba Sad2", "Sorry, sorry, sorry, Cluck-Cluck! I'll whip up a heat spell for you right now!");
        Talk("", "Cluck Cluck quickly thaws.");
        Talk("Cthulhu Concern", "Smells like chicken.");
        Talk("Baba Wink", "Maybe I overdid it.");
        Talk("Cluck Cluck", "Bagawk!");
        Talk("Crystal Thinking", "Who could live in such a freezing cold place? Besides me, of course.");
        Talk("Belsnickel Concern2", "I have a guess. The giantess Gryla has always been a fan of snow-filled caves.");
        Talk("Crystal Concern", "Doesn't she eat naughty kids? It's a good thing we don't have any of those with us... oh.");
        Talk("Baba Embarrass", "Don't look at me!");
        Talk("Baba Evil Eyes", "Yes, I may have tried to steal presents from orphans once or twice, but does that make me naughty?");
        Talk("Crystal Grossed", "Yes. Yes, it does.");
        Talk("Baba Cocky2", "But that's in the past! Now, I'm a crusading avenger of justice on a quest to rescue the big guy himself!");
        Talk("Crystal Distraught", "So you can steal Christmas presents directly from the source.");
        Talk("Baba Smile1", "You can't prove that.");
        Talk("Crystal Angry1", "That's literally what you told us when you joined our party.");
        Talk("Baba Silly", "Past Baba Yaga is a tricky one. You can't always trust what she says.");
        Talk("Crystal", "...");
        Talk("Baba Worry", "You're not going to let her eat me, right?");
        Talk("Cthulhu Cocky", "Of course not. It's far too late in the game to replace a party member.");
        Talk("", "The programmers really don't want to go to all that bother making a new character that most players will never see.");
        Talk("Cthulhu Cocky", "Exactly! I've heard that 99 percent of all players don't even make it past the tutorial! 99 percent!");
        Talk("Belsnickel Unsure", "That can't possibly be right.");
        Talk("Crystal Evil Grin", "Maybe if you starred in higher quality games, players would play past the tutorial.");
        Talk("Cthulhu Silly", "Never!");
        Talk("Baba Unsure", "Focus, people. Kid-eating monster. Kid right here.");
        Talk("Cthulhu Cocky", "As I was saying, you have nothing to fear. Now let's go fight an old woman!");
        // Shared dungeon-entry ending: MapStuff(1), then Random, then EndVN.
        MapStuff(1);
        Random();
        EndVN(); 
    }
    /// <summary>
    /// Battle scene with the same order as DarkCaroler. ShowMap2 and the pre-fight talk come first,
    /// then EndTalk and Battle(6), then EndFade, the boss's last lines, Trophy(5) and Story(99),
    /// and finally NextDay.
    /// </summary>
    public void GrylaBattle()
    {
        ShowMap2();
        Talk("Gryla", "Fee fi fo fum, I smell the blood of a R'lyehian!");
        Talk("Cthulhu Laugh", "You're welcome. The scent of my blood is a well-known aphrodisiac.");
        Talk("Gryla", "I never expected you to make it this far. I placed good money in the League pool on Bel being the one to defeat you.");
        Talk("Cthulhu Surprise", "That old Christmas bell from beyond time and space? Never stood a chance.");
        Talk("Gryla", "And what's this I see? The naughtiest of all naughty children, Baba Yaga?");
        Talk("Baba Worry", "Yo..you don't scare me.");
        Talk("Gryla", "Sure, I don't, sweetie. Just think, if you survive this and live to be my age, kids will be even more terrified of you than they are of me.");
        Talk("Baba Smile1", "Really? You're not just saying that to be nice?");
        Talk("Gryla", "Do I look like someone who is trying to be nice?");
        Talk("Gryla", "You smell like chicken. I'm getting hungry just thinking about it.");
        Talk("Cluck Cluck", "Bagawk!");
        Talk("Gryla", "Maybe that's just the chicken I'm smelling.");
        Talk("Crystal Cocky3", "On behalf of Christmas, I will right wrongs and triumph over evil, and that means you!");
        Talk("Gryla", "Less talk, more eating.");
        Talk("Baba Sad2", "Eek!");
        EndTalk();
        // Battle(6) lines up with MapStuff(6) in ChristmasCave.
        Battle(6);
        EndFade();
        Talk("Gryla", "So very hungry...");
        Talk("Baba Angry1", "This is one kid you're not eating tonight!");
        Talk("Crystal Concern2", "Where is the league keeping my grandfather? We're running out of league members to fight!");
        Talk("Gryla", "The next league member is personally keeping guard over Santa's imprisonment, but I'll never tell you who or where he is!");
        Talk("Gryla", "You may have defeated me, but all hope is lost. Christmas day will never arrive. And soon all will be destroyed.");
        // Trophy before Story, as in DarkCaroler.
        Trophy(5);
        Story(99);
        Talk("", "Gryla vanishes.");
        Talk("Crystal Pensive", "We mustn't lose hope. We mustn't!");
        // NextDay closes the scene.
        NextDay();

    }
    /// <summary>
    /// Day scene with the VNMap opening. BG runs from 10000 to 10008, and the final line has no BG
    /// step of its own before NextDay.
    /// </summary>
    public void PartyDiscouraged()
    {
        StartFade();
        Song("City Sim");
        BG(10000);
        
        SwitchMap("VNMap", 90);
        ShowMapVN();
        EndFade();
        Talk("Crystal Uncertain", "It's been weeks and we still haven't rescued Santa Claus.");
        BG(10001);
        Talk("Cthulhu Worry", "And I haven't regained my powers.");
        BG(10002);
        Talk("Baba Worry", "And I haven't stolen all the presents.");
        BG(10003);
        Talk("Belsnickel Angry", "The old chap must be starving. He eats billions of cookies in a single night. His captor can't be feeding him enough.");
        BG(10004);
        Talk("Crystal Distraught", "What are we going to do? I don't have any leads.");
        BG(10005);
        Talk("Cthulhu Cocky", "Gryla said that the next League of Christmas Evil had Santa. We're so close, we can't give up hope now.");
        BG(10006);
        Talk("Crystal Surprise", "Cthulhu, you're the last person I would expect to tell me to have hope.");
        BG(10007);
        Talk("Cthulhu Happy", "I really, really, really want my powers back so I can destroy the world.");
        BG(10008);
        Talk("Crystal Cocky2", "You're right. We can't give up. This is important.");
        Talk("Crystal Cocky3", "I'm sure that by Christmas Eve the 41st, I will have figured out where the last League of Christmas Evil member is hiding.");
        NextDay();
    }
    /// <summary>
    /// Day scene without a map switch. BG runs from 10100 to 10115 in single steps, some Talk lines
    /// sharing one step.
    /// </summary>
    public void SantaDiscovered()
    {
        StartFade();
        Song("City Sim");
        BG(10100);
        EndFade();
        Talk("Crystal Smile3", "I've discovered it! The identity of the final League of Christmas Evil member and where he is keeping Santa Claus!");
        BG(10101);
        Talk("Cthulhu Concern", "Who is it? I need to thank them personally for sending me on this wild goose chase just to regain the power I had before this game started.");
        BG(10102);
        Talk("Cthulhu Angry", "And by thank them, I mean murderlize them.");
        BG(10103);
        Talk("Crystal Thinking", "The implication was clear.");
        BG(10104);
        Talk("Crystal Angry2", "I should have suspected him all along. He's always been jealous of Santa's popularity.");
        Talk("Crystal Smile1", "I speak, of course, of the Krampus.");
        BG(10105);
        Talk("Belsnickel Surprise", "The half-goat, half-devil thing that enjoys killing children and dragging them off to Hell? It seems so obvious in retrospect!");
        Talk("Crystal Surprise", "I know, right?");
        Talk("Crystal Cocky1", "Having a Christmas game and not prominently featuring the Krampus as the villain would have been a huge oversight!");
        BG(10106);
        Talk("Baba Evil Eyes", "Unless I was the true villain all along. Mwahahahahaha!");
        BG(10107);
        Talk("Crystal Uncertain", "...");
        Talk("Belsnickel Doubt", "...");
        Talk("Cthulhu", "You aren't though.");
        BG(10108);
        Talk("Baba Silly", "I know that, boss, but it would have been funny.");
        Talk("Cthulhu Laugh", "Maybe for the sequel, kiddo.");
        BG(10109);
        Talk("Belsnickel Wink", "Don't you already have a sequel?");
        BG(10110);
        Talk("Cthulhu Thinking", "So where is the Krampus keeping the bearded one?");
        BG(10111);
        Talk("Crystal Smile3", "In the most Christmas-y place of all! Tannenbaum, the Christmas World Tree.");
        BG(10112);
        Talk("Cthulhu Unsure", "Where?");
        BG(10113);
        Talk("Crystal Smile2", "Tannenbaum, the Christmas World Tree! It's like Yggdrasil, but more Christmas-themed.");
        BG(10114);
        Talk("Cthulhu Cocky", "It all comes down to this. Our final and harshest fight ever awaits us.");
        Talk("Belsnickel Unsure", "Unless there's a secret even finaler boss after this one.");
        BG(10115);
        Talk("Crystal Cocky1", "You heard Cthulhu, it's final boss dungeon time!");
        // NextDay closes the scene.
        NextDay();
    }
    /// <summary>
    /// Dungeon entry using MapStuff(7) and the "Tree1", 58 pair, with the same closing order as the
    /// other two entries.
    /// </summary>
    public void WorldChristmasTree()
    {
        StartFade();
        MapStuff(7);
        SwitchMap("Tree1", 58);
        ShowMap2();
        EndFade();
        Talk("Baba Surprise", "This is so beautiful.");
        Talk("Crystal Cocky2", "Isn't it? All of the wonderful essence of Christmas joy perfectly distilled into a single, giant tree.");
        Talk("Belsnickel Doubt", "It must take an army of elves months just to keep this place decorated.");
        Talk("Crystal Cocky3", "That's the best part! It's automated! The robots that decorate this place are powered by the Christmas spirit of children around the world.");
        Talk("Belsnickel Pensive", "Aren't children losing their Christmas spirit?");
        Talk("", "No, you're thinking of low-budget Christmas specials. We're telling a different story here.");
        Talk("Cthulhu Laugh", "Right. This story is about beating up mythological creatures that are vaguely related to Christmas for fun and profit.");
        Talk("Baba Determined", "Cluck-Cluck says he smells a foul stench that can only be the Krampus on the top floor.");
        Talk("Cthulhu Happy", "Time to start climbing!");
        MapStuff(1);
        Random();
        EndVN(); 
    }
    /// <summary>
    /// Two fights in one scene. Battle(7) is followed by Voice and Nyarlathotep talk, then a second
    /// EndTalk, Battle(8), EndFade run with no NextDay in between. Story is called three times
    /// (202, 103, 209), Trophy once, and NextDay comes only at the very end.
    /// </summary>
    public void KrampusBattle()
    {
        ShowMap2();
        Talk("Crystal Worry", "Grandfather!");
        Talk("Santa", "Crystal, is that you? I knew you would come and rescue me.");
        Talk("Cthulhu Concern", "Hey, I'm the one who deserves the credit. It is my name in the title after all!");
        Talk("Santa", "So this is Cthulhu. I thought you would be bigger.");
        Talk("Cthulhu Angry", "I was bigger! And then these League of Christmas Evil members stole my power away from me.");
        Talk("Cthulhu Laugh", "And you're gonna give my powers back... or else.");
        Talk("Santa", "Patience, my cephalopodic friend. You'll get your powers back after I've saved Christmas.");
        Talk("Santa", "But we really can't stay. Even if it's cold outside, we must escape immediately.");
        Talk("Krampus", "Aren't you forgetting something?");
        Talk("Crystal Angry2", "Krampus!");
        Talk("Krampus", "To think that grandpa's little girl would make her way all the way here after battling so many monsters.");
        Talk("Krampus", "It's almost heartwarming in its way.");
        Talk("Crystal Angry1", "Grrr.");
        Talk("Krampus", "And the old man with the candy and the whip...");
        Talk("Krampus", "I'm just impressed to see that you're still able to move under your own power these days.");
        Talk("Belsnickel Laugh", "I manage! Although I have been looking into getting one of those self-propelled scooter things.");
        Talk("Krampus", "And the infamous Baba Yaga. When you're older, give me a call. The League of Christmas Evil is always looking for promising new recruits.");
        Talk("Baba Angry2", "I think not! I'll start my own League of Christmas Evil and you won't be invited! Nyah!");
        Talk("Krampus", "And the very Cthulhu himself! To think that you'd betray the forces of evil for your own selfish desires.");
        Talk("Cthulhu Angry", "I will destroy the world and no one is going to stop me!");
        Talk("Krampus", "I don't think you all have understood the present that I've given the world.");
        Talk("Crystal Angry1", "I hope you've kept the receipt because this is one present we're taking back.");
        Talk("Crystal Evil Grin", "And we want cash, not store credit!");
        Talk("Krampus", "Just think of it! A world without Christmas! No presents! No expectations. No families getting together pretending to like each other.");
        Talk("Crystal Angry2", "Not all families are like that!");
        Talk("Krampus", "Aren't they? Why dear old Santa here was just telling me how much he wished he had a grandson instead of a granddaughter.");
        Talk("Santa", "That's a lie! I was right to put you on the naughty list, Krampus.");
        Talk("Krampus", "I am the naughty list, Santa baby.");
        Talk("Krampus", "And why should there even be a naughty list? Why should some geezer pass judgment on whether the world is good or bad?");
        Talk("Krampus", "No, my rule will be much better. No good. No evil. No laughter. No crying. The world will be silent and will be remade in my image!");
        Talk("Cthulhu Cocky", "Are you done?");
        Talk("Krampus", "I think that's it.");
        Talk("Cthulhu Laugh", "And that's why you're a loser. I wouldn't stand around talking about destroying the world. I'd just destroy it.");
        Talk("Krampus", "Fine. First I'll destroy your little band of so-called heroes. And then, the world shall fall and be reborn.");
        EndTalk();
        // Battle(7) matches MapStuff(7) in WorldChristmasTree.
        Battle(7);
        EndFade();
        Talk("Voice", "You fight a mean game, Cthulhu, I'll give you that. But you've never been able to defeat me and today will be no different.");
        Talk("Cthulhu Unsure", "Never been able to defeat you... what are you talking about?");
        Talk("Voice", "This charade has gone on long enough. Behold, my true form!");
        // Story(202) sits between the first fight and the second, placed just after the Voice line
        // that announces the reveal.
        Story(202);
        Talk("A tall faceless man of darkness appears before Cthulhu.");
        Talk("Cthulhu Surprise", "Nyarlathotep!");
        Talk("Nyarlathotep", "The very same!");
        Talk("Nyarlathotep", "You didn't seriously think you were going to play a Cthulhu game without fighting a Lovecraftian monstrosity, did you?");
        Talk("Nyarlathotep", "My power level far outstrips your own! You don't stand a chance!");
        Talk("Cthulhu Happy", "That may be true, but you're forgetting one thing! We have the power of friendship on our side!");
        Talk("Belsnickel Embarrass", "We do?");
        Talk("Cthulhu Worry", "Shh! Just play along!");
        Talk("Belsnickel Freaked", "We do!");
        Talk("Cthulhu Cocky", "Like any good RPG protagonist, I've nurtured unbreakable R'lyehtionship bonds with the people of this world!");
        Talk("Nyarlathotep", "How are those supposed to defeat me?");
        Talk("Cthulhu Angry", "I don't know! But they will! That's video game logic and that's the logic that controls our universe!");
        Talk("Cthulhu Laugh", "Now, fight me. If you dare.");
        Talk("Baba Determined", "We've got your back, boss!");
        Talk("Cluck Cluck", "Bagawk!");
        Talk("Belsnickel Laugh", "This old man still has some kick in him!");
        Talk("Crystal Cocky2", "You should have stayed in your own mythos! I will rescue Santa and restore Christmas to the world!");
        Talk("", "Nyarlathotep heals the Krampus.");
        Talk("Nyarlathotep", "You've gone soft, Cthulhu. It's time for the great sleeper of R'lyeh to go to sleep... permanently!");
        // The second EndTalk repeats the pattern of the first, closing the talk before Battle(8).
        EndTalk();
        // Battle(8) is the only Battle number here with no matching MapStuff index.
        Battle(8);
        EndFade();
        Talk("Krampus", "Defeated twice in one game? This cannot be!");
        Talk("Nyarlathotep", "You may have won this time, Cthulhu, but some day, possibly in a sequel, I will return and destroy you.");
        Talk("Cthulhu Cocky", "Goodbye, Nyarlathotep. Don't let the cosmos kick you on the way out.");
        // Here Story(103) comes before Trophy(6), the reverse of the order used in DarkCaroler and
        // GrylaBattle.
        Story(103);
        Trophy(6);
        Talk("", "Nyarlathotep and Krampus disappear.");
        Talk("Crystal Laugh", "We've done it! We've saved Santa! We've saved Christmas!");
        Talk("Baba Smile2", "Cthulhu Saved Christmas... has a nice ring to it, doesn't it, boss?");
        Talk("Santa", "Don't rest on your Christmas laurel wreaths yet! I still have work to do. Why, it's Christmas Eve!");
        Talk("Belsnickel Embarrass", "Santa, if you don't mind me being indelicate, you're a bit ripe. Might I suggest a bath, first?");
        Talk("Santa", "There's no time! If I don't deliver presents to all the children of the world, Christmas won't come. I must be off!");
        // A third Story call, 209, is placed between Santa's last line and the narrator line that
        // follows it.
        Story(209);
        Talk("", "And with that, Santa runs off, at a speed far faster than his age or size would suggest possible.");
        Talk("Cthulhu Concern", "Hey, wait, I haven't gotten my powers back yet!");
        Talk("Baba Concern2", "My presents!");
        Talk("", "Cthulhu, Crystal, Baba Yaga, and Belsnickel return to Christmas Land and await the coming of the next day.");
        // NextDay runs once, after both fights and all three Story calls.
        NextDay();
    }
    /// <summary>
    /// Day scene with the VNMap opening, matching DepressedCarolers. BG runs from 10400 to 10405
    /// before NextDay.
    /// </summary>
    public void StillNotChristmas()
    {
        StartFade();
        Song("City Sim");
        BG(10400);
        
        SwitchMap("VNMap", 90);
        ShowMapVN();
        EndFade();
        Talk("", "A new day has arrived and it is still not Christmas.");
        Talk("Cthulhu Surprise", "What?! That can't be possible.");
        BG(10401);
        Talk("Belsnickel Distraught", "Did you see the calendar announcement page? The UI doesn't lie. It's Christmas Eve the 43rd!");
        BG(10402);
        Talk("Baba Sad", "And after all my hard work.");
        BG(10403);
        Talk("Crystal Concern2", "I got a text message from Santa this morning. He said...");
        // These Santa lines are played as Talk calls inside the day scene, in the same way as the
        // party's own lines.
        Talk("Santa", "Ho ho ho, I don't know why it's not Christmas yet.");
        Talk("Santa", "I'll keep trying to make my deliveries and search the ancient books of Christmas lore for an answer.");
        BG(10404);
        Talk("Cthulhu Thinking", "Could there be another villain we need to defeat?");
        Talk("Baba Thinking", "That couldn't possibly be the problem. That's crazy talk. Another boss after we defeated what was clearly the final boss? Ridiculous.");
        BG(10405);
        Talk("Crystal Distraught", "It must be that your power of R'lyehtionship wasn't strong enough!");
        Talk("Cthulhu Sad", "You mean I have to spend even more time with the people of this world? How tiring.");
        Talk("", "Well, we do have a few more days until the next major story beat.");
        Talk("Cthulhu Unsure", "Let's get this over with.");
        NextDay();
    }
}
