/*
 * Scripts the expedition and bar-meeting cutscenes, places party sprites for map events, and
 * advances the in-game day, all as members of the partial RxEvents MonoBehaviour. Each cutscene
 * method is a straight-line script: a Story call, then a StartFade, Song, BG and EndFade group,
 * then a run of Talk and BG calls, and finally an Equipment grant and NextDay. DoMapStuff,
 * SetSpritePosition and WarpToLeader find the objects named Sprite0 to Sprite3 with
 * GameObject.Find and read or write their CharSprite components and transforms. EndDay increments
 * theMain.day and picks the day announcement from the new value before calling EndTalk and
 * StartDay. Shared state lives on theMain and on the scene objects that are looked up by name, not
 * in fields of this file.
 */
using UnityEngine;

public partial class RxEvents : MonoBehaviour
{
	
	/// <summary>
	/// Bar scene for story number 70. Its backgrounds run from 7000 to 7006, which is the story
	/// number times 100 plus a step index. Every cutscene here uses the same scheme, so Story(71)
	/// pairs with backgrounds 7100 to 7109.
	/// </summary>
	public void MariLwydRlyeh()
	{
		Story(70);
		// Song and the first BG call sit between StartFade and EndFade, so the opening scene
		// change happens inside a single fade pair.
		StartFade();
		Song("City Sim");
		BG(7000);
		EndFade();
		// Talk with one string is used for narration lines that have no speaker label. The
		// two-string form passes the speaker label first and the line second.
		Talk("Cthulhu and his allies meet with the Mari Lwyd at the local bar.");
		BG(7001);
		// From here on, each BG call comes right before the line it belongs to. Consecutive Talk
		// calls with no BG between them keep the previous background.
		Talk("Mari Lwyd","This lichen and moss smoothie really hits the spot. Barkeep, another round for everyone!");
		BG(7002);
		Talk("Cthulhu Unsure","Yay?");
		BG(7003);
		Talk("Mari Lwyd","Being defeated by you has really turned my whole outlook on Christmas around.");
		Talk("Mari Lwyd","Yes, I may not be as popular as Santa's reindeers, but that's okay.");
		BG(7004);
		Talk("Mari Lwyd","I'm terrifying and my name is impossible to pronounce. What more can one Christmas-adjacent creature ask for?");
		BG(7005);
		Talk("Crystal Smile1","That's the spirit!");
		BG(7006);	
		Talk("Mari Lwyd","Take this and remember me when you equip it.");
		// The narration names the item and the Equipment call on the next line repeats the same
		// string, so renaming an item means changing both.
		Talk("Cthulhu got a Necro Dress! This armor for Crystal adds the Dark element to attacks.");
		Equipment("Necro Dress");
		// NextDay is the last call in every cutscene in this file and always comes after the
		// reward is granted.
		NextDay();
	}
	/// <summary>
	/// Same shape as MariLwydRlyeh for story 71, with ten backgrounds from 7100 to 7109 and the
	/// Abyss Coat reward.
	/// </summary>
	public void BelRlyeh()
	{
		Story(71);
		StartFade();
		Song("City Sim");
		BG(7100);
		EndFade();
		Talk("Cthulhu and his allies meet with Bel at the local bar.");
		BG(7101);
		Talk("Bel","When my note rings out, nations fall. Dimensions shatter. Existence breaks.");
		BG(7102);
		Talk("Cthulhu Cocky","You gotta stop living in the past, man. Your dimension destroying days are over.");
		BG(7103);
		Talk("Bel","No more breaking reality?");
		BG(7104);
		Talk("Cthulhu Cocky","Not by you.");
		BG(7105);
		Talk("Bel","Your words are deeply disturbing.");
		Talk("Cthulhu Silly","I have that affect on people.");
		BG(7106);
		// The inner quotes are escaped with backslashes so the whole line stays one C# string
		// literal.
		Talk("Bel","Did you say \"affect\" when you should have said \"effect\" on purpose, just to annoy me?");
		BG(7107);
		Talk("Cthulhu Silly","Its what I do. Fear my intentional wrongness!");
		BG(7108);
		Talk("Bel","And I thought I was evil.");
		BG(7109);
		Talk("Bel","Take this and leave me to my sorrow.");
		Talk("Cthulhu got an Abyss Coat! This armor for Belsnickel adds Enrage to physical attacks.");
		Equipment("Abyss Coat");
		NextDay();
	}
	/// <summary>
	/// Story 72 is the shortest bar scene, with only four backgrounds from 7200 to 7203. Several
	/// Talk calls run back to back with no BG change between them.
	/// </summary>
	public void GrylaRlyeh()
	{
		Story(72);
		StartFade();
		Song("City Sim");
		BG(7200);
		EndFade();
		Talk("Cthulhu and his allies meet with Gryla at the local bar.");
		BG(7201);
		Talk("Gryla","Omyumyumyum!");
		Talk("Gryla","Have you tried bacon? It's amazing!");
		Talk("Gryla","I don't know why I bothered eating naughty kids for so long. Bacon tastes WAY better!");
		BG(7202);
		Talk("Gryla","Omyumyumyum!");
		BG(7203);
		Talk("Gryla","You're still here? Take this and scram!");
		Talk("Cthulhu got a Frozen Robe! This armor for Crystal boosts ice damage.");
		Equipment("Frozen Robe");
		NextDay();
	}
	/// <summary>
	/// Story 73 alternates the same two speaker labels six times. Each of those lines gets its own
	/// background, 7301 to 7306, before the reward at 7307.
	/// </summary>
	public void KrampusRlyeh()
	{
		Story(73);
		StartFade();
		Song("City Sim");
		BG(7300);
		EndFade();
		Talk("Cthulhu and his allies meet with the Krampus at the local bar.");
		BG(7301);
		Talk("Krampus","Belsnickel.");
		BG(7302);
		Talk("Belsnickel Laugh","Krampus.");
		BG(7303);
		Talk("Krampus","Belsnickel.");
		BG(7304);
		Talk("Belsnickel Laugh","Krampus.");
		BG(7305);
		Talk("Krampus","Belsnickel.");
		BG(7306);
		Talk("Belsnickel Laugh","Krampus.");
		BG(7307);
		Talk("Cthulhu got a Devil Tentacle. This accessory for Cthulhu boosts dark damage.");
		Equipment("Devil Tentacle");
		NextDay();
	}
	
	/// <summary>
	/// Expedition1 to Expedition7 use story numbers 50 to 56 and background ranges 5000 to 5608,
	/// following the same hundreds scheme. Each one has a second StartFade, BG and EndFade group
	/// partway through.
	/// </summary>
	public void Expedition1()
	{
		Story(50);
		StartFade();
		Song("City Sim");
		BG(5000);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal to go complete it.");
		// This second fade pair switches to the x01 background in the middle of the scene. In
		// Expedition1 that background is 5001, and later methods use the same step for their own
		// hundred.
		StartFade();
		BG(5001);
		EndFade();
		Talk("Crystal returns...");
		Talk("Crystal","We left Christmas Land and...");
		BG(5002);
		Talk("Crystal","Took a bus to Innsmouth.");
		BG(5003);
		Talk("Crystal","I had a good feeling!");
		Talk("Crystal","This area is famous for unholy abominations.");
		BG(5004);
		Talk("Crystal","But I tried my best!");
		BG(5005);
		Talk("Crystal","As a result, we were able to get it!");
		Talk("Crystal","There was one inn that really stood out.");
		Talk("Crystal","I booked a room with faith, inside was...");
		Talk("Crystal","A treasure I'd never seen before!");
		Talk("Crystal","A Big Sword!");
		Talk("Crystal","So this job was a big success!");
		Talk("You got a Big Sword! This weapon for Cthulhu is very big and very sword.");
		Equipment("Big Sword");
		NextDay();
	}
	
	/// <summary>
	/// Story 51, with Crystal and Baba. Backgrounds stop at 5104, so every line after that BG call
	/// stays on 5104 until the reward.
	/// </summary>
	public void Expedition2()
	{
		Story(51);
		StartFade();
		Song("City Sim");
		BG(5100);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal and Baba to go complete it.");
		StartFade();
		BG(5101);
		EndFade();
		Talk("Crystal and Baba return...");
		Talk("Crystal","We left Christmas Land and...");
		BG(5102);
		Talk("Crystal","Walked to Arkham.");
		BG(5103);
		Talk("Baba","I had an uneasy feeling!");
		BG(5104);
		Talk("Crystal","The colours were so weird!");
		Talk("Baba","I didn't try very hard.");
		Talk("Crystal","But I did!");
		Talk("Crystal","As a result, we got it!");
		Talk("Crystal","There was one colour that really stood out.");
		Talk("Baba","So otherworldly!");
		Talk("Crystal","A treasure I'd never seen before!");
		Talk("Baba","A Clean Wand!");
		Talk("Baba","So this job was a small success!");
		Talk("You got a Clean Wand! This weapon for Crystal adds a healing effect to her Cleanse ability.");
		Equipment("Clean Wand");
		NextDay();
	}
	/// <summary>
	/// Story 52, with all three allies. Cluck Cluck is passed as a speaker label here, just like
	/// the character names.
	/// </summary>
	public void Expedition3()
	{
		Story(52);
		StartFade();
		Song("City Sim");
		BG(5200);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal, Baba, and Belsnickel to go complete it.");
		StartFade();
		BG(5201);
		EndFade();
		Talk("Crystal, Baba, and Belsnickel return...");
		Talk("Crystal","We left Christmas Land and...");
		BG(5202);
		Talk("Crystal","Road a train to Dunwich.");
		BG(5203);
		Talk("Belsnickel","I had a lovely feeling!");
		Talk("Baba","This is the way!");
		BG(5204);
		Talk("Crystal","I tried!");
		BG(5205);
		Talk("Cluck Cluck","Bagawk!");
		BG(5206);
		Talk("Baba","Many villagers died but...");
		Talk("Crystal","We found a big one!");
		BG(5207);
		Talk("Belsnickel","An amazing discovery!");
		Talk("Crystal","What a find!");
		BG(5208);
		Talk("Baba","That's a treasure!");
		Talk("Crystal","This was a smashing success!");
		Talk("You got a Sharp Sword! This is a weapon for Cthulhu. The developers couldn't be bothered to come up with a better name.");
		Equipment("Sharp Sword");
		NextDay();
	}
	/// <summary>
	/// Story 53. The second line after the return is spoken before any new BG call, so it still
	/// shows 5301.
	/// </summary>
	public void Expedition4()
	{
		Story(53);
		StartFade();
		Song("City Sim");
		BG(5300);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal, Baba, and Belsnickel to go complete it.");
		StartFade();
		BG(5301);
		EndFade();
		Talk("Crystal, Baba, and Belsnickel return...");
		Talk("Crystal","We left Christmas Land and...");
		Talk("Baba","Lost our way.");
		BG(5302);
		Talk("Belsnickel","I have a good feeling!");
		BG(5303);
		Talk("Crystal","We went in circles with gusto...");
		BG(5304);
		Talk("Baba","This is the way!");
		Talk("Belsnickel","There was a thing. A thing!");
		BG(5305);
		Talk("Crystal","A thing that I've never seen was seen!");
		BG(5306);
		Talk("Baba","Wow, what a thing!");
		Talk("Crystal","That's extra valuable!");
		Talk("You got a Shield Pestle. This weapon for Baba also boosts her defenses.");
		Equipment("Shield Pestle");
		NextDay();
	}
	/// <summary>
	/// Story 54. The final narration names another thing first, but Shadow Whip is the string
	/// actually passed to Equipment.
	/// </summary>
	public void Expedition5()
	{
		Story(54);
		StartFade();
		Song("City Sim");
		BG(5400);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal, Baba, and Belsnickel to go complete it.");
		StartFade();
		BG(5401);
		EndFade();
		Talk("Crystal, Baba, and Belsnickel return...");
		Talk("Crystal","We left Christmas Land and...");
		BG(5402);
		Talk("Belsnickel","Gave up.");
		BG(5403);
		Talk("Baba","But Cluck-Cluck had a good feeling.");
		Talk("Cluck Cluck","Bagawk!");
		Talk("Baba Determined","A really good feeling.");
		Talk("Cluck Cluck","Bagawk?");
		BG(5404);
		Talk("Baba Silly","A super, duper, awesome feeling.");
		Talk("Cluck Cluck","Bagaaaawk!");
		Talk("You got a Bagawk! I mean, you got a Shadow Whip. This weapon for Belsnickel does NOT give him the ability to use Twin Dragon Lash so don't even try.");
		Equipment("Shadow Whip");
		NextDay();
	}
	/// <summary>
	/// Story 55. A speaker-less Talk sits between Baba's line and the reward narration, which shows
	/// that narration can appear mid-sequence and not only at the start or end.
	/// </summary>
	public void Expedition6()
	{
		Story(55);
		StartFade();
		Song("City Sim");
		BG(5500);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal, Baba, and Belsnickel to go complete it.");
		StartFade();
		BG(5501);
		EndFade();
		Talk("Crystal, Baba, and Belsnickel return...");
		Talk("Crystal","We left Christmas Land and...");
		BG(5502);
		Talk("Belsnickel","Discovered the nameless city.");
		BG(5503);
		Talk("Baba","I named it Bob.");
		BG(5504);
		Talk("Crystal","The nameless city was famous for nothing.");
		BG(5505);
		Talk("Belsnickel","But we were able to excavate it!");
		Talk("Crystal","We excavated with faith and inside was...");
		BG(5506);
		Talk("Baba","That reward you saw on the town menu before you selected this ridiculous choice.");
		Talk("Yes, let's just cut to the chase, shall we?");
		Talk("You got a Force Sword. This weapon for Cthulhu boosts his defenses.");
		Equipment("Force Sword");
		NextDay();
	}
	/// <summary>
	/// Story 56 is the last of the first expedition set and grants the Eldritch Tunic.
	/// </summary>
	public void Expedition7()
	{
		Story(56);
		StartFade();
		Song("City Sim");
		BG(5600);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal, Baba, and Belsnickel to go complete it.");
		StartFade();
		BG(5601);
		EndFade();
		Talk("Crystal, Baba, and Belsnickel return...");
		Talk("Crystal","We left Christmas Land and...");
		BG(5602);
		Talk("Belsnickel","We started to miss you.");
		BG(5603);
		Talk("Baba","Seriously, boss, why don't you ever come with us on these things?");
		BG(5604);
		Talk("Cthulhu","I had a good feeling about staying here.");
		BG(5605);
		Talk("Crystal","We thought about all our amazing adventures.");
		Talk("Belsnickel","And discovered the power of nostalgia!");
		Talk("Crystal","And the power of friendship!");
		BG(5606);
		Talk("Baba","And the power of chickens!");
		Talk("Crystal","it was a big success!");
		Talk("You got an Eldritch Tunic. This armor for Cthulhu grants him immunity to ailments.");
		Equipment("Eldritch Tunic");
		NextDay();
	}
	
	/// <summary>
	/// NGExpedition1 to NGExpedition7 follow Expedition1 to Expedition7 closely, with story numbers
	/// 57 to 63. Their backgrounds keep counting in hundreds past 59, so NGExpedition4 (story 60)
	/// uses 6000 to 6009.
	/// </summary>
	public void NGExpedition1()
	{
		Story(57);
		StartFade();
		Song("City Sim");
		BG(5700);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal to go complete it.");
		StartFade();
		BG(5701);
		EndFade();
		Talk("Crystal returns...");
		Talk("Crystal","We left Christmas Land and...");
		// Speaker labels can carry a second word after the name, such as Crystal Worry. The whole
		// label is passed unchanged as one string, so spelling and spacing must match exactly.
		Talk("Crystal Worry","Took an aquatic duck bus to Innsmouth.");
		Talk("Crystal","Quack! Quack!");
		BG(5702);
		Talk("Crystal Smile1","I had a good feeling!");
		Talk("Crystal Concern","This area is famous for shortened hotel visits.");
		Talk("Crystal Cocky1","But I tried my best!");
		Talk("Crystal Laugh","As a result, we were able to get it!");
		BG(5703);
		Talk("Crystal","There was one inn that really stood out.");
		Talk("Crystal Certain","I fled my room with faith, inside was...");
		Talk("Crystal Surprise","A treasure I'd never seen before!");
		BG(5704);
		Talk("Crystal","A Power Wand!");
		Talk("Crystal Smile2","So this job was an uber success!");
		Talk("You got a Power Wand. This weapon for Crystal is bursting with energy.");
		Equipment("Power Wand");
		NextDay();
	}
	
	/// <summary>
	/// Story 58, with Crystal and Baba, using backgrounds 5800 to 5806.
	/// </summary>
	public void NGExpedition2()
	{
		Story(58);
		StartFade();
		Song("City Sim");
		BG(5800);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal and Baba to go complete it.");
		StartFade();
		BG(5801);
		EndFade();
		Talk("Crystal and Baba return...");
		Talk("Crystal","We left Christmas Land and...");
		Talk("Crystal Cocky1","Skipped to Arkham.");
		BG(5802);
		Talk("Baba Wink","I had an burpy feeling!");
		Talk("Crystal Embarrass","The colours were perfectly ordinary!");
		Talk("Baba Smile1","I didn't try very hard.");
		BG(5803);
		Talk("Crystal Smile2","But I did!");
		Talk("Crystal Laugh","As a result, we got it!");
		BG(5804);
		Talk("Crystal Uncertain","There was one colour that really stood out.");
		Talk("Baba Worry","So otherworldly!");
		Talk("Crystal Cocky3","A treasure I'd never seen before!");
		BG(5805);
		Talk("Crystal","A Cthulhu Tunic!");
		BG(5806);
		Talk("Baba Embarrass","So this job was a small success!");
		Talk("You got a Cthulhu Tunic. This armor for Cthulhu is only for Cthulhu.");
		Equipment("Cthulhu Tunic");
		NextDay();
	}
	/// <summary>
	/// Story 59 uses eleven backgrounds, 5900 to 5910. Unlike Expedition3, BG(5902) is called
	/// before the first line of the report.
	/// </summary>
	public void NGExpedition3()
	{
		Story(59);
		StartFade();
		Song("City Sim");
		BG(5900);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal, Baba, and Belsnickel to go complete it.");
		StartFade();
		BG(5901);
		EndFade();
		Talk("Crystal, Baba, and Belsnickel return...");
		BG(5902);
		Talk("Crystal","We left Christmas Land and...");
		Talk("Crystal Grossed","Hitchhiked to Dunwich.");
		BG(5903);
		Talk("Belsnickel Embarrass","I had a delicious feeling!");
		BG(5904);
		Talk("Baba Grossed","This is the way!");
		BG(5905);
		Talk("Crystal Pensive","I tried!");
		BG(5906);
		Talk("Cluck Cluck","Bagawk!");
		BG(5907);
		Talk("Baba Sad","Many villagers died but...");
		Talk("Crystal Sly","We found a big one!");
		BG(5908);
		Talk("Belsnickel Laugh","An amazing discovery!");
		BG(5909);
		Talk("Crystal Laugh","What a find!");
		BG(5910);
		Talk("Baba Laugh","That's a treasure!");
		Talk("Belsnickel","A Stone Coat!");
		Talk("Crystal Smile3","This was a smashing success!");
		Talk("You got a Stone Coat. This armor for Belsnickel boosts his earth damage.");
		Equipment("Stone Coat");
		NextDay();
	}
	/// <summary>
	/// Story 60 uses backgrounds 6000 to 6009, one per step, and ends with the Maiden Robe grant.
	/// </summary>
	public void NGExpedition4()
	{
		Story(60);
		StartFade();
		Song("City Sim");
		BG(6000);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal, Baba, and Belsnickel to go complete it.");
		StartFade();
		BG(6001);
		EndFade();
		Talk("Crystal, Baba, and Belsnickel return...");
		Talk("Crystal","We left Christmas Land and...");
		BG(6002);
		Talk("Baba Surprise","Found our way.");
		BG(6003);
		Talk("Belsnickel Doubt","I have a good feeling!");
		BG(6004);
		Talk("Crystal Silly","We went straight to our destination...");
		BG(6005);
		Talk("Baba Cocky1","This is the way!");
		BG(6006);
		Talk("Belsnickel Cocky2","There was a thing. A thing!");
		BG(6007);
		Talk("Crystal Surprise","A thing that I've never seen was seen!");
		BG(6008);
		Talk("Baba Concerned","Wow, what a thing! A blingy thingy!");
		BG(6009);
		Talk("Crystal","A Maiden Robe!");
		Talk("Crystal Laugh","That's extra valuable!");
		Talk("You got a Maiden Robe. This armor for Crystal boosts her defend ability.");
		Equipment("Maiden Robe");
		NextDay();
	}
	/// <summary>
	/// Story 61 uses backgrounds 6100 to 6108. The last BG call comes before the reward narration,
	/// so that narration appears over 6108.
	/// </summary>
	public void NGExpedition5()
	{
		Story(61);
		StartFade();
		Song("City Sim");
		BG(6100);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal, Baba, and Belsnickel to go complete it.");
		StartFade();
		BG(6101);
		EndFade();
		Talk("Crystal, Baba, and Belsnickel return...");
		BG(6102);
		Talk("Crystal","We left Christmas Land and...");
		BG(6103);
		Talk("Belsnickel Sad2","Gave it the old college try.");
		BG(6104);
		Talk("Baba Smile2","But Cluck-Cluck had a foreboding feeling.");
		Talk("Cluck Cluck","Bagawk!");
		BG(6105);
		Talk("Baba Determined","A really scary feeling.");
		Talk("Cluck Cluck","Bagawk?");
		BG(6106);
		Talk("Baba Silly","A dreadful, pants-wetting feeling.");
		Talk("Cluck Cluck","Bagaaaawk!");
		BG(6107);
		Talk("Crystal","But we found a treasure, most fair!");
		BG(6108);
		Talk("You got a Martyr Whip. This weapon for Belsnickel boosts power attack when Belsnickel is defeated.");
		Equipment("Martyr Whip");
		NextDay();
	}
	/// <summary>
	/// Story 62 uses backgrounds 6200 to 6208 and grants the Chicken Pestle.
	/// </summary>
	public void NGExpedition6()
	{
		Story(62);
		StartFade();
		Song("City Sim");
		BG(6200);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal, Baba, and Belsnickel to go complete it.");
		StartFade();
		BG(6201);
		EndFade();
		Talk("Crystal, Baba, and Belsnickel return...");
		Talk("Crystal","We left Christmas Land and...");
		BG(6202);
		Talk("Belsnickel Thinking","Discovered the nameless city.");
		BG(6203);
		Talk("Baba Wink","I named it Y'xalzx'azp'o'da.");
		BG(6204);
		Talk("Crystal Embarrass","The nameless city was famous for ice cream sundaes.");
		BG(6205);
		Talk("Belsnickel Freaked","But we were able to excavate it!");
		BG(6206);
		Talk("Crystal Pensive","We excavated with sorcery and inside was...");
		BG(6207);
		Talk("Baba Cocky2","That reward you saw on the town menu before you selected this ridiculous choice.");
		Talk("Yes, let's just cut to the chase, shall we?");
		BG(6208);
		Talk("You got a Chicken Pestle. It's for Baba obviously.");
		Equipment("Chicken Pestle");
		NextDay();
	}
	/// <summary>
	/// Story 63 uses backgrounds 6300 to 6309. Almost every line is preceded by its own BG call;
	/// the last two lines stay on 6309.
	/// </summary>
	public void NGExpedition7()
	{
		Story(63);
		StartFade();
		Song("City Sim");
		BG(6300);
		EndFade();
		Talk("In a bar, Cthulhu discovers a lead on a cool expedition.");
		Talk("Cthulhu sends Crystal, Baba, and Belsnickel to go complete it.");
		StartFade();
		BG(6301);
		EndFade();
		Talk("Crystal, Baba, and Belsnickel return...");
		Talk("Crystal","We left Christmas Land and...");
		BG(6302);
		Talk("Belsnickel Sad2","We started to miss you.");
		BG(6303);
		Talk("Baba Sad","Seriously, boss, are you really going to leave us for good?");
		BG(6304);
		Talk("Cthulhu Happy","I had a bad feeling about doing another NG++ run.");
		BG(6305);
		Talk("Crystal Pensive","We thought about all our amazing adventures.");
		BG(6306);
		Talk("Belsnickel Smile2","And discovered the power of nostalgia!");
		BG(6307);
		Talk("Crystal Smile2","And the power of friendship!");
		BG(6308);
		Talk("Baba Silly","And the power of chickens!");
		BG(6309);
		Talk("Crystal Smile3","It was a big success!");
		Talk("You got a Chicken Dress. Do the chicken dance to celebrate.");
		Equipment("Chicken Dress");
		NextDay();
	}
	
	/// <summary>
	/// Positions the party for the map event chosen by whichone, then calls NextEvent. NextEvent
	/// runs for every value, including ones with no case such as 9 or negative numbers, where
	/// nothing is moved.
	/// </summary>
	public void DoMapStuff(int whichone)
	{
		switch(whichone)
		{
			case 0:
			// Cases 0, 2 and 3 first call LoadAllyCharacter with the new member's index and then
			// set that sprite's teamposition to the same index. WarpToLeader later moves only
			// sprites whose teamposition is not -1.
			theMain.LoadAllyCharacter(1);
			GameObject.Find("Sprite1").GetComponent<CharSprite>().teamposition = 1;
			// Sprite0 gets "Up" at y 240, and Sprite1, placed 28 units higher at y 268, gets
			// "Down".
			SetSpritePosition("Sprite0",536,240,"Up");
			SetSpritePosition("Sprite1",536,268,"Down");
			break;

			case 1:
			WarpToLeader();
			break;
			
			case 2:
			theMain.LoadAllyCharacter(2);
			GameObject.Find("Sprite2").GetComponent<CharSprite>().teamposition = 2;
			// Party members share one x, and y rises by 1 per slot (27, 28, 29 here). This matches
			// the y plus index offset that WarpToLeader uses.
			SetSpritePosition("Sprite0",332,27,"Down");
			SetSpritePosition("Sprite1",332,28,"Down");
			SetSpritePosition("Sprite2",332,29,"Down");
			break;

			case 3:
			theMain.LoadAllyCharacter(3);
			GameObject.Find("Sprite3").GetComponent<CharSprite>().teamposition = 3;
			SetSpritePosition("Sprite0",185,74,"Down");
			SetSpritePosition("Sprite1",185,75,"Down");
			SetSpritePosition("Sprite2",185,76,"Down");
			SetSpritePosition("Sprite3",185,77,"Down");
			break;

			case 4:
			// Cases 4 to 6 move all four sprites without loading an ally, so Sprite1 to Sprite3
			// must already exist. GameObject.Find returns null for a missing name, and the member
			// access on that null then throws.
			SetSpritePosition("Sprite0",652,53,"Down");
			SetSpritePosition("Sprite1",652,54,"Down");
			SetSpritePosition("Sprite2",652,55,"Down");
			SetSpritePosition("Sprite3",652,56,"Down");
			break;
			
			case 5:
			SetSpritePosition("Sprite0",60,98,"Down");
			SetSpritePosition("Sprite1",60,99,"Down");
			SetSpritePosition("Sprite2",60,100,"Down");
			SetSpritePosition("Sprite3",60,101,"Down");
			break;
			
			case 6:
			SetSpritePosition("Sprite0",273,106,"Down");
			SetSpritePosition("Sprite1",273,107,"Down");
			SetSpritePosition("Sprite2",273,108,"Down");
			SetSpritePosition("Sprite3",273,109,"Down");
			break;
			
			case 7:
			// Case 7 offsets both x and y by 1 per slot, which gives a diagonal line from (465,71)
			// to (468,74).
			SetSpritePosition("Sprite0",465,71,"Down");
			SetSpritePosition("Sprite1",466,72,"Down");
			SetSpritePosition("Sprite2",467,73,"Down");
			SetSpritePosition("Sprite3",468,74,"Down");
			break;
			
			case 8:
			// Case 8 lines the party up along x at y 94, with each member one unit lower in x than
			// the one before, from 88 down to 85.
			SetSpritePosition("Sprite0",88,94,"Down");
			SetSpritePosition("Sprite1",87,94,"Down");
			SetSpritePosition("Sprite2",86,94,"Down");
			SetSpritePosition("Sprite3",85,94,"Down");
			break;
			
			case 10:
			SetSpritePosition("Sprite0",804,170,"Down");
			SetSpritePosition("Sprite1",804,171,"Down");
			SetSpritePosition("Sprite2",804,171,"Down");
			SetSpritePosition("Sprite3",804,171,"Down");
			break;			
		}
		NextEvent();
	}
	
	/// <summary>
	/// Adds one to theMain.day, announces the new day, then calls EndTalk and StartDay. The message
	/// chosen depends on the day value after the increment.
	/// </summary>
	public void EndDay()
	{
		theMain.day++;
		StartFade();
		// The mapsong field on the CSCMusic component of MyNewMusic is overwritten before any
		// announcement. Only day 50 then calls Song.
		GameObject.Find("MyNewMusic").GetComponent<CSCMusic>().mapsong = "";
		switch(theMain.day)
		{
			// Reaching day 1 increments the day again. A call that starts at day 0 leaves day at
			// 2, and the next call lands on 3; no case handles 2, so the ordinal text goes from
			// 2nd straight to 3rd.
			case 1:
			theMain.day++;
			Talk("It is now Christmas Eve the 2nd.");
			Talk("This feels wrong.");
			break;
			case 3:
			Talk("It is now Christmas Eve the 3rd.");
			break;
			case 4:
			Talk("It is now Christmas Eve the 4th.");
			break;
			case 5:
			Talk("It is now Christmas Eve the 5th.");
			break;
			case 6:
			Talk("It is now Christmas Eve the 6th.");
			break;
			case 7:
			Talk("It is now Christmas Eve the 7th.");
			break;
			case 8:
			Talk("It is now Christmas Eve the 8th.");
			break;
			case 9:
			Talk("It is now Christmas Eve the 9th.");
			break;
			case 10:
			Talk("It is now Christmas Eve the 10th.");
			break;
			case 11:
			Talk("It is now Christmas Eve the 11th.");
			break;
			case 12:
			Talk("It is now Christmas Eve the 12th.");
			break;
			case 13:
			Talk("It is now Christmas Eve the 13th.");
			break;
			case 14:
			Talk("It is now Christmas Eve the 14th.");
			break;
			case 15:
			Talk("It is now Christmas Eve the 15th.");
			break;
			case 16:
			Talk("It is now Christmas Eve the 16th.");
			break;
			case 17:
			Talk("It is now Christmas Eve the 17th.");
			break;
			case 18:
			Talk("It is now Christmas Eve the 18th.");
			break;
			case 19:
			Talk("It is now Christmas Eve the 19th.");
			break;
			case 20:
			Talk("It is now Christmas Eve the 20th.");
			break;
			case 21:
			Talk("It is now Christmas Eve the 21st.");
			break;
			case 22:
			Talk("It is now Christmas Eve the 22nd.");
			break;
			case 23:
			Talk("It is now Christmas Eve the 23rd.");
			break;
			case 24:
			Talk("It is now Christmas Eve the 24th.");
			break;
			case 25:
			Talk("It is now Christmas Eve the 25th.");
			break;
			case 26:
			Talk("It is now Christmas Eve the 26th.");
			break;
			case 27:
			Talk("It is now Christmas Eve the 27th.");
			break;
			case 28:
			Talk("It is now Christmas Eve the 28th.");
			break;
			case 29:
			Talk("It is now Christmas Eve the 29th.");
			break;
			case 30:
			Talk("It is now Christmas Eve the 30th.");
			break;
			case 31:
			Talk("It is now Christmas Eve the 31st.");
			break;
			case 32:
			Talk("It is now Christmas Eve the 32nd.");
			break;
			case 33:
			Talk("It is now Christmas Eve the 33rd.");
			break;
			case 34:
			Talk("It is now Christmas Eve the 34th.");
			break;
			case 35:
			Talk("It is now Christmas Eve the 35th.");
			break;
			case 36:
			Talk("It is now Christmas Eve the 36th.");
			break;
			case 37:
			Talk("It is now Christmas Eve the 37th.");
			break;
			case 38:
			Talk("It is now Christmas Eve the 38th.");
			break;
			case 39:
			Talk("It is now Christmas Eve the 39th.");
			break;
			case 40:
			Talk("It is now Christmas Eve the 40th.");
			break;
			case 41:
			Talk("It is now Christmas Eve the 41st.");
			break;
			case 42:
			Talk("It is now Christmas Eve the 42nd.");
			break;
			case 43:
			Talk("It is now Christmas Eve the 43rd.");
			break;
			case 44:
			Talk("It is now Christmas Eve the 44th.");
			break;
			case 45:
			Talk("It is now Christmas Eve the 45th.");
			break;
			case 46:
			Talk("It is now Christmas Eve the 46th.");
			break;
			case 47:
			Talk("It is now Christmas Eve the 47th.");
			break;
			case 48:
			Talk("It is now Christmas Eve the 48th.");
			break;
			// Day 49 prints a fixed line instead of an ordinal.
			case 49:
			Talk("I don't know what day it is.");
			break;
			// Day 50 is the only case that calls Song. Any day with no case, such as 51 or higher,
			// shows no announcement but still reaches EndTalk and StartDay.
			case 50:
			Song("Upbeat Sim");
			Talk("It is now Christmas!");
			break;
		}
		// EndTalk and StartDay run on every path, after whatever the switch did.
		EndTalk();
		StartDay();		
	}
	
	/// <summary>
	/// Moves a sprite to (xpos, ypos) while keeping its current z, after setting walkstatus to 0.
	/// The name is looked up again with GameObject.Find on every access, so a missing object
	/// throws.
	/// </summary>
	public void SetSpritePosition(string whichsprite, int xpos, int ypos)
	{
		GameObject.Find(whichsprite).GetComponent<CharSprite>().walkstatus = 0;
		GameObject.Find(whichsprite).transform.position = new Vector3(xpos,ypos,GameObject.Find(whichsprite).transform.position.z);
	}
	/// <summary>
	/// Does the same move as the three-argument overload, then sets facing from direction: Up gives
	/// 8, Down 2, Left 4 and Right 6. The match is exact and case-sensitive, so any other string
	/// leaves facing unchanged.
	/// </summary>
	public void SetSpritePosition(string whichsprite, int xpos, int ypos, string direction)
	{
		GameObject.Find(whichsprite).GetComponent<CharSprite>().walkstatus = 0;
		GameObject.Find(whichsprite).transform.position = new Vector3(xpos,ypos,GameObject.Find(whichsprite).transform.position.z);
		switch(direction)
		{
			case "Up":
			GameObject.Find(whichsprite).GetComponent<CharSprite>().facing = 8;	
			break;
			case "Down":
			GameObject.Find(whichsprite).GetComponent<CharSprite>().facing = 2;	
			break;
			case "Left":
			GameObject.Find(whichsprite).GetComponent<CharSprite>().facing = 4;	
			break;
			case "Right":
			GameObject.Find(whichsprite).GetComponent<CharSprite>().facing = 6;	
			break;
		}
	}
	
	/// <summary>
	/// Places each of Sprite1 to Sprite3 whose teamposition is not -1 at the leader's x, at the
	/// leader's y plus its own index, with z fixed at 80. For a leader at (536,240), Sprite2 goes
	/// to (536,242,80). ResetFollowSpot is called once afterwards, whether or not any sprite moved.
	/// </summary>
	private void WarpToLeader()
	{
		// The loop starts at 1 and stops before 4, so Sprite0, the reference point, is never
		// moved.
		for(int a=1;a<4;a++)
		{
			if(GameObject.Find("Sprite"+a.ToString()).GetComponent<CharSprite>().teamposition != -1)
			{
				GameObject.Find("Sprite"+a.ToString()).transform.position = new Vector3(GameObject.Find("Sprite0").transform.position.x,GameObject.Find("Sprite0").transform.position.y+a,80);	
			}
		}
		theMain.ResetFollowSpot();
	}
	
	/// <summary>
	/// Maps 0, 1 and 2 to IntroToTown, BabaInTown and NGStart. NoChoices receives the method group
	/// first, and StartEvent is called after it. Any other value does nothing, and StartEvent is
	/// not called.
	/// </summary>
	private void SwitchtoTheEvent(int whichevent)
	{
		switch(whichevent)
		{
			case 0:
				NoChoices(IntroToTown);
				StartEvent();
				break;
			case 1:
				NoChoices(BabaInTown);
				StartEvent();
				break;
			case 2:
				NoChoices(NGStart);
				StartEvent();
				break;
		}
	}
}
