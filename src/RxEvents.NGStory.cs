/*
 * Scripts a holiday story as scenes, each a fixed sequence of calls on one component: dialogue
 * lines, music, background and fade changes, map moves, battles, story numbers and item grants.
 * Three shapes recur. Day scenes call Story first, fade in a song and background, alternate lines
 * with background steps, then call NextDay. Map scenes fade into a named map, run a short
 * exchange, then call MapStuff(1), Random and EndVN. Battle scenes show the map, talk, call
 * EndTalk, fight, call EndFade, talk again and call NextDay, while NGEnding calls EndGame instead.
 */
using UnityEngine;

public partial class RxEvents : MonoBehaviour {
    /// <summary>
    /// A day scene whose background ids follow the Story argument. Story(128) pairs with BG(12800),
    /// and each later BG call adds one, reaching 12816 at the last step. Inserting a background
    /// keeps this numbering only if every later id shifts too.
    /// </summary>
    public void NGSilentStreets() {
        // Story is the first call in every day scene, so it runs before any music, background or
        // dialogue call.
        Story(128);

        // StartFade and EndFade bracket the song and the first background, so both calls come
        // before the fade closes. The same bracket appears again below around BG(12801) alone.
        StartFade();
        Song("Mysterious Sim");
        BG(12800);
        EndFade();

        // Talk takes a speaker string, empty here, and the line text. Elsewhere the first argument
        // pairs a name with a word such as Distraught or Angry2, or gives a bare name.
        Talk("", "Cthulhu wakes up to the sound of silence.");
        StartFade();
        BG(12801);
        EndFade();
        // From here on, BG calls sit before the line or group of lines they precede. Moving a Talk
        // across a BG call changes which background id was issued last when that line runs.
        Talk("Crystal Distraught", "Cthulhu! It's horrible! Everybody's gone! It's a snowman's land out there!");
        BG(12802);
        Talk("Belsnickel Freaked", "Not everybody.");
        BG(12803);
        Talk("Baba Silly", "I'm still here!");
        BG(12804);
        Talk("Crystal Angry2", "I mean the NPCs! The townsfolk! They're all gone.");
        BG(12805);
        Talk("Cthulhu Laugh", "Guess that's it for R'lyehtionship building. And I was having so much fun having pointless conversations with losers.");
        Talk("", "No, there are plenty of pointless conversations yet in store for you.");
        BG(12806);
        Talk("Cthulhu Silly", "Fhtagn!");
        BG(12807);
        Talk("Belsnickel Doubt", "It doesn't feel like this is the endgame. This must be only a temporary setback.");
        BG(12808);
        Talk("Crystal Pensive", "The city feels so empty without the sound of carolers singing.");
        BG(12809);
        Talk("Baba Cocky1", "We could make our own carols!");
        BG(12810);
        Talk("Crystal Worry", "Not again! The songs you sang last time we did this were terrible!");
        BG(12811);
        // Six Talk calls run with no BG between them, so all of them follow BG(12811).
        Talk("Cthulhu Thinking", "Let me know if any of these new song titles sound good to you.");
        Talk("Cthulhu Sad", "Baby, I'm Cold Inside.");
        Talk("Cthulhu Happy", "The Carol of Cthulhu.");
        Talk("Cthulhu Angry", "Who's That Roasting on an Open Fire?");
        Talk("Cthulhu Unsure", "Memento Mori, Snowman");
        Talk("Cthulhu Worry", "Santa Knows What You Did Last Christmas");
        BG(12812);
        Talk("Baba Laugh", "Don't forget \"Let's Have a Chicken Christmas This Year.\"");
        BG(12813);
        Talk("Cthulhu Laugh", "That's the spirit!");
        BG(12814);
        Talk("Belsnickel", "Here Comes Belsnickel!");
        Talk("Cthulhu Worry", "Less good.");
        BG(12815);
        Talk("Crystal Laugh", "Ooh, how about \"Slaying Through the Snow?\"");
        Talk("Baba Sad2", "...");
        Talk("Belsnickel Unsure", "...");
        BG(12816);
        Talk("Cthulhu Angry", "Just don't. Leave the song writing to the professionals.");
        Talk("Crystal", "I thought that was really good...");

        // NextDay is the last call, so any line added after it would run after the day change.
        NextDay();
    }

    /// <summary>
    /// A map scene. It calls neither Story nor NextDay. It enters Street1 after MapStuff(5) inside
    /// a fade, plays its dialogue, and ends with MapStuff(1), Random and EndVN.
    /// </summary>
    public void NGFrozenStreets() {
        StartFade();
        // MapStuff takes 5 here and 6, 7 and 8 in the other map scenes. Each of those scenes calls
        // it again with 1 near its end. The entry call comes before SwitchMap and ShowMap2 inside
        // the same fade.
        MapStuff(5);
        // SwitchMap pairs a map name with a number. Street1 goes with 33 here, Cave0 with 48,
        // Tree1 with 58 and Future1 with 76, and the day scenes that switch maps use VNMap with
        // 90.
        SwitchMap("Street1", 33);
        ShowMap2();
        EndFade();

        Talk("", "Cthulhu wakes up feeling cold, even for him and Cthulhu always feels cold.");
        Talk("Cthulhu Unsure", "I feel cold even for me and I always feel cold.");
        Talk("", "That's what I just said.");
        Talk("Cthulhu Worry", "Don't steal my lines.");
        Talk("Crystal Grossed", "The city streets are frozen over and the whole place reeks of death.");
        Talk("Belsnickel Determined", "The fifth League of Christmas Evil member must be out there somewhere waiting for us.");
        Talk("Cluck Cluck", "Allow me to explain.");
        Talk("Baba Surprise", "Yay! You're talking again!");
        Talk("Cluck Cluck", "In this dimension, chickens talk. Wait, you already knew that?");
        Talk("Baba Angry2", "Don't underestimate me! I'm smarter than anyone realizes!");
        Talk("Cluck Cluck", "Of course, little miss.");
        Talk("Cluck Cluck", "You have been brought to a pocket dimension that mirrors the world you know, but is emptier. Darker. Eviler.");
        Talk("Cluck Cluck", "And yes, a little chickenier.");
        Talk("Cluck Cluck", "The people you know and love remain safe but only if you are able to prevent this dimension from spilling into reality.");
        Talk("Baba Determined", "Let's go defeat Bel!");
        Talk("Cluck Cluck", "You know about Bel as well? Curiouser and curiouser!");
        Talk("Baba Laugh", "Hehe!");
        Talk("Cluck Cluck", "If Bel becomes too powerful, the world will be destroyed and there's nothing anyone will be able to do to stop it.");
        Talk("Cthulhu Angry", "Not on my watch! Nobody destroys the world except me!");
        Talk("Baba Angry2", "Let's do this! Thank you for your help, Cluck-Cluck!");
        Talk("Cluck Cluck", "I live to serve, little miss.");

        // This closing trio runs in the same order in all four map scenes: MapStuff again with 1,
        // then Random, then EndVN as the last call.
        MapStuff(1);
        Random();
        EndVN();
    }

    /// <summary>
    /// A battle scene. It opens with ShowMap2 and no fade or Story call, talks, calls EndTalk, runs
    /// Battle(5), then plays the aftermath and calls Story(95) before NextDay.
    /// </summary>
    public void NGDarkCarolers() {
        // ShowMap2 is the first call here with no fade before it, whereas the map scenes call it
        // inside their opening fade.
        ShowMap2();
        Talk("Belsnickel Angry", "It's Bel and he's ugly as ever!!");
        Talk("Cthulhu Surprise", "Bel! You're about to become the Liberty Bel! 'Cause we're going to crack you!");
        Talk("Bel", "I am Bel. Before the Deep Ones, I was. Before the Great Old Ones, I was. I am eternal.");
        Talk("Bel", "When my note rings out, nations fall. Dimensions shatter. Existence breaks.");
        Talk("Cluck Cluck", "Don't let its appearance fool you! It's just trying to stall for time while its power increases!");
        Talk("Carolers", "Falalala! Falalalala! Hahahaha!");
        Talk("Cthulhu Angry", "Smash! Smash the bell! Silence the bell! Oh no, the bell! Here comes the bell!");
        // EndTalk closes the dialogue before the battle call. The same EndTalk-then-this.Battle
        // pairing comes before all five Battle calls in this class.
        EndTalk();

        this.Battle(5);
        // EndFade comes straight after the battle call, and no StartFade appears earlier in this
        // method. In the setup blocks, by contrast, EndFade closes a StartFade made a few lines
        // above.
        EndFade();

        Talk("Bel", "I am Bel. I am... eternal. I was... eternal.");
        Talk("Crystal Angry1", "Where's my grandfather? Where's Santa Claus?");
        Talk("Bel", "Not here. The other three, I mean two, members of the League of Christmas Evil know where he is kept.");
        Talk("Bel", "You have bested me, sleeper of R'lyeh. You fought well. Perhaps you are the chosen one after all...");
        Talk("Cthulhu Cocky", "Always bet on Cthulhu!");
        Talk("Cthulhu Happy", "Now you better head back to town so I can hit you up for new gear!");

        // Story is called after the battle and its first exchange rather than at the start, so the
        // lines above run before it and the lines below after it.
        Story(95);
        Talk("", "Bel heads to town.");
        Talk("Cluck Cluck", "You did it, Baba Yaga. You really did it.");
        Talk("Baba Laugh", "Yippeee!");
        Talk("Cluck Cluck", "With Bel defeated, this dimension will not last much longer. And when it is gone, you will return to your own dimension.");
        Talk("Baba Worry", "No. I hate this part.");
        Talk("Cluck Cluck", "I will once again lose the power of speech and become just a regular chicken.");
        Talk("Baba Embarrass", "I know. But I'll try to be brave this time.");
        Talk("Cluck Cluck", "That's my strong girl.");
        Talk("Baba Unsure", "Until we do this again!");
        Talk("Baba Sad", "Cluck-Cluck!");
        Talk("Cluck Cluck", "Ba...");
        Talk("Cluck Cluck", "Bagawk!");
        Talk("Baba Pensive", "No...");
        Talk("Baba Embarrass", "I have to be strong.");
        Talk("Baba Determined", "For Cluck-Cluck's sake.");
        Talk("Cluck Cluck", "Bagawk!");

        NextDay();
    }

    /// <summary>
    /// A day scene from Story(129) with backgrounds 12900 and 12901. Inside the opening fade it
    /// also switches to VNMap with 90 and calls ShowMapVN, the same setup used by
    /// NGPartyDiscouraged and NGStillNotChristmas.
    /// </summary>
    public void NGBlizzard() {
        Story(129);

        StartFade();
        Song("City Sim");
        BG(12900);
        SwitchMap("VNMap", 90);
        // ShowMapVN is called only right after SwitchMap to VNMap, while the map and battle scenes
        // use ShowMap2.
        ShowMapVN();
        EndFade();

        Talk("", "A powerful blizzard pummels the town, preventing anyone from going outside.");
        Talk("Cthulhu Laugh", "Since I'm snowed in, it's time to work on my backlog.");
        BG(12901);
        Talk("Cthulhu Happy", "Now what to play, what to play?");
        Talk("Cthulhu Thinking", "Maybe I should finally get around to playing Cosmic Star Heroine. Or maybe Breath of Death I: The Sequel.");
        // Both Talk forms appear in this scene: a single string here, and an empty first argument
        // on the lines around it.
        Talk("Cthulhu wastes hours deciding on a game before eventually playing the game he always plays: Untamed Armaments.");
        Talk("", "The blizzard subsides. Tomorrow will be an ordinary day.");

        NextDay();
    }

    /// <summary>
    /// A day scene from Story(130) with backgrounds 13000 to 13007. Several lines use the
    /// one-argument Talk form between BG steps.
    /// </summary>
    public void NGFreezing() {
        Story(130);

        StartFade();
        Song("City Sim");
        BG(13000);
        EndFade();

        Talk("Belsnickel", "Hi, Cthulhu! We're here to party!");
        BG(13001);
        Talk("Cthulhu Surprise", "Zuh?");
        BG(13002);
        Talk("Baba Laugh", "We already know where to go next so let's stay in and party!");
        BG(13003);
        Talk("Cthulhu Surprise", "And ALL of you approved this decision?");
        BG(13004);
        Talk("Everyone looks at Crystal.");
        BG(13005);
        Talk("Crystal Surprise", "Stop looking at me! I'm not uptight! I know how to get down!");
        BG(13006);
        Talk("Crystal begins to dance.");
        Talk("Baba Laugh", "Dance party!");
        BG(13007);
        Talk("Everyone dances the day away.");

        NextDay();
    }

    /// <summary>
    /// A map scene for Cave0 with 48 after MapStuff(6). It follows the same fade, dialogue and
    /// MapStuff(1), Random, EndVN order as NGFrozenStreets.
    /// </summary>
    public void NGChristmasCave() {
        StartFade();
        MapStuff(6);
        SwitchMap("Cave0", 48);
        ShowMap2();
        EndFade();

        Talk("", "It's cold. Crazy cold. Huddle in a corner and wish for death levels of cold. An ordinary party would be dead at this point.");
        Talk("", "But this is no ordinary party.");
        Talk("Cthulhu Cocky", "You got that right! To the great Cthulhu, this is nothing! I laugh at such a feeble attempt at death by freezing.");
        Talk("Crystal Smile2", "I'm the Snow Maiden. The cold never...");
        Talk("Cthulhu Angry", "Don't you dare finish that sentence.");
        Talk("Crystal Smile3", "...affects my core temperature or wellbeing at all. Gee, what did you think I was going to say?");
        Talk("Belsnickel Laugh", "I'm not bothered by the cold. These clothes may look all raggy & hobo-esque, but they're actually quite warm.");
        Talk("Baba Laugh", "And I drank a magical potion before we came! Gave some to Cluck-Cluck too!");
        Talk("Cluck Cluck", "Brrrrgawk!");
        Talk("Crystal Cocky3", "To think that Gryla lives all alone here. No wonder she's so cranky!");
        Talk("Baba Worry", "That doesn't excuse her eating small children! Even if they may have stolen a present or two!");
        Talk("Cthulhu Happy", "Exactly! Let's go fight the elderly!");

        MapStuff(1);
        Random();
        EndVN();
    }

    /// <summary>
    /// A battle scene built like NGDarkCarolers: ShowMap2, dialogue, EndTalk, Battle(6) and
    /// EndFade, then more dialogue around a later Story call.
    /// </summary>
    public void NGGrylaBattle() {
        ShowMap2();
        Talk("Gryla", "Fee fi fo fum, I smell the blood of a R'lyehian!");
        Talk("Cthulhu Laugh", "You're welcome. The scent of my blood is a well-known aphrodisiac.");
        Talk("Gryla", "I never expected you to make it this far. I placed good money in the League pool on Bel being the one to defeat you.");
        Talk("Cthulhu Surprise", "We're going the distance. Bel, Krampus, Nyarlathotep, the ghost, we're taking you all down.");
        Talk("Gryla", "You know? No matter. Your knowledge won't save you from becoming my supper.");
        Talk("Cthulhu Cocky", "I beg to differ.");
        Talk("Gryla", "Less talk, more eating.");
        Talk("Baba Sad2", "There's only room for one hag in this game and that hag will be me! Eventually! When I'm older!");
        EndTalk();

        this.Battle(6);
        EndFade();

        Talk("Gryla", "So very hungry...");
        Talk("Baba Angry1", "This is one child that is not going to be eaten by an Icelandic giantess tonight!");
        Talk("Cthulhu", "We beat you fair and square so now you need to head into town and give us cool stuff.");
        Talk("Gryla", "Grumble, grumble.");

        // As in NGDarkCarolers, Story(99) follows the aftermath exchange and comes before the last
        // lines and NextDay.
        Story(99);
        Talk("", "Gryla vanishes.");
        Talk("Crystal Pensive", "Not much left now...");

        NextDay();
    }

    /// <summary>
    /// A day scene for Story(131) that combines the VNMap setup with backgrounds 13100 to 13104.
    /// </summary>
    public void NGPartyDiscouraged() {
        Story(131);

        StartFade();
        Song("City Sim");
        BG(13100);
        SwitchMap("VNMap", 90);
        ShowMapVN();
        EndFade();

        Talk("Crystal Thinking", "Remember how discouraged we were last time we made it this far?");
        BG(13101);
        Talk("Belsnickel Thinking", "We had no idea where to go next.");
        BG(13102);
        Talk("Cthulhu Happy", "But now, we know everything!");
        BG(13103);
        Talk("Baba Concerned", "Only 2 weeks left to go!");
        BG(13104);
        Talk("Crystal Smile1", "Let's make every moment count!");

        NextDay();
    }

    /// <summary>
    /// Story(132) with backgrounds 13200 to 13204 and no map switch inside the opening fade.
    /// </summary>
    public void NGSantaDiscovered() {
        Story(132);

        StartFade();
        Song("City Sim");
        BG(13200);
        EndFade();

        Talk("Crystal Smile2", "Time to head to the World Christmas Tree!");
        BG(13201);
        Talk("Cthulhu Laugh", "I'm looking forward to killing Nyarlathotep again. Good times.");
        BG(13202);
        Talk("Baba Wink", "Don't forget about the Krampus!");
        BG(13203);
        Talk("Belsnickel Laugh", "That devil of a Christmas character, how could we forget him?");
        BG(13204);
        Talk("Crystal Certain", "It's time to rescue Santa!");

        NextDay();
    }

    /// <summary>
    /// A map scene that enters Tree1 with 58 after MapStuff(7). It has a single stretch of dialogue
    /// and no BG calls.
    /// </summary>
    public void NGWorldChristmasTree() {
        StartFade();
        MapStuff(7);
        SwitchMap("Tree1", 58);
        ShowMap2();
        EndFade();

        Talk("Cthulhu Unsure", "I guess this place isn't so bad.");
        Talk("Crystal Cocky2", "Isn't it? All of the wonderful essence of Christmas joy perfectly distilled into a single, giant tree.");
        Talk("Crystal Evil Grin", "Wait, did you just say you liked something Christmasy?");
        Talk("Cthulhu Angry", "I'm just saying that it's clear that the person who did the art for this place knew what they were doing.");
        Talk("Cthulhu Happy", "The mastery in every stroke, every pixel placed meticulously for maximum effect. Sheer poetry.");
        Talk("Cthulhu Laugh", "Whatever they're paying him, it's clearly not enough.");

        MapStuff(1);
        Random();
        EndVN();
    }

    /// <summary>
    /// Two battles run back to back in one scene. First comes Battle(7), then dialogue with
    /// Story(202) partway through, then Battle(8), and finally Story(103) before NextDay. Each
    /// battle has EndTalk before it and EndFade after it, so the dialogue between them resumes
    /// after the first EndFade.
    /// </summary>
    public void NGKrampusBattle() {
        ShowMap2();
        Talk("Crystal Worry", "Grandfather! Wait, where is he?");
        Talk("Cthulhu Worry", "Santa's not here? That's not right.");
        Talk("Belsnickel", "I don't know what's going on.");
        Talk("Krampus", "You idiots! Santa was never here!");
        Talk("Crystal Angry2", "Krampus! Where is my grandfather!?");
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
        Talk("Krampus", "The total destruction of all that is good!");
        Talk("Crystal Angry2", "What kind of a crazy present is that?!");
        Talk("Krampus", "In fact, why stop at just destroying the good? Why not destroy everything?!");
        Talk("Cthulhu Cocky", "Are you done?");
        Talk("Krampus", "I think that's it.");
        Talk("Cthulhu Laugh", "And that's why you're a loser. I wouldn't stand around talking about destroying the world. I'd just destroy it.");
        Talk("Krampus", "Fine. I'll start the end of the world with your little band of so-called heroes.");
        EndTalk();

        this.Battle(7);
        EndFade();

        Talk("Voice", "You fight a mean game, Cthulhu, I'll give you that. But you've never been able to defeat me and today will be no different.");
        Talk("Cthulhu Unsure", "Never been able to defeat you... what are you talking about?");
        Talk("Voice", "This charade has gone on long enough. Behold, my true form!");
        // Story(202) is called between two lines of the reveal, so the Talk calls above it run
        // before it and those below after it.
        Story(202);
        Talk("A tall faceless man of darkness appears before Cthulhu.");
        Talk("Cthulhu Surprise", "Nyarlathotep!");
        Talk("Nyarlathotep", "The very same!");
        Talk("", "You didn't seriously think you were going to play a Cthulhu game without fighting a Lovecraftian monstrosity, did you?");
        Talk("Nyarlathotep", "My power level far outstrips your own! You don't stand a chance!");
        Talk("Cthulhu Happy", "That may be true, but you're forgetting one thing! I've already beaten you!");
        Talk("Nyarlathotep", "This game is supposed to take place before Cthulhu Saves the World, isn't it?");
        Talk("Cthulhu Angry", "Who cares? Does it even matter?");
        Talk("Cthulhu Laugh", "Now, fight me. If you dare.");
        Talk("Baba Determined", "We've got your back, boss!");
        Talk("Cluck Cluck", "Bagawk!");
        Talk("Belsnickel Laugh", "This old man still has some kick in him!");
        Talk("Crystal Cocky2", "You should have stayed in your own mythos! I will rescue Santa and restore Christmas to the world!");
        Talk("", "Nyarlathotep revives the Krampus.");
        Talk("Nyarlathotep", "You've gone soft, Cthulhu. It's time for the great sleeper of R'lyeh to go to sleep... permanently!");
        EndTalk();

        // The second battle of the scene repeats the EndTalk, Battle, EndFade order with 8 as the
        // argument.
        this.Battle(8);
        EndFade();

        Talk("Krampus", "Defeated twice in one game? This cannot be!");
        Talk("Cthulhu Laugh", "Four times if you count the last playthrough!");
        Talk("Nyarlathotep", "You may have won this time, Cthulhu, but some day, possibly in a sequel, I will return and destroy you.");
        Talk("Cthulhu Cocky", "Goodbye, Nyarlathotep. Don't let the cosmos kick you on the way out.");

        // Story(103) is the second Story call in this method. It follows the closing exchange of
        // the second fight and comes before the final lines.
        Story(103);
        Talk("", "Nyarlathotep and the Krampus disappears.");
        Talk("Crystal Laugh", "We've done it! But where's Santa?");
        Talk("Baba Smile2", "I'm worried.");
        Talk("Belsnickel Embarrass", "We should head back to town and figure out our next move.");

        NextDay();
    }

    /// <summary>
    /// A day scene for Story(133) using the VNMap setup and backgrounds 13300 to 13304.
    /// </summary>
    public void NGStillNotChristmas() {
        Story(133);

        StartFade();
        Song("City Sim");
        BG(13300);
        SwitchMap("VNMap", 90);
        ShowMapVN();
        EndFade();

        Talk("Cthulhu Worry", "I don't understand. Everything's been going as expected, but now Santa doesn't show? What's going on?");
        BG(13301);
        Talk("Cthulhu Angry", "Am I going to be stuck here forever? Aaaagh!");
        BG(13302);
        Talk("Crystal Certain", "We can't lose our cool. I'm sure if we keep going, we'll get to the bottom of this.");
        BG(13303);
        Talk("Crystal Smile3", "In the meantime, you have another week to work on R'lyehtionships.");
        BG(13304);
        Talk("Cthulhu Laugh", "If this is the last week, I'd better maximize my choices for maximum benefits.");

        NextDay();
    }

    /// <summary>
    /// Story(134) with backgrounds 13400 to 13406. Several consecutive Future lines follow a single
    /// BG call because no BG call separates them.
    /// </summary>
    public void NGMastermind() {
        Story(134);

        StartFade();
        Song("City Sim");
        BG(13400);
        EndFade();

        Talk("The Ghost of Christmas Future suddenly appears!");
        BG(13401);
        Talk("Cthulhu Angry", "You again! I thought you had reformed!");
        Talk("Future", "Put your weapons down. I am not here to fight you.");
        BG(13402);
        Talk("Belsnickel", "What's going on?");
        Talk("Future", "When you completed the game but refused to quit, your reality splintered and collided into an alternate reality.");
        Talk("Crystal Cocky2", "I knew something felt off!");
        Talk("Future", "Not only that, but this alternate reality is becoming more and more corrupted as time progresses.");
        Talk("Future", "Eventually, this reality will implode in on itself, destroying all who remain within.");
        BG(13403);
        Talk("Baba Worry", "Eek!");
        BG(13404);
        Talk("Cthulhu Cocky", "I didn't actually want to destroy all of existence, just drive everyone crazy!");
        Talk("Future", "I would return you back to your own reality, but a bit of concentrated corruption is preventing escape.");
        BG(13405);
        Talk("Belsnickel Surprise", "Concentrated corruption?");
        Talk("Future", "The corruption began small but has grown over time into a massive force. It can be none other than...");
        Talk("Future", "The boss of this reality.");
        BG(13406);
        Talk("Cthulhu Happy", "So we eliminate the boss and we can return home? Sounds good to me!");
        Talk("Future", "Take care. There's no saying how powerful it is.");

        NextDay();
    }

    /// <summary>
    /// A map scene that enters Future1 with 76 after MapStuff(8), the highest entry value in this
    /// class, and then uses the same closing trio as the other map scenes.
    /// </summary>
    public void NGApocalypticChristmasFuture() {
        StartFade();
        MapStuff(8);
        SwitchMap("Future1", 76);
        ShowMap2();
        EndFade();

        Talk("Belsnickel Freaked", "This looks the same as the apocalyptic future did in our own reality.");
        Talk("Crystal Grossed", "But if the Ghost of Christmas Future isn't causing this, then who is?");
        Talk("Cthulhu Laugh", "Whoever it is, he's no match for me!");
        Talk("Hohoho...");
        Talk("Crystal Distraught", "Santa is here! Hurry everyone, we must rescue him from that dark force that's causing all this.");
        Talk("Baba Concerned", "I have a bad feeling about this.");

        MapStuff(1);
        Random();
        EndVN();
    }

    /// <summary>
    /// A battle scene that calls Battle(11). After the fight it calls StoryFalse twice, with 107
    /// and 136, instead of Story, and then plays the closing lines.
    /// </summary>
    public void NGOldOneSanta() {
        ShowMap2();
        Talk("Santa", "Ssssss... Hohohoho!");
        Talk("Cthulhu Angry", "I knew it! Santa was behind everything! He kidnapped himself!");
        Talk("Santa", "It issss like the tentacled one sssssayssss.");
        Talk("Crystal Distraught", "No! This isn't real! This can't be happening!");
        Talk("Belsnickel Thinking", "You're right. This is an alternate reality.");
        Talk("Baba Worry", "But why, Santa? Why?!");
        Talk("I've got this one.");
        Talk("When Cthulhu Saves Christmas was in development, the designer thought it would be a cool twist to make Santa the big bad.");
        Talk("But the designer couldn't figure out an organic way to make that twist happen and so the game ended the way it did.");
        Talk("But now that the game has been corrupted, that old evil Santa has been revived.");
        Talk("And he's mad that he was left out of the main game.");
        Talk("Santa", "Yessss... and Sssssanta wantssss you to die!");
        EndTalk();

        this.Battle(11);
        EndFade();

        Talk("Santa", "Noooooooo!");

        // StoryFalse runs right after the battle's EndFade and before any further dialogue. This
        // method is the only place in this class that calls it, once with 107 and once with 136.
        StoryFalse(107);
        StoryFalse(136);

        Talk("The Ghost of Christmas Future appears.");
        Talk("Future", "You've done it! Hold on tight while I try to restore you to your own timeline...");
        // The lines after this StartFade, and NextDay, run with no EndFade call between them in
        // this method.
        StartFade();
        Talk("Everything goes black.");
        Talk("And Christmas has arrived.");

        NextDay();
    }

    /// <summary>
    /// The final scene. It calls Story(135) and steps through backgrounds 13500 to 13519, with two
    /// fade brackets partway through. It is the only method here that ends with EndGame instead of
    /// NextDay.
    /// </summary>
    public void NGEnding() {
        Story(135);

        StartFade();
        Song("City Sim");
        BG(13500);
        EndFade();

        Talk("", "Cthulhu decides to go see Santa Claus.");
        BG(13501);
        Talk("Santa", "Hohoho! I was wondering when you'd show up, Cthulhu!");
        BG(13502);
        Talk("Cthulhu Worry", "You're not going to try to kill us again, are you?");
        BG(13503);
        Talk("Santa", "Hohoho! Crystal has told me all about your adventures in the other realm. You're safe here.");
        Talk("Cthulhu Happy", "Whew!");
        BG(13504);
        Talk("Santa", "I was worried at first about granting you your wish, but my granddaughter insists it's for the best.");
        Talk("Santa", "Something about preserving the timeline between prequel and main game. Ah, kids these days with their time paradoxes!");
        BG(13505);
        Talk("Santa", "Now promise me that you'll only use these powers for good.");
        BG(13506);
        Talk("Cthulhu Unsure", "I promise.");
        BG(13507);
        Talk("Santa", "You just lied, didn't you?");
        BG(13508);
        Talk("Cthulhu Cocky", "Totally.");
        Talk("Santa", "Very well, a promise is a promise. Here are your pow...");
        BG(13509);
        Talk("Baba Concerned", "Wait!");
        BG(13510);
        Talk("Cthulhu Surprise", "Baba? What are you doing here?");
        Talk("Baba Smile1", "I wanted to say goodbye!");
        Talk("Baba Smile2", "I've had so much fun on our adventures, but I realize that even good things end.");
        BG(13511);
        Talk("Cthulhu Happy", "Take care of yourself, kid.");
        // Each of the two inner brackets wraps a single BG call, at 13512 and 13515. Apart from
        // the opening 13500, every other BG call in this scene is made outside any fade.
        StartFade();
        BG(13512);
        EndFade();
        Talk("", "Cthulhu finds himself back in R'lyeh.");
        BG(13513);
        Talk("Cthulhu Cocky", "My power! It's all coming back!");
        BG(13514);
        Talk("Cthulhu Angry", "Time to destroy the world!");
        StartFade();
        BG(13515);
        EndFade();
        Talk("Umi", "Shouldn't he be here by now? He's taking an awful long time.");
        Talk("Monster", "Hey, if he doesn't show up, do we still get paid?");
        Talk("Umi", "Don't worry about it. He'll show up.");
        Talk("Time passes.");
        BG(13516);
        Talk("Umi", "Maybe he's not showing up.");
        BG(13517);
        Talk("Umi", "Maybe something went wrong! I'd better go find him.");
        BG(13518);
        Talk("Umi turns into a mermaid and jumps into the ocean.");
        BG(13519);
        Talk("To be continued... maybe.");
        Talk("Congratulations on completing Cthulhu Saves Christmas... again!");

        // EndGame takes the place of the NextDay call that ends every other story scene in this
        // class.
        EndGame();
    }

    /// <summary>
    /// Story(64) with backgrounds 6400 to 6405, applying the same rule as the larger scenes: 64
    /// times 100 gives the first id, 6400. The scene ends by calling Equipment with the item the
    /// dialogue has just named.
    /// </summary>
    public void GhostOfChristmasFuture1() {
        Story(64);

        StartFade();
        Song("City Sim");
        BG(6400);
        EndFade();

        Talk("Cthulhu and his allies meet with the Ghost of Christmas Future at the local bar.");
        BG(6401);
        Talk("Cthulhu Unsure", "What are you doing here?");
        Talk("Future", "I could ask you the same thing. Haven't you completed your quest?");
        BG(6402);
        Talk("Cthulhu Angry", "New Game Plus.");
        Talk("Future", "I wonder... no, it couldn't be.");
        BG(6403);
        Talk("Crystal Thinking", "What do you mean?");
        BG(6404);
        Talk("Future", "No, I hesitate to say more without being sure.");
        BG(6405);
        Talk("Future", "This is what you came for, correct?");
        Talk("Cthulhu got a Forbidden Tentacle! This accessory for Cthulhu makes the Necronomicon ability target the party.");
        Talk("Future", "We will speak again. I have... things to do.");
        // Equipment runs after the line announcing the item and after the parting line, and before
        // NextDay. Its string matches the item name in the announcement text.
        Equipment("Forbidden Tentacle");

        NextDay();
    }

    /// <summary>
    /// Story(65) with backgrounds 6500 to 6506. Here the Equipment call for Excalibur comes
    /// directly after the announcement line.
    /// </summary>
    public void GhostOfChristmasFuture2() {
        Story(65);

        StartFade();
        Song("City Sim");
        BG(6500);
        EndFade();

        Talk("Cthulhu and his allies meet with the Ghost of Christmas Future at the local bar.");
        BG(6501);
        Talk("Future", "Cthulhu, I must talk with you.");
        Talk("Future", "You are not in a time loop. This is different.");
        BG(6502);
        Talk("Cthulhu Silly", "Feels pretty loopy to me.");
        BG(6503);
        Talk("Future", "Think! You may be repeating the same actions as before, but I have not. I did not kidnap Santa.");
        BG(6504);
        Talk("Baba Surprise", "You didn't? So who did?");
        BG(6505);
        Talk("Future", "That is what weighs on me. My powers over space and time can detect no force powerful enough to defeat Santa.");
        BG(6506);
        Talk("Future", "You must prepare yourself for whatever is coming. Take this weapon I stole from the past.");
        Talk("Cthulhu got Excalibur! This weapon for Cthulhu boosts damage when hyper.");
        Equipment("Excalibur");

        NextDay();
    }

    /// <summary>
    /// Story(66) with the song Unbreaking Bonds instead of City Sim. It is the only scene here
    /// using that song.
    /// </summary>
    public void GhostOfChristmasFuture3() {
        Story(66);

        StartFade();
        Song("Unbreaking Bonds");
        BG(6600);
        EndFade();

        Talk("Cthulhu and his allies meet with the Ghost of Christmas Future at the local bar.");
        Talk("Future", "I do not know what the future holds and that terrifies me. But I suspect that our time together is quickly coming to an end.");
        BG(6601);
        Talk("Future", "You'll need to harness my powers over existence if you hope to face the challenges ahead.");
        BG(6602);
        Talk("Cthulhu got a Time Tunic! This armor gives Cthulhu hyper at the start of battle.");
        BG(6603);
        Talk("Future", "I am glad we met. Without your intervention, my existence would be most dark indeed.");
        Talk("", "Cthulhu senses that he has forged a lasting R'lyehtionship with the Ghost of Christmas Future!");
        BG(6604);
        Talk("Future", "Honor Christmas in your heart and try to keep it all year and everything will work itself out.");
        BG(6605);
        Talk("Cthulhu Angry", "Bah, humbug!");
        BG(6606);
        Talk("Crystal Worry", "We're doomed.");
        // The Time Tunic grant comes after the last background, 6606, and the final line, so
        // Equipment runs only once the whole exchange has played.
        Equipment("Time Tunic");

        NextDay();
    }

    /// <summary>
    /// Story(67) with backgrounds 6700 to 6704. Equipment with Frozen Pestle follows the
    /// announcement line.
    /// </summary>
    public void JackFrostRlyeh() {
        Story(67);

        StartFade();
        Song("City Sim");
        BG(6700);
        EndFade();

        Talk("Cthulhu and his allies meet with Jack Frost at the local bar.");
        BG(6701);
        Talk("Jack Frost", "I can't believe I was defeated so easily!");
        Talk("Jack Frost", "I did my research! I knew you'd be weak since it was still early! I gathered minions! I even exercised!");
        BG(6702);
        Talk("Crystal Laugh", "Don't feel bad! The good guys always win these things!");
        BG(6703);
        Talk("Jack Frost", "I guess you're right. Maybe I should look into this whole good guy thing. Perhaps in a more popular franchise.");
        BG(6704);
        Talk("Jack Frost", "Here, take this. I won't need it where I'm going.");
        Talk("Cthulhu got a Frozen Pestle! This weapon for Baba boosts her stun power.");
        Equipment("Frozen Pestle");

        NextDay();
    }

    /// <summary>
    /// Story(68) with eleven backgrounds, 6800 to 6810, nearly one per line. The Nine Tail Whip
    /// grant is the last call before NextDay.
    /// </summary>
    public void YuleCatRlyeh() {
        Story(68);

        StartFade();
        Song("City Sim");
        BG(6800);
        EndFade();

        Talk("Cthulhu and his allies meet with the Yule Cat at the local bar.");
        BG(6801);
        Talk("Yule Cat", "Meow!");
        BG(6802);
        Talk("Baba Unsure", "Meow, meow?");
        BG(6803);
        Talk("Yule Cat", "Meooooow! Meow meow!");
        BG(6804);
        Talk("Baba Silly", "Meow! Me......ow.");
        BG(6805);
        Talk("Yule Cat", "Meow meow meow meow meow meow meow meow.");
        BG(6806);
        Talk("Baba Smile1", "Mmmmmmeeeeeeoooow.");
        BG(6807);
        Talk("Yule Cat", "Meow.");
        BG(6808);
        Talk("Cthulhu", "What's the cat saying?");
        BG(6809);
        Talk("Baba Wink", "I don't know! But it sure is fun to talk cat!");
        BG(6810);
        Talk("The Yule Cat gives Cthulhu something.");
        Talk("Cthulhu got a Nine Tail Whip! This weapon for Belsnickel gives the Unstoppable buff at the start of battle.");
        Equipment("Nine Tail Whip");

        NextDay();
    }

    /// <summary>
    /// Story(69) with backgrounds 6900 to 6905, ending with Equipment for Candy Cane.
    /// </summary>
    public void MouseKingRlyeh() {
        Story(69);

        StartFade();
        Song("City Sim");
        BG(6900);
        EndFade();

        Talk("Cthulhu and his allies meet with the Mouse King at the local bar.");
        BG(6901);
        Talk("Mouse King", "Clearly my original mech design was flawed.");
        Talk("Mouse King", "By requiring multiple pilots, too many potential vectors for failure were introduced.");
        BG(6902);
        Talk("Mouse King", "I'm working on a new mech design but I need funding. What can you offer me for this wand?");
        BG(6903);
        Talk("Cthulhu Cocky", "I'll put in a good word with the narrator.");
        BG(6904);
        Talk("The Mouse King suddenly found himself with enough money to build his fancy new mech.");
        BG(6905);
        Talk("Mouse King", "Squeak! You did it! I promise I'll only use my new mech to attack heroes in other games!");
        Talk("Cthulhu got a Candy Cane! This weapon for Crystal boosts Revive's HP recovery.");
        // As in the other grant scenes, Equipment comes after the announcement line and before
        // NextDay.
        Equipment("Candy Cane");

        NextDay();
    }
}
