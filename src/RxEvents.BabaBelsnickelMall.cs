/*
 * Scripts fourteen story scenes (five for Baba Yaga, four for Belsnickel, four at the mall and one
 * at the post office) as public methods on the partial RxEvents MonoBehaviour. Each scene is one
 * fixed sequence of calls to the class's helper methods: Story with the scene number, an opening
 * built from StartFade, Song, BG and EndFade, a run of Talk lines with BG changes between them, a
 * reward call to Equipment or Item, and finally NextDay. Background ids are tied to the scene
 * number: scene n uses n*100, n*100+1 and so on, rising by one at each change. The methods share
 * no fields of their own. The order of the calls inside each method is the only thing that orders
 * the scene's steps.
 */
using UnityEngine;

public partial class RxEvents : MonoBehaviour 
{
	/// <summary>
	/// First Baba Yaga scene, passed 5 as its Story number. Its backgrounds run from 500 to 503,
	/// which follows the rule used by every scene here: Story number times 100, plus one for each
	/// later change. The scene ends by passing "Eggy Dress" to Equipment just before NextDay, the
	/// closing pattern every scene repeats.
	/// </summary>
	public void Baba1()
	{
		// Story is always the first call of a scene. Its argument differs in every method, rising
		// from 5 here to 18 in PostOffice1. If a scene is renumbered, its BG ids follow the same
		// number and should move with it: scene 5 pairs with 500 to 503, scene 6 with 600 to 605.
		Story(5);
		// The opening always runs StartFade, Song, BG, EndFade in that order, so the music and
		// first background are chosen between the two fade calls rather than after the fade ends.
		StartFade();
		Song("Upbeat Sim");
		BG(500);
		EndFade();
		// An empty speaker string marks a narration line. Spoken lines pass a speaker label
		// instead, usually a name followed by a mood word such as "Baba Determined". Some labels
		// are a bare name, such as "Cthulhu", "Vasata" or "Boy".
		Talk(string.Empty, "Cthulhu decides to spend some time with Baba Yaga.");
		Talk("Baba Determined", "Hey, boss. I want to show you something.");
		// A mid-scene fade that wraps a narration line as well as the background change, so the
		// move to the hut happens inside the fade.
		StartFade();
		Talk(string.Empty, "Baba leads Cthulhu to a small hut on the outskirts of town.");
		// EndTalk appears only where a Talk line sits inside a fade before the fade ends. That
		// happens here and in the openings of Mall2, Mall3 and Mall4. Fades that wrap only a BG
		// change, as in Mall1, have no EndTalk.
		EndTalk();
		BG(501);
		EndFade();
		Talk("Baba Laugh", "Tada! It's my house! Isn't it cool?!");
		Talk("Cthulhu Unsure", "It's just a hut.");
		// Background changes can also happen between dialogue lines with no fade around them.
		// Within a scene the ids only grow, so 502 follows 501 and is followed by 503.
		BG(502);
		Talk("Baba Smile1", "Now, it's just a hut. But I've been working hard on it and it won't stay that way forever.");
		Talk("Cthulhu Thinking", "What do you have in mind?");
		Talk("Baba Cocky1", "I'm going to turn it into the world's very first living chicken hut!");
		Talk("Cthulhu Silly", "So it's a hut that also clucks at you? That's weird.");
		Talk("Baba Cocky2", "No, it's not for chickens. The hut itself will be part chicken!");
		Talk("Cthulhu Concern", "But why? Who would possibly want that?");
		Talk("Baba Laugh", "Who wouldn't! All the loyalty of a chicken and the long legs of a chicken, all in the comfort of your own home!");
		Talk("Baba Determined", "Just imagine it, boss! You wake up in the morning and your house has already laid an egg and made you breakfast!");
		Talk("Baba Cocky1", "Or what if you want to travel? Just say the word to your house and it'll stand up and walk you there.");
		Talk("Baba Wink", "I'm going to make a fortune selling these things!");
		Talk("Baba Unsure", "There's only one problem.");
		Talk("Cthulhu", "I can think of a lot of problems, but which one do you have in mind?");
		Talk("Baba Embarrass", "I only have a regular hut now. All of my attempts to turn it into a chicken hut have failed.");
		Talk("Baba Smile2", "That's where you come in! With your powers, we could crack this egg. What do you say?");
		Talk("Cthulhu Happy", "Infusing a chicken brain into a hut is such a bad idea that I can't help but want to participate. I'm in.");
		BG(503);
		Talk("Baba Laugh", "Yay! Did you hear that, Cluck-Cluck? We're going to make a chicken hut friend for you!");
		Talk("Cluck Cluck", "Bagawk!");
		// This line and the reward announcement after it use the one-argument Talk overload, with
		// no speaker passed. Reward announcements across these scenes use this form.
		Talk("After their discussion, Baba decides to clean up around the hut and discovers a useful piece of equipment hidden in the mess!");
		Talk("Cthulhu got an Eggy Dress! This armor for Baba gives her bonus chicken power at the start of combat.");
		// The string passed to Equipment matches the item name given in the announcement line just
		// above. Editing one without the other leaves the shown text and the name passed here out
		// of step.
		Equipment("Eggy Dress");
		// NextDay closes every scene method, and in each one it comes right after the Equipment or
		// Item call.
		NextDay();
	}

	/// <summary>
	/// Scene 6, with backgrounds 600 to 605. It follows the same opening and closing pattern as
	/// Baba1 and rewards "Brown Egg".
	/// </summary>
	public void Baba2()
	{
		Story(6);
		StartFade();
		Song("Upbeat Sim");
		BG(600);
		EndFade();
		Talk(string.Empty, "Cthulhu decides to spend some time with Baba Yaga.");
		Talk(string.Empty, "Baba hands Cthulhu a flask full of boiling red liquid.");
		Talk("Baba Determined", "Shake this vigorously, but don't spill any on your skin.");
		Talk("Cthulhu Silly", "Now the only thing I want to do is spill it on my skin.");
		Talk("Baba Concern2", "It's very explosive right now so better not. Let me know when it changes color.");
		BG(601);
		Talk("Cthulhu", "It turned green.");
		Talk("Baba Concerned", "That shouldn't be happening. Try spitting in it.");
		BG(602);
		Talk("Cthulhu Concern", "Now it's yellow.");
		Talk("Baba Smile2", "Ooh, that should work. Quick, give me the flask.");
		BG(603);
		Talk(string.Empty, "Cthulhu hands Baba Yaga the flask which she then pours onto the side of her hut.");
		Talk("Baba Smile1", "That should do it! My hut should now have the brain of a chicken!");
		Talk("Cthulhu", "...");
		// BG steps 601 to 605 track each change in the flask and the hut, one id per visible
		// change, with no fades between them.
		BG(604);
		Talk("Cthulhu Unsure", "It's not doing anything.");
		Talk("Baba Grin", "Of course it's not doing anything. It's a hut. They don't do anything. But when we add chicken legs...");
		Talk("Cthulhu Concern", "And how are you going to do that? Chop off some chicken legs and stick them in a growing potion?");
		Talk("Baba Grossed", "That's awful! Of course I'm not going to murder a chicken just to get some legs!");
		Talk("Baba Thinking", "I'm developing a potion that should transform tree roots into chicken legs, but I haven't gotten it working yet.");
		Talk("Baba Unsure", "I'm hoping that since the hut now has a chicken brain, that mental energy will help to shape the legs into chicken legs.");
		Talk("Baba Grin", "Mind over matter!");
		Talk("Baba Smile1", "Thanks for your help today, boss. Now what if I tried this...");
		BG(605);
		// The only Sound call in these scenes. It plays after the switch to background 605 and
		// before the line that reacts to the egg being laid.
		Sound("EggPlop");
		Talk("Cthulhu Surprise", "Did your hut just lay an egg?");
		Talk("Cthulhu got a Brown Egg! This accessory for Baba generates chicken power each turn.");
		Equipment("Brown Egg");
		NextDay();
	}

	/// <summary>
	/// Scene 7, with backgrounds 700 to 706. Unlike the named Equipment rewards, its reward goes
	/// through Item with a number.
	/// </summary>
	public void Baba3()
	{
		Story(7);
		StartFade();
		Song("Upbeat Sim");
		BG(700);
		EndFade();
		Talk(string.Empty, "Cthulhu decides to spend some time with Baba Yaga.");
		Talk("Baba Surprise", "You arrived just in time!");
		Talk("Baba Cocky2", "I did it! My hut has chicken legs! Look at how pretty it is!");
		Talk(string.Empty, "Baba Yaga's hut indeed has chicken legs sticking out the bottom. It is currently standing.");
		Talk("Cthulhu Concern", "It looks like a chicken.");
		Talk("Baba Embarrass", "I know! It's gorgeous!");
		Talk("Cthulhu Surprise", "That's not what I said.");
		Talk("Baba Pensive", "I haven't trained it yet. At the very least, I need it to sit and stand on command.");
		BG(701);
		Talk("Baba Determined", "Sit!");
		Talk(string.Empty, "The chicken-legged hut does nothing.");
		Talk("Baba Angry1", "Come on, sit!");
		Talk(string.Empty, "Still nothing. The hut's appearance doesn't change, but it feels like the hut is acting as if it's superior.");
		BG(702);
		Talk("Cthulhu Cocky", "Step aside. I'll make that chicken-brained hut listen.");
		Talk("Cthulhu Angry", "Hey, hut! Sit down now or else!");
		Talk(string.Empty, "The hut shuffles back and forth on its feet a bit before standing in the same position as before.");
		Talk("Cthulhu Unsure", "I've done all I can do. It's up to you.");
		Talk("Baba Unsure", "Maybe Cluck-Cluck can try talking to it. Cluck-Cluck?");
		Talk("Cluck Cluck", "Bagawk!");
		// Backgrounds 703, 704 and 705 each follow one "Bagawk!" command, pairing one background
		// with each action of the hut: sitting, standing and walking.
		BG(703);
		Talk(string.Empty, "The hut sits down.");
		Talk("Baba Smile1", "It worked! Cluck-Cluck, again!");
		Talk("Cluck Cluck", "Bagawk!");
		BG(704);
		Talk(string.Empty, "The hut stands up.");
		Talk("Baba Smile2", "Yes! Cluck-Cluck, tell the hut to walk over there!");
		Talk("Cluck Cluck", "Bagawk!");
		BG(705);
		Talk(string.Empty, "The hut walks over to the designated spot.");
		Talk("Baba Laugh", "Thank you, Cluck-Cluck.");
		Talk("Cluck Cluck", "Bagawk!");
		Talk(string.Empty, "The hut takes a little bow.");
		Talk("Baba Grin", "Standing, sitting, walking, it does it all! My chicken hut is fully operational!");
		Talk("Cthulhu Surprise", "You can't sell it though since other people don't have a convenient chicken to act as a control mechanism.");
		Talk("Baba Cocky1", "That makes it one-of-a-kind!");
		Talk("Cthulhu", "It's definitely unique, I'll give you that.");
		Talk("Baba Determined", "I think I'll take it out for a spin and see how it handles...");
		BG(706);
		Talk("Baba Yaga's hut lays another egg!");
		Talk("Cthulhu got a Golden Egg! This item boosts chicken power!");
		// Here the reward goes to Item as a number rather than to Equipment as a name. Belsnickel3
		// does the same, passing 8.
		Item(7);
		NextDay();
	}

	/// <summary>
	/// Scene 8, with backgrounds 800 to 806. The three race stages in 802, 803 and 804 each get
	/// exactly one narration line.
	/// </summary>
	public void Baba4()
	{
		Story(8);
		StartFade();
		Song("Upbeat Sim");
		BG(800);
		EndFade();
		Talk(string.Empty, "Cthulhu decides to spend some time with Baba Yaga.");
		Talk("Baba Laugh", "Vroom, vroom, vroom! Look at how fast I'm going!");
		Talk(string.Empty, "Baba Yaga is poking her head out the window as she is riding her hut around the area at surprisingly fast speeds.");
		Talk("Baba Grin", "I don't even need Cluck-Cluck's help now. I figured out an alternate touch-based method.");
		Talk("Cthulhu Silly", "I guess for a chicken-based propulsion system, it's okay.");
		BG(801);
		Talk("Baba Angry2", "If that's the way you want to be, then I challenge you to a race! Chicken hut vs Cthulhu!");
		Talk("Cthulhu Cocky", "I accept. Cthulhu always wins.");
		Talk("Baba Cocky1", "See the tree on the hill over there? First one there wins.");
		Talk("Cthulhu Unsure", "That tree?");
		Talk("Baba Unsure", "No, the one way back there.");
		Talk("Cthulhu Unsure", "Oh, so you mean that tree?");
		Talk("Baba Thinking", "No, that's too far.");
		Talk("Cthulhu Worry", "This tree then?");
		Talk("Baba Smile1", "Yes, that's the one.");
		Talk("Cthulhu Cocky", "Alright. Don't cry too much when I beat you.");
		Talk("Baba Determined", "Three, two, one, goooo!");
		BG(802);
		Talk(string.Empty, "The race is off with Baba Yaga in the lead followed closely by Cthulhu.");
		BG(803);
		Talk(string.Empty, "This is followed with Baba Yaga in the lead followed by Cthulhu.");
		BG(804);
		Talk(string.Empty, "Which is followed with Baba Yaga in the lead followed not so closely by Cthulhu.");
		Talk("Cthulhu Sad", "Huff, puff, slow... down... so I can... win...");
		Talk("Baba Surprise", "No way!");
		BG(805);
		Talk("Baba Grin", "Chicken power triumphs again!");
		Talk("Baba Concern2", "Hey, why are you sitting down?");
		Talk("Cthulhu Sad", "This race was rigged. Clearly pitting an old man like me against a brand-new house was an unfair contest.");
		Talk("Baba Unsure", "If you say so, boss.");
		Talk("Baba Laugh", "Hey, don't be like that. Here, have a trophy.");
		BG(806);
		Talk(string.Empty, "Cthulhu receives a trophy with a chicken on it. It says \"Consolation prize.\"");
		Talk("Cthulhu Surprise", "Where did you get this?");
		Talk("Baba Cocky1", "Custom made! I have it lying around just in case I get in a chicken contest. It happens more often than you'd think.");
		Talk("There's something in the trophy!");
		Talk("Cthulhu got a Freaky Sword! This weapon for Cthulhu allows the Terrify ability to be reused.");
		// The sword announced two lines above is passed by name here, keeping the
		// reward-then-NextDay ending.
		Equipment("Freaky Sword");
		NextDay();
	}

	/// <summary>
	/// Scene 9 and the last Baba scene. Like Belsnickel4 and Mall4, the other two arc-ending
	/// scenes, it switches the song to "Unbreaking Bonds" instead of the scene's usual track and
	/// calls Trophy(14).
	/// </summary>
	public void Baba5()
	{
		Story(9);
		StartFade();
		// Only the three arc-ending scenes pass "Unbreaking Bonds" to Song. The other Baba and
		// Belsnickel scenes use "Upbeat Sim", and the mall and post office scenes use "City Sim".
		Song("Unbreaking Bonds");
		BG(900);
		EndFade();
		Talk(string.Empty, "Cthulhu decides to spend some time with Baba Yaga.");
		Talk("Baba Embarrass", "I was hoping you'd visit.");
		Talk("Baba Smile1", "You're going to figure out how to beat this game, boss, I know you will.");
		BG(901);
		Talk("Baba Unsure", "But then what'll I do? I know the stories say I'm going to grow up to be a mean old hag, but I wonder...");
		BG(902);
		Talk("Baba Determined", "I've kind of gotten used to this whole hero shtick. Maybe I should stick with it.");
		BG(903);
		Talk("Baba Cocky1", "I could wander the countryside in my chicken hut, righting wrongs and vanquishing evil.");
		Talk("Baba Cocky2", "People would regale each other with tales of my valor while sipping eggnog and eating omelets.");
		Talk("Baba Laugh", "Baba Yaga the Heroine has a nice ring to it.");
		BG(904);
		Talk("Baba Evil Eyes", "Or I could just go full-blown evil and terrorize small children. Haven't decided yet. Weighing the pros and cons.");
		// Trophy is called with 14 in each of the three arc-ending scenes, and each time it comes
		// just before the narration line about a lasting bond with that character.
		Trophy(14);
		Talk(string.Empty, "Cthulhu senses that he has forged a lasting R'lyehtionship with the chicken afficionado, Baba Yaga-chan!");
		BG(905);
		Talk("Baba Embarrass", "Take this. I made it myself.");
		Talk(string.Empty, "Cthulhu receives a necklace with a beautiful egg attached.");
		Talk("Baba Smile2", "If you don't want to wear it, you can always give it back. Could have some useful effects in combat.");
		Talk("Cthulhu got the True Egg. This accessory for Baba increases the maximum possible amount of chicken power she can have at one time.");
		Equipment("True Egg");
		NextDay();
	}

	/// <summary>
	/// Scene 10 and the first Belsnickel scene. It has the longest background run in these scenes,
	/// 1000 to 1009, one step per beat of the candy and whip exchange.
	/// </summary>
	public void Belsnickel1()
	{
		Story(10);
		StartFade();
		Song("Upbeat Sim");
		BG(1000);
		EndFade();
		Talk(string.Empty, "Cthuhlu decides to spend some time with Belsnickel.");
		Talk("Belsnickel Laugh", "Cthulhu! It's good to see you. I was hoping you'd come and visit me sometime.");
		Talk("Cthulhu Surprise", "Really? You want to spend time with me?");
		Talk("Belsnickel Smile1", "Is that so hard to believe? In fact, I have a little gift for you.");
		Talk("Belsnickel Smile2", "Candy!");
		BG(1001);
		Talk(string.Empty, "Belsnickel throws a handful of candy up into the air.");
		BG(1002);
		Talk("Cthulhu Unsure", "Weird, man. Very weird. You should hand things to people like a regular person.");
		Talk("Belsnickel Evil Eyes", "Pick up the candy... if you dare.");
		Talk("Cthulhu Cocky", "So that's how you're playing this? Fine.");
		Talk("Cthulhu Angry", "Hyaa!");
		BG(1003);
		Talk(string.Empty, "Cthulhu lunges for a candy but before he reaches it, his hand is struck by a whip.");
		Talk("Cthulhu Sad", "Fhtagn! Ouch, ouch, ouch, ouch, ouch.");
		Talk("Belsnickel Evil Eyes", "Cthulhu, you've been very naughty.");
		Talk("Cthulhu Angry", "I'm not the one who just whipped someone for trying to get a piece of free candy!");
		Talk("Cthulhu Cocky", "Besides, haven't you heard? I'm the good guy of this game!");
		BG(1004);
		Talk("Belsnickel Smile1", "Be that as it may, rules are rules.");
		Talk("Belsnickel Evil Eyes", "Eat your candy, Cthulhu.");
		Talk("Cthulhu Angry", "You'd like that, wouldn't you?");
		BG(1005);
		Talk(string.Empty, "Mid-sentence, Cthulhu tries once more to grab a piece of candy. This time, the whip knocks the candy out of the way.");
		BG(1006);
		Talk(string.Empty, "Then a follow-up snap of the whip strikes Cthulhu across the face.");
		Talk("Cthulhu Angry", "What is wrong with you?!");
		Talk("Belsnickel Smile1", "You don't want to know.");
		Talk("Cthulhu Sad", "I give up. Take your stupid candy. I'll buy my own at the store.");
		BG(1007);
		Talk("Belsnickel Smile2", "Don't be like that. It's all in good fun. Here, take this one.");
		BG(1008);
		Talk("Cthulhu Surprise", "Thanks... OW! Again?");
		Talk("Belsnickel Wink", "Last time, I promise.");
		// This mid-scene fade wraps only the change to 1009 and has no Talk line between StartFade
		// and EndFade, so no EndTalk call is made.
		StartFade();
		BG(1009);
		EndFade();
		// The one-argument Talk overload carries this narration, the same form the reward
		// announcement below uses.
		Talk("On the way home, Cthulhu buys a whip to give to Belsnickel as a peace offering.");
		Talk("Cthulhu Angry", "A peace offering? That's ridiculous! I just want the higher stats from better gear.");
		Talk("Cthulhu got a Stone Whip. This weapon for Belsnickel boosts earth damage.");
		Equipment("Stone Whip");
		NextDay();
	}

	/// <summary>
	/// Scene 11, with backgrounds 1100 to 1104 and "Sweet Candy" as the named reward. It keeps the
	/// single opening fade and has no mid-scene fades.
	/// </summary>
	public void Belsnickel2()
	{
		Story(11);
		StartFade();
		Song("Upbeat Sim");
		BG(1100);
		EndFade();
		Talk(string.Empty, "Cthulhu decides to visit with Belsnickel again.");
		Talk("Belsnickel Determined", "Cthulhu, just the person I wanted to see. Here, help me break this pork rib.");
		Talk("Cthulhu Worry", "Right and then you'll just \"accidentally\" whip me while I'm reaching for it. No thanks.");
		Talk("Belsnickel Doubt", "Perish the thought. The breaking of the pork rib is a solemn event that is completely unrelated to whipping.");
		BG(1101);
		Talk("Cthulhu Unsure", "Fine, I'll break your pork rib for you.");
		Talk("Belsnickel Smile2", "Make a wish!");
		Talk("Cthulhu Happy", "I wish that this game was over soon so I could destroy the world and rule the apocalyptic wastelands.");
		BG(1102);
		Talk("Belsnickel Sad1", "You weren't supposed to say your wish out loud!");
		Talk("Belsnickel Concern1", "You got the short end, but don't give up yet. There's still the toss segment.");
		Talk("Cthulhu Surprise", "Huh?");
		Talk("Belsnickel Determined", "On the count of three, throw your piece of the rib as far as you can.");
		Talk("Cthulhu Unsure", "You're making this up, aren't you?");
		Talk("Belsnickel Cocky1", "One, two, three!");
		BG(1103);
		Talk("Belsnickel Angry", "What was that? I said throw the rib, not drop the rib.");
		Talk("Cthulhu Silly", "It's really slippery!");
		Talk("Cthulhu Thinking", "So do I get my wish?");
		Talk("Belsnickel Pensive", "Let's just say that you should cross your fingers and hope that the game didn't just go up in difficulty.");
		Talk("Cthulhu Angry", "Fhtagn!");
		BG(1104);
		Talk("As Cthulhu is about to leave, Belsnickel makes a wish and an accessory appears");
		Talk("Cthulhu got Sweet Candy. This accessory for Belsnickel boosts his stats.");
		Equipment("Sweet Candy");
		NextDay();
	}

	/// <summary>
	/// Scene 12, with backgrounds 1200 to 1204. Like Baba3, its reward is a numbered Item call
	/// rather than a named Equipment call.
	/// </summary>
	public void Belsnickel3()
	{
		Story(12);
		StartFade();
		Song("Upbeat Sim");
		BG(1200);
		EndFade();
		Talk(string.Empty, "Cthulhu decides to visit with Belsnickel again.");
		Talk("Belsnickel Laugh", "Cthulhu! After the last two times, I thought you'd be afraid of spending time with me.");
		Talk("Cthulhu Cocky", "The mighty Cthulhu fears no man!");
		Talk("Belsnickel Smile1", "I'm trying to come up with good Christmas presents to give to Crystal and Baba and I'd welcome your input.");
		BG(1201);
		Talk("Cthulhu Laugh", "And my input you shall have!");
		BG(1202);
		Talk("Belsnickel Thinking", "For Crystal, I thought I'd give her this snowflake necklace.");
		Talk("Cthulhu Thinking", "It's a good thing you came to me. I can see how a necklace might seem like the perfect gift. It's not.");
		Talk("Cthulhu Happy", "Have you considered giving her a good book. For example, the Necronomicon?");
		Talk("Belsnickel Unsure", "I have not! I'll keep that in mind.");
		BG(1203);
		Talk("Belsnickel Wink", "For Baba, I thought I'd get her this cute little cap for her pet chicken, Cluck-Cluck.");
		Talk("Cthulhu Cocky", "I'm pretty sure the chicken is called Bawk-Bawk.");
		Talk("Belsnickel Determined", "She literally says the name all the time!");
		Talk("Cthulhu Unsure", "Who am I thinking of then?");
		Talk("Belsnickel Thinking", "I really can't say.");
		Talk("Cthulhu Happy", "I'm sure she has lots of accessories for the chicken already. What she'd really like is a framed portrait of me.");
		Talk("Belsnickel Concern1", "I don't think you're giving this much thought.");
		Talk("Cthulhu Laugh", "I think you're right.");
		Talk("Belsnickel Smile2", "I'll figure something out.");
		BG(1204);
		Talk("Belsnickel Laugh", "Here's your present. I don't think you'll mind getting it early.");
		Talk("Cthulhu got an Aegis. This item blocks damage from one attack or spell.");
		// The second numbered reward in these scenes, passed 8. Baba3 passes 7.
		Item(8);
		NextDay();
	}

	/// <summary>
	/// Scene 13 and the last Belsnickel scene, with backgrounds 1300 to 1305. It uses the same
	/// "Unbreaking Bonds" song and Trophy(14) call as the other arc endings.
	/// </summary>
	public void Belsnickel4()
	{
		Story(13);
		StartFade();
		Song("Unbreaking Bonds");
		BG(1300);
		EndFade();
		Talk(string.Empty, "Cthulhu decides to visit with Belsnickel again.");
		Talk("Belsnickel Doubt", "This is it. End of the road.");
		Talk("Belsnickel Determined", "I didn't think you'd make it this far, but you did. I'm sure our true enemy will reveal himself soon.");
		Talk("Belsnickel Pensive", "You talk big, but I can see your heart. You're not as evil as you think you are.");
		Talk("Cthulhu Angry", "Take that back!");
		BG(1301);
		Talk("Belsnickel Silly", "Come here, you big lug!");
		BG(1302);
		Talk("Cthulhu Concern", "I'm not a hugger.");
		Trophy(14);
		Talk(string.Empty, "Cthulhu senses that he has forged a lasting R'lyehtionship with the old man of the season, Belsnickel!");
		BG(1303);
		Talk("Belsnickel Smile2", "Now how about a piece of candy. I won't whip you, I promise.");
		BG(1304);
		Talk("Cthulhu Surprise", "If you insist... yeargh!");
		Talk("Cthulhu Angry", "You conniving son of a...");
		Talk("Belsnickel Evil Eyes", "Hahahaha! Every time! Never change. But you can have it for real this time.");
		// The Peppermint Candy announcement comes several lines before its Equipment call. The
		// call itself stays in the slot just before NextDay, as in every scene.
		Talk("Cthulhu got Peppermint Candy. This accessory for Belsnickel boosts his stats.");
		BG(1305);
		Talk("Belsnickel Wink", "Here, take this. I know you suggested it for another, but I thought you'd like it most of all.");
		Talk(string.Empty, "Cthulhu receives a dashing portrait of himself in a dapper tuxedo.");
		Talk("Belsnickel Laugh", "I painted it myself! I think I really captured your particular shade of green.");
		Talk("Cthulhu Laugh", "Cthulhu approves.");
		Equipment("Peppermint Candy");
		NextDay();
	}

	/// <summary>
	/// Scene 14 and the first mall scene. It is the first to use "City Sim", and its backgrounds
	/// run from 1400 to 1409.
	/// </summary>
	public void Mall1()
	{
		Story(14);
		StartFade();
		Song("City Sim");
		BG(1400);
		EndFade();
		Talk(string.Empty, "Cthulhu decides to go to the mall.");
		Talk(string.Empty, "The mall proves to be quite busy, but Cthulhu fails to find any items that interest him enough to merit a purchase.");
		Talk(string.Empty, "Cthulhu sees an office door with a help wanted sign on it and decides to go in.");
		// Mid-scene fade pairs here mark changes of place or time: entering the office, reaching
		// the Santa booth, and the end of the day. Each pair wraps only a BG change.
		StartFade();
		BG(1401);
		EndFade();
		Talk("Vasata", "I'll be straight with you. We're short on help so I can't afford to be picky. And I feel like I should be picky with you.");
		Talk("Cthulhu Happy", "I completely understand.");
		Talk("Vasata", "I need you to handle mall Santa duties today. Ask the kids what they want for Christmas, say hohoho a lot, you know the drill.");
		Talk("Vasata", "Just tell them you've got a cold if they ask about your appearance.");
		BG(1402);
		Talk(string.Empty, "Cthulhu gets dressed in the mall Santa clothes. Surprisingly, they fit perfectly!");
		StartFade();
		BG(1403);
		EndFade();
		Talk(string.Empty, "A boy comes up and stands in front of Cthulhu.");
		Talk("Cthulhu Laugh", "Hohoho! Boy, what would you like for Christmas?");
		Talk("Boy", "...");
		Talk("Cthulhu Cocky", "Don't worry about my looks, I have the flu. Now wouldn't you like to sit on Santa's lap?");
		Talk("Boy", "...");
		Talk("Cthulhu Angry", "Beat it, kid.");
		Talk(string.Empty, "The boy leaves.");
		BG(1404);
		Talk(string.Empty, "A girl approaches.");
		Talk("Cthulhu Happy", "Merry Fhtagn to you, little girl! And what would you like Santa to bring you for Christmas this year?");
		Talk(string.Empty, "The light from the girl's eyes dims and she begins to drool.");
		Talk("Cthulhu Cocky", "Cthulhu's still got it.");
		BG(1405);
		Talk(string.Empty, "Many children later, the day comes to a close.");
		StartFade();
		BG(1406);
		EndFade();
		Talk("Vasata", "I gotta level with you, man. You are the worst mall Santa I have ever set eyes on.");
		Talk("Cthulhu Happy", "Thank you.");
		BG(1407);
		Talk("Vasata", "Hysterical calls from parents are up 15% from last year. And last year wasn't great.");
		BG(1408);
		Talk("Vasata", "But who am I kidding? It's not like anybody else wanted the job. Here's your paycheck.");
		// As in Belsnickel4, the announcement comes before more dialogue and a background change.
		// The matching Equipment("Fencing Sword") call waits until just before NextDay.
		Talk("Cthulhu got a Fencing Sword. This weapon for Cthulhu adds the Disarm ailment to his Slash ability.");
		BG(1409);
		Talk("Vasata", "I doubt I'll get any better employees anytime soon, so come back anytime you want to make a few bucks.");
		Equipment("Fencing Sword");
		NextDay();
	}

	/// <summary>
	/// Scene 15, with backgrounds 1500 to 1505. It rewards "Growing Tentacle" through the usual
	/// Equipment then NextDay ending.
	/// </summary>
	public void Mall2()
	{
		Story(15);
		StartFade();
		Song("City Sim");
		// Here the opening narration and its EndTalk come after BG and before EndFade, so the line
		// is shown inside the opening fade. In Mall1 the fade ends before any Talk.
		BG(1500);
		Talk(string.Empty, "Cthulhu decides to go back to the mall.");
		EndTalk();
		EndFade();
		Talk("Vasata", "You're a sight for sore eyes, dear. We need a new display at the front of the store to entice people to come in.");
		Talk("Vasata", "Problem is our regular decorator found a better job at a non-profit so I have to scrape the bottom of the barrel.");
		Talk("Cthulhu Cocky", "I'll make a one of a kind display that will take your breath away.");
		Talk("Vasata", "I have no doubt. Now leave me before I change my mind.");
		Talk(string.Empty, "Cthulhu heads to the front of the store to see what he has to work with.");
		// The fade pair around 1501 moves the scene to the store front, and a later pair around
		// 1504 marks the end of the day.
		StartFade();
		BG(1501);
		EndFade();
		Talk("Cthulhu Thinking", "Let's see... a train set, some fake snow, some Christmas trees...");
		Talk("Cthulhu Unsure", "Scatter some presents haphazardly. Put the really expensive toys in the front and the cheapy stuff in the back.");
		BG(1502);
		Talk("Cthulhu Laugh", "Now add some eldritch horrors and some pocket non-euclidean spaces here and there and that should be it.");
		BG(1503);
		Talk(string.Empty, "It's been a while since the last customer entered the mall.");
		Talk(string.Empty, "The day comes to a close.");
		StartFade();
		BG(1504);
		EndFade();
		Talk("Vasata", "You weren't kidding when you made that display. I almost choked myself to death.");
		Talk("Vasata", "We had our worst day of sales ever thanks to you, but I did manage to get a lot of reading in so I guess I owe you that.");
		BG(1505);
		Talk("Vasata", "Here's your paycheck. Now leave before I change my mind and fire you.");
		Talk("Cthulhu gets a Growing Tentacle. This accessory for Cthulhu regenerates HP.");
		Equipment("Growing Tentacle");
		NextDay();
	}

	/// <summary>
	/// Scene 16, with backgrounds 1600 to 1605. Like Mall2, it places its opening narration and
	/// EndTalk inside the opening fade.
	/// </summary>
	public void Mall3()
	{
		Story(16);
		StartFade();
		Song("City Sim");
		BG(1600);
		// This opening narration passes no speaker, using the one-argument Talk overload.
		Talk("Cthulhu decides to go back to the mall.");
		EndTalk();
		EndFade();
		Talk("Vasata", "Just the cephalopod I was hoping to see.");
		Talk("Vasata", "Today's one of the biggest days we've had all year.");
		Talk("Vasata", "Customers packed in so tight that you couldn't swing a dead cat. No room to move your arms.");
		Talk("Cthulhu Cocky", "I bet I could manage it.");
		Talk("Vasata", "You've messed up every job so far, but this one is easy enough even you can't botch it.");
		Talk("Vasata", "You're going to be running security. Sit in this office, watch the cameras, and press this button when you see a shoplifter.");
		Talk("Cthulhu Cocky", "Got it.");
		Talk("Vasata", "You'd better. I'm on thin ice with the higher ups for hiring you. Oh, who am I kidding? They don't care.");
		StartFade();
		BG(1601);
		EndFade();
		Talk(string.Empty, "Cthulhu gets himself situated in the guard room.");
		Talk(string.Empty, "Cthulhu sees a shoplifter but is so fascinated by his inept attempts at hiding the merchandise that the button remains unpushed.");
		Talk(string.Empty, "Another shoplifter appears but they take one of those dolls that goes to the bathroom so he figures that's punishment enough.");
		BG(1602);
		Talk(string.Empty, "An honest shopper proceeds to pay for all of their merchandise. Cthulhu pushes the button to amuse himself.");
		Talk(string.Empty, "Day turns into night.");
		StartFade();
		BG(1603);
		EndFade();
		Talk("Vasata", "Good work. I never would have caught the people you flagged, but every one of them was guilty.");
		Talk("Cthulhu Unsure", "Wha... I mean, of course they were.");
		Talk("Vasata", "I was kidding. You were wrong every single time.");
		BG(1604);
		Talk("Vasata", "Take your paycheck and get out of my sight.");
		// The Plague Tunic is announced here, and the call that passes its name to Equipment comes
		// after one more background change and line.
		Talk("Cthulhu got a Plague Tunic. This armor for Cthulhu boosts poison damage.");
		BG(1605);
		Talk("Vasata", "Oh, you're still here? Change that.");
		Equipment("Plague Tunic");
		NextDay();
	}

	/// <summary>
	/// Scene 17 and the last mall scene, with backgrounds 1700 to 1706. It ends the mall arc with
	/// the "Unbreaking Bonds" song and the Trophy(14) call shared by the other arc endings.
	/// </summary>
	public void Mall4()
	{
		Story(17);
		StartFade();
		Song("Unbreaking Bonds");
		BG(1700);
		Talk(string.Empty, "Cthulhu decides to go back to the mall.");
		EndTalk();
		EndFade();
		Talk("Vasata", "So you came back.");
		Talk("Vasata", "You're a terrible employee but there's something about you that makes me want to keep hiring you.");
		BG(1701);
		Talk("Cthulhu Laugh", "That's because I'm Cthulhu, master of insanity.");
		Talk("Vasata", "That explains it.");
		BG(1702);
		Talk("Vasata", "I finally came up with the perfect job for you here. My job.");
		Talk("Vasata", "You're terrible at every task I've given you. That tells me you should be the one giving the jobs.");
		BG(1703);
		Talk("Vasata", "I plan on sticking around for a while yet, but when I'm done, this job is yours if you want it.");
		Talk("Cthulhu Concern", "I don't.");
		Talk("Vasata", "You will.");
		Talk("Cthulhu Angry", "I really don't think so.");
		Talk("Vasata", "Shut up, you big idiot.");
		// Same Trophy argument and position as in Baba5 and Belsnickel4: after the last exchange
		// of dialogue and before the bond narration.
		Trophy(14);
		Talk(string.Empty, "Cthulhu senses that he has forged a lasting R'lyehtionship with the mall boss, Vasata!");
		BG(1704);
		Talk("Vasata", "Take this. It'll remind you of your time here.");
		Talk(string.Empty, "Cthulhu receives a name tag. Cthulhu is misspelled.");
		BG(1705);
		Talk("Vasata", "Oh and take this. This line of clothing has been discontinued so we're trying to clear them out.");
		Talk("Cthulhu got a Glamorous Cloak. This accessory for Crystal boosts her Mistletoe ability when in hyper mode.");
		BG(1706);
		Talk("Vasata", "Now go share some of your willfully, destructive force with people who actually deserve it.");
		Equipment("Glamorous Cloak");
		NextDay();
	}

	/// <summary>
	/// Scene 18, the highest Story number in these scenes, with backgrounds 1800 to 1803. The only
	/// fade is the opening one, and the reward is "Enchanted Tunic" passed to Equipment before
	/// NextDay.
	/// </summary>
	public void PostOffice1()
	{
		Story(18);
		StartFade();
		Song("City Sim");
		BG(1800);
		EndFade();
		Talk(string.Empty, "Cthulhu decides to go to the post office. It's very busy.");
		Talk("Thorbin", "Welcome to the post office. How can I help you?");
		Talk("Cthulhu Unsure", "Are you hiring?");
		Talk("Thorbin", "Of course! Christmas time is always our busiest time so we're always looking for part-timers.");
		BG(1801);
		Talk("Thorbin", "So what made you want to apply at the post office?");
		Talk("Cthulhu Happy", "I've always loved mail. Reading mail. Moving mail. Stealing mail. I mean sealing mail.");
		BG(1802);
		Talk("Thorbin", "Me too! I'm quite the mailophile. Always have been. I think you'll be a welcome addition to the team.");
		// A narration line with an empty speaker sits between Thorbin's lines. Each background
		// change from 1801 to 1803 falls between dialogue lines without a fade.
		Talk(string.Empty, "Cthulhu has been hired by the post office!");
		BG(1803);
		Talk("Thorbin", "Now just stop by whenever you've got some free time and we'll be sure to put your talents to good work.");
		Talk("Thorbin", "Here you go. Don't forget to wear the official uniform!");
		Talk("Cthulhu got an Enchanted Tunic. This armor for Cthulhu gives him the Unstoppable buff at the start of combat.");
		Equipment("Enchanted Tunic");
		NextDay();
	}
}
