/*
 * Scripts one stretch of the story as public scene methods on a MonoBehaviour. Each method is a
 * fixed, linear run of presentation calls, with no branching and no local state. Three shapes
 * recur. Town scenes fade, start the City Sim song, step through numbered BG ids with Talk lines,
 * and end with NextDay. Dungeon entries fade, pass a dungeon number to MapStuff, switch to a named
 * map with ShowMap2, and leave through MapStuff(1), Random() and EndVN(). Boss scenes talk over
 * ShowMap2, close the talk, run Battle with the same dungeon number, record Story and Trophy ids,
 * then call NextDay.
 */
using System;
using UnityEngine;

public partial class RxEvents : MonoBehaviour
{
    /// <summary>
    /// Opening town scene. It runs StartFade and Song, then SwitchMap("VNMap", 90), ActivateMenu
    /// and ShowMapVN, then the first background. All of this sits before EndFade, so the first Talk
    /// line comes only after the map and menu calls have run. Background ids go 8000 to 8009, one
    /// new id per beat. No other method in this class calls ActivateMenu.
    /// </summary>
    public void IntroToTown()
    {
        StartFade();
        Song("City Sim");
        SwitchMap("VNMap", 90);

        // ActivateMenu is placed between SwitchMap and ShowMapVN. Moving it would change the order
        // of those calls relative to the map switch, which nothing else here repeats.
        ActivateMenu();
        ShowMapVN();
        BG(8000);
        EndFade();
        // Talk takes a speaker string and a line of text. The speaker string is passed as one
        // value. Many, like Crystal Smile3, pair a name with a mood word, so a different mood
        // means a different literal rather than an extra argument.
        Talk("Crystal Smile3", "Welcome to Christmas Land, the Christmasiest place on earth!");

        BG(8001);
        Talk("Cthulhu Worry", "Fhtagn. I can practically feel the good will towards men seeping into me.");

        BG(8002);
        Talk("Crystal Grin", "I'll get blitzen on finding our next Christmas League of Evil target but it could take me awhile.");
        // An empty speaker string marks the voice that the next line calls the narrator. This
        // string.Empty form is used for asides throughout, alongside the one-argument Talk
        // overload.
        Talk(string.Empty, "It'll take a week. It will always take a week.");
        Talk("Crystal Smile1", "You heard the narrator. That leaves you with plenty of free time to take in the sights and make friends.");

        BG(8003);
        Talk("Cthulhu Laugh", "Mwahahaha! I will forge unbreakable R'lyehtionship bonds with others, but only for my own dark purposes!");

        BG(8004);
        Talk("Crystal Laugh", "And in doing so, you'll discover that the love of Christmas was inside you all along!");

        BG(8005);
        Talk("Cthulhu Happy", "Or everyone else will go insane and their tormented spirits will make my tummy happy.");
        Talk(string.Empty, "Either way, it'll be fun!");
        Talk("Crystal", "I've booked you a room at one of the nicest places in town. Here, let me show you.");

        // EndTalk closes the conversation before the second StartFade. Inside the fade, one Talk
        // and a second EndTalk show a transition line. BG(8006) is then set before EndFade, so the
        // new background precedes the next spoken line.
        EndTalk();

        StartFade();
        // One-argument Talk: no speaker string is given, and here it carries a line of narration
        // while the screen is faded.
        Talk("Crystal takes Cthulhu to his hotel room.");
        EndTalk();
        BG(8006);
        EndFade();
        Talk("Cthulhu", "Not bad, not bad, minion. This room will suffice.");
        Talk("Cthulhu", "Now what should I do with the rest of my day?");
        Talk(string.Empty, "It's time to go to sleep.");
        Talk("Cthulhu Thinking", "But it's not even noon yet.");
        Talk(string.Empty, "Doesn't matter. One activity a day, them's the rules.");

        BG(8007);
        Talk("Cthulhu Angry", "You're not the boss of me!");

        BG(8008);
        Talk(string.Empty, "Cthulhu feels incredibly tired and decides to go to bed.");

        BG(8009);
        Talk("Cthulhu", "Zzzzzz.");
        Talk("Crystal Laugh", "Awwww! He's so cute when he's sleeping.");
        Talk("Crystal Evil Grin", "I wonder what would happen if I stick his hand in this bowl of water...");
        // NextDay is the last call, after the final line. Every town scene and every boss scene in
        // this class ends the same way.
        NextDay();
    }
    /// <summary>
    /// Town scene with no SwitchMap or ShowMapVN call, so it keeps whatever map the previous scene
    /// left. Its backgrounds run without a gap from 8100 to 8125, that is 26 ids, each placed
    /// before the lines it belongs to.
    /// </summary>
    public void MeetBaba()
    {
        StartFade();
        Song("City Sim");
        BG(8100);
        EndFade();
        Talk(string.Empty, "Cthulhu feels a pressure on his head as if someone is trying to smother him with a pillow.");
        Talk(string.Empty, "This is in fact what is happening.");
        BG(8101);
        Talk("Baba Evil Eyes", "Wakey-wakey!");
        BG(8102);
        Talk("Cthulhu Surprise", "Myarghahargh! Get off of me!");

        BG(8103);
        Talk("Crystal Grin", "Wake up, Cthulhu! I found someone who knows where a League of Christmas Evil member is hiding! This is Baba Yaga!");

        BG(8104);
        Talk("Baba Wink", "I'm Baba Yaga-chan! Pleased to meetcha, boss!");
        BG(8105);
        Talk("Baba Smile1", "The League of Christmas Evil is in the last place you'd expect - Santa's very own toy workshop!");
        BG(8106);
        Talk("Cthulhu Cocky", "When the cat's away, the mice will play.");
        Talk("Baba Pensive", "I only do chicken metaphors.");
        BG(8107);
        Talk("Cthulhu Thinking", "When the chicken's away, the chicken will play?");
        BG(8108);
        Talk("Crystal Laugh", "Makes sense. The chicken are on vacation so they're having a good time and playing.");
        Talk("Cthulhu Unsure", "Not particularly relevant though.");
        BG(8109);
        Talk("Cthulhu Thinking", "So, new girl with the chicken on your head... what's with the chicken on your head?");
        BG(8110);
        Talk("Baba Laugh", "I like chickens.");
        BG(8111);
        Talk("Crystal", "That's it?");
        BG(8112);
        Talk("Baba Cocky2", "I'm a trendsetter. Everyone will be wearing a chicken on their head next season.");

        BG(8113);
        Talk("Cthulhu Thinking", "Baba Yaga... Baba Yaga, I think I've heard of you. Aren't you supposed to be a lot older?");
        BG(8114);
        Talk("Baba Silly", "I'm actually a thousand year old witch. I just look like a kid.");
        Talk("Crystal Surprise", "Seriously?");
        BG(8115);
        Talk("Baba Wink", "No, that's nuts. Anyone who tells you that is covering for something. What you see is what you get.");
        // One-argument Talk again, here used for a short reply with no named speaker.
        Talk("Indeed.");

        BG(8116);
        Talk("Crystal Smile1", "Thanks for the lead! Let's go to Santa's workshop tomorrow!");
        Talk("Baba Determined", "I'm coming with.");
        Talk("Cthulhu Cocky", "I hardly think we need to take some kid...");
        BG(8117);
        Talk("Baba Angry2", "And a chicken! Don't be dissing Cluck-Cluck!");
        // Cluck Cluck is a two-word speaker string with no mood word, so not every speaker string
        // follows the name-plus-mood pattern.
        Talk("Cluck Cluck", "Bagawk!");
        Talk("Cthulhu", "...on our quest. We can handle things just fine by ourselves.");
        // The party-join announcement uses the empty speaker. The Trophy call right after it ties
        // the achievement to this moment in the scene.
        Talk(string.Empty, "And that's where you're wrong. Baba Yaga (and Cluck-Cluck) have joined your party!");
        // Trophy receives a fixed id. The two party-join scenes use 9 (here) and 10
        // (MeetBelsnickel), while the three boss scenes use 1, 2 and 3.
        Trophy(9);

        BG(8118);
        Talk("Cthulhu Sad", "I hate it when he does that.");
        // These three lines only describe chicken power as text. For example, 100% power doubling
        // a move and 200% tripling it is stated here but not computed in this method.
        Talk("In combat, Baba can gain chicken power. Using a chicken move will spend all chicken power in order to boost the ability's power.");
        Talk("At 100% chicken power, chicken moves are twice as effective. At 200%, three times as effective!");
        Talk("Use the power of chicken wisely in order to save Christmas!");

        BG(8119);
        Talk("Crystal Grin", "If she wants to join us in our noble quest to rescue Santa, I say the more the merrier.");
        BG(8120);
        Talk("Baba Angry2", "I don't want to rescue Santa. He can stay out of the picture forever for all I care.");
        BG(8121);
        Talk("Baba Silly", "\"Look at me, I'm Santa and I'm a big fat stupidhead!\"");
        BG(8122);
        Talk("Crystal Distraught", "What? Surely you can't mean that!");
        BG(8123);
        Talk("Baba Evil Eyes", "Santa has been stiffing me on presents for years. I'm going to find him and make him give me what's rightfully mine... with interest.");
        BG(8124);
        Talk("Cthulhu Happy", "I've changed my mind. Baba Yaga, let's make the big man pay.");
        Talk("Baba Smile2", "You got it, boss!");
        BG(8125);
        Talk("Crystal Uncertain", "I feel like I'm losing control of the narrative.");
        // One-argument Talk closes the exchange just before NextDay.
        Talk("Tell me about it!");
        NextDay();
    }
    /// <summary>
    /// Dungeon entry for number 2. There is no Song and no BG call. The scene sets MapStuff(2),
    /// switches to Workshop1 with 92, and uses ShowMap2 instead of ShowMapVN. It ends with EndVN
    /// and does not call NextDay, which is called at the end of YuleLadsBattle.
    /// </summary>
    public void SantasWorkshop()
    {
        StartFade();
        // MapStuff gets the dungeon's number before the map switch: 2 here, 3 in LandOfSweets, 4
        // in ReindeerWasteland. It is called again with 1 just before the scene exits.
        MapStuff(2);
        SwitchMap("Workshop1", 92);
        ShowMap2();
        EndFade();

        Talk("Crystal Sad1", "Just a few days ago, this place was bustling with the happy sound of elves hammering, sewing, and otherwise building toys.");
        Talk("Crystal Sad2", "Unfortunately, the elvish union has a strict, no-Santa, no work policy. As soon as Santa was kidnapped, they all abandoned their posts.");
        Talk("Baba Angry2", "Good guys have loyal followers. Santa's just a no-good capitalist piggie slave driver.");
        Talk("Crystal Concern2", "Providing all the milk and cookies anyone could want is hardly the action of a slave driver.");
        Talk("Cthulhu", "Whatever he is, he's my meal ticket to getting my powers back. We'd better search the place.");
        Talk("Baba Smile2", "Maybe we'll find some leftover toys.");
        Talk("Cthulhu Unsure", "I doubt it. This place looks cleaned out.");
        Talk("Baba Unsure", "What's that, Cluck-Cluck? You smell trouble?");
        Talk(string.Empty, "It's a little known fact that chickens have an amazing sense of smell, one that rivals the fiercest bloodhound.");
        Talk("Cthulhu Thinking", "I don't think that's true.");
        // The count of twelve here, like the later five-enemy and four-plus-cat lines, is dialogue
        // only. No value in this method ties it to the Battle(2) call.
        Talk("Baba", "Besides the regular assortment of random encounter monsters, Cluck-Cluck says she detects the presence of 12 bad little boys.");
        Talk("Crystal Concern", "The Yule lads! They've been eying grand daddy's Christmas kingdom for years!");
        Talk("Cthulhu Cocky", "They'll be eying a new kingdom soon, a black eye.");

        // Exit order is MapStuff(1), then Random(), then EndVN(). LandOfSweets and
        // ReindeerWasteland close with the same three calls in the same order.
        MapStuff(1);
        Random();
        EndVN();
    }
    /// <summary>
    /// Boss scene for encounter 2. It opens directly on ShowMap2, with no StartFade or Song, as all
    /// three boss scenes do. Pre-fight lines end with EndTalk, then Battle(2) runs, then EndFade,
    /// and the post-fight lines follow.
    /// </summary>
    public void YuleLadsBattle()
    {
        ShowMap2();
        Talk("Yule Lad", "Santa has abandoned you all. If you want any toys, you're going to have to bow to us, y'all.");
        Talk("Cthulhu", "You don't get any points for rhyming all with y'all.");
        Talk("Crystal Angry2", "You rat! Santa hasn't abandoned us. He's been kidnapped.");
        Talk("Yule Lad", "No, I'm Dragon. Rat is over there.");
        Talk("Baba Surprise", "Huh?");
        Talk("Rat", "Hi there!");
        Talk("Dragon", "With Santa out of the picture, we decided that it was time to go global. And what's more global than China?");
        Talk("Dragon", "Our Icelandic names were so hard to pronounce for the rest of the world, but everybody knows the animals of the Chinese zodiac!");
        Talk("Baba Grin", "Wait, so that means... that one of you is named Chicken?");
        Talk("Rooster", "Rooster actually.");
        Talk("Baba Sad", "Chicken would be better.");
        Talk("Cthulhu Angry", "Call yourselves whatever you want. Release the jolly old man to us or perish!");
        Talk("Dragon", "There's twelve of us and only three of you. You're the ones who are going to do the perishing.");
        Talk(string.Empty, "Actually, the game engine only allows for 5 enemies at a time. 7 of you are going to have to sit this one out.");
        Talk("Dragon", "No fair!");
        Talk(string.Empty, "And the Yule Cat gets a spot on the roster so technically only 4 of the Yule Lads get to fight.");
        Talk("Cthulhu Cocky", "4 of you and a cat versus 1 of me? I like those odds.");
        Talk("Crystal Uncertain", "Don't forget about us!");
        EndTalk();
        // Battle receives the encounter number. The three bosses pass 2, 3 and 4, matching the
        // MapStuff number of the dungeon entry that names the same place.
        this.Battle(2);
        // This EndFade has no StartFade in the same method. In all three boss scenes it follows
        // the Battle call directly.
        EndFade();
        Talk("Baba Smile2", "We beat them, boss!");
        Talk("Dragon", "Can't we have a rematch with the other seven Yule Lads?");
        Talk("Cthulhu", "No, that would be needlessly repetitive.");
        Talk("Dragon", "Chestnuts!");
        Talk("Crystal Certain", "Now that we've defeated you thanks to a game engine limitation, you must tell us where Santa is.");
        Talk("Dragon", "He's not here, I can tell you that much. How ridiculous would it be for us to hide Santa in his own workshop!");
        // The League count in the dialogue drops by one per boss: six-then-five here,
        // five-then-four in MouseKing, four-then-three in MariLwyd. The lines assume the boss
        // scenes run in that order.
        Talk("Dragon", "No, you're going to have to face the other six, I mean, five members of the Christmas League of Evil first.");
        Talk("Baba Smile1", "Give us the leftover workshop toys.");
        Talk("Dragon", "We smashed them all to bits.");
        Talk("Baba Evil Eyes", "GET OUT!");
        // Story(83) and Trophy(1) are recorded after the last threat and before the closing
        // narration. The Story ids across the three bosses are 83, 87 and 91, a step of 4.
        // MouseKing calls its pair in the opposite order.
        Story(83);
        Trophy(1);
        Talk(string.Empty, "Faced with the red-hot fury of Baba Yaga, the Yule Lads flee the premises.");
        Talk(string.Empty, "Cthulhu, Crystal, and Baba all head back to town, discouraged but not defeated. And a new day dawns.");
        // NextDay is called here, after the fight, rather than at the end of SantasWorkshop.
        NextDay();
    }
    /// <summary>
    /// Town scene with the same map calls as IntroToTown but without ActivateMenu. BG(8400) is set
    /// before SwitchMap("VNMap", 90) and ShowMapVN, whereas IntroToTown sets its first background
    /// after them. Backgrounds run from 8400 to 8413.
    /// </summary>
    public void BabaInTown()
    {
        StartFade();
        Song("City Sim");
        BG(8400);
        SwitchMap("VNMap", 90);
        ShowMapVN();
        EndFade();
        Talk("Baba Laugh", "Good morning, boss!");
        BG(8401);
        Talk(string.Empty, "Cthulhu opens his eyes. This time he is not being smothered with a pillow.");
        BG(8402);
        Talk("Baba Pensive", "Can I ask you something, boss?");
        Talk("Cthulhu Unsure", "This early in the morning? No.");
        Talk("Baba Determined", "But it's about YOU!");
        BG(8403);
        Talk("Cthulhu Happy", "I'm listening.");
        Talk("Baba Thinking", "How'd you get your own game?");
        BG(8404);
        Talk("Cthulhu Laugh", "Two actually! There's also Cthulhu Saves the World.");
        BG(8405);
        Talk("Baba Sad2", "I've been trying to pitch developers on Baba Yaga's Poultry Tycoon, but nobody's greenlighting it.");
        BG(8406);
        Talk("Cthulhu", "No wonder! That's a terrible name for a video game.");
        Talk("Cthulhu Cocky", "Just look at Cthulhu Saves Christmas. Cthulhu is me so it's awesome. Everybody likes saving things. And Christmas? Kaching!");
        BG(8407);
        Talk("Baba Thinking", "So it's all just one big money grab where you pick popular words and string them together?");
        BG(8408);
        Talk("Cthulhu", "Not quite. You still need a great elevator pitch.");
        BG(8409);
        Talk("Cthulhu Laugh", "Nobody wants to tycoon chickens, but a dating sim where everyone's a rooster or a chicken? That would sell.");
        BG(8410);
        Talk("Cthulhu Cocky", "And you could use the same portraits for all of the chickens and save money on asset production. Nobody would even notice.");
        Talk("Baba Concerned", "The right people would notice!");
        Talk("Cthulhu Laugh", "A catchy name, a non-existent budget, and a bizarre concept are your tickets to video game superstardom!");
        Talk("Baba Unsure", "But I want my videogame to be good.");
        Talk("Cthulhu Cocky", "Sorry, I wasn't listening. My agent just landed me a starring role in a new pachinko game.");
        BG(8411);
        Talk("Baba Sad", "I'll be going now, boss.");
        Talk("Cthulhu Happy", "Good talk.");
        BG(8412);
        Talk("Baba Thinking", "I think Alyssa L'Salle from Cosmic Star Heroine is in town. Maybe she could offer some pointers.");
        BG(8413);
        // The closing aside uses the empty speaker and is the last line before NextDay.
        Talk(string.Empty, "That's it for today. This voice from beyond demands you GO TO SLEEP!");
        NextDay();
    }
    /// <summary>
    /// Town scene with no map switch. Backgrounds run from 8500 to 8511.
    /// </summary>
    public void MeetBelsnickel()
    {
        StartFade();
        Song("City Sim");
        BG(8500);
        EndFade();
        Talk("Crystal Smile1", "I ran into an old friend of granddad and he thinks he has a lead on another member of the League of Christmas Evil.");
        Talk("Crystal Smile2", "This is Belsnickel.");
        // The two lawyer asides use different forms. This one passes string.Empty as the speaker,
        // and the second passes only the text, so both overloads carry unattributed lines in the
        // same scene.
        Talk(string.Empty, "Our lawyers have demanded that we edit the following conversation.");
        BG(8501);
        Talk("Cthulhu Happy", "Hey, weren't you on POPULAR TV SHOW?");
        BG(8502);
        Talk("Baba Smile1", "I love POPULAR TV SHOW. Especially when POPULAR TV CHARACTER does FUNNY THING.");
        BG(8503);
        Talk("Belsnickel Laugh", "That wasn't actually me. That was a POPULAR ACTOR doing a POPULAR TV CHARACTER pretending to be me.");
        BG(8504);
        Talk("Cthulhu Cocky", "Hey, did you know that I was on a DIFFERENT POPULAR TV SHOW?");
        BG(8505);
        Talk("Crystal Sly", "It was just a TV playing your other game in a background shot. Super easy to miss.");
        BG(8506);
        Talk("Crystal Angry2", "What about me? POPULAR CHILDREN'S MOVIE totally ripped me off.");
        // One-argument form of the second lawyer aside.
        Talk("Our lawyers have okayed the rest of the conversation for public consumption.");
        BG(8507);
        Talk("Cthulhu Thinking", "Spill the beans, Christmas hobo man. Where's the League holed up?");
        BG(8508);
        Talk("Belsnickel Concern1", "I was in the Land of Sweets, having a nice chat with my friend the Nutcracker when an army of mice stormed the place.");
        Talk("Belsnickel Sad1", "The Nutcracker fought bravely but their numbers were too great. He shall never crack nuts again.");
        BG(8509);
        Talk("Crystal Certain", "That's horrible! Clearly the Mouse King is behind this. We must stop him.");
        Talk("Cthulhu", "If we must, we must. Although isn't the rat-filled dungeon typically the sewer dungeon?");
        Talk(string.Empty, "Sadly, we were unable to find an organic way of including a sewer dungeon in our Christmas-themed game. Please understand.");
        BG(8510);
        Talk("Baba Laugh", "Land of Sweets... I can't wait! We could turn our adventure into a game!");
        Talk("Baba Smile1", "Fight a rat, eat a candy cane. Win a battle, drink some hot cocoa. LV-Up, devour a candy bar.");
        BG(8511);
        Talk("Belsnickel Laugh", "That's the spirit! No point in adventuring on an empty stomach. Ho ho ho!");
        Talk(string.Empty, "Belsnickel has joined your party!");
        // Trophy(10) is the second party-join id and follows the join announcement, as Trophy(9)
        // does in MeetBaba.
        Trophy(10);
        NextDay();
    }
    /// <summary>
    /// Dungeon entry for number 3: MapStuff(3), then SwitchMap("CandyDungeon1", 94), then ShowMap2.
    /// Like every dungeon and boss scene here, it calls no BG, so the dialogue runs over the map
    /// alone.
    /// </summary>
    public void LandOfSweets()
    {
        StartFade();
        MapStuff(3);
        SwitchMap("CandyDungeon1", 94);
        ShowMap2();
        EndFade();

        Talk("Belsnickel Smile1", "The Land of Sweets really is the best place for a wandering traveler like myself. Stone soup is so much better when the stones are gumdrops.");
        Talk("Crystal Thinking", "The percent of chocolate concentration in the hills here actually goes up and down with the passing of the seasons.");
        Talk("Belsnickel Smile2", "You haven't lived until you've eaten Winter dirt.");
        Talk("Crystal Smile3", "That's far too dark for me. I much prefer spring dirt. It's a light milky chocolate with just a hint of hazelnut.");
        Talk("Baba Smile2", "Let's have a picnic!");
        Talk("Cthulhu Concern", "Not a chance. Candy gives me gas. My dietician has me on a strict diet of tormented souls.");
        Talk("Baba Laugh", "Ooh, these are tasty. Here, have a bite, Cluck-Cluck.");
        Talk("Cluck Cluck", "Bagawk!");
        Talk("Cthulhu", "So where is this so-called Rat King?");
        // Speakers such as Belsnickel and Cthulhu sometimes appear as a bare name with no mood
        // word. Talk receives the plain name in that case.
        Talk("Belsnickel", "Mouse King.");
        Talk("Cthulhu", "That's what I said.");
        Talk("Cluck Cluck", "Bagagagagawk!");
        Talk("Baba Determined", "Cluck-Cluck says she smells mice down the path that way!");
        Talk("Cthulhu Laugh", "Let's go kill some giant mice like true RPG heroes!");

        // Same exit triple as SantasWorkshop: MapStuff(1), Random(), EndVN(), with no NextDay.
        MapStuff(1);
        Random();
        EndVN();
    }
    /// <summary>
    /// Boss scene for encounter 3. It opens on ShowMap2 with no fade, runs the pre-fight exchange,
    /// calls EndTalk, then Battle(3) and EndFade. Afterwards it records the results and closes with
    /// NextDay.
    /// </summary>
    public void MouseKing()
    {
        ShowMap2();
        Talk("Mech", "Exterminate! Exterminate!");
        Talk("Baba Determined", "We're going to eggs-terminate you so watch out!");
        Talk("Crystal Surprise", "What in the holly and the ivy is that thing?");
        Talk("Mouse King", "Our greatest creation! The Mouse Masher!");
        Talk("Mouse King", "For too long, we have suffered under the foot of RPG heroes and that infernal nutcracker!");
        Talk("Mouse King", "We're more than just sources of easy XP! We have families and lives!");
        Talk("Mouse King", "And that nutcracker was the worst! Murderer of mice AND nuts! And nothing we can do, but die.");
        Talk("Mouse King", "But by working together, we can pilot this massive mech and destroy you all!");
        Talk("Baba Thinking", "Mouse Masher makes it sound like it's designed to mash mice.");
        Talk("Cluck Cluck", "Bagawk!");
        Talk("Baba Wink", "Patience, Cluck-Cluck. You can have all the mashed mice you want when we're done here.");
        Talk("Mouse King", "No, we shall do the mashing, not the other way around!");
        Talk("Cthulhu Angry", "You're going to want to change the name on that thing. Or you would if I wasn't about to destroy it!");
        Talk("Mouse King", "You may be one of the deep ones, but we have the power of friendship on our side! That always works in these games!");
        // Mouse A through Mouse D are four separate speaker strings, each used once in this scene.
        Talk("Mouse A", "There are too many of us in this mech.");
        Talk("Mouse B", "We're not actually friends.");
        Talk("Mouse C", "I'm just here because you threatened us.");
        Talk("Mouse D", "My tail is stuck.");
        Talk("Mouse King", "Don't listen to them! They're just lightheaded from the lack of oxygen in here.");
        Talk("Cthulhu", "Enough talk. Let's do this.");
        EndTalk();
        // Battle(3) matches the MapStuff(3) used when the Land of Sweets is entered.
        this.Battle(3);
        EndFade();
        Talk("Mech", "Power failing. Mouse friendship insufficient for continued operation. Total failure in 3... 2... 1...");
        Talk("Mouse King", "Squeeeeeeeeaaaaaaak!");
        Talk("Cluck Cluck", "Bagawk!");
        Talk("Cthulhu Angry", "I'm going to ask you one time before I feed you to this girl's pet. Where is Santa Claus?");
        // Five-then-four continues the per-boss countdown that began in YuleLadsBattle.
        Talk("Mouse King", "The other five, I mean four League of Christmas Evil members never told me. Even they think we're just vermin.");
        Talk("Cthulhu Cocky", "Not good enough.");
        Talk("Baba Laugh", "Dinner time, Cluck-Cluck!");
        Talk("Cluck Cluck", "Bagawk!");
        // Here Trophy(2) comes before Story(87), the reverse of the other two boss scenes. Both
        // still sit between the last battle exchange and the closing narration.
        Trophy(2);
        Story(87);
        Talk(string.Empty, "The crazed eyes of Baba Yaga's chicken are the last things the Mouse King sees before his mind mercifully shuts down.");
        Talk(string.Empty, "The eyes of a chicken? Who can say? There are only demons and fiends here.");
        Talk("Cluck Cluck", "Bagawk!");
        NextDay();
    }
    /// <summary>
    /// Town scene that repeats the BabaInTown opening: BG(8800), then SwitchMap("VNMap", 90), then
    /// ShowMapVN, all before EndFade. Backgrounds run from 8800 to 8810.
    /// </summary>
    public void BelsnickelInTown()
    {
        StartFade();
        Song("City Sim");
        BG(8800);
        SwitchMap("VNMap", 90);
        ShowMapVN();
        EndFade();
        Talk("Belsnickel Sad2", "I'm going to miss Mr. Nutcracker. I journeyed to the Land of Sweets often to replenish my candy supply.");
        BG(8801);
        Talk("Cthulhu Unsure", "You don't look like you'd have a sweet tooth.");
        BG(8802);
        Talk("Belsnickel Laugh", "No, it's to give to the good children of the world. Good children get candy. Bad children get hit with my switch.");
        BG(8803);
        Talk("Cthulhu Laugh", "So you go around beating random people's children? I underestimated you.");
        BG(8804);
        Talk("Belsnickel Evil Eyes", "Just the naughty ones that deserve it.");
        BG(8805);
        Talk("Cthulhu Angry", "They all deserve it.");
        Talk("Baba Angry2", "I knew I recognized you! You came to my hut last year and started attacking me!");
        Talk("Belsnickel Determined", "Deserved it.");
        BG(8806);
        Talk("Baba Angry1", "I'll show you who deserves it! Cluck-Cluck, attack!");
        Talk(string.Empty, "Cluck-Cluck shows no inclination of attacking.");
        Talk("Belsnickel Determined", "Even the chicken knows I'm right.");
        BG(8807);
        Talk("Cthulhu Happy", "Maybe I've been misreading this whole Christmas holiday. I'm all for old guys beating up kids.");
        Talk("Baba Grossed", "And Santa is okay with this?");
        Talk("Belsnickel Smile2", "Santa and I are actually close friends.");
        Talk("Crystal Smile3", "It's true. Uncle Belsnickel has a permanent invitation for Christmas dinner at granddad's house.");
        BG(8808);
        Talk("Cthulhu Unsure", "And Santa is okay with the child abuse?");
        Talk("Crystal Smile2", "As long as he doesn't have to do it himself. He has a reputation to preserve!");
        Talk("Belsnickel Smile1", "It's a grave responsibility but one I am happy to bear.");
        BG(8809);
        Talk("Cthulhu", "Come clean. You're saying you don't derive any pleasure from hitting kids with sticks?");
        Talk(string.Empty, "Belsnickel looks at Baba Yaga.");
        BG(8810);
        Talk("Belsnickel Evil Eyes", "Maybe a little.");
        NextDay();
    }
    /// <summary>
    /// Town scene with no map switch and the class's only Sound call. Backgrounds run from 8900 to
    /// 8908. Its lines send the party to the reindeer lands the next day, so the text assumes
    /// ReindeerWasteland comes next.
    /// </summary>
    public void ReindeerPlight()
    {
        StartFade();
        Song("City Sim");
        BG(8900);
        EndFade();
        Talk("Crystal Sad1", "I'm sorry. The week is almost over and I don't have any leads on our next target.");
        Talk("Belsnickel Sad1", "I'm at a loss.");
        Talk("Baba Sad2", "Nothing to report, boss.");
        BG(8901);
        Talk("Cthulhu", "Foolish followers. You just need to have faith in the narrator's ability to come up with a contrived reason to keep this video game going.");
        BG(8902);
        // Sound("ReindeerCrash") comes after BG(8902) and before the crash narration. This keeps
        // the effect next to the background and line it accompanies.
        Sound("ReindeerCrash");
        Talk(string.Empty, "Just then, a flying reindeer comes crashing into the ground in front of you.");
        BG(8903);
        Talk("Cthulhu", "Right on cue.");
        BG(8904);
        Talk("Crystal Concern2", "Robbie the reindeer? What happened to you?");
        Talk(string.Empty, "The reindeer is bleeding heavily from several open wounds.");
        Talk("Robbie", "Oh, it's terrible, just terrible, snow maiden. All of the reindeer have been locked up and are being treated horribly.");
        Talk("Robbie", "We tried to fight back and escape, but I'm the only one who got out. And I'm afraid that they're treating the others even worse now.");
        BG(8905);
        Talk("Belsnickel Angry", "Who is responsible for this?");
        Talk("Robbie", "It's the Mari Lwyd! She's always been jealous of us reindeer for being Santa's preferred mode of transportation and with him out of the picture...");
        Talk("Baba Unsure", "Mari Lwyd?");
        Talk("Cthulhu Cocky", "It's an undead skeleton horse. Try to keep up.");
        Talk("Robbie", "Tentacled one, I beseech you! Fly to my kinsmen post-haste and rescue them from the Mari Lwyd.");
        BG(8906);
        Talk("Cthulhu Happy", "I don't know about any rescuing, but it would be my pleasure to grind that skeleton into dust.");
        Talk("Crystal Concern", "But first, we need to treat your wounds.");
        Talk("Robbie", "Forget about me. The longer you wait, the more torment the other reindeer will receive.");
        // This exchange restates the one-activity-per-day pattern that the code follows by ending
        // every method with either NextDay or EndVN.
        Talk("Cthulhu Unsure", "Well, you see the narrator only lets us do one major thing a day...");
        Talk("Belsnickel Pensive", "Before telling us to go to sleep.");
        Talk("Baba Pensive", "It's a bother.");
        BG(8907);
        Talk("Cthulhu Unsure", "And since we've already talked to you today...");
        Talk("Belsnickel Pensive", "We're quite stuck.");
        Talk("Crystal Concern", "So just let me treat your wounds and we'll go fight the Mari Lwyd first thing tomorrow.");
        Talk("Robbie", "Well if you put it that way, then I must accept your kind offer.");
        BG(8908);
        Talk("Cthulhu Angry", "No, there's no time for pointless acts of kindness. We must go to sleep NOW.");
        Talk(string.Empty, "Actually, there's a little time left so if you wanted to...");
        Talk("Cthulhu Angry", "NO! I will not save pointless NPCs just because I have nothing better to do!");
        Talk("Robbie", "But...");
        Talk("Cthulhu Angry", "No buts! Now hobble over to that free clinic and receive the care you urgently need sometime in the undisclosed future!");
        Talk(string.Empty, "And with that, the day finally draws to a close.");
        // NextDay ends the scene after the final narration line.
        NextDay();
    }
    /// <summary>
    /// Dungeon entry for number 4: MapStuff(4), then SwitchMap("Camp1", 31), then ShowMap2. Like
    /// the other two entries, it has no Song and no BG calls.
    /// </summary>
    public void ReindeerWasteland()
    {
        StartFade();
        MapStuff(4);
        SwitchMap("Camp1", 31);
        ShowMap2();
        EndFade();
        Talk("Crystal Sad1", "Oh my gingerbread! Why, just a few days ago, the reindeer lands were a beautiful paradise with flowers.");
        Talk("Belsnickel Sad1", "Everything has been destroyed. It's like a bomb went off here.");
        Talk("Cluck Cluck", "Bagawk.");
        Talk("Baba Thinking", "Nicely put, Cluck-Cluck.");
        Talk("Cthulhu Happy", "Yes, yes, it is a delightful wasteland and we should thank the Mari Lwyd for her fine landscaping work.");
        Talk("Belsnickel Thinking", "It does have a certain destructive flair to it if you squint at it really hard.");
        Talk("Crystal Distraught", "Stop squinting! This place looks terrible!");
        Talk("Cthulhu", "Remember, our goal is to defeat the Mari Lwyd and rescue Santa. What happens to the reindeer is of no consequence.");
        Talk("Crystal Certain", "I'm rescuing the reindeer.");
        Talk("Cthulhu Worry", "Of course you are. Just don't get in my way.");
        // Same exit triple as the other two dungeon entries, so the day again advances only in the
        // boss scene that follows.
        MapStuff(1);
        Random();
        EndVN();
    }
    /// <summary>
    /// Boss scene for encounter 4. It follows the same order as the other two boss scenes:
    /// ShowMap2, dialogue, EndTalk, Battle(4), EndFade, results, NextDay.
    /// </summary>
    public void MariLwyd()
    {
        ShowMap2();
        Talk("Crystal Concern", "The locked up reindeer are over there.");
        Talk("Belsnickel Worried", "Along with the Mari Lwyd.");
        Talk("Mari Lwyd", "How do you like my handiwork, granddaughter of the jolly one?");
        Talk("Crystal Angry2", "How could you!");
        Talk("Mari Lwyd", "How could I? How could I! Year after year, the jolly one ignored me in favor of flying deer!");
        Talk("Mari Lwyd", "I can fly! I could pull a sleigh! I could appear in Christmas cards and have festive songs written about me!");
        Talk("Belsnickel Doubt", "Actually, you do have some songs about you...");
        Talk("Mari Lwyd", "None that have gone platinum!");
        Talk("Cthulhu Cocky", "I hate to interrupt this whine fest, but I'm on a tight schedule here. It's time for you to disappear.");
        Talk("Mari Lwyd", "I would have thought a fellow undead would understand.");
        Talk("Cthulhu Surprise", "Oh, I'm not undead.");
        Talk("Mari Lwyd", "Really? I was positive...");
        Talk(string.Empty, "Probably thinking of Breath of Death VII.");
        Talk("Cthulhu Thinking", "Right, right, right. It's a common mistake. The undead heroes are in the other game.");
        Talk("Mari Lwyd", "No joking?");
        Talk("Cthulhu", "My other game and the undead game are usually bundled together so it's an easy mistake to make.");
        Talk("Mari Lwyd", "My apologies.");
        Talk("Cthulhu Cocky", "Think nothing of it. Now it's time for you to die. Well, die again! I'll make sure it takes this time!");
        EndTalk();
        // Battle(4) matches the MapStuff(4) used when the reindeer lands are entered.
        this.Battle(4);
        EndFade();
        Talk("Mari Lwyd", "This cannot be! How could I have been defeated so easily?");
        Talk("Cthulhu Happy", "It happens to the best of villains. It's nothing to be ashamed about.");
        Talk("Crystal Pensive", "It will take years for this land to regain its former beauty, but you can begin to atone by telling us where Santa is.");
        // Four-then-three is the last step of the per-boss countdown.
        Talk("Mari Lwyd", "I know not. The other four, I mean three, members of the Christmas League of Evil keep his location a tight secret.");
        Talk("Crystal Certain", "Grandfather... I will rescue you, no matter what the cost!");
        Talk("Crystal Angry2", "Where can we find the next League member? Answer me!");
        Talk("Mari Lwyd", "Oh don't worry about that. It'll find you. Hahahahaha!");
        // Story(91) then Trophy(3), the same order as YuleLadsBattle. The Story id continues the
        // step of 4 after 83 and 87.
        Story(91);
        Trophy(3);
        Talk(string.Empty, "And with that, the Mari Lwyd vanishes.");
        Talk("Belsnickel Worried", "That was ominous.");
        Talk("Baba Thinking", "What next, boss?");
        Talk("Cthulhu Worry", "We should return back to town and prepare for the fights ahead. Quickly before the locked-up reindeer notice us and make us rescue them.");
        Talk("Crystal Angry1", "Ahem.");
        Talk("Cthulhu Concern", "Fine, you can let them go free. I can't believe your dark lord (who is me) is so benevolent.");
        // NextDay closes the last scene in this class, after the final exchange.
        NextDay();
    }
}
