/*
 * Runs the story scenes for the late game, the character endings and the first Crystal days, each
 * as a straight sequence of calls on this partial class's helpers. A typical scene calls
 * StartFade, picks a song and background, calls EndFade, queues dialogue with Talk and then hands
 * control on. Day scenes end with NextDay and ending scenes with Finale. Branch points end with
 * ChoiceBox, passing methods of this file as callbacks, so the chosen branch carries on the scene
 * and does the day's closing steps itself. Background ids come in blocks per scene, often the
 * Story number times 100 plus a running offset.
 */
using UnityEngine;

public partial class RxEvents : MonoBehaviour
{
    /// <summary>
    /// Has no Story call, unlike the endings and the Crystal scenes. BG(10500) and the song are set
    /// after StartFade and before EndFade. The method then steps BG from 10501 up to 10515 between
    /// lines and finishes on NextDay rather than Finale.
    /// </summary>
    public void MastermindBehindItAll()
    {
        StartFade();
        Song("City Sim");

        BG(10500);

        EndFade();
        // The first Talk argument is the speaker string: a character name, usually followed by an
        // expression word such as Thinking or Angry. Narrator lines later use an empty string. The
        // second argument is the line itself.
        Talk("Cthulhu", "Four more days of R'lyehtionship building and it's still not Christmas.");
        Talk("Crystal Thinking", "Maybe that wasn't the problem.");
        // Each BG call sits just before the line it goes with, so new dialogue has to be placed on
        // the correct side of the nearest BG. The ids here climb by one per call.
        BG(10501);
        Talk("Cthulhu Angry", "Of course it wasn't the problem! You just like seeing me suffer!");
        BG(10502);
        Talk("Belsnickel Cocky1", "I've been thinking about the situation some more and I think I may have the answer.");
        Talk("Belsnickel Thinking", "What exactly is the problem that we're facing here?");

        BG(10503);
        Talk("Cthulhu Concern", "This game just won't end!");
        BG(10504);
        Talk("Baba Thinking", "Not enough chickens?");
        Talk("Cluck Cluck", "Bagawk!");
        BG(10505);
        Talk("Crystal Thinking", "Time is standing still.");

        BG(10506);
        Talk("Belsnickel Cocky2", "There's the rub of the matter. Time won't progress.");

        BG(10507);
        Talk("Cthulhu Unsure", "And how is that supposed to help us solve anything?");

        BG(10508);
        Talk("Belsnickel Wink", "Think! What Christmas novel is about time manipulation?");
        Talk("Cthulhu Worry", "How should I know? I'm Cthulhu! I don't read Christmas novels!");
        Talk("Baba Pensive", "Maybe if I ever got any Christmas presents, someone might have given me a Christmas book to read.");

        // The id climbs once per BG call, not once per line, so BG(10509) covers both Crystal's
        // line and Belsnickel's reply.
        BG(10509);
        Talk("Crystal Surprise", "A Christmas Carol! That's it!");
        Talk("Belsnickel Cocky1", "And who in the Christmas Carol is the most sinister being of them all?");
        BG(10510);
        Talk("Baba Grin", "Ebenezer Scrooge!");
        BG(10511);
        Talk("Cthulhu Surprise", "I thought you didn't read Christmas books?");
        BG(10512);
        Talk("Baba Cocky2", "I saw the movie.");
        BG(10513);
        Talk("Crystal Thinking", "No, Ebenezer Scrooge is powerless. Besides, he's reformed at the end, that's the whole point of the book.");
        Talk("Crystal Uncertain", "The Ghost of Christmas Present is jovial. The Ghost of Christmas Past is nostalgic. That only leaves...");
        BG(10514);
        Talk("Crystal Cocky3", "The Ghost of Christmas Future!");
        BG(10515);
        // Future first speaks on BG(10515), the last background of the method, and its two lines
        // lead straight into NextDay.
        Talk("Future", "Well, well, well. I never thought you'd figure it out.");
        Talk("Future", "This timeline tires me. Let's speed things up to their natural conclusion.");
        
        // NextDay is the last statement, so nothing in this scene runs after it.
        NextDay();

    }
    /// <summary>
    /// Moves the party onto a map rather than a background. MapStuff(8), SwitchMap("Future1", 76)
    /// and ShowMap2 all run before EndFade. After Future's dialogue it calls Random, MapStuff(1)
    /// and EndVN in that order, ending with EndVN instead of NextDay or Finale.
    /// </summary>
    public void ApocalypticChristmasFuture()
    {
        StartFade();
        // MapStuff brackets this scene: it is called with 8 before the map switch and with 1 after
        // the last line.
        MapStuff(8);
        // SwitchMap takes a map name and a number; ActuallyChristmas and EndingNGPlus use the same
        // two-argument form with other values.
        SwitchMap("Future1", 76);
        ShowMap2();
        EndFade();
        Talk("Future", "Behold! A future without Santa!");
        Talk("Baba Unsure", "Where is everyone?");
        Talk("Future", "A world full of damned souls seeking my guidance. Yes, you're going to die. Yes, you're not going to repent.");
        Talk("Future", "Yes, I'm going to laugh at your misfortune. Here, I am the end.");
        Talk("Crystal Grossed", "What's happened to you? You used to be so nice under that grim facade.");
        Talk("Future", "I'll tell you what happened. I saw the ultimate future.");
        Talk("Future", "With the joy of Christmas influencing the world year after year, not just individuals got better. Humanity improved.");
        Talk("Future", "Eventually with no more lost souls, I was out of a job. And with no need for my services, my existence ended.");
        Talk("Future", "But here, my existence is secure. Here, I reign supreme.");
        Talk("Belsnickel Distraught", "But at what cost! You've lost your soul.");
        Talk("Cthulhu Angry", "Nobody destroys the world but me. Do you hear that! I'm ending this.");
        Talk("Future", "If you make it past my minions, you're welcome to try. You'll fail. I've already seen it happen.");
        Talk("Crystal Angry2", "This world is a shadow of things that may be only. Why show us this, if you are past all hope!");
        Talk("Baba Angry2", "We're going to beat some sense into you!");
        Talk("Belsnickel Evil Eyes", "If you won't accept death with grace then so be it. Death without honor, it is.");
        Talk("Cthulhu Cocky", "You'll rue the day you ever met me.");
        Talk("Future", "Do things the hard way. It all ends the same way.");

        // These three calls come after all the Future dialogue has been queued, and EndVN is the
        // final call of the method.
        Random();
        MapStuff(1);
        EndVN();
    }
    //Battle with Future
    public void GhostChristmasFuture()
    {
        ShowMap2();
        Talk("Future", "You made it. How... expected.");
        Talk("Cthulhu Cocky", "And now it's time to end it.");
        // An empty speaker string marks narration, used here to describe the attack instead of a
        // character saying it.
        Talk("","Cthulhu performs a mighty attack... and misses!");
        Talk("Cthulhu Unsure", "What happened? This game doesn't have accuracy checks!");
        Talk("Future", "I can see every attack you make before you make it. With that knowledge, it is a simple matter to ensure that I'm elsewhere.");
        Talk("", "Cthulhu performs another mighty attack... and misses!");
        Talk("Cthulhu Concern", "How am I supposed to kill you if I can't hit you!");
        Talk("Future", "You can't. Face it. I'm better than you.");
        Talk("Cthulhu Angry", "I'll never face that! Cthulhu reigns supreme even when he doesn't!");
        Talk("Future", "Then die!");
        Talk("Cthulhu Sad", "Ahhhhhhhh!");
        Talk("Crystal Distraught", "No... we can't let it end like this.");
        Talk("Belsnickel Distraught", "How can we defeat something that knows what we're going to do before we do it?");
        Talk("Baba Sad2", "What's the plan, boss?");
        Talk("Cthulhu Unsure", "I... don't have one.");
        // Future addresses the narrator as a speaker in the next line, but the narrator's lines
        // still use the empty speaker string like all narration.
        Talk("", "Perhaps, I can help.");
        Talk("Future", "Narrator, you stay out of this!");
        Talk("", "I've always been a fan of Christmas presents. And I've been especially good this year.");
        Talk("", "Take that!");
        Talk("", "The Ghost of Christmas Future is suddenly beset with visions of every possible future simultaneously!");
        Talk("Future", "Too much information! Make it stop!");
        Talk("", "Now's your chance! Fight while its powers of prediction are disabled!");
        Talk("Cthulhu Laugh", "This is it! Our final chance to shine!");
        Talk("Future", "League of Christmas Evil members! Come to me! I summon thee from the depths of the beyond!");
        // EndTalk closes the dialogue run before Battle(9) is called; the same
        // EndTalk-then-next-step order closes this method before NextDay.
        EndTalk();
        Battle(9);
        // EndFade follows the battle call, and the lines after it form the scene after victory.
        EndFade();
        Talk("Cthulhu Laugh", "We won. Strike that. I won.");
        Talk("Future", "How could I have been so blind? By the power of your blows, I've seen the error of my ways.");
        Talk("Baba Laugh", "Yay! It's a super happy ending!");
        Talk("Future", "I now see clearly that this future was never meant to be.");
        Talk("Future", "Let me return you to your own original time. I will no longer tamper with the flow of time for my own purposes.");
        // StartFade comes before the closing narrator line that describes the return and a new
        // day; EndTalk and NextDay then close the method.
        StartFade();
        Talk("", "Cthulhu and his party are returned to December 24th. And a new day begins.");
        EndTalk();
        NextDay();
    }
    /// <summary>
    /// Sets up the Christmas scene with BG(10800), then switches to the VNMap map and calls
    /// ShowMapVN, all before EndFade. It then walks BG through 10801 to 10804 and hands over to
    /// Finale. It has no Story call, unlike the ending methods below.
    /// </summary>
    public void ActuallyChristmas()
    {
        StartFade();
        Song("City Sim");
        

        BG(10800);
        // SwitchMap and ShowMapVN run after BG(10800) and before EndFade, so both the map and the
        // background are set before the fade ends.
        SwitchMap("VNMap", 90);
        ShowMapVN();

        EndFade();
        Talk("", "Cthulhu finds a gorgeously wrapped present. It looks like Santa has been here!");
        BG(10801);
        Talk("", "Cthulhu tears off the wrapping paper. Inside is a small letter.");
        BG(10802);
        // The backslash-escaped quotes put the letter's text in quotation marks within the
        // narrator line.
        Talk("", "\"Thank you for all your help. Come see me and you'll get what you most desire.\"");
        BG(10803);
        Talk("Cthulhu Laugh", "Oh boy! I'm so excited!");
        Talk("", "But first, you'd better check in on some of the wonderful R'lyehtionships you developed over the course of the game.");
        BG(10804);
        Talk("Cthulhu Sad", "Do I have to?");
        // Finale is the hand-off shared with the per-character endings below. All of them end on
        // Finale except ChristmasEnding, which ends with a replay choice or EndGame.
        Finale();

    }
    //Crystal ending
    public void ChristmasCrystal()
    {
        // Story is the first call, ahead of StartFade; the later endings keep this order with
        // Story numbers 110 through 116.
        Story(109);
        StartFade();
        // All the endings and the two transition scenes MastermindBehindItAll and
        // ActuallyChristmas use the City Sim song. The Crystal day scenes use Upbeat Sim, except
        // Crystal5.
        Song("City Sim");
        BG(10900);

        EndFade();
        Talk("", "Cthulhu decides to visit Crystal.");

        BG(10901);
        Talk("Crystal Surprise", "I can't believe we actually did it.");

        BG(10902);
        Talk("Crystal Uncertain", "I know I said I believed in you, but I'm not sure I ever really did.");
        Talk("Crystal Evil Grin", "Yes, you're the star, but you're also a hideous monster who wants to destroy everything.");

        BG(10903);
        Talk("Crystal Concern", "You can see why I would have my doubts.");

        BG(10904);
        Talk("Crystal Smile1", "But you rescued my grandfather and saved Christmas. And I hope you learned something along the way.");

        BG(10905);
        Talk("Cthulhu", "I can assure you that I learned absolutely nothing.");

        BG(10906);
        Talk("Crystal Laugh", "Hahaha! I would expect nothing less from you. And yet, methinks the ancient one doth protest too much.");

        BG(10907);
        Talk("Crystal Pensive", "I don't know if we'll meet again after today.");

        BG(10908);
        Talk("Crystal Thinking", "Grandfather is already planning on dimensionally shifting our city beyond your reach.");

        BG(10909);
        Talk("Crystal Smile2", "Just... don't forget us when you get your powers back, okay?");

        Finale();

    }
    //Baba ending
    public void ChristmasBaba()
    {
        Story(110);
        StartFade();
        Song("City Sim");
        BG(11000);

        EndFade();
        Talk("", "Cthulhu decides to visit Baba Yaga.");
        BG(11001);
        Talk("Baba Smile2", "Hey, boss! Check out the sweet haul I got this year!");
        Talk("","Baba's chicken-legged hut is chock-full of presents.");
        BG(11002);
        Talk("Baba Laugh", "I haven't even had enough time to open them all yet - that's how many there are!");
        BG(11003);
        Talk("Baba Embarrass", "And Santa didn't leave out Cluck-Cluck! So many cute outfits to dress up in!");
        BG(11004);
        Talk("Baba Concern2", "I wonder if Santa's planning on sending me this many presents every year?");
        BG(11005);
        // The escaped quotes put the word talk in quotation marks inside Baba's line.
        Talk("Baba Evil Eyes", "If not, I'm going to have to have a little \"talk\" with the big man if you know what I mean.");

        Finale();

    }
    //Belsnickel ending
    public void ChristmasBelsnickel()
    {
        Story(111);
        StartFade();
        Song("City Sim");
        BG(11100);

        EndFade();
        Talk("", "Cthulhu decides to visit Belsnickel.");
        BG(11101);
        Talk("Crystal Surprise", "A visitor? How nice. Oh, it's just you, Cthulhu.");
        BG(11102);
        Talk("Belsnickel Smile2", "I usually try to have a low-key Christmas. And thanks to Santa being reinstated, I can do just that.");
        Talk("Belsnickel Smile1", " I know you don't appreciate all of our strange traditions, but keep an open mind.");
        BG(11103);
        Talk("Belsnickel Laugh", "Who knows? Maybe you could celebrate Christmas in R'lyeh this year. Come up with your own traditions.");
        Finale();
    }
    //Vasata ending
    public void ChristmasMall()
    {
        Story(112);
        StartFade();
        Song("City Sim");
        BG(11200);

        EndFade();
        Talk("", "Cthulhu decides to visit the mall.");
        Talk("Vasata","I finally got my Christmas bonus paycheck and it's a big one. Look at all those zeros!");
        Talk("Vasata","I'm guessing there was a glitch in the system thanks to all the repeat December 24ths we went through.");
        BG(11201);
        Talk("Vasata","You'd better believe I'm not giving it back though. I've already cashed it and I'm retiring tomorrow.");
        BG(11202);
        Talk("Vasata","If you want my old job, you're welcome to it. Although I get the feeling you're meant for bigger arenas than a single mall.");
        BG(11203);
        Talk("Vasata","Take care! Go make your mark on the world!");

        Finale();

    }
    //Thorbin ending
    public void ChristmasPO()
    {
        Story(113);
        StartFade();
        Song("City Sim");
        BG(11300);

        EndFade();
        Talk("", "Cthulhu decides to visit the post office.");
        BG(11301);
        Talk("Thorbin","Get away from me!");
        Talk("Thorbin","Santa Claus showed up and gave me the greatest gift of all - my sanity.");
        BG(11302);
        Talk("Thorbin","To think that I let my brain get sucked dry by your insane presence. I shudder to think of what you did to me.");
        BG(11303);
        Talk("Thorbin","Now leave before I make you.");
        BG(11304);
        Talk("", "Having more important matters to attend to, Cthulhu decides to leave the post office.");
        Finale();
    }
    //Cina ending
    public void ChristmasMovie()
    {
        Story(114);
        StartFade();
        Song("City Sim");
        BG(11400);

        EndFade();
        Talk("", "Cthulhu decides to visit the movie theater.");
        BG(11401);
        Talk("Cina","We're open again! When people saw that Christmas had come back, people came back!");
        BG(11402);
        Talk("Cina","And that's not it! Santa gave us a new film to screen that's sure to interest you! Check out the trailer!");

        // Each of these cuts sets its background between StartFade and EndFade, so moving these
        // lines means keeping the BG call inside the pair.
        StartFade();
        BG(11403);
        EndFade();
        Talk("", "In a world without Christmas, one Old One has to fight against all odds to bring it back!");
        Talk("", "Cthulhu Saves Christmas! Coming soon to a theater near you.");
        StartFade();
        BG(11404);
        EndFade();
        Talk("Cthulhu Worry", "Am I actually that fat? I'm not actually that fat, am I?");
        Talk("Cina","The camera adds ten pounds, everybody knows that.");
        Talk("Cina","We've already recorded our highest profits in a single day today and it's all thanks to you!");
        
        Finale();

    }
    //Rose ending
    public void ChristmasCultists()
    {
        Story(115);
        StartFade();
        Song("City Sim");
        BG(11500);

        EndFade();
        Talk("", "Cthulhu decides to return to the assembly hall.");
        BG(11501);
        Talk("Rose","You did it. You really did it. You saved Christmas.");
        BG(11502);
        Talk("Rose","So what's next? Destroying the world?");
        BG(11503);
        Talk("Cthulhu Cocky","Exactly.");
        BG(11504);
        Talk("Rose","Guess it's time to join your cult. Ph'nglui mglw'nafh Cthulhu R'lyeh wgah'nagl fhtagn. How's that?");
        BG(11505);
        Talk("Cthulhu Happy", "You'll want to work on your pronunciation if you want me to actually devour your soul first.");
        Talk("Cthulhu Silly", "Also more gibbering.");
        BG(11506);
        Talk("Rose","I'll do my best, just like you did your best in saving Christmas.");
        BG(11507);
        Talk("Cthulhu Happy", "Just focus on English grammar rules and insanity will soon come.");
        BG(11508);
        Talk("Rose","I can already feel my grip on reality slipping.");
        Talk("Cthulhu Laugh", "That's the ticket.");

        Finale();

    }
    //Santa ending
    public void ChristmasEnding()
    {
        Story(116);
        StartFade();
        Song("City Sim");
        BG(11600);

        EndFade();
        Talk("", "Cthulhu decides to go see Santa Claus.");
        BG(11601);
        Talk("Santa","Hohoho! I was wondering when you'd show up, Cthulhu!");
        BG(11602);
        Talk("Cthulhu Happy", "Power! Gimme, gimme, gimme!");
        BG(11603);
        Talk("Santa","I was worried at first about granting you your wish, but my granddaughter insists it's for the best.");
        BG(11604);
        Talk("Santa","Something about preserving the timeline between prequel and main game. Ah, kids these days with their time paradoxes!");
        BG(11605);
        Talk("Santa","Now promise me that you'll only use these powers for good.");
        BG(11606);
        Talk("Cthulhu Unsure", "I promise.");
        BG(11607);
        Talk("Santa","You just lied, didn't you?");
        BG(11608);
        Talk("Cthulhu Cocky", "Totally.");
        Talk("Santa","Very well, a promise is a promise. Here are your pow...");
        BG(11609);
        Talk("Baba Concerned", "Wait!");
        BG(11610);
        Talk("Cthulhu Surprise", "Baba? What are you doing here?");
        BG(11611);
        Talk("Baba Concern2", "Don't do this! Just because our stories make us out to be evil doesn't mean we have to become villains!");
        BG(11612);
        Talk("Baba Worry", "Haven't you had more fun in this game than you ever did asleep in R'lyeh?");
        BG(11613);
        Talk("Cthulhu Unsure", "It has been fun, but I cannot deny my destiny.");
        BG(11614);
        Talk("Baba Angry1", "Yes, you can! You can choose who you will become. No one else can do it!");
        BG(11615);
        Talk("Crystal Certain", "Let him go.");
        BG(11616);
        Talk("Baba Unsure", "What?");
        Talk("Crystal Smile2", "It'll all turn out for the best in the end. Trust me. I've seen the next game.");
        BG(11617);
        Talk("Belsnickel Determined", "Sometimes a temporary setback is necessary for ultimate victory. Trust us.");
        BG(11618);
        Talk("Cthulhu Cocky", "Enough preaching. It's time to end this.");
        // The cut to R'lyeh sets BG(11619) between StartFade and EndFade; the later cut at 11622
        // follows the same pattern but also wraps Trophy(7).
        StartFade();
        BG(11619);
        EndFade();
        Talk("", "Cthulhu finds himself back in R'lyeh.");
        BG(11620);
        Talk("Cthulhu Cocky", "My power! It's all coming back!");
        BG(11621);
        Talk("Cthulhu Angry", "Time to destroy the world!");
        StartFade();
        BG(11622);
        // Trophy(7) sits between BG(11622) and EndFade, before the closing narrator line.
        Trophy(7);
        EndFade();
        Talk("", "The story continues in Cthulhu Saves the World!");
        // The flag is only read here and decides whether a replay is offered at all.
        if (theMain.cannewgameplus)
        {
            // ChoiceBox takes a prompt followed by label and callback pairs. The callbacks are
            // method groups of this class, so the choice carries on in EndingNGPlus or EndingEnd.
            // The third slot gets an empty label with TestEvent, the pattern used by every
            // ChoiceBox in this file.
            ChoiceBox("Do you want to replay the game?","Yes, start New Game Plus!",EndingNGPlus,"No, time to quit.",EndingEnd,"",TestEvent);
        }
        else
        {
            // Without the flag the game goes straight to EndGame, the same call EndingEnd makes
            // when the player declines the replay.
            EndGame();
        }

    }
    /// <summary>
    /// Starts the replay by calling SwitchMap("Beach1", 46) first and SwitchEvent(2) second. It
    /// calls neither EndGame nor NextDay.
    /// </summary>
    public void EndingNGPlus()
    {
        SwitchMap("Beach1",46);
        SwitchEvent(2);
    }
    /// <summary>
    /// Passed to ChoiceBox as a callback, it ends the game through EndGame, matching the path taken
    /// when new game plus is unavailable.
    /// </summary>
    public void EndingEnd()
    {
        EndGame();
    }
    /// <summary>
    /// The first Crystal scene, Story(0), and the only scene here that calls StartVN, between
    /// BG(50) and EndFade. Its background ids break the Story × 100 pattern: 50, then 1 to 3, with
    /// 4 and 5 used in whichever branch runs. It ends with a ChoiceBox rather than NextDay.
    /// </summary>
    public void Crystal1()
    {
        Story(0);
        StartFade();
        Song("Upbeat Sim");
        BG(50);

        StartVN();
        EndFade();

        Talk("", "Cthulhu decides to spend some time with Crystal.");
        Talk("Cthulhu Unsure", "So what's fun to do in this joint?");
        Talk("Crystal Cocky3", "I have just the place in mind.");
        // The park cut sets BG(1) between StartFade and EndFade; BG(2) and BG(3) then change
        // between lines without a fade.
        StartFade();
        BG(1);
        EndFade();
        Talk("", "Crystal leads Cthulhu to a large park.");
        Talk("", "There is a large outdoor ice skating rink filled with happy skaters. There is also a massive Christmas tree that's so tall, the top can barely be seen.");
        Talk("Crystal Smile2", "I love it here. Being able to control ice with a wave of my hand makes it easy to do well at ice skating, but besides that, it's so peaceful here.");
        BG(2);
        Talk("Crystal Smile3", "Sometimes, I like to find a bench to sit on, and just gaze up. Look at the star on the tree and also look at the stars in the sky.");
        BG(3);
        Talk("Crystal Sly", "Cthulhu, do you remember your first Christmas?");
        // Both callbacks carry the rest of the scene, including the Shield Wand award and NextDay;
        // this method has no steps after the choice.
        ChoiceBox("What do you say?", "Yes, I do", CrystalAYes,"No, I don't.",CrystalANo,"",TestEvent);
    }
    /// <summary>
    /// The Yes branch of Crystal1. From the Crystal Certain line onward, including the whole reward
    /// block, it matches CrystalANo word for word, so a change to that shared tail has to be made
    /// in both methods.
    /// </summary>
    public void CrystalAYes()
    {
        Talk("Cthulhu Thinking", "I remember my first Christmas like it was yesterday. A particularly eager cultist had brought me my first Christmas present.");
        Talk("Cthulhu Happy", "It was his little sister, you see. Sure, she was sane at the time, but a few days of staring at me and reading the ancient texts fixed that.");
        Talk("Cthulhu Laugh", "Watching the drool spill out of the corners of her mouth really helped me understand the joy of the season.");
        Talk("Crystal Angry2", "That's horrifying! That's not understanding the joy of the season at all!");
        Talk("Cthulhu Laugh", "Maybe for you. For me, it did my cold heart good to see how far that poor wretch had fallen.");
        Talk("Crystal Certain", "I can see that I have a lot of work to do if I'm going to get you to understand the joy of Christmas.");
        Talk("Crystal Cocky1", "But I'm just the person for the job! Ooh, I'm so excited! I'll make sure to have a strategy all planned out for maximum Christmas spirit!");
        Talk("Crystal Laugh", "This is going to be so fun!");
        Talk("Cthulhu Sad", "I can hardly wait.");

        StartFade();
        BG(4);
        EndFade();
        // The reward narration uses the one-argument Talk form with no speaker string, unlike the
        // empty-speaker narrator lines; most item messages in the Crystal scenes use this form.
        Talk("On the way home, Cthulhu spots a dog chewing on a weird-looking stick. A short tustle later, the dog is relieved of its chew toy.");
        BG(5);
        Talk("Cthulhu got a Shield Wand. This weapon for Crystal boosts her defense.");
        // Equipment is called by item name after the message that announces the item, and NextDay
        // then ends the day.
        Equipment("Shield Wand");
        NextDay();

    }
    /// <summary>
    /// The No branch of Crystal1: four lines of its own, then the same tail as CrystalAYes ending
    /// with BG(4), BG(5), the Shield Wand and NextDay.
    /// </summary>
    public void CrystalANo()
    {
        Talk("Cthulhu Sad", "Do I look like someone who celebrates Christmas? No, Santa decided early on to skip our house on his yearly trip of delivery.");
        Talk("Cthulhu Angry", "I'd see all the other creeping evils enjoying their brand new train sets and pop guns and what did I get? Nothing!");
        Talk("Crystal Concern2", "But even if you didn't get presents, didn't you ever feel something deep within yourself? A lighter heart, a joyful spirit, a sense of hope?");
        Talk("Cthulhu Cocky", "I'm too busy being evil to notice such trivial feelings.");
        Talk("Crystal Certain", "I can see that I have a lot of work to do if I'm going to get you to understand the joy of Christmas.");
        Talk("Crystal Cocky1", "But I'm just the person for the job! Ooh, I'm so excited! I'll make sure to have a strategy all planned out for maximum Christmas spirit!");
        Talk("Crystal Laugh", "This is going to be so fun!");
        Talk("Cthulhu Sad", "I can hardly wait.");
        
        StartFade();
        BG(4);
        EndFade();
        Talk("On the way home, Cthulhu spots a dog chewing on a weird-looking stick. A short tustle later, the dog is relieved of its chew toy.");
        BG(5);
        Talk("Cthulhu got a Shield Wand. This weapon for Crystal boosts her defense.");
        Equipment("Shield Wand");
        NextDay();

    }
    /// <summary>
    /// Uses Story(1) with backgrounds 100 to 103, which is 1 × 100 plus 0 to 3. It sets up like the
    /// other Crystal scenes but without StartVN. Like Crystal1 it stops at a ChoiceBox, with
    /// CrystalBComfort and CrystalBMock each awarding the Mystic Cloak and calling NextDay.
    /// </summary>
    public void Crystal2()
    {
        Story(1);
        StartFade();
        Song("Upbeat Sim");
        BG(100);
        EndFade();

        Talk("", "Cthulhu decides to spend some more time with Crystal.");
        Talk("Crystal Sly", "Let's go get some ice cream!");
        StartFade();
        BG(101);
        EndFade();
        Talk("", "Cthulhu and Crystal go to an ice cream parlour. It's a cold day so there aren't very many people there.");
        Talk("Crystal Smile3", "This is my favorite place for ice cream. The designs are ultra cute and everything tastes amazing.");
        BG(102);
        Talk("", "Crystal's ice cream arrives and it's three scoops of vanilla set up like a snowman. Cthulhu's ice cream is dressed up to look like a penguin.");
        Talk("Crystal Smile2", "Bon appetit!");
        BG(103);
        Talk("", "The ice cream is eaten in silence.");
        Talk("Cthulhu Happy","Not bad, but tormented souls are still the tastiest.");
        Talk("Crystal Pensive", "Every Christmas day, my grandpa would take me here to celebrate a successful night of work.");
        Talk("Crystal Uncertain", "He'd always order the pistachio ice cream in the shape of a Christmas tree. He'd even do a bit of magic to make the star on the top twinkle.");
        Talk("Crystal Sad2", "Just the thought that I might never see him again makes me feel... no, I can't even think about that. It's too awful.");
        Talk("", "Crystal looks like she's about to cry.");
        // The labels map to the callbacks in order: the first label goes to CrystalBComfort and
        // the second to CrystalBMock.
        ChoiceBox("What will Cthulhu do?", "Try to comfort her.", CrystalBComfort, "Mock her pain.", CrystalBMock,"",TestEvent);
    }
    /// <summary>
    /// The comfort branch makes no BG call, so BG(103) from Crystal2 is the last background set
    /// before it. Its reward lines, Equipment("Mystic Cloak") and NextDay match CrystalBMock.
    /// </summary>
    public void CrystalBComfort()
    {
        Talk("Cthulhu Happy","Cthulhu is on the case! Santa is definitely getting rescued. And if you're lucky, he won't even be hideously maimed by then.");
        Talk("Crystal Distraught", "That's an option? I didn't realize that was an option. Please, tell me that's not an option.");
        Talk("Cthulhu Concern", "It's highly unlikely. 20% chance. 30% chance tops. You shouldn't worry about it one bit.");
        Talk("Crystal Worry", "I think talking to you isn't good for my mental stability.");
        Talk("Cthulhu Laugh", "Duh.");
        Talk("As a bonus for being the 100th customer of the day, the ice cream shop gives Cthulhu a special prize.");
        Talk("Cthulhu got a Mystic Cloak. This accessory for Crystal boosts her stats.");
        Equipment("Mystic Cloak");
        NextDay();
    }
    /// <summary>
    /// The mock branch has different dialogue but the same closing reward block and NextDay as
    /// CrystalBComfort.
    /// </summary>
    public void CrystalBMock()
    {
        Talk("Cthulhu Angry","Even if you manage to rescue Santa, he'll just get destroyed when I take over the world. Either way, you're doomed.");
        Talk("Crystal Sad1", "What a horrible thing to say...");
        Talk("Crystal Thinking", "No, I see. In your own weird way, you're trying to tell me to focus on the now and not worry about the future.");
        Talk("Cthulhu Unsure", "That was not my intention.");
        Talk("Crystal Smile1", "I'm okay now. Thank you.");
        Talk("As a bonus for being the 100th customer of the day, the ice cream shop gives Cthulhu a special prize.");
        Talk("Cthulhu got a Mystic Cloak. This accessory for Crystal boosts her stats.");
        Equipment("Mystic Cloak");
        NextDay();
    }
    /// <summary>
    /// Uses Story(2) with backgrounds 200 to 207. Fade cuts at 201, 202 and 203 cover the trip to
    /// the park and the star being replaced, then 204 to 207 change without fades. The reward is
    /// given by Item(6) after all the dialogue, a numeric id rather than the by-name Equipment call
    /// used in the other Crystal scenes.
    /// </summary>
    public void Crystal3()
    {
        Story(2);
        StartFade();
        Song("Upbeat Sim");
        BG(200);
        EndFade();

        Talk("", "Cthulhu decides to spend some time with Crystal.");
        Talk("Crystal Smile3", "Let's go back to the park.");
        StartFade();
        BG(201);
        EndFade();
        Talk("", "Cthulhu and Crystal return to the park with the giant Christmas tree.");
        Talk("Crystal Uncertain","Something feels off.");
        Talk("Crystal Concern", "Look over there! The star at the top of the Christmas tree has fallen off!");
        Talk("Crystal Uncertain","It's just lying there. Surely there must be something we can do, but the tree is so tall...");
        Talk("Cthulhu Cocky","This is nothing. Watch this.");
        StartFade();
        BG(202);
        EndFade();
        Talk("", "Cthulhu picks up the large ornamental star, flies to the top of the Christmas tree, and places it carefully back on the top.");
        StartFade();
        BG(203);
        EndFade();
        Talk("Crystal Surprise","You can fly?");
        Talk("Cthulhu Cocky", "These wings aren't just for show!");
        Talk("Crystal Surprise","Then why have we been walking everywhere?");
        Talk("", "Flying would destroy the delicate crafted level designs of the dungeons.");
        Talk("Cthulhu Happy", "You heard the narrator. Maybe in the 3D remake.");
        Talk("Crystal Certain","I've always wanted to fly. Come on, pick me up!");
        Talk("Cthulhu Unsure", "I don't want to.");
        Talk("Crystal Distraught", "Please! Pretty please!");
        Talk("Cthulhu Angry", "Not happening.");
        Talk("Crystal Evil Grin", "Do it! Do it! Do it!");
        Talk("Cthulhu Worry", "I'm leaving.");
        Talk("Crystal Sly", "I'll be your friend...");
        BG(204);
        Talk("", "Cthulhu tries to run away, but all escape routes are blocked!");
        Talk("Cthulhu Thinking","Maybe if I fly away...");
        BG(205);
        Talk("Crystal Laugh", "Jumping attack!");
        Talk("Cthulhu Angry","You're throwing off my balance! Get off!");
        BG(206);
        Talk("", "Cthulhu flies directly into the Christmas tree, knocking off several ornaments including the star at the top.");
        BG(207);
        // The item is announced here but only granted by Item(6) near the end of the method,
        // several lines later.
        Talk("One of the ornaments that fell from the tree is actually a useful item!");
        Talk("Cthulhu got a Hyperizer. This item will ensure hyper mode on the next turn for one ally.");
        Talk("Crystal Embarrass", "Ouch, ouch, ouch, ouch, ouch.");
        Talk("Cthulhu Angry","Serves you right for trying to jump on me.");
        Talk("Crystal Sly","All our hard work ruined. Say, do you think you could fly up there again and fix the star?");
        Talk("Cthulhu Silly","Not a chance.");
        Item(6);
        NextDay();
    }
    /// <summary>
    /// Uses Story(3) with backgrounds 300 to 303. The StartFade before the time-passing narrator
    /// line puts that line after StartFade but before the BG(303) and EndFade pair, so the
    /// narration comes before the next background is set. It ends with Equipment("Blazing Sword")
    /// and NextDay.
    /// </summary>
    public void Crystal4()
    {
        Story(3);
        StartFade();
        Song("Upbeat Sim");
        BG(300);
        EndFade();

        Talk("", "Cthulhu decides to spend some time with Crystal.");
        Talk("Crystal Smile2", "Let's go to the beach.");
        StartFade();
        BG(301);
        EndFade();
        Talk("", "Cthulhu and Crystal go to the beach. No one else is there today.");
        Talk("Crystal Smile3", "The waves here are so high.");
        Talk("Cthulhu Happy","My hometown of R'lyeh emits a lot of energy into the surrounding waters. It's almost like having a hot spring but in the ocean.");
        Talk("Crystal Laugh","Maybe I'll go in for a dip then. Good thing I brought a swimming suit.");
        Talk("Cthulhu Concern","I wouldn't do that. R'lyeh also emits a good deal of toxins into the water. It's quite poisonous to most life forms.");
        Talk("Crystal Distraught","Bleck. No swimming for us then.");
        Talk("","The animators who no longer have to draw alternate character art are grateful.");
        Talk("Crystal Cocky1","Let's make some sand castles! The trick is to get them a little wet and then freeze the water molecules.");
        BG(302);
        Talk("", "Crystal quickly manages to build a massive sand castle. Cthulhu becomes disappointed in his slower speed and gives up.");
        Talk("Cthulhu Angry","I've had enough of this.");
        Talk("Crystal Concern2","You just need to practice. Here, let me show you...");
        StartFade();
        Talk("", "Time passes, followed by more time passing.");
        BG(303);
        EndFade();
        Talk("Crystal Certain","See, you built a great sand castle.");
        Talk("Cthulhu Sad","People who patronize the great Cthulhu regret it.");
        Talk("Crystal Pensive", "So tell me about R'lyeh? Not a lot of sand castle building there?");
        Talk("Cthulhu Unsure", "What's there to say that hasn't been sung about in length in the unholy script?");
        Talk("Cthulhu Cocky", "It's underwater and wet and full of non-euclidean space. Most people don't last 10 minutes before going completely mad.");
        Talk("Crystal Thinking","I'd like to see it one day.");
        Talk("Cthulhu Happy","You know what? I'd like that too.");
        Talk("Crystal Smile2","Really? That's the nicest thing you've ever said to me.");
        Talk("Cthulhu Laugh","No, seriously, I think going mad would do you a world of good.");
        Talk("Crystal Angry2","I take that back. You're a jerk.");
        Talk("While building sand castles, Cthulhu found a long-lost weapon hidden in the sand.");
        Talk("Cthulhu got a Blazing Sword! This weapon for Cthulhu boosts his fire damage.");
        Equipment("Blazing Sword");
        NextDay();
    }
    /// <summary>
    /// Uses Story(4) with backgrounds 400 to 403, and is the only Crystal scene with a different
    /// song, Unbreaking Bonds instead of Upbeat Sim. It awards Trophy(14) between two lines and
    /// grants the Christmas Cloak with Equipment only after the final line, three lines after the
    /// message that announces it.
    /// </summary>
    public void Crystal5()
    {
        Story(4);
        StartFade();
        Song("Unbreaking Bonds");
        BG(400);
        EndFade();

        Talk("", "Cthulhu decides to spend some time with Crystal.");
        Talk("Crystal Uncertain","We've really come a long way.");
        Talk("Crystal Thinking","When I first met you, you were an annoying solipsistic monster.");
        Talk("Cthulhu Happy","Thanks for noticing.");
        Talk("Crystal Laugh","And you still are an annoying solipsistic monster but I guess I don't mind it as much now.");
        Talk("Crystal Embarrass", "I know your true love doesn't really show up until the next game, but in another game with another script...");
        Talk("Crystal Sly","No, that's crazy talk.");
        Talk("Cthulhu Laugh", "Another fun side effect of hanging out with me!");
        BG(401);
        Talk("Crystal Smile1", "Here. I want you to have this.");
        Talk("", "Cthulhu receives an unmeltable icicle!");
        Talk("The icicle transforms into a cloak!");
        Talk("Cthulhu got a Christmas Cloak. This accessory for Crystal guarantees certain insanity abilities at the start of battle.");
        BG(402);
        Talk("Crystal Smile2", "I just want you to know that no matter what happens, I'll always be your friend and ally.");
        // Trophy(14) runs between the friendship line and the narrator line about the bond, with
        // no fade around it, unlike Trophy(7) in ChristmasEnding.
        Trophy(14);
        Talk("", "Cthulhu senses that he has forged a lasting R'lyehtionship with the snow maiden, Crystal!");
        BG(403);
        Talk("Crystal Smile3","Now let's finish this incredibly silly game... together.");
        Equipment("Christmas Cloak");
        NextDay();
    }
}
