/*
 * Plays a set of story scenes as public methods on the partial RxEvents MonoBehaviour. Each scene
 * is a fixed, linear list of calls to helpers declared elsewhere in the class. A typical scene
 * opens with Story and places its Song and first BG call between StartFade and EndFade. It then
 * runs Talk lines mixed with further BG calls, grants a reward through Equipment or Item, and
 * finishes with NextDay. Three scenes instead end in ChoiceBox, which is passed sibling methods as
 * handlers; each handler shown here has its own ending, reward and NextDay. Scenes come in pairs
 * with consecutive Story arguments, such as 47 for Paws1 and 48 for Paws2.
 */
using UnityEngine;
using System.Linq;

public partial class RxEvents : MonoBehaviour {

    /// <summary>
    /// Runs as one straight sequence with no branch, so the calls execute in the order written.
    /// Moving a BG call changes which Talk lines come after it.
    /// </summary>
    public void CandyShop2() {
        // Story is the first call in every method here that starts a scene. This one passes 33,
        // one below the 34 in Caroling1.
        Story(33);
        // StartFade and EndFade wrap the Song call and the first BG call, so the opening setup
        // sits between them. Later BG calls in this scene are made with no fade around them.
        StartFade();
        Song("Upbeat Sim");
        // The BG values in this scene rise from 3300 to 3308 and share their leading digits with
        // Story(33). Every scene in this file follows the same pairing of BG values to its Story
        // number.
        BG(3300);
        EndFade();
        // Narration passes string.Empty as the first argument, and spoken lines pass a speaker
        // string. The same character appears under several speaker strings, such as Cthulhu Unsure
        // and Cthulhu Cocky, which differ only by their trailing word.
        Talk(string.Empty, "Cthulhu decides to go to the gingerbread house candy shop.");
        Talk(string.Empty, "This time, he finds Baba Yaga there.");
        Talk("Baba Grin", "Hey, boss! You're just in time!");
        Talk("Cthulhu Unsure", "Just as I planned! Um, just in time for what?");
        BG(3301);
        Talk("Baba Smile2", "The shop is having a sale! For ten minutes, you can eat all the gingerbread off the walls you want.");
        BG(3302);
        Talk("Baba Laugh", "And the best part? The house rebuilds itself after every bite.");
        BG(3303);
        Talk("Cthulhu Cocky", "Challenge accepted. I will eat the gingerbread off this house so quickly that the regenerative effects won't be able to keep up!");
        BG(3304);
        Talk("Baba Laugh", "Ooh, sounds fun! I'll race ya!");
        Talk("Cthulhu Cocky", "Your mouth hardly looks big enough to compete with me.");
        Talk("Baba Determined", "Cluck-Cluck will help!");
        BG(3305);
        Talk("Cluck Cluck", "Bagawk!");
        Talk("Cthulhu Cocky", "Even with the chicken's aid, my eating prowess will still reign supreme! Gulp!");
        BG(3306);
        Talk("Baba Concern2", "Hey, no fair getting a head start! Come on, Cluck-Cluck! Let's go!");
        Talk("Cluck Cluck", "Bagawk!");
        BG(3307);
        Talk(string.Empty, "Cthulhu, Baba, and Cluck-Cluck devour the walls with gusto, but their combined assault is no match for the house's regeneration powers.");
        Talk("Cthulhu Sad", "Must... eat... faster...");
        Talk("Baba Sad", "This feast never ends!");
        Talk("Cluck Cluck", "Bagawk!");
        BG(3308);
        Talk("Cthulhu Sad", "Enough! This failure is not my fault. With my full power, I would devour this wall in one bite!");
        Talk("Baba Cocky1", "You show that wall who's boss, boss!");
        Talk("Cthulhu Cocky", "My resolve is hardened! I must save Christmas so I can regain my powers, destroy the world, and eat this gingerbread house!");
        // Every "Cthulhu got" line in this file uses the single-argument Talk overload, not the
        // two-argument form with an empty first string. Some other narration uses it too, like
        // this line.
        Talk("Before leaving, Cthulhu decides to buy some candy.");
        Talk("Cthulhu got Chocolate Candy. This accessory for Belsnickel boosts his healing capabilities.");
        // The announcement text and this argument are separate literals, so renaming the item
        // means editing both. Here Equipment comes right after the announcement, as in most
        // scenes.
        Equipment("Chocolate Candy");
        // NextDay is the final call of every scene and handler in this file that does not end in
        // ChoiceBox. It always comes after the reward call.
        NextDay();
    }

    /// <summary>
    /// Opens the beach scene but does not end the day itself: there is no reward and no NextDay in
    /// this method. Each of the three Jolliness A handlers passed to ChoiceBox makes both calls.
    /// </summary>
    public void Umi1() {
        Story(38);
        StartFade();
        Song("Upbeat Sim");
        BG(3800);
        EndFade();
        Talk(string.Empty, "Cthulhu decides to spend his day at the beach.");
        // ChoiceBox receives a prompt followed by three label and handler pairs. Each handler here
        // is a parameterless void method of this class passed as a method group. The outcome is
        // the same whichever option is picked: all three handlers finish with BG(3811), the same
        // two night lines, Equipment("Aqua Cloak") and NextDay.
        ChoiceBox("Whatcha going to do?", "Make a sand castle.", JollinessASand, "Swim in the ocean", JollinessAOcean, "Play Volleyball", JollinessAVolleyball);
    }

    /// <summary>
    /// The BG values split by branch: 3801 to 3803 belong to the sand castle path, 3804 to 3806 to
    /// the ocean path and 3807 to 3810 to volleyball. All three share 3811 for the night ending.
    /// </summary>
    public void JollinessASand() {
        BG(3801);
        Talk(string.Empty, "Cthulhu decides to build a sand castle.");
        Talk(string.Empty, "What starts as a simple structure made of sand quickly turns into a miniature representation of R'lyeh with all the horrors that entails.");
        BG(3802);
        Talk(string.Empty, "However, non-euclidean space is still no match for the relentless waves of the harsh sea. The sand-based model of R'lyeh crumbles into nothingness.");
        Talk("Cthulhu Cocky", "The nothingness of the void! Surely, nothingness is even more terrifying than something!");
        Talk(string.Empty, "No, it's really just a destroyed sandcastle. Sorry.");
        BG(3803);
        Talk(string.Empty, "Cthulhu decides to rebuild the destroyed structure further away from water.");
        Talk("Cthulhu Happy", "The next visitor to this beach is going to have their mind blown when they see the majesty of my sand work!");
        // The fade pair around BG(3811) starts the ending block, which is copied word for word in
        // JollinessAOcean and JollinessAVolleyball. A change to the night text or to the Aqua
        // Cloak reward must be made in all three methods, or the branches will differ.
        StartFade();
        BG(3811);
        EndFade();
        Talk(string.Empty, "As night falls, Cthulhu returns home from his day at the beach.");
        Talk("Cthulhu finds a package on his front door. The previous resident must have ordered something a long time ago and forgotten to change the address.");
        Talk("Cthulhu got an Aqua Cloak. This accessory for Crystal boosts ice damage.");
        Equipment("Aqua Cloak");
        NextDay();
    }

    public void JollinessAOcean() {
        // This swimming path uses BG 3804 through 3806 before reaching the same night ending as
        // the other two beach branches.
        BG(3804);
        Talk(string.Empty, "Cthulhu decided to swim in the ocean.");
        Talk("Cthulhu Laugh", "Don't worry, my tunic doubles as a swimsuit! The world is not ready for Eldritchian skinny dipping!");
        Talk(string.Empty, "You've got that right.");
        Talk(string.Empty, "The chill of the ocean and the strong waves are no match for Cthulhu's mighty body.");
        Talk("Cthulhu Happy", "Even the ocean trembles at my presence!");
        BG(3805);
        Talk(string.Empty, "While swimming, Cthulhu discovers a message in a bottle.");
        Talk("Cthulhu Surprise", "What's this?");
        BG(3806);
        Talk(string.Empty, "Safely on the shore, Cthulhu shatters the bottle and reads the message.");
        Talk("Cthulhu Happy", "How cute. Stranded on a desert island, the small boy of this message only wants Santa to send him a puppy...");
        // This line finishes the sentence started by the previous Talk call, so the two calls must
        // stay next to each other and in this order.
        Talk("Cthulhu Laugh", "an electric generator, five videogame consoles, an Ultra Hyper Mega TV, a walk-in freezer, a lifetime supply of ice cream, and a baseball cap.");
        Talk("Cthulhu Happy", "I would have asked to be rescued, but he's really trying to make the best of a bad situation.");
        Talk(string.Empty, "Cthulhu's heart is filled with the spirit of Christmas.");
        Talk("Cthulhu Angry", "Hey, don't go putting stuff in my heart! That's off limits!");
        // From here to NextDay this method matches JollinessASand and JollinessAVolleyball line
        // for line.
        StartFade();
        BG(3811);
        EndFade();
        Talk(string.Empty, "As night falls, Cthulhu returns home from his day at the beach.");
        Talk("Cthulhu finds a package on his front door. The previous resident must have ordered something a long time ago and forgotten to change the address.");
        Talk("Cthulhu got an Aqua Cloak. This accessory for Crystal boosts ice damage.");
        Equipment("Aqua Cloak");
        NextDay();
    }

    public void JollinessAVolleyball() {
        // Four BG calls, 3807 through 3810, fall between short lines in quick succession before
        // the shared night ending.
        BG(3807);
        Talk(string.Empty, "Cthulhu decides to play volleyball. Lacking a net, ball, or indeed, other players, this is indeed an extreme undertaking.");
        Talk("Cthulhu Cocky", "Nothing is too difficult for the mighty Cthulhu!");
        BG(3808);
        Talk(string.Empty, "Using a combination of wet and dry sand, Cthulhu crafts an ungainly looking ball.");
        Talk("Cthulhu Thinking", "Now if I launch the ball high up in the air, that will provide enough time for me to return the serve.");
        Talk(string.Empty, "This won't work.");
        BG(3809);
        Talk("Cthulhu Angry", "Silence! Here goes!");
        BG(3810);
        Talk(string.Empty, "Splat!");
        Talk(string.Empty, "Upon impact with Cthulhu's fist, the ball of sand explodes into its component sand molecules.");
        Talk("Cthulhu Angry", "I never did like volleyball much anyway.");
        // This is the third copy of the shared beach ending. Keep its text and its Equipment
        // string in step with the other two branches.
        StartFade();
        BG(3811);
        EndFade();
        Talk(string.Empty, "As night falls, Cthulhu returns home from his day at the beach.");
        Talk("Cthulhu finds a package on his front door. The previous resident must have ordered something a long time ago and forgotten to change the address.");
        Talk("Cthulhu got an Aqua Cloak. This accessory for Crystal boosts ice damage.");
        Equipment("Aqua Cloak");
        NextDay();
    }

    public void Dacre1() {
        // Story(41) here pairs with Story(42) in Dacre2, the second park scene with the same
        // character.
        Story(41);
        StartFade();
        Song("City Sim");
        BG(4100);
        EndFade();
        Talk(string.Empty, "Cthulhu decides to spend the day at the park.");
        Talk(string.Empty, "He sees an old man feeding the birds. The old man gestures to Cthulhu.");
        // Trophy(12) is placed where a new character is introduced. The same argument, 12, appears
        // in Dacre1, October1, Paws1 and Umi2, each time at that character's first appearance in
        // the scene.
        Trophy(12);
        BG(4101);
        Talk("Dacre", "I sense an old soul in you. Would you like to join me? I still have some birdseed left.");
        BG(4102);
        Talk("Cthulhu Angry", "The great Cthulhu feeds no birds! If anything the birds feed Cthulhu.");
        BG(4103);
        Talk("Dacre", "My name is Dacre. I was once a cleric at the local temple, but I've been retired for many years now. I still have a few tricks up my sleeve though.");
        Talk("Cthulhu Worry", "I didn't ask for your life story, old man.");
        Talk("Dacre", "And yet, I've given it to you. I feel a connection between us, however faint it may be. Tell me, what brings you to Christmas Land.");
        Talk(string.Empty, "Cthulhu explains to the old man how he lost his power and is seeking to regain it by rescuing Santa Claus.");
        BG(4104);
        Talk("Dacre", "Hohoho, Santa Claus himself. You know, some people have even told me that I resemble the man himself.");
        Talk("Cthulhu Unsure", "I don't see it.");
        BG(4105);
        Talk("Dacre", "And once you regain your powers, what do you intend to do?");
        Talk("Cthulhu Cocky", "Destroy the world. Enslave humanity. The usual.");
        Talk("Dacre", "For all our sakes, I hope you never succeed then.");
        Talk("Dacre", "You're an interesting individual, Cthulhu. If you ever want to talk, I spend most of my days here.");
        Talk("Dacre", "Here, take this. Enjoy.");
        // The reward is announced after Dacre's last line and then granted at once with
        // Equipment("Odd Candy").
        Talk("Cthulhu got Odd Candy. This accessory for Belsnickel boosts his speed and ailment power.");
        Equipment("Odd Candy");
        NextDay();
    }

    public void October1() {
        // Story(44) pairs with Story(45) in October2. Inside the opening fade, BG is called before
        // Song here, the reverse of CandyShop2.
        Story(44);
        StartFade();
        BG(4400);
        Song("Mysterious Sim");
        EndFade();
        Talk(string.Empty, "Cthulhu decides to spend his day at the Christmas Land graveyard.");
        Talk(string.Empty, "Many of the tombstones have holly wreaths placed in front of them. Candy canes are also a frequent occurrence.");
        Talk(string.Empty, "Cthulhu decides to read a few of the messages on the gravestones.");
        // Each epitaph gets its own BG call, 4401 through 4406, placed just before its Talk line.
        // Adding an epitaph means adding a BG value to that run and shifting the later ones (4407
        // onward) if they must stay in sequence.
        BG(4401);
        Talk(string.Empty, "Melinda Grealand. First victim of the great Winter Uprising of 2010. Trampled to death by a horde of cyber-elves.");
        BG(4402);
        Talk(string.Empty, "Gotelieb Azdaman. Beloved son, father, uncle, nephew, cousin, step-cousin, boyfriend, penpal, chiropractor, and radiologist.");
        BG(4403);
        Talk(string.Empty, "Alfwin Ors. In the end, he did not win. In the end, the end was him.");
        BG(4404);
        Talk(string.Empty, "Teresa Tes. If we could have one more moment with you, we'd ask you what the wifi password was.");
        BG(4405);
        Talk(string.Empty, "Sander Leche. Remember to put a funny message here before the game ships.");
        BG(4406);
        Talk(string.Empty, "Hiroki Smith. A lesson to us all. That lesson being to never spook a reindeer while standing within kicking distance.");
        Talk(string.Empty, "Cthulhu tires of reading the gravestone messages.");
        BG(4407);
        Talk(string.Empty, "Cthulhu sees a woman in a purple dress kneeling in front of a large tombstone.");
        // This Trophy(12) call comes before the choice, so it runs whichever option is taken
        // afterward.
        Trophy(12);
        // Like Umi1, this scene hands off to ChoiceBox and calls no NextDay itself.
        // CraftinessAApproach and CraftinessAAlone both reach the same BG(4411) and BG(4412)
        // ending and the Rotten Egg reward, so the outcome does not depend on which of them runs.
        ChoiceBox("Whatcha going to do?", "Approach the woman.", CraftinessAApproach, "Leave her alone.", CraftinessAAlone, string.Empty, TestEvent);
    }

    public void CraftinessAApproach() {
        // The approach path uses BG(4408) only. The values 4409 and 4410 belong to
        // CraftinessAAlone, and both paths meet at 4411.
        BG(4408);
        Talk(string.Empty, "Cthulhu approaches the woman, but when she sees him, she runs off.");
        BG(4411);
        Talk(string.Empty, "Maybe if you returned to the graveyard another day, you'd be able to talk to her.");
        BG(4412);
        // Sound is called before the Talk line that describes the egg, so the cue comes ahead of
        // the text. CraftinessAAlone keeps the same order.
        Sound("EggPlop");
        Talk("Next to one of the gravestones, Cthulhu sees a chicken laying an egg... badly.");
        Talk("Cthulhu got a Rotten Egg. This accessory for Baba boosts her poison damage.");
        Equipment("Rotten Egg");
        NextDay();
    }

    public void CraftinessAAlone() {
        // The stay-back path uses BG(4409) and BG(4410), the two values the approach path skips.
        BG(4409);
        Talk(string.Empty, "Cthulhu watches her from afar with his eagle-like eyes. It looks like she has been crying recently.");
        BG(4410);
        Talk(string.Empty, "Before long, the woman stands up and walks away.");
        // From BG(4411) to NextDay this body matches CraftinessAApproach line for line. Changes to
        // the hint, the sound or the reward belong in both methods.
        BG(4411);
        Talk(string.Empty, "Maybe if you returned to the graveyard another day, you'd be able to talk to her.");
        BG(4412);
        Sound("EggPlop");
        Talk("Next to one of the gravestones, Cthulhu sees a chicken laying an egg... badly.");
        Talk("Cthulhu got a Rotten Egg. This accessory for Baba boosts her poison damage.");
        Equipment("Rotten Egg");
        NextDay();
    }

    public void Paws1() {
        // Story(47) pairs with Story(48) in Paws2, which continues this rescue story.
        Story(47);
        StartFade();
        BG(4700);
        Song("City Sim");
        EndFade();
        Talk(string.Empty, "Cthulhu decides to go to the pet store.");
        Talk("Owner", "You look like a discerning individual. Can I interest you in a pomeranian? A shiba inu? An iriomote cat?");
        Talk("Cthulhu Angry", "I am just browsing. Leave me be, feeble mortal, before I cause your brain to leak out of your ears.");
        BG(4701);
        Talk(string.Empty, "The owner decides now is a good time to tidy up other parts of the store.");
        Talk("Paws", "Cthulhu? Is that you?");
        // Unlike the other three Trophy(12) calls, this one comes after the new character has
        // already spoken one line.
        Trophy(12);
        BG(4702);
        Talk("Cthulhu Happy", "Paws! What are you doing here?");
        BG(4703);
        Talk("Paws", "Ultharian slave traders caught me when I was separated from the rest of my crew. Several transactions later, I ended up here.");
        Talk("Paws", "They've been injecting me with a drug that suppresses my powers so I'm not able to break out myself. Please, you have to help me!");
        Talk("Cthulhu Cocky", "What's in it for me?");
        Talk("Paws", "The satisfaction of helping out an alien in need?");
        BG(4704);
        Talk("Cthulhu Thinking", "You're going to have to try a lot harder than that.");
        BG(4705);
        Talk("Paws", "I'm locked up in a cat cage! I don't exactly have a lot to barter with!");
        BG(4706);
        Talk("Cthulhu Happy", "You know what I want.");
        Talk("Paws", "No. You wouldn't.");
        Talk("Cthulhu Cocky", "I would.");
        BG(4707);
        Talk("Paws", "The Ultharian attachable ears have been a holy relic in my family for generations.");
        Talk("Cthulhu Happy", "And I want them.");
        Talk("Paws", "No, that's non-negotiable. There has to be something else you want.");
        Talk("Cthulhu Unsure", "Can you restore my power? I didn't think so.");
        Talk("Paws", "Please, be reasonable!");
        Talk("Cthulhu Laugh", "When have I ever been reasonable?");
        BG(4708);
        Talk("Paws", "Fine, take them.");
        // The reward is announced here, in the middle of the conversation. The matching Item(13)
        // call waits until just before NextDay, after the rest of the dialogue.
        Talk("Cthulhu got the Cat Ears. This item can inflict charm on an enemy.");
        Talk("Paws", "Now, come on and get me out of here.");
        BG(4709);
        Talk("Cthulhu Happy", "I'm not really feeling it today. Maybe next time.");
        BG(4710);
        Talk("Paws", "You squid brained old one! Get back here!");
        Talk(string.Empty, "Cthulhu leaves the pet store.");
        // Item takes a number, while every Equipment call in this file takes a name string. This
        // is the only Item call here, and the only reward in the file that does not go through
        // Equipment.
        Item(13);
        NextDay();
    }

    public void Caroling1() {
        // This group scene has no branch and uses the Baba, Belsnickel and Crystal speaker strings
        // alongside Cthulhu. Story(34) places it between CandyShop2 at 33 and Caroling2 at 35.
        Story(34);
        StartFade();
        Song("Mysterious Sim");
        BG(3400);
        EndFade();
        Talk("Cthulhu Happy", "Everybody, I've decreed that we shall go caroling!");
        BG(3401);
        Talk("Crystal Grin", "Cthulhu, you manage to surprise me every day! Why, I do believe you're starting to pick up on the Christmas spirit!");
        BG(3402);
        Talk("Baba Grin", "I love to sing, boss! This'll be fun!");
        BG(3403);
        Talk("Belsnickel Thinking", "Ah, I remember my first night of caroling. Uggo had caught a sabertooth for the tribe so everyone was in especially good spirits.");
        Talk("Belsnickel Smile1", "We sang and sang and sang all night. It didn't even matter that fire hadn't been invented yet. Everyone was warmed by the singing.");
        BG(3404);
        Talk("Cthulhu Happy", "I've taken the liberty of preparing materials for everyone. Here's your requisite Elizabethan attire.");
        Talk("Baba Thinking", "This dress is so fluffy. It doesn't have any chicken feathers in it, right?");
        BG(3405);
        Talk("Cthulhu Happy", "And here's everyone's hymn book. I've taken great care in selecting Christmas carols that will suit each individual's vocal range.");
        BG(3406);
        Talk("Belsnickel Surprise", "These songs... I'm afraid I'm unfamiliar with this language.");
        Talk("Crystal Uncertain", "I can't make sense of any of this.");
        BG(3407);
        Talk("Cthulhu Laugh", "That's because they're written in the ancient R'lyehian script. Don't worry, it's a phonetic language. You'll have it mastered in no time.");
        Talk("Belsnickel Unsure", "I'm not sure about this...");
        BG(3408);
        Talk("Crystal Concern", "No, let's give it a try. Cthulhu has been so gracious in accepting the caroling tradition that the least we can do is meet him halfway.");
        BG(3409);
        // Several Talk lines follow here with no BG call, so they all run after BG(3409) until the
        // fade around BG(3410).
        Talk(string.Empty, "Under Cthulhu's tutelage, the group practices the first few songs in the hymn books until they feel confident that they can repeat them.");
        Talk("Baba Grossed", "My tongue feels funny.");
        Talk("Belsnickel Freaked", "I have the strangest craving for sludge.");
        Talk("Crystal Uncertain", "Are you sure we're singing these correctly?");
        Talk("Cthulhu Happy", "You're doing marvelously. Now, go home and practice tonight and tomorrow and in two days, we'll be ready for action.");
        Talk(string.Empty, "Everyone heads to their respective homes.");
        // This mid-scene fade pair wraps a single BG call with no Song call. The beach endings
        // follow the same pattern, and this method makes no second Song call.
        StartFade();
        BG(3410);
        EndFade();
        Talk("Cthulhu Laugh", "Mwahahahaha! Everything is going according to plan!");
        // The reward comes from a single-argument narration line followed by the announcement.
        // Equipment("Present Wand") then follows at once.
        Talk("Cthulhu decides to order a baton to help him better conduct music. When it arrives, it turns out to actually be a weapon.");
        Talk("Cthulhu got a Present Wand. This weapon for Crystal boosts the effectiveness of using items.");
        Equipment("Present Wand");
        NextDay();
    }

    public void Caroling2() {
        // The sequel to Caroling1. Besides the opening fade, it has two mid-scene fade pairs,
        // around BG(3503) and BG(3507), which mark the moves between houses.
        Story(35);
        StartFade();
        Song("Mysterious Sim");
        BG(3500);
        EndFade();
        Talk(string.Empty, "The night has arrived for Cthulhu and the others to go caroling.");
        Talk("Cthulhu Happy", "How's my little singing troupe? Did everyone practice like I told them?");
        Talk("Baba Evil Eyes", "Every night, boss!");
        Talk("Belsnickel Evil Eyes", "Sadly, yes. I know it's just words, but I feel so dirty saying them, like each word is a swear.");
        Talk("Crystal Worry", "I'm not so sure about this. We'd better just stick with the regular songs.");
        BG(3501);
        Talk("Cthulhu Sad", "Really? After I've tried to embrace your customs, you're going to insult my native tongue so? Maybe we shouldn't even go caroling!");
        Talk("Crystal Worry", "No, no, it's fine. We'll do it your way.");
        BG(3502);
        Talk("Cthulhu Happy", "That's better! Let's head to the first house.");
        StartFade();
        BG(3503);
        EndFade();
        Talk(string.Empty, "Cthulhu knocks on the door of the house. The inhabitants therein look surprised to see him, but don't immediately slam the door, screaming in terror.");
        Talk("Cthulhu Happy", "Christmas greetings, fellow mortals! We'd like to serenade you with a selection of Christmas hymns from the underwater city of R'lyeh.");
        BG(3504);
        Talk("Cthulhu Cocky", "Everyone, like we practiced! One, two, three, go!");
        // The chant lines are plain string literals. Their apostrophes need no escaping inside a
        // C# double-quoted string.
        Talk("Cthulhu Silly", "Ph'nglui mrsan'fl R'lyeh S'anta grph'fla fhtagn.");
        Talk("Crystal Worry", "Ph'nglui mrsan'fl R'lyeh S'anta masaaglahk mranaga'ck.");
        Talk("Baba Evil Eyes", "S'anta S'anta S'anta glp glp gl'ka.");
        Talk("Belsnickel Evil Eyes", "Ph'nglu R'lyeh S'anta glp gl'ka gl'arg.");
        BG(3505);
        Talk(string.Empty, "The listeners stare in stunned silence for a long moment and then open their mouths.");
        Talk("People", "Ph'nglui mglw'nafh Cthulhu R'lyeh wgah'nagl fhtagn.");
        Talk("Crystal Angry1", "Cthulhu! Has this all just been a recruitment drive for new followers for your cult?");
        Talk("Cthulhu Unsure", "Maybe.");
        Talk("Crystal Certain", "You have to turn them back! Now!");
        Talk("Cthulhu Angry", "Why? They're happier now.");
        Talk(string.Empty, "The man who opened the door is somehow drooling from both his mouth and both eyeballs.");
        Talk("Crystal Distraught", "Turn them back NOW!");
        Talk("Cthulhu Sad", "Fine. You're no fun.");
        BG(3506);
        Talk("Cthulhu Unsure", "There. Are you happy?");
        Talk("Crystal Grin", "Not until we get you to sing some actual Christmas carols!");
        Talk(string.Empty, "Crystal drags Cthulhu from door to door singing real Christmas carols.");
        StartFade();
        BG(3507);
        EndFade();
        Talk(string.Empty, "The people at the last house are so impressed with Cthulhu's singing, that they give him a present.");
        // Unlike most scenes in this file, four Talk lines sit between this announcement and the
        // Equipment("Faberge Egg") call, which waits until just before NextDay.
        Talk("Cthulhu got a Faberge Egg. This accessory for Baba boosts her stats.");
        BG(3508);
        Talk("Crystal Pensive", "I hope you've learned your lesson.");
        Talk("Baba Thinking", "Humans are easy to enslave with the right song?");
        Talk("Cthulhu Happy", "If you sing well, people give you stuff?");
        Talk("Crystal Evil Grin", "DON'T MESS WITH ME WHEN IT COMES TO CHRISTMAS!");
        Equipment("Faberge Egg");
        NextDay();
    }

    public void Paws2() {
        // Story(48) follows the 47 in Paws1. This scene has the longest BG run in the file, 4800
        // through 4815, and the last value sits inside a fade pair.
        Story(48);
        StartFade();
        Song("City Sim");
        BG(4800);
        EndFade();
        Talk(string.Empty, "Cthulhu decides to go back to the pet store.");
        BG(4801);
        Talk(string.Empty, "Upon seeing Cthulhu enter, the shopkeeper moves to help another customer.");
        BG(4802);
        Talk("Paws", "Cthulhu, you came back for me!");
        BG(4803);
        Talk("Cthulhu Happy", "Of course, I did. I wasn't about to leave an old ally of mine from the Trans-Galactic Madness Wars locked up in a pet store.");
        Talk("Paws", "I knew I could count on you.");
        Talk("Cthulhu Cocky", "Now about that payment...");
        BG(4804);
        Talk("Paws", "I already gave you what you wanted.");
        BG(4805);
        Talk("Cthulhu Cocky", "I want more.");
        Talk("Paws", "Fine, you win.");
        BG(4806);
        Talk("Cthulhu Laugh", "Just the words I wanted to hear. Now where is the owner of this dump? Ah, there she is.");
        BG(4807);
        Talk("Cthulhu Concern", "The Ultharian comes with me?");
        Talk("Owner", "The what?");
        // This call passes the bare speaker string Cthulhu with no trailing word. Dacre2 and
        // October2 do the same elsewhere.
        Talk("Cthulhu", "The green kitty.");
        BG(4808);
        Talk("Paws", "Not a kitty.");
        BG(4809);
        Talk("Owner", "I should have known such a unique individual as yourself would be attracted to such quality. Now let's talk payment plans.");
        Talk("Cthulhu Concern", "I think not. The cat's a friend of mine and you will release it into my custody immediately.");
        BG(4810);
        Talk("Owner", "Now, just a minute. That cat cost me quite a pretty penny to acquire. I can't just give it away for free! I've got a business to run here.");
        BG(4811);
        Talk("Cthulhu Silly", "Look at my face.");
        Talk("Cthulhu Happy", "Now how much are you going to charge me for the cat?");
        BG(4812);
        Talk("Owner", "Ph'nglui mglw'nafh Cthulhu R'lyeh wgah'nagl fhtagn.");
        BG(4813);
        Talk("Cthulhu Happy", "That's better. Come on, Paws. Let's get out of here.");
        BG(4814);
        Talk(string.Empty, "Cthulhu and Paws exit the pet shop.");
        // The fade pair around BG(4815) moves the scene outside. The remaining dialogue runs with
        // no further BG call.
        StartFade();
        BG(4815);
        EndFade();
        Talk("Paws", "You have no idea how good it feels to be out of that place.");
        Talk("Paws", "Once that poison is out of my system and my powers return, I'll contact a friend to come pick me up from this backwards planet.");
        Talk("Cthulhu Concern", "And my payment?");
        Talk("Paws", "I'll make sure my ride brings it.");
        Talk("Cthulhu Cocky", "I'm going to need a downpayment.");
        Talk("Paws", "Fine. Take this.");
        // One more Paws line comes between this announcement and Equipment("Cat Tunic"). The
        // announcement text and the reward argument must be kept matching by hand.
        Talk("Cthulhu got a Cat Tunic. This armor for Cthulhu gives him hyper mode at the start of combat.");
        Talk("Paws", "When the time comes, meet me at the park.");
        Equipment("Cat Tunic");
        NextDay();
    }

    public void October2() {
        // Story(45) follows the 44 in October1. Unlike October1, this scene does not branch and
        // finishes with its own reward and NextDay, so the choice made in the earlier scene does
        // not change how this one runs.
        Story(45);
        StartFade();
        BG(4500);
        Song("Mysterious Sim");
        EndFade();
        Talk(string.Empty,"Cthulhu decides to return to the graveyard.");
        BG(4501);
        Talk(string.Empty, "There are still some gravestone messages that he has not yet read. Cthulhu begins to read.");
        BG(4502);
        // As in October1, each epitaph has its own BG call placed just before it, here 4502
        // through 4505.
        Talk(string.Empty, "Pythagoras. A real hack and a total boor at parties.");
        BG(4503);
        Talk(string.Empty, "Ileen Deboa. Lived the way that she died. Died the way that she lived.");
        BG(4504);
        Talk(string.Empty, "Denver Dakota. Always wanted to travel to his namesakes.");
        BG(4505);
        Talk(string.Empty, "The Author. Nobody cares what you think.");
        BG(4506);
        Talk(string.Empty, "Cthulhu tires of reading the gravestone messages.");
        BG(4507);
        Talk("October", "You're Cthulhu, right? I'm October.");
        Talk(string.Empty, "It's the woman from before.");
        BG(4508);
        Talk("Cthulhu Laugh", "Today is your lucky day for it is indeed, I! The mighty Cthulhu! But please, no autographs or flash photography.");
        Talk("October", "Can I ask you a favor?");
        BG(4509);
        Talk("Cthulhu", "Of course not! But I'm intrigued by your boldness. Continue.");
        BG(4510);
        Talk("October", "Can you teach me how to raise the dead?");
        Talk("Cthulhu Happy", "Now that is an interesting request indeed. Well, I've always said that the world could use more zombies. I'd love to.");
        BG(4511);
        Talk("October", "Wait, zombies? No, I meant a full restoration from death to life.");
        Talk("Cthulhu Thinking", "That's not possible with the eldritch arts. It's zombies or nothing.");
        Talk("October", "Well, I suppose I could learn about zombie summoning. I'm supposed to be a necromancer after all.");
        Talk(string.Empty, "Cthulhu spends several minutes discussing the proper summoning techniques, feeding, and general care of zombies.");
        BG(4512);
        Talk("October", "Thank you for your help. Maybe I'll have a chance to repay you sometime.");
        Talk("Cthulhu Happy", "Payment is nice, but just the thought that there might be more zombies around is reward enough. I love those creepy guys.");
        // Two mid-scene fade pairs follow, around BG(4513) and BG(4514). Each is followed by its
        // own closing lines.
        StartFade();
        BG(4513);
        EndFade();
        Talk("October", "We'll meet again. Farewell.");
        Talk("October", "Oh and head to the back of the graveyard before you go home. You'll find something useful there.");
        StartFade();
        BG(4514);
        EndFade();
        Talk("Cthulhu heads to the back of the graveyard. Hidden behind one of the grave markers is a treasure chest.");
        Talk("Cthulhu got a Swamp Dress. This armor for Baba boosts her poison damage.");
        // Equipment("Swamp Dress") comes straight after the announcement, as in most scenes.
        Equipment("Swamp Dress");
        NextDay();
    }

    public void Dacre2(){
        // Story(42) follows the 41 in Dacre1. This scene's five BG values, 4200 through 4204, are
        // the fewest of any method here that opens with Story.
        Story(42);
        StartFade();
        Song("City Sim");
        BG(4200);
        EndFade();
        Talk(string.Empty, "Cthulhu decides to go back to the park. Dacre is there once again, this time feeding the squirrels.");
        Talk("Dacre", "Ah, Cthulhu. You came back. Come, sit, chat.");
        Talk("Cthulhu", "I'll stay standing.");
        Talk("Dacre", "Suit yourself.");
        Talk("Dacre", "I might not look it, but I've been in my share of scrapes and scuffles.");
        BG(4201);
        Talk("Cthulhu Surprise", "You?");
        Talk("Dacre", "I was quite the adventurer in my day. I remember one particularly dark night where I had to defend a relic of the church from a horde of cultists.");
        Talk("Dacre", "My companions were all wounded and bleeding and I was the last one standing. A blast of light and a heal spell later, they were back in the fight.");
        Talk("Dacre", "And that is why to this day, the statue of Aquanaqa remains safely stored in the vaults of the church.");
        BG(4202);
        Talk("Cthulhu Angry", "That was your doing? I really wanted that statue!");
        Talk("Dacre", "But did you? Isn't this much better? Spending a quiet moment in a park with good company, listening to the stories of the past?");
        BG(4203);
        Talk("Cthulhu Unsure", "I'd rather have the statue. It would have looked great on my nightstand in R'lyeh.");
        Talk("Dacre", "Cthulhu, Cthulhu, Cthulhu. I know it's hard to see now, but all of this will work towards your benefit. Your redemption.");
        Talk("Cthulhu", "Pass.");
        Talk("Dacre", "In the end, you may not have a choice in the matter. Evil falls and good prevails. And when good needs you, I know you'll step up.");
        BG(4204);
        Talk("Cthulhu Cocky", "I'll show you. This is my game and if I say that evil prevails, that's what's going to happen!");
        Talk("Dacre", "We'll see.");
        Talk("Dacre", "Take this. No point in you losing before you have a change of heart.");
        // The reward announcement is the last Talk line, and Equipment("Patchwork Coat") follows
        // at once before NextDay.
        Talk("Cthulhu got a Patchwork Coat. This armor for Belsnickel boosts his damage when at Max HP.");
        Equipment("Patchwork Coat");
        NextDay();
    }

    public void Umi2() {
        // Story(39) follows the 38 in Umi1. Like Umi1 and October1, this scene ends in ChoiceBox.
        // Umi2 itself grants no reward and calls no NextDay, so nothing further runs in this
        // method after the choice is offered.
        Story(39);
        StartFade();
        Song("Upbeat Sim");
        BG(3900);
        EndFade();
        Talk(string.Empty, "Cthulhu decides to go back to the beach. This time, he's not the only one there.");
        // Trophy(12) is called here before the new character's first line, matching the placement
        // in Dacre1.
        Trophy(12);
        Talk("Umi","Gorgeous...");
        Talk("Cthulhu Surprise","Zuh?");
        BG(3901);
        Talk("Umi","You're so hunky! I had heard of finding true love on the beach, but I had never thought it would happen to me!");
        BG(3902);
        Talk("Cthulhu Surprise","I don't know what's going on.");
        Talk("Umi","Do you have a girlfriend? Do you? Do you? Do you?!!!!!");
        BG(3903);
        Talk("Cthulhu Angry","I have no time for petty dalliances with mere mortals. I'm on a quest to regain my ultimate powers and destroy the world!");
        BG(3904);
        Talk("Umi","Ooh, ambitious. I like that in a boyfriend.");
        Talk("Cthulhu Unsure","Woman, what is wrong with you?");
        BG(3905);
        Talk("Umi", "Nothing is wrong with me! Why, you elder gods are all the same! When I was dating Yog-Sothoth, he was the same way...");
        Talk("Cthulhu Surprise","Yog-Sothoth was your boyfriend?!");
        BG(3906);
        // The backslash-escaped double quotes keep both quoted phrases inside a single string
        // literal. Removing an escape would end the literal early and the file would not compile.
        Talk("Umi", "Yes, keep up. He was all \"I'm the ultimate manifestation of existence\" this and \"Umi, you so cray-cray\" that. It was tiring.");
        BG(3907);
        Talk("Umi","But I'll have you know, I'm not crazy! I just have a more enlightened sense of what I'm looking for in a potential partner!");
        BG(3908);
        Talk("Umi","So what do you say, handsome?");
        // ChoiceBox is passed three label and handler pairs, just as in Umi1. The handlers here
        // are the Jolliness B methods, which are passed as method groups the same way as the
        // Jolliness A handlers.
        ChoiceBox("What do you say?", "Sup, bae?", JollinessBSup, "This is unwise.", JollinessBUnwise, "Get away from me!", JollinessBGetAway);
    }
}
