/*
 * Plays scripted dialogue scenes for the game's extra weekly chats and its New Game Plus run. Each
 * public method is one scene, built from calls in sequence such as Talk, BG, Song, Battle and
 * Story on the partial RxEvents class. The chat methods are pure dialogue ending in VNMenu. The
 * town scenes open with Story and a fade and end with NextDay, the dungeon entries switch maps and
 * end with Random and EndVN, and the four battle scenes wrap a Battle call in dialogue before
 * NextDay. NGStart opens New Game Plus: it rewrites state on theMain (day, story flags and the
 * newgameplus switch) before its intro, and the flag indices it clears under boss names are the
 * ones the battle scenes later pass to Story.
 */
using UnityEngine;

public partial class RxEvents : MonoBehaviour {

	//Extra week 5 chat with Cthulhu
	public void ChatWeek5()
	{
		// Each two-argument Talk call takes a speaker string, made of a character name and an
		// optional mood word as in "Baba Pensive", followed by the line of text.
		Talk("Baba Pensive","I had a weird dream last night?");
		Talk("Cthulhu","How weird?");
		Talk("Baba Thinking","We were all doctors that used mechs that could miniaturize and fight diseases directly.");
		Talk("Crystal Thinking","That doesn't sound that weird.");
		Talk("Baba Worry","The diseases were really strange though. Like having a localized black hole in your face.");
		Talk("Crystal Concern2","Getting weirder.");
		Talk("Baba Unsure","Dogs could fly...");
		Talk("Crystal Grossed","Maybe this is too much.");
		Talk("Baba","And I owned a lot of cats.");
		Talk("Baba Cocky1","I mean, a LOT of cats. More than you're thinking right now.");
		Talk("Cthulhu Worry","That's too many cats.");
		Talk("Baba Pensive","I know.");
		Talk("Baba Laugh","But at least it's only a dream and not a possible video game idea.");
		Talk("Cthulhu Laugh","Even I wouldn't be crazy enough to make something like that.");
	
		// In this file VNMenu is called only at the end of the ten Chat and NGChat methods. Town
		// and battle scenes end with NextDay instead, and dungeon entries with EndVN.
		VNMenu();
	}
	//Extra week 6 chat with Cthulhu
	public void ChatWeek6()
	{
		// Same shape as ChatWeek5: five lines with a speaker string and one one-argument Talk
		// call, then VNMenu.
		Talk("Cthulhu Silly","Fhtagn wgah'nagl mf'flafh Ph'nrah R'lyeh R'leyha R'leyhgn.");
		Talk("Belsnickel Silly","Ph'nglui wgah'nagl wgah'naglagaha Fhtey'g eh'na.");
		Talk("Crystal Silly","Christmas m'hagn? Fhtagn!");
		Talk("Baba Silly","R'le R'le R'le.");
		Talk("Cthulhu Silly","Mglw'nafhalha'gala.");
		Talk("Note to self, don't forget to insert the localized script from the R'lyehian translator before releasing the game.");
		VNMenu();
	}
	//Extra week 7 chat with Cthulhu
	public void ChatWeek7()
	{
		// The last speaker string, "Crystal", has no mood word, which shows the mood part is
		// optional and the bare name can be passed as is.
		Talk("Cthulhu Thinking","Shouldn't the game be over by now?");
		Talk("Crystal Angry2","I blame you. If you had taken your R'lyehtionship building more seriously, we could call on the power of friendship and win.");
		Talk("Cthulhu Angry","Hey, I worked on a R'lyehtionship every single day that I could.");
		Talk("Crystal Cocky3","But did you do ALL of them? Did you? I don't think so!");
		Talk("Cthulhu Sad","It's not my fault this fhtagn game only lets me do one thing a day!");
		Talk("Crystal","Sure. Blame the game. It's the game's fault.");
		VNMenu();
	}
	//New Game Plus, Week 1
	public void NGChatWeek1()
	{
		Talk("Cthulhu Thinking","The game started over, but all my R'lyehtionship progress carries over?");
		// The one-argument Talk calls that answer Cthulhu in this chat carry only text and no
		// speaker string.
		Talk("That's correct.");
		Talk("Cthulhu Thinking","So all of those events have already happened?");
		Talk("Yes.");
		Talk("Cthulhu Angry","But that doesn't make any sense! The story's been reset, but those stories haven't?");
		Talk("Do you really want to go through all those R'lyehtionships again?");
		Talk("Cthulhu Unsure","Of course not.");
		Talk("So stop complaining.");
		Talk("Cthulhu Cocky","That's just not in my nature.");
		VNMenu();
	}
	//New Game Plus, Week 2
	public void NGChatWeek2()
	{
		// All nine lines in this chat use a Cthulhu speaker string, so renaming the character
		// means editing each call.
		Talk("Cthulhu","That's it. Enough is enough. I've already done all this before.");
		Talk("Cthulhu Cocky","I'm on strike. I'm just going to sit here and play a different videogame.");
		Talk("Cthulhu Thinking","Maybe a football game? Or a FPS? I don't know. Lots of choices.");
		Talk("Cthulhu Silly","I'm going to goof off and there's nothing you can do to stop me!");
		Talk("Cthulhu Worry","...");
		Talk("Cthulhu","I see what you're doing.");
		Talk("Cthulhu Unsure","You're just going to keep going through the dialogue until you're back in control, aren't you?");
		Talk("Cthulhu Thinking","You're just sooo smug knowing you're in control with your fancy little controller (or keyboard), aren't you?");
		Talk("Cthulhu Angry","Fhtagn!");
		VNMenu();
	}
	//New Game Plus, Week 3
	public void NGChatWeek3()
	{
		Talk("Cthulhu Worry","I shouldn't have gotten out of bed this morning.");
		Talk("Crystal Laugh","Nonsense! Just think of all the great R'lyehtionships you can work on today!");
		Talk("Cthulhu Angry","That's what I'm talking about.");
		Talk("Cthulhu Thinking","I put myself out there time and time again and what do I get? A new sword. A piece of armor. An item.");
		Talk("Cthulhu Sad","It's just not worth it.");
		Talk("Cthulhu Angry","I should be out there devouring planets, not making small talk.");
		Talk("Crystal Concern2","But if you don't make small talk, you'll never get your power back.");
		Talk("Cthulhu Sad","I suppose.");
		VNMenu();
	}
	//New Game Plus, Week 4
	public void NGChatWeek4()
	{
		// Three speakers alternate here. Unlike the weekly chats above, the NG+ chats keep the
		// same end: VNMenu and no NextDay.
		Talk("Crystal Smile1","Christmas Land is my favorite place on earth! It's always so Christmasey!");
		Talk("Cthulhu Sad","I wish I was back in R'lyeh.");
		Talk("Baba Surprise","What's R'lyeh like?");
		Talk("Cthulhu Happy","It's the most magical place ever!");
		Talk("Crystal Uncertain","I highly doubt that.");
		Talk("Cthulhu Laugh","No, it's true! You can walk in one direction and never reach the end!");
		Talk("Cthulhu Happy","Everyone's happy all the time, because they don't have a sane brain to tell them otherwise.");
		Talk("Cthulhu Cocky","And the food is to kill for. Literally, we eat tormented souls there.");
		Talk("Crystal Concern2","I'm going to stick with Christmas Land.");
		VNMenu();
	}
	//New Game Plus, Week 5
	public void NGChatWeek5()
	{
		Talk("Cthulhu Laugh","I can't wait until I beat this game and get to destroy the world in the next one.");
		Talk("Crystal Thinking","Cthulhu Saves the World? I wouldn't count on it.");
		Talk("Cthulhu Concern","What?! You've played it?!");
		Talk("Crystal Laugh","Of course! We all have!");
		Talk("Baba Laugh","She's right, boss. October's the coolest!");
		Talk("Belsnickel Laugh","I used cheat codes!");
		Talk("Cthulhu Concern","Spill the beans! Just how awesome am I in the next game?");
		Talk("Baba Smile1","No can do, boss!");
		Talk("Crystal Worry","Giving you information about the future could rupture the time-space continuum.");
		Talk("Cthulhu Thinking","And that's a problem, because...?");
		Talk("Belsnickel Smile2","Trust us, old chap. You're better off not knowing.");
		VNMenu();
	}
	//New Game Plus, Week 6
	public void NGChatWeek6()
	{
		// The shortest chat: one line with a speaker, one without, then VNMenu.
		Talk("Cthulhu Thinking","Do you ever feel like the entire fabric of existence is hanging from a thread and a slight breeze would cause everything to collapse?");
		Talk("That's just called programming a videogame.");
		VNMenu();
	}
	//New Game Plus, Week 7
	public void NGChatWeek7()
	{
		Talk("Crystal Thinking","That hideous monster we fought in Tannenbaum acted like it knew you.");
		Talk("Cthulhu","Nyarlathotep? We go way back.");
		// The inner quotes are escaped with backslashes so they stay inside the string literal
		// passed to Talk.
		Talk("Cthulhu Cocky","\"The crawling chaos?\" I'm the one who gave him that nickname.");
		Talk("Crystal Surprise","What happened?");
		Talk("Cthulhu Laugh","Let's just say he fell off an infinitely tall staircase and couldn't walk for eons. Laughed my tentacles off.");
		Talk("Cthulhu Happy","Nyarlathotep didn't think it was funny which made it even funnier.");
		Talk("Cthulhu Cocky","Good times. Glad he's dead for now though.");
		Talk("Crystal Worry","For now?");
		Talk("Cthulhu Laugh","It's not like you can permanently kill an elder god. He'll be back in time for the sequel, no doubt.");
		VNMenu();
	}

	//New Game Plus Beginning
	public void NGStart()
	{
		// The day counter is assigned directly rather than advanced through NextDay, and this
		// happens before any flag is changed.
		theMain.day = 51;
		
		// Nine story flags are cleared here. The four with comments use the same indices (79, 83,
		// 87, 91) that the battle scenes below pass to Story after each fight. Index 202 is the
		// highest written, so story must hold at least 203 entries or this assignment throws
		// IndexOutOfRangeException.
		theMain.story[74] = false;
		theMain.story[79] = false;  //Jack Frost
		theMain.story[83] = false;  //Yule Lads
		theMain.story[87] = false;  //Mouse King
		theMain.story[91] = false;  //Mari Lwyd
		theMain.story[95] = false;
		theMain.story[99] = false;
		theMain.story[103] = false;
		theMain.story[202] = false;

		// These two flags are set true. 107 lies just below the loop's range and 136 above it, so
		// the loop that follows leaves both untouched.
		theMain.story[107] = true;
		theMain.story[136] = true;

		//Completely clear out new relationships and story progress for binary things
		for (int i=108;i<117;i++){
			// i runs from 108 up to but not including 117, so nine flags, 108 through 116, are
			// cleared. Starting the loop at 107 would overwrite the true value set just above.
			theMain.story[i] = false;
		}
		
		// newgameplus is set before Story(121) and the map and menu calls that follow, so any of
		// them that reads it sees true.
		theMain.newgameplus = true;
		// The same Story(121) call also opens NGIntroToTown, whose backgrounds are numbered from
		// 12100.
		Story(121);
		// The map setup (MapStuff(10), FixVNMenu, ShowMap) sits between StartFade and EndFade, the
		// same bracket the dungeon entries use around their map switch.
		StartFade();	
		MapStuff (10);
		FixVNMenu();
		ShowMap();
		EndFade();
		Talk("Cthulhu Concern","My power... is gone again? Where is it?! What's going on?!");
		Talk("Crystal Uncertain","This looks like the place we first met.");
		Talk("Baba Laugh","Yay! Boss, you said you were going to leave us, but you didn't!");
		Talk("Belsnickel Unsure","I don't believe I've ever been here before in my journeys.");
		Talk("Cthulhu Worry","Oh no. This can't be. You wouldn't.");
		Talk("Crystal Surprise","What's going on?");
		Talk("Cthulhu Angry","You monster! You didn't!");
		Talk("I did.");
		Talk("Cthulhu Angry","The dreaded...");
		Talk("Cthulhu","NEW GAME PLUS!");
		Talk("Exactly.");
		Talk("Baba Pensive","What's that?");
		Talk("Cthulhu Silly","It's where those ingrate players decide they want to keep playing even though the game is over...");
		Talk("Cthulhu Cocky","Wasn't it enough that you got to control me, the greatest thing of all time, even if it was but a brief time?");
		Talk("Cthulhu Angry","But no! You couldn't let go and let the game take its natural course. You had to have MORE!");
		Talk("Cthulhu","You disgust me.");
		Talk("Cthulhu Angry","Yes, you! The one in front of the screen. I'm talking to you.");
		Talk("Cthulhu Cocky","Haven't we had enough fun? Do you really want to play through the same content over and over?");
		Talk("Cthulhu Worry","Why don't you just put down the controller, close the game, and go play something else?");
		Talk("Cthulhu Angry","Aren't you addicted to a GaaS game that you could be playing now instead? Get back on that treadmill!");
		Talk("Cthulhu Sad","Fine. If you're going to be that way, we'll play the game again. But I won't enjoy it!");
		Talk("Cthulhu's indignation manifests itself as a new weapon - the Insanity Sword!");
		Talk("In New Game Plus mode, you can replay the game, with a few differences. There's also a new harder difficulty! Check it out! Or don't!");
		// The sword is passed by name as a string. It is the only item granted in this file, and
		// the same name appears in the narration line just above.
		Equipment("Insanity Sword");
		// NGStart ends with EndVN and then Random, the reverse of the Random-then-EndVN order that
		// closes the dungeon entries.
		EndVN();
		Random();
	}
	//Meeting Crystal in NG+
	public void NGMeetCrystal()
	{
		
	}
	//Jack Frost in NG+
	public void NGJackFrostBattle()
	{
		// The four battle scenes share one order: ShowMap2, pre-fight lines, EndTalk, Battle with
		// the fight number, EndFade, post-fight lines, Story with a flag index, then NextDay. Here
		// fight 1 pairs with index 79.
		ShowMap2();
		Talk("Crystal Angry2","Jack Frost! So you're the one who is up to snow good! Release my... no, is that right?");
		Talk("Crystal Embarrass","Snow good? What was I thinking? That doesn't even make sense!");
		Talk("Cthulhu Concern","The awful Christmas puns have been excessive. I'm glad you've finally seen the light.");
		Talk("Belsnickel Concern2","Lassy, you shouldn't feel the need to change who you are, just because we're repeating the game.");
		Talk("Baba Smile1","That's right! I love your terrible Christmas puns! You wouldn't be Crystal without them!");
		Talk("Crystal Laugh","Thanks guys! I shouldn't have to mistletoe the line. I should treat my 'elf and follow my blisszard.");
		Talk("Jack Frost","Ahem! League of Christmas Evil member over here! We kidnapped Santa and you're never getting him back.");
		Talk("Cthulhu Happy","Dawg, you ain't nothing. We beat you the last time we played this game and it wasn't even very hard.");
		Talk("Jack Frost","Ah, but now, through the power of NG+, I have higher stats! And with those stats, I shall defeat you.");
		Talk("Cthulhu Thinking","Yeah, I'm not seeing it.");
		// EndTalk comes directly before Battle in every fight scene, which closes the pre-fight
		// dialogue before the battle call.
		EndTalk();
		Battle(1);
		// In the fight scenes EndFade follows Battle and is the only fade call. No StartFade
		// appears in these methods.
		EndFade();
		Talk("Jack Frost","I can't believe I lost to a tentacle man and Santa's little brat.");
		Talk("Crystal Silly","We dashed you into the snow, laughing all the way! Hahaha!");
		Talk("Cthulhu","Tell us about the League of Christmas Evil!");
		Talk("Jack Frost","Ho, ho, ho! You are too weak to deal with the other seven, I mean, six members of the League of...");
		Talk("Cthulhu Thinking","You know what? Forget about it. We already know anything you might have to tell us.");
		// Story(79) uses the index NGStart clears under its Jack Frost comment.
		Story(79);
		Talk("Jack Frost walks off dejectedly.");
		Talk("Crystal Laugh","Now that that's over with, let's head to Christmas Land!");
		NextDay();
	}
	//Intro to new town
	public void NGIntroToTown()
	{
		// Town scenes run Story with the scene number, StartFade, Song, the first BG, EndFade,
		// then dialogue with more BG calls, and end with NextDay. This one calls ShowMapVN first,
		// ahead of Story.
		ShowMapVN();
		Story(121);
		StartFade();
		Song("City Sim");
		// Background ids are the scene's Story number times 100 plus a running index: 121 * 100 +
		// 0 = 12100, and the next three are 12101 to 12103.
		BG(12100);
		EndFade();
		Talk("Crystal Smile3","We're back in Christmas Land, the Christmasiest place on earth!");
		Talk("Cthulhu Worry","Fhtagn. I thought I had seen the last of this place.");
		BG(12101);
		Talk("Baba Smile2","And this time, all your friends are here!");
		Talk("Cthulhu Surprise","Oh, joyous day.");
		Talk("Cthulhu Thinking","I guess now I have to do all the R'leyhtionship stuff I missed the first time around.");
		BG(12102);
		Talk("That's not all! You can now hang out with various villains of Cthulhu Saves Christmas and get NG+ stuff!");
		Talk("There are also some new expeditions, also with powerful NG+ rewards.");
		BG(12103);
		Talk("Cthulhu","Let's get this over with.");
		NextDay();
	}
	//Meeting Baba in NG+
	public void NGMeetBaba()
	{
		// Same town order with Story(122). Its seven backgrounds, 12200 to 12206, follow the 122 *
		// 100 + index rule.
		Story(122);
		StartFade();
		Song("City Sim");
		BG(12200);
		EndFade();
		Talk("Baba Smile1","I'm really happy you came back.");
		BG(12201);
		Talk("Cluck Cluck","Bagawk!");
		BG(12202);
		Talk("Baba Laugh","Cluck-Cluck is happy too!");
		BG(12203);
		Talk("Cthulhu","If it had been up to me, I'd be long gone.");
		BG(12204);
		Talk("Baba Thinking","I know, but somehow it doesn't matter.");
		BG(12205);
		Talk("Baba Laugh","I've had so much fun with everyone on our adventures. I don't want that time to end.");
		Talk("Baba Concern2","When you left us, I wished with all my heart that you'd come back soon. I was so happy that you did.");
		BG(12206);
		Talk("Baba Wink","So just let me have this one, okay?");
		NextDay();
	}
	//Fighting in the santa workshop
	public void NGSantaWorkshop()
	{
		// Dungeon entries fade out, call MapStuff with an area number (2 here), switch to a named
		// map with a second number, show it, and fade in. After the dialogue they call
		// MapStuff(1), Random and EndVN, and none of them calls NextDay.
		StartFade();
		MapStuff(2);
		SwitchMap("Workshop1", 92);
		ShowMap2();
		EndFade();
		Talk("Cthulhu Sad","We're back here again? I was afraid of this.");
		Talk("Belsnickel Doubt","Did you expect something else?");
		Talk("Cthulhu Angry","Of course! I'm an optimist!");
		Talk("Crystal Thinking","It is odd. Now that we know where Santa is, shouldn't we just jump to the end?");
		Talk("Baba Evil Eyes","Looks like it doesn't work that way. But that means we get to beat up the Yule Lads again!");
		Talk("Crystal Concern","I hate seeing the workshop like this, all wrecked and ruined.");
		Talk("Cthulhu","But we've seen this all before.");
		Talk("Crystal Distraught","Doesn't make it easier. Not hearing the laughter of toys being made feels wrong.");
		Talk("Cthulhu Laugh","Soon you will hear the laughter of enemies vanquished on my blade!");
		// Each dungeon entry returns to MapStuff(1) after its dialogue, whatever area number it
		// started with.
		MapStuff(1);
		Random();
		EndVN();
	}
	//Fighting Yule Lads in NG+
	public void NGYuleLadBattle()
	{
		// Second fight, same order as NGJackFrostBattle, with Battle(2) paired with Story(83).
		ShowMap2();
		Talk("Yule Lad","Santa has abandoned you all. If you want any toys, you're going to have to bow to us, y'all.");
		Talk("Cthulhu Angry","I've had the worst week. You do NOT want to mess with me.");
		Talk("Dragon","There's twelve of us and only four of you. You're the ones who should be worried.");
		Talk("Cthulhu Laugh","Mwahahahahahahahahahaha!");
		Talk("","Actually, the game engine only....");
		Talk("Cthulhu Happy","No, no, no, don't tell them. Let it be a fun surprise.");
		EndTalk();
		Battle(2);
		EndFade();
		Talk("Cthulhu","Check and mate.");
		Talk("Dragon","No fair! You only had to fight five of us!");
		Talk("Cthulhu Cocky","Them's the breaks! Now scurry away before I feed you to this girl's chicken.");
		Talk("Baba Unsure","Wrong boss, boss.");
		Talk("Cthulhu Surprise","Oh right, that comes later. I got ahead of myself. Let's go.");
		Talk("Dragon","Don't you want to find out where the big man is being held?");
		Talk("Cthulhu Happy","Nah, I'm good.");
		// 83 is the index NGStart clears under its Yule Lads comment.
		Story(83);
		Talk("The Yule Lads and Cat run off.");
		NextDay();
	}
	//Meeting Baba in NG+
	public void NGBabaInTown()
	{
		// Unlike NGMeetBaba, this town scene calls SwitchMap("VNMap", 90) and ShowMapVN between
		// its first BG and EndFade. NGBelsnickel and NGDepressedCarolers do the same.
		Story(123);
		StartFade();
		Song("City Sim");
		// Backgrounds run 12300 to 12306, following the 123 * 100 + index rule.
		BG(12300);
		SwitchMap("VNMap", 90);
		ShowMapVN();
		EndFade();
		Talk("Baba Determined","Hey boss, you've had a lot of cameos in other video games, haven't you?");
		BG(12301);
		Talk("Cthulhu Sad","So many. I'm telling you, being part of the public domain is a heavy burden.");
		BG(12302);
		Talk("Cthulhu Laugh","Mostly game developers just make a secret boss for the player to fight. Just imagine, thinking someone could beat me!");
		BG(12303);
		Talk("Baba Surprise","That's crazy talk!");
		BG(12304);
		Talk("Cthulhu Happy","The best is when some programmer sneaks me into a kid's game.");
		BG(12305);
		Talk("Cthulhu Laugh","I put five kids in an insane asylum thanks to my Amy's Princess Pony Stable Adventures cameo.");
		BG(12306);
		Talk("Baba Evil Eyes","Good job!");
		Talk("Cthulhu Laugh","I try.");
		NextDay();
	}
	//Meeting Belsnickel

	public void NGMeetBelsnickel()
	{
		// Story(124) with backgrounds 12400 to 12404. BG is not called before every line, so
		// several Talk calls run between changes.
		Story(124);
		StartFade();
		Song("City Sim");
		BG(12400);
		EndFade();
		Talk("Belsnickel Determined","This isn't the first time I've been in a NG+ situation. No, I've had my fair share of repeated adventures.");
		Talk("Cthulhu Concern","I'm sure you have, old man.");
		BG(12401);
		Talk("Belsnickel Unsure","Let me paint the scene for you. The year was 1979. Or 1980. I'm not entirely sure.");
		Talk("Belsnickel Cocky1","I was starring in an epic duck-killing adventure game. Castles, keys, a sword, this game had it all!");
		Talk("Belsnickel Cocky2","And did I complain that I had to go through the same motions again and again? No, I did not.");
		Talk("Belsnickel Smile2","I revelled in how each playthrough was subtly different. A map exit here. A killer duck there.");
		BG(12402);
		Talk("Belsnickel Wink","And that, my friend, is how I saved the game industry.");
		BG(12403);
		Talk("Cthulhu Unsure","Replaying an old game doesn't count as NG+.");
		BG(12404);
		Talk("Belsnickel Laugh","It doesn't? Well, then, ignore everything I just said.");
		Talk("Cthulhu Happy","I always do.");
		NextDay();
	}
	//Land of Sweets NG+
	public void NGLandofSweets()
	{
		// Area 3 with map "CandyDungeon1" and 94. The rest follows the same order as
		// NGSantaWorkshop.
		StartFade();
		MapStuff(3);
		SwitchMap("CandyDungeon1", 94);
		ShowMap2();
		EndFade();
		Talk("Cthulhu Sad","So tell me, what's stopping us from just stopping here?");
		Talk("Baba Unsure","Huh?");
		Talk("Cthulhu Happy","All the candy and junk food you can eat at your fingertips. And it's not like going further is going to change anything.");
		Talk("Crystal Certain","But we have to rescue my grandfather!");
		Talk("Baba Determined","And get your power back!");
		Talk("Belsnickel Laugh","This chocolate is delicious. Wait, what were you saying?");
		Talk("Cthulhu Angry","Who's to say that when we finish NG+, we won't just start NG++. And then NG+++. And then NG++++.");
		Talk("Cthulhu Sad","Who's to say anything we do matters at all?");
		Talk("Crystal Pensive","Gee, Cthulhu, that's dark even for you.");
		Talk("Belsnickel Doubt","Yeah, lighten up. Some of your target demographic are kids.");
		Talk("Baba Wink","And if there was a NG++, would that be so bad? We'd get to have more fun adventures together!");
		Talk("Belsnickel Wink","Chin up, my boy! Grab a handful of chocolate dirt and let's go save Christmas!");
		Talk("Cthulhu Unsure","If I must, I must.");
		MapStuff(1);
		Random();
		EndVN();
	}
	//Mouse King Fight NG+
	public void NGMouseKingBattle()
	{
		// Third fight, with Battle(3) paired with Story(87), the index NGStart clears under its
		// Mouse King comment.
		ShowMap2();
		Talk("Mech","Exterminate! Exterminate!");
		Talk("Cluck Cluck","Bagawk!");
		Talk("Cluck-Cluck licks its beak. The image is disturbing.");
		Talk("Baba Evil Eyes","Patience, Cluck-Cluck. You can eat this mouse after the battle.");
		Talk("Mouse King","No mere chicken is going to defeat our greatest creation, the Mouse Masher!");
		Talk("Baba Angry2","Cluck-Cluck is no mere chicken.");
		Talk("Cluck Cluck","Bagawk!");
		Talk("Mouse King","You may have a chicken, but we have the power of friendship on our side! That always works in these games!");
		Talk("Mouse A","There are too many of us in this mech.");
		Talk("Mouse B","We're not actually friends.");
		Talk("Mouse C","I'm just here because you threatened us.");
		Talk("Mouse D","My tail is stuck.");
		Talk("Mouse King","Don't listen to them! They're just lightheaded from the lack of oxygen in here.");
		Talk("Cthulhu Concern","You know, guys, I'm just not feeling it.");
		Talk("Mouse King","Huh?");
		Talk("Cthulhu Sad","I know we're supposed to have a big battle here and I'm supposed to win, but can we just not?");
		Talk("Mouse King","I thought you were supposed to be the god of insanity. You're downright sane!");
		Talk("Cthulhu Unsure","Oh, no, you didn't.");
		Talk("Cthulhu Angry","You did not call me SANE!");
		Talk("Enflamed by the outrage of the Mouse King's insult, Cthulhu's regains his enthusiasm for wanton destruction!");
		Talk("Cthulhu Angry","You're going down!");
		EndTalk();
		Battle(3);
		EndFade();
		Talk("Mech","Power failing. Mouse friendship insufficient for continued operation. Total failure in 3... 2... 1...");
		Talk("Mouse King","Squeeeeeeeeaaaaaaak!");
		Talk("Cluck Cluck","Bagawk!");
		Talk("Cthulhu","I'm not going to feed you to this girl's chicken.");
		Talk("Cluck Cluck","Bagawk!");
		Talk("Baba Surprise","Awwwww... why not?");
		Talk("Cthulhu Cocky","I need the Mouse King to survive so he can give us a cool wand in the town segment of the game.");
		Talk("Mouse King","Saved by abject greed! I'll take it");
		Story(87);
		Talk("","The Mouse King disappears.");
		Talk("Cthulhu","Now let's go get what's rightfully ours.");
		NextDay();
	}
	//Belsnickel NG+
	public void NGBelsnickel()
	{
		// Story(125), with backgrounds 12500 to 12504 and the same SwitchMap("VNMap", 90) and
		// ShowMapVN setup as NGBabaInTown.
		Story(125);
		StartFade();
		Song("City Sim");
		BG(12500);
		SwitchMap("VNMap", 90);
		ShowMapVN();
		EndFade();
		Talk("Belsnickel Worried","I have a confession to make.");
		Talk("Cthulhu Cocky","You're not going to say anything that surprises me. I've heard them all.");
		BG(12501);
		Talk("Belsnickel Surprise","I used my knowledge of past playthroughs and altered history!");
		BG(12502);
		Talk("Cthulhu Laugh","So you killed a dinosaur? Don't worry, we've all done it at one point or another.");
		Talk("Belsnickel","I knew that the Mouse King was going to kill the Nutcracker so I warned the Nutcracker in advance.");
		BG(12503);
		Talk("Belsnickel Pensive","I just couldn't let that lovable old nut die if I could prevent it.");
		BG(12504);
		Talk("Cthulhu Angry","That's it? Anything less than killing your own parents before your conception is weaksauce.");
		NextDay();
	}
	//Mari Lwyd plight
	public void NGReindeerPlight()
	{
		// The longest town scene: Story(126) with thirteen backgrounds, 12600 through 12612, where
		// 12612 = 126 * 100 + 12.
		Story(126);
		StartFade();
		Song("City Sim");
		BG(12600);
		EndFade();
		Talk("Baba Unsure","Are you sure this is the right spot?");
		Talk("Crystal Cocky1","I'm positive this is it.");
		BG(12601);
		// The only Sound call in this file plays the named effect between two BG calls, before the
		// narration that describes it.
		Sound("ReindeerCrash");
		Talk("","Just then, a flying reindeer comes crashing into the ground in front of you.");
		BG(12602);
		Talk("Cthulhu Cocky","Right on cue.");
		BG(12603);
		Talk("Crystal Concern2","Robbie the reindeer! You poor thing!");
		Talk("","The reindeer is bleeding heavily from several open wounds.");
		Talk("Robbie","Oh, it's terrible, just terrible, snow maiden. All of the reindeer have been locked up and are being treated horribly.");
		Talk("Robbie","We tried to fight back and escape, but I'm the only one who got out. And I'm afraid that they're treating the others even worse now.");
		BG(12604);
		Talk("Belsnickel Determined","We must stop the Mari Lwyd!");
		Talk("Robbie","It's the Mari Lwyd! Wait, how did you know?");
		BG(12605);
		Talk("Cthulhu Thinking","It's best to not ask too many questions.");
		Talk("Robbie","Tentacled one, I beseech you! Fly to my kinsmen post-haste and rescue them from the Mari Lwyd.");
		BG(12606);
		Talk("Cthulhu Happy","I don't know about any rescuing, but it would be my pleasure to grind that skeleton into dust.");
		BG(12607);
		Talk("Crystal Concern","But first, we need to treat your wounds.");
		Talk("Robbie","Forget about me. The longer you wait, the more torment the other reindeer will receive.");
		BG(12608);
		Talk("Cthulhu Unsure","Well, you see the narrator only lets us do one major thing a day...");
		Talk("Belsnickel Pensive","Before telling us to go to sleep.");
		BG(12609);
		Talk("Baba Pensive","It's a big bother.");
		Talk("Cthulhu Unsure","And since we've already talked to you today...");
		Talk("Belsnickel Pensive","We're quite stuck.");
		Talk("Crystal Concern","So just let me treat your wounds and we'll go fight the Mari Lwyd first thing tomorrow.");
		Talk("Robbie","Well if you put it that way, then I must accept your kind offer.");
		BG(12610);
		Talk("Cthulhu Angry","No, there's no time for pointless acts of kindness. We must go to sleep NOW.");
		Talk("","Actually, there's a little time left so if you wanted to...");
		Talk("Cthulhu Angry","NO! I will not save pointless NPCs just because I have nothing better to do!");
		BG(12611);
		Talk("Crystal Angry2","NO! We're healing Robbie the Reindeer this time and that's final!");
		Talk("Cthulhu Unsure","But...");
		Talk("Crystal Angry1","NO BUTS! NOW LET ME GET TO WORK.");
		BG(12612);
		Talk("Crystal casts a spell and Robbie's wounds quickly disappear.");
		Talk("","And with that, the day finally draws to a close.");
		NextDay();
	}
	//Reindeer Wasteland area
	public void NGReindeerWasteland()
	{
		// Area 4 with map "Camp1" and 31, in the same dungeon-entry order as the other two.
		StartFade();
		MapStuff(4);
		SwitchMap("Camp1", 31);
		ShowMap2();
		EndFade();
		Talk("Crystal Angry1","I still can't believe the reindeer lands have been desecrated like this.");
		Talk("Cthulhu","Trust your eyes. These lands are the Mari Lwyd's domain now.");
		Talk("Baba Wink","Not for long! Let's beat up that baddie!");
		Talk("Crystal Pensive","Maybe my grandfather can send some elves to help rebuild. After we've rescued everyone, of course.");
		MapStuff(1);
		Random();
		EndVN();
	}
	//Mari Lwyd Fight NG+
	public void NGMariLwydBattle()
	{
		// Fourth and last fight, with Battle(4) paired with Story(91), the index NGStart clears
		// under its Mari Lwyd comment.
		ShowMap2();
		Talk("Crystal Certain","Don't worry, everyone. We're here to rescue you.");
		Talk("Mari Lwyd","How do you like my handiwork, granddaughter of the jolly one?");
		Talk("Crystal Angry2","How could you!");
		Talk("Mari Lwyd","How could I? How could I! Year after year, the jolly one ignored me in favor of flying deer!");
		Talk("Mari Lwyd","I can fly! I could pull a sleigh! I could appear in Christmas cards and have festive songs written about me!");
		Talk("Cthulhu Happy","Fine. I accept. I shall write you a Christmas song!");
		Talk("Cthulhu Laugh","It's called the Mighty March of the Mari Lwyd.");
		Talk("Cthulhu Happy","Here, it goes...");
		Talk("Cthulhu Thinking","...");
		Talk("Cthulhu Unsure","...");
		Talk("Cthulhu","...");
		Talk("Cthulhu Worry","What? It's instrumental!");
		Talk("Mari Lwyd","Not good enough. Now, die!");
		EndTalk();
		Battle(4);
		EndFade();
		Talk("Mari Lwyd","This cannot be! How could I have been defeated so easily? It's like you knew my every move in advance.");
		Talk("Cthulhu Angry","That's crazy talk! It's not like we're in a time loop and have already done this before.");
		Talk("Crystal Pensive","It will take years for this land to regain its former beauty, but you can begin to atone by giving us cool stuff in town.");
		Talk("Mari Lwyd","That's all? Very well. See you soon!");
		Story(91);
		Talk("","And with that, the Mari Lwyd leaves.");
		Talk("Cthulhu Worry","We should return back to town and prepare for the fights ahead. Quickly before the locked-up reindeer notice us and... stop hitting me!");
		Talk("Crystal Angry1","I'll stop hitting you when you free these poor reindeer!");
		Talk("Cthulhu Concern","Fine, you can let them go free. I can't believe your dark lord (who is me) is so benevolent.");
		NextDay();
	}
	//Carolers in NG+
	public void NGDepressedCarolers()
	{
		// Story(127) with three backgrounds, 12700 to 12702, and the VNMap switch before EndFade.
		// It ends with NextDay like the other town scenes.
		Story(127);
		StartFade();
		Song("City Sim");
		BG(12700);
		SwitchMap("VNMap", 90);
		ShowMapVN();
		EndFade();
		Talk("Belsnickel Doubt","Hey, you three. Has this town always sounded this gloomy?");
		Talk("Crystal Worry","Now that you mention it, the carolers do sound less lively than normal. Maybe they're summoning Bel.");
		BG(12701);
		Talk("Baba Surprise","Can they do that? Is there anything we can do to stop it?");
		BG(12702);
		Talk("Crystal Cocky2","No, I think we just have to let them do their thing so we can get to the next dungeon.");
		NextDay();
	}


}
