/*
 * Plays fourteen scripted story scenes as public methods on the partial RxEvents MonoBehaviour.
 * Each method is a fixed, linear run of helper calls with no branching, no locals and no fields.
 * Every scene opens with Story(n), sets a song and a series of backgrounds, and plays dialogue
 * through Talk. It ends by granting a reward through Item or Equipment, and its last call is
 * NextDay(). Story numbers rise by one in file order, from 19 to 32. Each scene's BG ids start at
 * that number times 100 and rise by one, so Story(19) is followed by BG(1900) through BG(1904).
 */
using UnityEngine;

public partial class RxEvents : MonoBehaviour
{
    /// <summary>
    /// First post office scene, story step 19. It is the only scene here whose opening narration
    /// runs before EndFade, and the only one that calls EndTalk. The other scenes call EndFade
    /// first and then begin their dialogue. Its reward goes through Item with a numeric id rather
    /// than through Equipment with a name.
    /// </summary>
    public void PostOffice2()
    {
        // The Story number also sets the scene's background range: 19 here means the backgrounds
        // used below are 1900 to 1904, each used once and in rising order.
        Story(19);
        // StartFade comes before Song and the first BG, so the music and background requests are
        // issued while the fade is open.
        StartFade();
        Song("City Sim");
        BG(1900);
        // An empty speaker string marks a narration line rather than a character line; the scenes
        // below use the same convention for stage directions.
        Talk("", "Cthulhu decides to go back to the post office.");
        // EndTalk is called only in this scene, between the opening narration and EndFade.
        EndTalk();
        EndFade();
        // The speaker string is passed unchanged to Talk. Some speakers are a bare name like this
        // one; others add a mood word after a space, as in "Cthulhu Thinking".
        Talk("Thorbin", "You came just in time. We're shorthanded up at the front desk. No time for training. Good luck!");
        // This StartFade/EndFade pair wraps only a background swap, which is the usual pattern for
        // scene changes in this class.
        StartFade();
        BG(1901);
        EndFade();
        Talk("Customer", "Hello, I'd like to buy some stamps.");
        Talk("Cthulhu Thinking", "Sure thing, that'll be a million dollars.");
        Talk("Customer", "Are you sure about that?");
        Talk("Cthulhu Angry", "Quite sure.");
        Talk("Customer", "That seems expensive to me, but I really do need those stamps. Here you go.");
        Talk("Cthulhu Laugh", "Thank you for your business. Next!");
        Talk("Customer", "Where are my stamps?");
        Talk("Cthulhu Angry", "I said next!");
        Talk("Customer", "I'm going to need to talk to your supervisor.");
        Talk("Cthulhu Angry", "Do these look like talking to supervisor conditions?");
        Talk("Cthulhu Cocky", "I've got a building full of customers, a traitor on the inside, and a package that needs to go to Toledo and that's not even in our dimension!");
        // The backslash escapes put literal double quotes inside the spoken line without ending
        // the C# string.
        Talk("Cthulhu Angry", "So when I say \"Next!\" I mean \"Next! Got it!\"");
        // Backgrounds can also change without a fade, mid-conversation, as here and at BG(1904).
        BG(1902);
        Talk("", "The customer throws a knife at Cthulhu's head as he leaves the building.");
        Talk("", "Unfortunately, no one in Cthulhu's party can equip knives so it is not added to the inventory.");
        Talk("", "The rest of the day passes in similar fashion.");
        StartFade();
        BG(1903);
        EndFade();
        Talk("Thorbin", "So how was your day?");
        Talk("Cthulhu", "The customers were the worst. So needy. So demanding.");
        Talk("Thorbin", "Tell me about it. Post offices used to be more focused about the mail. Now they're all about customer service.");
        BG(1904);
        Talk("Thorbin", "Check out what I found in the unclaimed bin. It's all yours if you want it.");
        // This line uses the one-argument Talk overload, with no speaker string, unlike the
        // narration lines that pass an empty speaker first.
        Talk("Cthulhu gets a Bomb. This item deals fire damage in combat.");
        Talk("Thorbin", "End of my shift. See you next time.");
        // The reward call comes after all dialogue, including the line announcing it. The id
        // passed to Item is a separate number from anything in the text above.
        Item(5);
        // NextDay() is the final call in every scene in this class, directly after the reward
        // call.
        NextDay();
    }

    /// <summary>
    /// Second post office scene, step 20, with seven backgrounds from 2000 to 2006 and three fades.
    /// Unlike PostOffice2, its reward is granted through Equipment by name.
    /// </summary>
    public void PostOffice3()
    {
        Story(20);
        StartFade();
        Song("City Sim");
        BG(2000);
        EndFade();
        // From here on, each scene starts its dialogue after EndFade has been called.
        Talk("", "Cthulhu decides to go back to the post office.");
        Talk("Thorbin", "Today, we need some extra help back in the sorting room.");
        Talk("Thorbin", "Just match up the address on the packages to the same post office box. It's as simple as that.");
        Talk("Cthulhu Cocky", "And if a few packages should happen to get... misplaced?");
        BG(2001);
        Talk("Thorbin", "Don't worry about it! Everybody makes mistakes. Nobody's perfect.");
        Talk("Thorbin", "Why in my first week, I lost a whole truck of packages! Left the key in the ignition and then no more truck! Whoops!");
        Talk("Cthulhu Surprise", "Glad to see the bar for success is so low.");
        BG(2002);
        Talk("Thorbin", "Just do your best and I'm sure you'll do fine.");
        StartFade();
        BG(2003);
        EndFade();
        Talk("", "Cthulhu heads to the sorting room and starts sorting packages taking care to open any that look interesting.");
        BG(2004);
        Talk("", "Most of the boxes contain boring stuff like toys and clothing but Cthulhu does find an interesting weapon that he swipes.");
        // This narration and the Equipment call below each hold their own copy of the name
        // "Festive Wand". Renaming the item in one literal does not change the other.
        Talk("", "Cthulhu got a Festive Wand. This weapon for Crystal allows her to reuse the Mistletoe ability.");
        BG(2005);
        Talk("", "Some of the opened boxes prove difficult to reseal so instead, Cthulhu disposes of the evidence.");
        Talk("", "Eventually, the day ends.");
        StartFade();
        BG(2006);
        EndFade();
        Talk("Thorbin", "Good job! Why, everything looks so nice and orderly now. It even looks like there are fewer packages than we started with!");
        Talk("Cthulhu Unsure", "Imagine that!");
        Talk("Thorbin", "I love having a dedicated worker like you on the team. Don't be a stranger, ya hear!");
        // The Equipment argument is a plain display-name string, matched by spelling to the item
        // the narration above announces.
        Equipment("Festive Wand");
        NextDay();
    }

    /// <summary>
    /// Final post office scene, step 21. It is the first of three scenes that switch to "Unbreaking
    /// Bonds" and call Trophy(14); MovieTheater4 and Cultist4 repeat that shape.
    /// </summary>
    public void PostOffice4()
    {
        Story(21);
        StartFade();
        // "Unbreaking Bonds" appears only in the three Trophy(14) scenes; the other scenes use one
        // of the "Sim" tracks.
        Song("Unbreaking Bonds");
        BG(2100);
        EndFade();
        Talk("", "Cthulhu decides to go back to the post office.");
        Talk("Thorbin", "I was hoping you'd show up today. I need you on delivery duties today.");
        BG(2101);
        Talk("Thorbin", "Here are the keys to the truck. Remember from my mistakes - don't leave the keys in when you step out!");
        StartFade();
        BG(2102);
        EndFade();
        Talk("", "Cthulhu takes the truck out and makes deliveries all day. Then he reaches the final delivery.");
        BG(2103);
        Talk("Cthulhu Surprise", "Wait a second. This is the place where I'm staying. It's addressed to me?");
        BG(2104);
        // The escaped quotes show the package label as quoted text inside a narration line.
        Talk("", "\"To Cthulhu.\"");
        Talk("Thorbin", "I've been having the hardest time ever since my wife died right after my parents died. Oh and my dog died too.");
        Talk("Thorbin", "But when you started working at the post office, I knew I had found a true friend.");
        Talk("Thorbin", "It might just be the rising insanity speaking, but I feel like you're always there for me when I need you.");
        Talk("Thorbin", "Thank you.");
        Talk("Thorbin", "Here's a token of my affection. I hope you enjoy it.");
        Talk("", "Cthulhu receives a ball of twine.");
        // This line uses the one-argument Talk overload, right after a narration line that used an
        // empty speaker.
        Talk("Inside the ball of twine, Cthulhu finds an Eldritch Egg. This accessory for Baba boosts her damage against insane enemies.");
        // Trophy(14) is called just before the relationship narration. MovieTheater4 and Cultist4
        // use the same order and the same id.
        Trophy(14);
        Talk("", "Cthulhu senses that he has forged a lasting R'lyehtionship with his fellow post office worker, Thorbin!");
        Talk("Thorbin", "Remember, I'm always only a letter away.");
        // The equipment name here matches the item named in the one-argument Talk line above.
        Equipment("Eldritch Egg");
        NextDay();
    }

    /// <summary>
    /// First movie theater scene, step 22, with backgrounds 2200 to 2205 and three fades. "Upbeat
    /// Sim" is shared with MovieTheater2, MovieTheater3 and CandyShop1.
    /// </summary>
    public void MovieTheater1()
    {
        Story(22);
        StartFade();
        Song("Upbeat Sim");
        BG(2200);
        EndFade();
        Talk("", "Cthulhu decides to go to the movie theater.");
        Talk("Crystal Surprise", "Cthulhu! I didn't expect to see you here. I have a few free movie ticket vouchers you're welcome to have.");
        // The vouchers exist only in this narration. No Item or Equipment call grants them, so the
        // scene's only reward is the Snow Robe at the end.
        Talk("", "Cthulhu receives 4 movie ticket vouchers.");
        Talk("Crystal Smile1", "Each one is valid for any movie here.");
        BG(2201);
        Talk("Crystal Thinking", "Since you've never been here before, let me tell you all about it.");
        Talk("Crystal Pensive", "This hallowed institute used to be one of Santa's workshops, but when he moved to his current place, it went into disrepair.");
        Talk("Crystal Smile2", "But then a plucky young entrepreneur bought out the place and turned it into a full time cinema.");
        BG(2202);
        Talk("Crystal Laugh", "And the best part? They only play Christmas movies!");
        Talk("Cthulhu Surprise", "That's the best part? Fhtagn.");
        BG(2203);
        Talk("Crystal Concern", "Why did you even come if you don't like Christmas movies?");
        Talk("Cthulhu Unsure", "Boredom mostly. What else was I going to do, something productive?");
        Talk("Cthulhu", "So what's playing today?");
        Talk("Crystal Grin", "It's a version of the Christmas Carol where all of the characters are played by dogs! Dogs!");
        Talk("", "It's too late to back out now. Cthulhu and Crystal watch the dog movie.");
        // A fade pair around BG(2204) marks the jump from the lobby conversation to the in-theater
        // narration.
        StartFade();
        BG(2204);
        EndFade();
        // Both of the next two lines use the one-argument Talk overload; the first is a stage
        // direction, the second announces the reward.
        Talk("Inside the theater, Cthulhu finds a discarded shopping bag and loots the contents.");
        Talk("Cthulhu got a Snow Robe. This armor for Crystal boosts her ice damage.");
        StartFade();
        BG(2205);
        EndFade();
        Talk("Cthulhu Angry", "That was even worse than I expected. And I expected abysmal.");
        Talk("Crystal Thinking", "I thought they'd at least dub the dogs. Dubdogs.");
        Talk("Cthulhu Concern", "Two hours of barking. At least I learned a new method to drive someone insane.");
        Talk("Crystal Concern", "Don't give up on the theater just yet! Most of the movies are better than that dreck!");
        Talk("Cthulhu Worry", "I don't believe you, but it's not like I have anything better to do.");
        Talk("Crystal Angry2", "Besides save my grandfather and Christmas?");
        Talk("Cthulhu Laugh", "Yeah, but there's no hurry there when more terrible Christmas movies remain to be seen!");
        // "Snow Robe" must match the spelling used in the announcement line for the text and the
        // granted item to agree.
        Equipment("Snow Robe");
        NextDay();
    }

    /// <summary>
    /// Second movie theater scene, step 23, with backgrounds 2300 to 2305. Two fade pairs come back
    /// to back, around BG(2301) and BG(2302), with one narration line between them.
    /// </summary>
    public void MovieTheater2()
    {
        Story(23);
        StartFade();
        Song("Upbeat Sim");
        BG(2300);
        EndFade();
        Talk("", "Cthulhu decides to go back to the movie theater.");
        Talk("Crystal Smile1", "I knew you'd come back.");
        Talk("Cthulhu Sad", "Nothing good was on TV.");
        Talk("Crystal Smile2", "Well, we're in for a treat today! It's a romantic comedy about an ornament designer and a young mall Santa who travel through time!");
        Talk("Cthulhu Cocky", "Seen it.");
        Talk("Crystal Surprise", "No, you're thinking of the original. The remake just came out today.");
        Talk("Cthulhu Worry", "Let's get this over with.");
        // This fade and the next one bracket the single narration line that stands in for watching
        // the film.
        StartFade();
        BG(2301);
        EndFade();
        Talk("", "Cthulhu and Crystal watch the movie.");
        StartFade();
        BG(2302);
        EndFade();
        Talk("Cthulhu Happy", "That was... not awful.");
        BG(2303);
        Talk("Crystal Cocky2", "What are you talking about? It was amazing!");
        Talk("Crystal Sly", "I loved the scene where they have to hide in the closet from their future selves and it turns out that he brought mistletoe.");
        Talk("Crystal Grin", "Or how about that scene where their kid from the future starts a chain reaction that wins them the luge race!");
        Talk("Cthulhu Concern", "I thought the original was better.");
        BG(2304);
        Talk("Crystal Concern", "Get with the times, you old fogey! The original wasn't even in color.");
        Talk("Cthulhu", "Perhaps, but you have to admit that the tap dancing was very impressive for individuals with only two legs.");
        Talk("Crystal Surprise", "Have you seen tap dancing with more legs?");
        Talk("Cthulhu Sad", "You don't want to know what I've seen. So many legs. So many shoes.");
        Talk("Crystal Smile3", "I'll stick with my movies, thanks.");
        BG(2305);
        // Stage direction and reward announcement both use the one-argument Talk overload, as in
        // MovieTheater1.
        Talk("As Cthulhu leaves the area, he steps on something painful.");
        Talk("Cthulhu got a Sharp Tentacle. This accessory for Cthulhu boosts his stats and taunts enemies.");
        // Like the other Equipment calls, this one comes after the last dialogue line and before
        // NextDay().
        Equipment("Sharp Tentacle");
        NextDay();
    }

    /// <summary>
    /// Third movie theater scene, step 24, and the first with three named characters present. It
    /// uses ten backgrounds from 2400 to 2409 and only one fade after the opening.
    /// </summary>
    public void MovieTheater3()
    {
        Story(24);
        StartFade();
        Song("Upbeat Sim");
        BG(2400);
        EndFade();
        // The narration names both companions because each speaks in this scene, under the
        // "Crystal" and "Baba" speaker prefixes.
        Talk("", "Cthulhu goes back to the movie theater. This time, Crystal and Baba Yaga are there.");
        Talk("Crystal Surprise", "I wasn't planning on coming today, but Baba insisted I come with her.");
        BG(2401);
        Talk("Baba Determined", "They're playing the best movie today, Alyssa L'Salle, Space Cop of the Future!");
        Talk("Cthulhu Surprise", "I thought this movie theater only played Christmas movies?");
        Talk("Baba Grin", "It takes place around Christmas.");
        Talk("Cthulhu Happy", "I'll take it!");
        StartFade();
        BG(2402);
        EndFade();
        Talk("", "Cthulhu, Crystal, and Baba Yaga watch the movie.");
        BG(2403);
        Talk("Crystal Angry1", "That had absolutely nothing to do with Christmas!");
        Talk("Baba Angry1", "But it took place near Christmas!");
        BG(2404);
        Talk("Crystal Angry2", "No, it didn't! They didn't mention Christmas a single time!");
        BG(2405);
        Talk("Baba Angry2", "You can see that it's almost Christmas if you look at the calendar in the back of Alyssa's office!");
        Talk("Crystal Cocky1", "That was one scene! And I didn't even see a calendar in that room!");
        Talk("Baba Evil Eyes", "So it was small. So what!");
        BG(2406);
        Talk("Cthulhu Happy", "I really liked the scene where she piloted a giant mech to fight a space toad.");
        Talk("Baba Laugh", "And how about the scene in that abandoned police station full of zombie police officers? So creepy!");
        BG(2407);
        Talk("Cthulhu Thinking", "I really wish there was a videogame where we could see even more of her amazing adventures.");
        BG(2408);
        Talk("Baba Thinking", "Yes, it'd be awesome if such a thing existed. They could call it Cosmic Star Heroine and release it on multiple platforms.");
        Talk("Cthulhu Cocky", "Yes, but sadly such an amazing game is but a mere dream and doesn't exist right now for a paltry sum!");
        BG(2409);
        // This narration line speaks directly to the player rather than describing the scene.
        Talk("", "Seriously, buy Cosmic Star Heroine, most likely available at whatever store you bought this game from.");
        // The one-argument Talk overload again carries the stage direction that leads into the
        // reward announcement.
        Talk("For no reason whatsoever, a stranger hands Cthulhu a new piece of equipment.");
        Talk("Cthulhu got a Swift Dress. This armor for Baba boosts her speed.");
        // The equipment name repeats the announcement's spelling, "Swift Dress".
        Equipment("Swift Dress");
        NextDay();
    }

    /// <summary>
    /// Final movie theater scene, step 25, and the shortest here, using only backgrounds 2500 to
    /// 2502. It is the second scene built around "Unbreaking Bonds" and Trophy(14).
    /// </summary>
    public void MovieTheater4()
    {
        Story(25);
        StartFade();
        Song("Unbreaking Bonds");
        BG(2500);
        EndFade();
        Talk("", "Cthulhu goes back to the movie theater.");
        BG(2501);
        // "Cina" is used with no mood suffix in every line of this scene.
        Talk("Cina", "Sorry, I know you've been a big supporter of this place, but we're closed... for good.");
        Talk("Cthulhu Surprise", "What? How is that possible?");
        Talk("Cina", "Since Christmas is never coming, people don't want to see Christmas movies. They're a depressing reminder of our reality.");
        Talk("Cthulhu Cocky", "Never say never! I shall rescue Santa Claus and restore Christmas to the world. And with it, your ticket sales will skyrocket!");
        Talk("Cina", "Really? Normally, I wouldn't believe some random stranger, but you look so messed up that you have to be serious.");
        // Here Trophy(14) sits in the middle of the dialogue, before BG(2502), rather than near
        // the end as in PostOffice4. It still directly precedes the relationship narration.
        Trophy(14);
        Talk("", "Cthulhu senses that he has forged a lasting R'lyehtionship with the movie theater attendee, Cina!");
        BG(2502);
        Talk("Cthulhu Laugh", "Have no worries! You'll be selling overpriced popcorn and cleaning up spilled sodas before you know it.");
        Talk("Cina", "I hope you're right.");
        Talk("Cina", "Since we're closed for the time being, we're not going to need this anymore.");
        // The reward announcement uses the one-argument overload, while the earlier narration
        // lines in this scene pass an empty speaker.
        Talk("Cthulhu got some Overpriced Candy. This accessory for Belsnickel boosts XP gains for the party.");
        // "Overpriced Candy" is the only Equipment name in this class announced with "some" rather
        // than "a".
        Equipment("Overpriced Candy");
        NextDay();
    }

    /// <summary>
    /// First cultist scene, step 26, with backgrounds 2600 to 2609. "Mysterious Sim" is shared by
    /// Cultist1 through Cultist3.
    /// </summary>
    public void Cultist1()
    {
        Story(26);
        StartFade();
        Song("Mysterious Sim");
        BG(2600);
        EndFade();
        Talk("", "Cthulhu decides to go to the assembly hall where a meeting is already in progress.");
        // The first line uses the speaker label "Leader", and later lines switch to "Rose" once
        // the name is given. These are two different strings passed to Talk.
        Talk("Leader", "Welcome everyone to this session of Cultists Anonymous. I'm your group leader, Rose Thalen.");
        // "Everyone" is used as a speaker label for group replies, repeated three times in this
        // scene.
        Talk("Everyone", "Hi, Rose!");
        Talk("Rose", "Remember, this is a place free from blame and censure. If you feel comfortable sharing, that's great. If you don't, that's okay too.");
        Talk("Rose", "The important thing is that you move at your pace.");
        Talk("Rose", "First order of business, do we have any new members?");
        BG(2601);
        Talk("", "All eyes turn towards Cthulhu.");
        BG(2602);
        Talk("Cthulhu Cocky", "Yes, it is I! The great Cthulhu! Bow down and worship me!");
        Talk("Everyone", "Hi, Cthulhu!");
        Talk("Rose", "Glad to have you here, Cthulhu. Now, I think I see another new face over there.");
        BG(2603);
        Talk("Bob", "Hi, Rose. My name is Bob and I've been cult-free for almost a year now.");
        BG(2604);
        Talk("Everyone", "Hi, Bob!");
        Talk("Rose", "That's wonderful to hear, Bob! I know everyone says that the first year is the hardest, but that's misleading. Every year is the hardest.");
        BG(2605);
        Talk("Rose", "I'm glad that you've chosen to come to our little organization. Everyone's family here.");
        BG(2606);
        // Each repeated group reply in this scene is its own Talk call with the same speaker and
        // nearly the same text.
        Talk("Cthulhu Unsure", "Wait a second. Did no one hear me? I'm Cthulhu!");
        Talk("Everyone", "Hi, Cthulhu!");
        BG(2607);
        Talk("Cthulhu Worry", "That's it? Normally, when I announce myself, people cower in fear, lose their minds, and become my abject slaves!");
        BG(2608);
        Talk("Rose", "That's not really our purpose here, Cthulhu.");
        Talk("Rose", "This is a safe place for ex-cultists to gather together and through our unique twelve step program, return to normality.");
        Talk("Cthulhu Surprise", "I don't understand.");
        Talk("Rose", "You don't have to. You're welcome to keep coming. The mere fact that you came today shows that you're ready to begin your own journey of healing.");
        Talk("", "Cthulhu leaves the assembly hall, thoroughly confused.");
        // The scene's only mid-scene fade wraps BG(2609), which precedes the two closing
        // one-argument Talk lines.
        StartFade();
        BG(2609);
        EndFade();
        Talk("Cthulhu stops by the mall and buys something. It fails to fill the void within.");
        Talk("Cthulhu got a Feather Pestle. This weapon for Baba gives her bonus chicken power at the start of combat.");
        // "Feather Pestle" matches the reward line directly above.
        Equipment("Feather Pestle");
        NextDay();
    }

    /// <summary>
    /// Second cultist scene, step 27, with backgrounds 2700 to 2709 and no fade after the opening.
    /// Its reward goes through Item, like PostOffice2 and SoupKitchen2.
    /// </summary>
    public void Cultist2()
    {
        Story(27);
        StartFade();
        Song("Mysterious Sim");
        BG(2700);
        EndFade();
        Talk("", "Cthulhu decides to return to the assembly hall. Another meeting of Cultists Anonymous is already in session.");
        // The escaped quotes embed the quoted phrases in Bob's line without ending the string.
        Talk("Bob", "It was all \"Fhtagn this\" and \"Fhtagn that.\" I just felt like there should be more for me in life.");
        Talk("Cthulhu Angry", "There isn't.");
        BG(2701);
        Talk("Bob", "I know everyone says Lord Cthulhu is going to come and devour our souls, but just look at him.");
        Talk("Bob", "Does that thing look like he's capable of devouring anyone's soul?");
        BG(2702);
        Talk("Cthulhu Cocky", "A temporary setback! As soon as I regain my power, I shall destroy the world!");
        BG(2703);
        Talk("Bob", "Please, Cthulhu. I'm trying to share here.");
        Talk("Rose", "No, this is good. Confronting your demons head-on is one of the best ways to release yourself from them.");
        BG(2704);
        Talk("Rose", "Now, Bob, is there anything you'd like to share with Cthulhu?");
        BG(2705);
        Talk("Bob", "I just feel like you've been lying to me all these years. Either devour the world or don't, but the constant empty promises are tiring.");
        Talk("Cthulhu Concern", "When I do devour the world, I'm going to eat you last.");
        BG(2706);
        Talk("Rose", "Now, now, Cthulhu. There's no need to be hateful.");
        Talk("Cthulhu Angry", "Look into my eyes.");
        BG(2707);
        Talk("Bob", "Not a chance! Recruit me into an eldritch cult, shame on you. Recruit me into an eldritch cult twice, shame on me.");
        Talk("Cthulhu Sad", "Things were so much easier in Innsmouth.");
        BG(2708);
        Talk("Rose", "Bob, I think you've made some important strides today. And Cthulhu, thank you for your ineffectual opposition. You've really made a difference.");
        Talk("Cthulhu Angry", "No! This can't be possible!");
        BG(2709);
        Talk("Rose", "Help yourself to a few cookies on your way out. Until next time, stay strong!");
        // Both closing lines use the one-argument Talk overload.
        Talk("Next to the cookies is a pile of books, magazines, and other reading materials. Cthulhu swipes one.");
        Talk("Cthulhu got a Manga. This item inflicts insanity on all enemies.");
        // Item is called in three scenes in this class, with ids 5, 3 and 12; this is the second
        // of them.
        Item(3);
        NextDay();
    }

    /// <summary>
    /// Third cultist scene, step 28, with backgrounds 2800 to 2806. It has a single non-player
    /// speaker, and every BG change happens without a fade.
    /// </summary>
    public void Cultist3()
    {
        Story(28);
        StartFade();
        Song("Mysterious Sim");
        BG(2800);
        EndFade();
        Talk("", "Cthulhu decides to return to the assembly hall. The only one there today is Rose.");
        Talk("Rose", "I was hoping you would show up today, Cthulhu.");
        BG(2801);
        Talk("Cthulhu Surprise", "Where's the rest of the group? Afraid that I'm going to cause them to relapse?");
        Talk("Rose", "Hardly. Your attempts so far have been pitiful at best.");
        BG(2802);
        Talk("Rose", "The Great Old Ones... old is right. The world has changed and they've been left behind.");
        BG(2803);
        Talk("Rose", "In the past, it was enough to just stare at someone and drive them insane with the incomprehensible terror of your mere existence.");
        BG(2804);
        Talk("Rose", "But today's modern cultists want more than just subserviousness and insanity. They want ten step plans and milestones. They want goals.");
        BG(2805);
        Talk("Rose", "We're really not that different, you and I. We both have our cults. I'm just better at gaining followers than you.");
        Talk("Cthulhu Thinking", "Who are you?");
        Talk("Rose", "Just a mortal who aspires to be something more. Someone even you could learn from.");
        BG(2806);
        // The closing narration passes an empty speaker, while the reward line after it uses the
        // one-argument overload.
        Talk("", "And with those words, she leaves the building, dropping a sword as she leaves.");
        Talk("You got a Crystal Sword. This weapon for Cthulhu also boosts his defense.");
        // "Crystal Sword" repeats the name from the reward line.
        Equipment("Crystal Sword");
        NextDay();
    }

    /// <summary>
    /// Final cultist scene, step 29, and the last of the three "Unbreaking Bonds" scenes that call
    /// Trophy(14). Its eight backgrounds run from 2900 to 2907.
    /// </summary>
    public void Cultist4()
    {
        Story(29);
        StartFade();
        Song("Unbreaking Bonds");
        BG(2900);
        EndFade();
        Talk("", "Cthulhu decides to return to the assembly hall, hopefully for the last time. Everyone is there.");
        Talk("Cthulhu Concern", "I would like to speak to the group, if I may.");
        BG(2901);
        Talk("Rose", "The floor is yours.");
        BG(2902);
        Talk("Cthulhu Sad", "Bob, I have to apologize to you. You're right. I've been a lot of hot air for all of your life.");
        Talk("Cthulhu Worry", "My actions have been unworthy of an Elder God. I've been a lot of talk and little action. And you deserve more in your choice of cultist adoration.");
        Talk("Bob", "Thank you, Cthulhu. It means a lot to me to hear you say this.");
        Talk("Cthulhu Happy", "When I do devour the world, I won't eat you last. I'll eat you first. And I hope at that point, you'll feel it in your heart to forgive and worship me.");
        Talk("Bob", "I'll try.");
        Talk("Cthulhu Happy", "That's all I can hope for.");
        BG(2903);
        Talk("", "The rest of the meeting goes on uneventfully. At the end, after everyone else has left, Rose approaches Cthulhu.");
        BG(2904);
        Talk("Rose", "What you did today with Bob was really special.");
        Talk("Cthulhu Angry", "Every word I spoke was a lie.");
        BG(2905);
        Talk("Rose", "I know. You've taken a great step in your progression as a cult figure today. Remember, use every tool at your disposal.");
        // Trophy(14) again immediately precedes the relationship narration. The id is the same
        // literal used in PostOffice4 and MovieTheater4.
        Trophy(14);
        Talk("", "Cthulhu senses that he has forged a lasting R'lyehtionship with the cultish leader, Rose!");
        BG(2906);
        Talk("Rose", "Here, take this. Let it remind you of the things you've learned here.");
        Talk("Cthulhu got a Fanatic Tentacle. This accessory for Cthulhu removes the defense penalty on the Berserk ability.");
        BG(2907);
        // The escaped quotes make the motto appear in quotation marks within Rose's line.
        Talk("Rose", "And always remember, \"Save Christmas, Destroy the World.\"");
        Talk("Cthulhu Happy", "I won't forget the lessons you've taught me.");
        Talk("Rose", "And who knows? If you pull this off, maybe even I will become one of your followers.");
        // The Equipment call follows the closing dialogue, so the reward is granted only after the
        // scene's last Talk call.
        Equipment("Fanatic Tentacle");
        NextDay();
    }

    /// <summary>
    /// First soup kitchen scene, step 30, with thirteen backgrounds from 3000 to 3012, the most of
    /// any scene here. It has no fade after the opening, and "City Sim" is shared with the post
    /// office scenes and SoupKitchen2.
    /// </summary>
    public void SoupKitchen1()
    {
        Story(30);
        StartFade();
        Song("City Sim");
        BG(3000);
        EndFade();
        Talk("", "Cthulhu decides to go to the soup kitchen.");
        Talk("Nuka", "Welcome, my brother, to our humble refuge to the downtrodden. Here, take this seat by the fire.");
        BG(3001);
        Talk("Cthulhu Happy", "Don't mind if I do!");
        BG(3002);
        Talk("Nuka", "Let me pour you out a bowl of stew. Give it a try - I made it myself.");
        BG(3003);
        Talk("Cthulhu Happy", "Hm... not bad. Has a bit of a kick. Yes, this will do.");
        Talk("Nuka", "Now, if you'll excuse me, I need to attend to the others.");
        BG(3004);
        Talk("Cthulhu Cocky", "Take your time! I'll just help myself to another bowl.");
        BG(3005);
        Talk("Crystal Surprise", "Cthulhu! What are you doing here?");
        Talk("Cthulhu Happy", "Just enjoying a comfy chair and good food at non-existent prices. What are you doing here?");
        BG(3006);
        Talk("Crystal Angry2", "I'm helping the poor and the needy! That's what this place is for, not for moochers like you.");
        Talk("Cthulhu Angry", "I'm no moocher! I'm just eating food without paying for it! That's good business sense!");
        BG(3007);
        Talk("Crystal Angry1", "That's the very definition of moochery, you big moochy moocher!");
        Talk("Cthulhu Concern", "Tread carefully. You wouldn't want to say anything you'll regret later.");
        BG(3008);
        Talk("Crystal Thinking", "I know just the solution here. You're going to pay back this establishment for the food you took.");
        Talk("Cthulhu Unsure", "Fine. How much can one bowl of soup cost? 10 dollars?");
        BG(3009);
        Talk("Crystal Grin", "They don't need money, they need volunteers. You're going to come back here tomorrow and help out!");
        Talk("Cthulhu Unsure", "Cthulhu help out for free? That's ridiculous.");
        BG(3010);
        Talk("Crystal Evil Grin", "Show up here again or else I'm crashing this game!");
        BG(3011);
        Talk("Cthulhu Angry", "You wouldn't dare!");
        // This line is dialogue only; nothing in the scene indexes an array.
        Talk("Crystal Evil Grin", "Oh wouldn't I? I add one array out of bounds error and this whole videogame will end. Saves deleted. Game over.");
        BG(3012);
        Talk("Cthulhu", "Fine. For the good of the players, I will give in to your ridiculous demands.");
        // One-argument Talk line whose escaped quotes put the sign's text in quotation marks.
        Talk("Cthulhu sees a pile of clothing next to a \"Take me\" sign.");
        Talk("Cthulhu got a Fur Tunic. This armor for Cthulhu defends against the cold.");
        // "Fur Tunic" is granted by name, matching the announcement line above.
        Equipment("Fur Tunic");
        NextDay();
    }

    /// <summary>
    /// Second soup kitchen scene, step 31, with backgrounds 3100 to 3109 and no fade after the
    /// opening. Its reward goes through Item by numeric id.
    /// </summary>
    public void SoupKitchen2()
    {
        Story(31);
        StartFade();
        Song("City Sim");
        BG(3100);
        EndFade();
        Talk("", "Cthulhu decides to go back to the soup kitchen.");
        Talk("Crystal Smile1", "There you are! I had my doubts at first, but I knew you'd come through in the end.");
        Talk("Cthulhu Concern", "Blackmail does have that effect.");
        BG(3101);
        Talk("Crystal Smile2", "It's not blackmail if it's for a good cause. Now let's get to serving some stew! Here's our first visitor.");
        BG(3102);
        Talk("Cthulhu Happy", "One scoop of soup for you. One scoop for me. One for you, two for me. Hey, this is fun!");
        BG(3103);
        Talk("Crystal Angry2", "That's not the way this works! No scoops for you until we're done!");
        Talk("Cthulhu Cocky", "Can't charitably give on an empty stomach!");
        BG(3104);
        Talk("Crystal Angry1", "There's not going to be any left for anyone else if you don't stop!");
        Talk("Cthulhu Concern", "Their fault for not coming sooner.");
        Talk("Cthulhu Thinking", "Besides, we can just magic up some more stew. Fhtagn ngathf!");
        BG(3105);
        Talk("Cthulhu Laugh", "See! More stew!");
        Talk("Crystal Distraught", "You can't possibly expect to serve this glop to needy individuals. Is this even meat?");
        Talk("Cthulhu Cocky", "It's practically meat.");
        Talk("Cthulhu Thinking", "Besides, you said it yourself. These people are needy. They can't afford to be picky.");
        Talk("Crystal Concern", "That's not the point. This place gives out only the best. I'm afraid if we served these people your stew, they'd pass out.");
        Talk("Cthulhu Cocky", "It's proven to be non-lethal in 5 out of 9 clinical trials.");
        BG(3106);
        Talk("Crystal Evil Grin", "If it's so safe, you eat it.");
        BG(3107);
        Talk("Cthulhu Unsure", "No, I couldn't possibly. I'm trying to watch my figure.");
        BG(3108);
        Talk("Crystal Certain", "Just go home. I was a fool to think that you'd learn anything from this experience.");
        BG(3109);
        Talk("Cthulhu Happy", "I hope this has been a valuable lesson for you. Never teach me anything.");
        Talk("Cthulhu Laugh", "I think I'll just take a little soup to go before I leave.");
        // The reward announcement uses the one-argument Talk overload, like the other reward lines
        // in this class.
        Talk("Cthulhu got Warm Soup. This item regenerates HP.");
        // This is the third and last Item call here. As with the others, the id is a bare number
        // and is not derived from the announced name.
        Item(12);
        NextDay();
    }

    /// <summary>
    /// Candy shop scene, step 32, the highest Story number in this class, with backgrounds 3200 to
    /// 3209. It has no fade after the opening, and most background changes fall between single
    /// dialogue lines.
    /// </summary>
    public void CandyShop1()
    {
        Story(32);
        StartFade();
        Song("Upbeat Sim");
        BG(3200);
        EndFade();
        Talk("", "Cthulhu decides to go to the gingerbread house candy shop.");
        Talk("", "Inside the candy shop, there are countless shelves filled with chocolates and caramels, all formed into the most elaborate shapes.");
        Talk("", "Crystal is already here.");
        Talk("Crystal Surprise", "Why if it isn't Cthulhu! I didn't fancy you as someone with a sweet tooth.");
        Talk("Cthulhu Happy", "I have been known to eat the occasional caramel apple when suffering souls weren't available for munching.");
        Talk("Crystal Grossed", "I'll pretend I didn't hear that.");
        Talk("Crystal Grin", "My favorite dessert here is the shaved ice with fruit and chocolate shavings. Delicious and refreshing.");
        BG(3201);
        Talk("", "Crystal buys two bowls of the aforementioned dessert and hands one to Cthulhu.");
        BG(3202);
        Talk("Crystal Laugh", "Bon appetit!");
        BG(3203);
        Talk("", "Cthulhu cautiously tries the contents of his bowl, then with more energy gulps the rest down.");
        Talk("Crystal Surprise", "Good isn't it? There's something about the way they prepare it here that really pulls out the flavours and... hey!");
        BG(3204);
        Talk("", "Cthulhu grabs Crystal's bowl and devours the entire contents in one fell swoop.");
        BG(3205);
        Talk("Cthulhu Cocky", "You were taking so long, I didn't think you wanted it.");
        BG(3206);
        Talk("Crystal Angry1", "We just got them!");
        BG(3207);
        Talk("Crystal Uncertain", "...At least you enjoyed them.");
        BG(3208);
        Talk("Cthulhu Unsure", "They were okay, I guess.");
        BG(3209);
        Talk("Crystal Distraught", "Grrr...");
        // One-argument Talk line used as a stage direction before the reward announcement.
        Talk("A glitch in the game occurs and suddenly Cthulhu has a new piece of equipment.");
        Talk("Cthulhu got a Spiffy Coat. This armor for Belsnickel taunts enemies into attacking him.");
        // "Spiffy Coat" matches the announcement above. As in every scene here, the Equipment or
        // Item call is second to last, with NextDay() after it.
        Equipment("Spiffy Coat");
        NextDay();
    }
}
