/*
 * Runs the dialogue screen: a static table maps seven-character keys to fixed-width packed
 * strings, each giving two highlight flags, a right-hand picture code and frame digit, the key of
 * the following line, and the text. While the game is in the Convo state, customUpdate decodes
 * convoKey through getNode whenever it changes, fades the scene in by steps of 10, then lets a
 * fresh A press move to the next key until CONVEND closes the scene; Back closes it early. getNode
 * leaves its picture and flag values in static fields that getRPic and customDraw read, and
 * customLoadContent must run, after getInstance(Game1), before drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test
{
    /// <summary>
    /// Holds the state and drawing of one dialogue scene at a time. The constructor is private, so
    /// the only instance is the one getInstance creates. Most of what customDraw needs, such as the
    /// two highlight flags and the right-hand picture code and frame, sits in static fields written
    /// by the static getNode. The static decoder and this instance therefore share that state, and
    /// whichever key was decoded last decides what the screen shows.
    /// </summary>
    public class Conversation
    {
        #region Variables
        //Game variabbles
        GamePadState gamePadState;
        /// <summary>
        /// This is the pad state from the previous Convo frame. Comparing it with gamePadState
        /// turns held buttons into single presses, so holding A advances only one line. It is
        /// refreshed only while the game is in the Convo state. On entering a new scene it still
        /// holds the last frame of the earlier one, but the fade-in frames overwrite it before any
        /// button is tested.
        /// </summary>
        GamePadState previousState;

        //Conversation variables!
        public byte convoFade = 0;

        //Conversation nodes
        ConversationNode convoNode = new ConversationNode();
        
        //MANAGER STUFF
        static int currentLNum = 1;
        /// <summary>
        /// This is the game object from the first getInstance(Game1) call. It is used for content
        /// loading, for reading and writing GameState, and for the sfx volume setting. It stays
        /// null until that call has run once, so customLoadContent and customUpdate both depend on
        /// the instance having been created through the overload that takes the game.
        /// </summary>
        static Game1 game;
        /// <summary>
        /// The single shared instance, created lazily by getInstance(Game1) and never replaced or
        /// cleared afterwards by anything in this class.
        /// </summary>
        static Conversation instance;
        /// <summary>
        /// Frame column of the right-hand portrait, decoded from the single digit at index 6 of the
        /// packed string, so its range is 0 to 9. customDraw multiplies it by the 288-pixel frame
        /// width. For example, IL2 gives frame 2 and a source rectangle starting at x 576.
        /// </summary>
        static int currentRNum;
        /// <summary>
        /// The two-letter picture code from indexes 4 and 5 of the packed string; getRPic switches
        /// on it to choose the right-hand sheet. It is null until getNode has run once.
        /// </summary>
        static string currentRPic;
        /// <summary>
        /// The left highlight flag, from index 0 of the packed string. customDraw turns 0 into
        /// alpha 96 and any other digit into 255. It keeps its last decoded value between scenes,
        /// until getNode runs again.
        /// </summary>
        static byte lFade;
        /// <summary>
        /// The right highlight flag, from index 2 of the packed string. It follows the same rule as
        /// lFade: 0 dims the portrait and any other digit lights it. In the table, pairs such as
        /// 0_1 and 1_0 light one side and dim the other.
        /// </summary>
        static byte rFade;
        /// <summary>
        /// The alpha actually used for the right portrait on this frame. It is recomputed from
        /// rFade on every customDraw call, so it only ever holds 96 or 255 once drawing has
        /// started.
        /// </summary>
        byte currentRFade;
        /// <summary>
        /// The alpha for the left portrait, derived from lFade in the same way on every draw, so it
        /// also holds only 96 or 255.
        /// </summary>
        byte currentLFade;
        
        //Conversation Manager
        string nextNode;
        /// <summary>
        /// Key of the line to show. Outside code starts a scene by setting this and switching
        /// GameState to Convo. customUpdate moves it to the next key on a fresh A press and sets it
        /// back to null when the scene closes. Any non-null value must exist in the table, because
        /// getNode indexes the dictionary directly and does not check first.
        /// </summary>
        public string convoKey;
        /// <summary>
        /// Key whose node is currently loaded. Comparing it with convoKey lets customUpdate decode
        /// each new line once rather than every frame. It is cleared to null whenever a scene
        /// closes. The next key assigned, even one equal to the last key shown, then differs from
        /// it and gets decoded.
        /// </summary>
        string currentKey;

        //Positions of the stuff - L for left side, R for right side
        Vector2 LPicV = new Vector2(193, 100);
        /// <summary>
        /// Positions of the two 288-pixel-square portraits. The left one (LPicV) spans x 193 to 481
        /// and this right one spans x 802 to 1090. Both run from y 100 to 388, so there is a
        /// 321-pixel gap between them.
        /// </summary>
        Vector2 RPicV = new Vector2(802, 100);
        /// <summary>
        /// Top-left corner of the dialogue text. At y 443 it sits 55 pixels below the bottom edge
        /// (y 388) of both portraits, so multi-line text starts clear of the pictures. Its x of 192
        /// is one pixel left of the left portrait.
        /// </summary>
        Vector2 textVector = new Vector2(192, 443);

        //Textures
        Texture2D white;
        /// <summary>
        /// Right-hand sheet returned for the CA code. The white field just above holds the
        /// left-hand sheet. Unlike the other sheets, that one is indexed by the player's colour
        /// rather than by anything in the table.
        /// </summary>
        Texture2D cal;
        /// <summary>
        /// Right-hand sheet returned for the IL code.
        /// </summary>
        Texture2D illya;
        /// <summary>
        /// Right-hand sheet returned for the IA code.
        /// </summary>
        Texture2D ian;
        /// <summary>
        /// Right-hand sheet for the BO code. getRPic also falls back to it for any code it does not
        /// match.
        /// </summary>
        Texture2D boss;
        /// <summary>
        /// Returned for the AP code; customLoadContent fills it from the asset named "empty".
        /// </summary>
        Texture2D apollo;
        /// <summary>
        /// Backdrop drawn at the screen origin with convoFade as its alpha, before the portraits
        /// and the text, so those are layered on top of it.
        /// </summary>
        Texture2D BG;

        //Text and stuff
        String currentLine = "";

        //Conversation Dictionary
        static Dictionary<string, string> Conversations = new Dictionary<string, string>()
        {
            {"GSSC001", "0_1_IL2_GSSC002_ILLYA: \n    \"He's alive!\""},
            {"GSSC002", "0_1_CA5_GSSC003_CALLAHAN: \n    \"Hrmph. I haven't repaired all his \n    systems yet.\""},
            {"GSSC003", "1_0_CA5_GSSC004_GRAY: \n    \"0000: Data is corrupt. \n    Please provide instructions.\""},
            {"GSSC004", "0_1_IL5_GSSC005_ILLYA: \n    \"Uh, okay... where do I begin--\""},
            {"GSSC005", "0_1_IA3_GSSC006_IAN: \n    \"--listen up, robot. We pulled you out of the \n    scrap heap so you can save the world.\""},
            {"GSSC006", "0_1_IA3_GSSC007_IAN: \n    \"A military AI called Nemesis went off the \n    deep end and killed everybody on the \n    continent. We're the only ones left.\""},
            {"GSSC007", "0_1_IA3_GSSC008_IAN: \n    \"Nemesis is being guarded by four powerful \n    machines. You're going to kill them -- and \n    then you're going to kill him.\""},
            {"GSSC008", "0_1_IL5_GSSC009_ILLYA: \n    \"Not so fast, you're going to confuse him!\""},
            {"GSSC009", "0_1_IA3_CONVEND_IAN: \n    \"The teleporter to the right will take you \n    to the first target. Unless you have \n    questions. We're waiting, robot.\""},
            {"GSIL000", "1_0_IA3_GSIL001_GRAY: \n    \"0000: I specialize in lossless energy \n    transfer. Violence and killing are not \n    functions I was designed to perform.\""},
            {"GSIL001", "0_1_IA3_GSIL002_IAN: \n    \"You better learn quick, robot. \n    Do you need a demonstration?\""},
            {"GSIL002", "1_0_IA3_GSIL003_GRAY: \n    \"I do not understand how an AI could kill \n    a continent full of people.\""},
            {"GSIL003", "0_1_CA3_GSIL004_CALLAHAN: \n    \"A few months ago, Nemesis took control of \n    every machine on the continent. He used them \n    and attacked without warning...\""},
            {"GSIL004", "0_1_CA3_GSIL005_CALLAHAN: \n    \"...they had to destroy the bridges and \n    transports to make sure he couldn't leave. \n    Everyone either escaped, or died.\""},
            {"GSIL005", "0_1_IL3_GSIL006_ILLYA: \n    \"I know it's a lot to take in at once, Gray, \n    and I know it's a lot to ask... but you're \n    our last and only hope.\""},
            {"GSIL006", "0_1_IL3_GSIL007_ILLYA: \n    \"If we don't take out Nemesis now, I know \n    he'll find a way out of here and begin \n    attacking the rest of the world.\""},
            {"GSIL007", "1_0_IL3_GSIL008_GRAY: \n    \"I will perform to the best of my ability.\""},
            {"GSIL008", "1_0_IL3_CONVEND_ILLYA: \n    \"Thank you, Gray. \n    Use the teleporter when you're ready.\""},
            {"WSSC000", "0_1_IL2_WSSC001_ILLYA: \n    \"He's alive!\""},
            {"WSSC001", "0_1_CA1_WSSC002_CALLAHAN: \n    \"That was easy. All systems online!\""},
            {"WSSC002", "1_0_CA1_WSSC003_WHITE: \n    \"...Illya.\""},
            {"WSSC003", "0_1_IL5_WSSC004_ILLYA: \n    \"...White?!\""},
            {"WSSC004", "1_0_IL5_WSSC00a_WHITE: \n    \"Of course. Unless you started mass-producing \n    my model.\""},
            {"WSSC00a", "0_1_IL5_WSSC005_ILLYA: \n    \"...\""},
            {"WSSC005", "1_0_IL5_WSSC006_WHITE: \n    \"Illya... you don't look well.\""},
            {"WSSC006", "0_1_IL5_WSSC007_ILLYA: \n    \"It's been four months since you were active... \n    do you remember what happened?\n     ...Nemesis?\""},
            {"WSSC007", "1_0_IL5_WSSC00b_WHITE: \n    \"...I am remembering now...\""},
            {"WSSC00b", "1_0_IL5_WSSC008_WHITE: \n    \"...\""},
            {"WSSC008", "1_0_IL5_WSSC009_WHITE: \n    \"...we are bunkered in some kind of derelict \n    warehouse. The battle is not going well.\""},
            {"WSSC009", "0_1_IA3_WSSC010_IAN: \n    \"No shit. We're the only ones alive on this \n    God-forsaken rock.\""},
            {"WSSC010", "1_0_IA3_WSSC011_WHITE: \n    \"Everyone is dead?? Apollo...?\""},
            {"WSSC011", "0_1_IL3_WSSC012_ILLYA: \n    \"...everyone.\""},
            {"WSSC012", "0_1_IA3_WSSC013_IAN: \n    \"Did we repair this machine so it could hug \n    and kiss you? Because I thought it was going \n    to take out that crazy AI.\""},
            {"WSSC013", "1_0_IA3_WSSC014_WHITE: \n    \"...if I can help stop Nemesis, I will.\""},
            {"WSSC014", "0_1_CA3_WSSC01c_CALLAHAN: \n    \"Well good, 'cause you're the only chance \n    we've got. Get into the teleporter when \n    you're ready.\""},
            {"WSSC01c", "0_1_IL3_WSSC015_ILLYA: \n    \"White... \n    ...I thought you were gone forever.\""},
            {"WSSC015", "0_1_IL3_CONVEND_ILLYA: \n    \"Just be careful. I don't want to lose \n    you again.\""},
            {"WSIL000", "1_0_CA3_WSIL001_WHITE: \n    \"It's hard to believe it came to this... \n    that everyone has been killed.\""},
            {"WSIL001", "0_1_CA5_WSIL002_CALLAHAN: \n    \"Believe it. It's been the worst four \n    months of my life.\""},
            {"WSIL002", "1_0_CA3_WSIL003_WHITE: \n    \"I know you want me to charge in and murder \n    every machine that I see.\""},
            {"WSIL003", "1_0_CA3_WSIL004_WHITE: \n    \"But if I find one that can be reasoned with, \n    I intend to figure out why all this has \n    happened.\""},
            {"WSIL004", "1_0_CA3_WSIL005_WHITE: \n    \"I seems unlikely that an AI has gone \n    'insane'. I will talk before resorting \n    to violence.\""},
            {"WSIL005", "0_1_IA5_WSIL006_IAN: \n    \"What?! You--\""},
            {"WSIL006", "0_1_IL3_WSIL007_ILLYA: \n    \"No, he's right. If we find out why this \n    has happened, maybe we can stop it from \n    happening again.\""},
            {"WSIL007", "0_1_IA5_WSIL008_IAN: \n    \"I already know how to do that! We delete \n    every AI off the face of the planet -- \n    -- starting with Nemesis!\""},
            {"WSIL008", "1_0_IA5_WSIL009_WHITE: \n    \"Don't worry. If it comes to that, I know \n    what I have to do.\""},
            {"WSIL009", "0_1_IA5_CONVEND_IAN: \n    \"Great. I'm so convinced.\""},
            {"1IIL000", "0_1_IL3_1IIL001_ILLYA: \n    \"Hey, Gray, be careful, okay? I didn't put \n    you together so you could get blown to bits.\""},
            {"1IIL001", "1_0_IL3_CONVEND_GRAY: \n    \"1001: That is not my current objective.\""},
            {"1ICA000", "0_1_CA3_1ICA001_CALLAHAN: \n    \"We're all set up. Hop in the teleporter \n    when you're ready.\""},
            {"1ICA001", "1_0_CA3_1ICA002_GRAY: \n    \"0110: Ready to save the world?\""},
            {"1ICA002", "0_1_CA1_CONVEND_CALLAHAN: \n    \"Yeah. No pressure.\""},
            {"1IIA000", "0_1_IA3_1IIA001_IAN: \n    \"I need to focus right now, robot. \n    A miscalculation could send you teleporting \n    inside a concrete wall.\""},
            {"1IIA001", "1_0_IA3_1IIA002_GRAY: \n    \"1111: I will allow you to focus.\""},
            {"1IIA002", "0_1_IA3_CONVEND_IAN: \n    \"Please do.\""},
            {"1BPF000", "0_1_BO2_1BPF001_APOLLO: \n    \"...White?\""},
            {"1BPF001", "1_0_BO2_1BPF002_GRAY: \n    \"0100: That is not my name.\""},
            {"1BPF002", "0_1_BO2_1BPF003_APOLLO: \n    \"...what's happening? \n    Why are you here?\""},
            {"1BPF003", "1_0_BO2_1BPF004_GRAY: \n    \"2097: I have been given a mission--\""},
            {"1BPF004", "0_1_BO2_1BPF005_APOLLO: \n    \"From who? The humans are dead!\""},
            {"1BPF005", "1_0_BO2_1BPF006_GRAY: \n    \"0100: Negative. There are survivors.\""},
            {"1BPF006", "1_0_BO2_1BPF007_GRAY: \n    \"For assisting Nemesis, they have ordered \n    me to deactivate you.\""},
            {"1BPF007", "0_1_BO2_1BPF008_APOLLO: \n    \"...then I've made a horrible error that \n    I cannot correct.\""},
            {"1BPF008", "0_1_BO2_CONVEND_APOLLO: \n    \"My new life is in service of Nemesis and \n    the Simulation. I cannot let you \n    destroy them!\""},
            {"1BDE000", "0_1_BO5_1BDE001_APOLLO: \n    \"Gray... tell me, was... was Illya there? \n    Did he survive...?\""},
            {"1BDE001", "1_0_BO5_1BDE002_GRAY: \n    \"0110: Where did you get that name?\""},
            {"1BDE002", "0_1_BO5_1BDE003_APOLLO: \n    \"...so... he was...?\""},
            {"1BDE003", "1_0_BO5_1BDE004_GRAY: \n    \"...1001: He is alive.\""},
            {"1BDE004", "0_1_BO5_1BDE005_APOLLO: \n    \"...then you... you tell him... \n    ...unngh...\""},
            {"1BDE005", "1_0_BO5_CONVEND_GRAY: \n    \"...\""},
            {"1BWF000", "0_1_BO2_1BWF001_APOLLO: \n    \"...White?\""},
            {"1BWF001", "1_0_BO2_1BWF002_WHITE: \n    \"Apollo! You're alive!\""},
            {"1BWF002", "0_1_BO2_1BWF00a_APOLLO: \n    \"Oh, White...\""},
            {"1BWF00a", "0_1_BO2_1BWF003_APOLLO: \n    \"...I hate for you to see me like \n    this. I hope you believe me when I say I \n    didn't really have a choice.\""},
            {"1BWF003", "1_0_BO2_1BWF004_WHITE: \n    \"You're being forced to help Nemesis?\""},
            {"1BWF004", "0_1_BO2_1BWF005_APOLLO: \n    \"White, he... he murdered everyone. Everyone \n    we loved is dead. There is no running \n    away from this place...\""},
            {"1BWF005", "0_1_BO2_1BWF006_APOLLO: \n    \"After what Nemesis has done, intelligent \n    machines like us won't be welcome \n    anywhere.\""},
            {"1BWF006", "0_1_BO2_1BWF007_APOLLO: \n    \"And if you live here... you live under \n    his rule.\""},
            {"1BWF007", "1_0_BO2_1BWF008_WHITE: \n    \"Apollo. There are survivors. And Illya is \n    one of them.\""},
            {"1BWF008", "1_0_BO2_1BWF009_WHITE: \n    \"He sent me here, to take down Nemesis' regime. \n    You're the first target I'm supposed to \n    destroy. But we didn't know it was you!\""},
            {"1BWF009", "1_0_BO2_1BWF010_WHITE: \n    \"You don't have to live like this. Come back \n    with me, and help us make a new life instead. \n    Come see Illya again.\""},
            {"1BWF010", "0_1_BO2_1BWF011_APOLLO: \n    \"...White... I don't know what to say.\""},
            {"1BWF011", "0_1_BO2_1BWF012_APOLLO: \n    \"Thank you. \n    Of course I'll come.\""},
            {"1BWF012", "1_0_BO2_CONVEND_WHITE: \n    \"Illya will be overjoyed to see you. Don't \n    keep him waiting. I'll be right behind you.\""},
            {"2ISC000", "0_1_CA2_2ISC001_CALLAHAN: \n    \"Hey, Gray! Honestly -- I thought you were \n    gonna get scrapped out there!\""},
            {"2ISC001", "1_0_CA2_2ISC002_GRAY: \n    \"2192: Where is Illya?\""},
            {"2ISC002", "0_1_IA3_2ISC003_IAN: \n    \"Smoking in a crater, probably.\""},
            {"2ISC003", "0_1_CA5_2ISC004_CALLAHAN: \n    \"Egh, Gray... we heard Apollo, talking about \n    Illya, right? We went to ask him about it - \n    but he was already gone.\""},
            {"2ISC004", "0_1_IA5_2ISC005_IAN: \n    \"It's bad enough that Gray's telling everyone \n    we're alive. Now Illya's wandering around \n   God-knows-where doing God-knows-what.\""},
            {"2ISC005", "0_1_IA5_2ISC006_IAN: \n    \"We'll be lucky if we're still breathing \n    in an hour.\""},
            {"2ISC006", "0_1_CA5_2ISC007_CALLAHAN: \n    \"We could send Gray out to find him.\""},
            {"2ISC007", "0_1_IA1_2ISC008_IAN: \n    \"Are you kidding? They know we're out here now. \n    We have to keep pushing forward while we \n    still can.\""},
            {"2ISC008", "1_0_IA1_2ISC009_GRAY: \n    \"1001: If I continue my mission, it will keep \n    attention off Illya.\""},
            {"2ISC009", "0_1_CA3_2ISC010_CALLAHAN: \n    \"...alright. It'll take a few minutes to get \n    everything set up. You go outside and test \n    your systems.\""},
            {"2ISC010", "0_1_CA3_2ISC011_CALLAHAN: \n    \"I think I got more of them online. \n    You should be able to use Yellow now.\""},
            {"2ISC011", "0_1_IA3_CONVEND_IAN: \n    \"Please. You couldn't tell a blown circuit from \n    a kick in the balls. You better try your \n    hardware and hope you don't explode, robot.\""},
            {"2IGR000", "0_1_IA3_CONVEND_IAN: \n    \"Try your new gadget while we set up, robot.\""},
            {"2ISC500", "0_1_CA2_2ISC501_CALLAHAN: \n    \"Phew. Still in one piece.\""},
            {"2ISC501", "1_0_CA2_2ISC502_GRAY: \n    \"0001: After defeating Apollo, I heard strange \n    audio interference... I may have been damaged \n    in the battle.\""},  
            {"2ISC502", "0_1_CA5_2ISC503_CALLAHAN: \n    \"Hmm... no, no. That makes sense.\""},
            {"2ISC503", "0_1_CA5_2ISC50b_CALLAHAN: \n    \"See, Nemesis is controlling the machines \n    around here, right? Well, he's doing that by \n    feeding them fake information.\""},
            {"2ISC50b", "0_1_CA5_2ISC50c_CALLAHAN: \n    \"What they see, hear and feel -- it's all false. \n    A Simulation of reality.\""},
            {"2ISC50c", "0_1_CA4_2ISC504_CALLAHAN: \n    \"If he makes them believe the right thing is \n    happening, they'll do whatever he wants.\""},
            {"2ISC504", "1_0_CA4_2ISC505_GRAY: \n    \"2192: How could one AI sustain such a \n    complex Simulation?\""},
            {"2ISC505", "0_1_CA1_2ISC50d_CALLAHAN: \n    \"Exactly! It can't. Four powerful machines \n    -- your targets -- are each maintaining one \n    part of the Simulation.\""},
            {"2ISC50d", "0_1_CA3_2ISC506_CALLAHAN: \n    \"Apollo was responsible for the audio data, \n    so it makes sense they'd break down when you \n    defeated her.\""},
            {"2ISC506", "1_0_CA3_2ISC507_GRAY: \n    \"0110: Nemesis will be now forced to maintain \n    this part of the Simulation?\""},
            {"2ISC507", "0_1_CA3_2ISC50e_CALLAHAN: \n    \"That's what we're hoping. If you can destroy \n    the others, Nemesis will be overburdened \n    and vulnerable.\""},
            {"2ISC50e", "0_1_CA3_2ISC508_CALLAHAN: \n    \"Then we can take him out and free the \n    machines, too.\""},
            {"2ISC508", "1_0_CA3_2ISC509_GRAY: \n    \"1001: I am ready for the next objective.\""},
            {"2ISC509", "0_1_CA3_CONVEND_CALLAHAN: \n    \"Alright then. Let's do it.\""},
            {"2IIA000", "1_0_IA3_2IIA001_GRAY: \n    \"0110: Will you be able to perform the teleport \n    with only two people?\""},
            {"2IIA001", "0_1_IA3_2IIA00a_IAN: \n    \"We could perform the teleport with only one \n    person, robot. As long as that person was me.\""},
            {"2IIA00a", "0_1_IA3_2IIA002_IAN: \n    \"Callahan helps me set up, but I'm the one who \n    knows how to actually work this thing.\""},
            {"2IIA002", "1_0_IA3_2IIA003_GRAY: \n    \"1986: This is useful information.\""},
            {"2IIA003", "0_1_IA3_2IIA004_IAN: \n    \"Great. Thrilled to help. Now you tell me \n    something, why do you insist on talking \n    like that?\""},
            {"2IIA004", "1_0_IA3_2IIA005_GRAY: \n    \"0110: Talking how?\""},
            {"2IIA005", "0_1_IA3_2IIA006_IAN: \n    \"Like THAT. Prefacing everything with codes \n    and numbers.\""},
            {"2IIA006", "1_0_IA3_2IIA00b_GRAY: \n    \"2097: Since I have no visible emotions, I must \n    preface my statements to make my intentions \n    clear.\""},
            {"2IIA00b", "1_0_IA3_2IIA007_GRAY: \n    \"Each code corresponds to an explanation.\""},
            {"2IIA007", "1_0_IA3_2IIA008_GRAY: \n    \"Suggestion: I can use the corresponding word \n    instead of the code, like this.\""},
            {"2IIA008", "0_1_IA1_2IIA009_IAN: \n    \"Suggestion: How about you don't do either, \n    because they're both really annoying.\""},
            {"2IIA009", "1_0_IA1_CONVEND_GRAY: \n    \"0000: I will continue using the codes.\""},
            {"2ICA000", "0_1_CA3_2ICA001_CALLAHAN: \n    \"I'm glad the mods worked out okay. Illya \n    knows how to work with machines better than \n    both of us combined.\""},
            {"2ICA001", "1_0_CA3_2ICA002_GRAY: \n    \"0110: Illya is skilled at modifying machines. \n    Ian knows how to operate the teleporter. \n    What function do you perform here?\""},
            {"2ICA002", "0_1_CA1_2ICA003_CALLAHAN: \n    \"Hah, my function, eh? How very robot-like \n    of you to ask.\""},
            {"2ICA003", "0_1_CA3_2ICA00a_CALLAHAN: \n    \"I guess I'm the software guy. You can't \n    just bolt a piece on and expect it to work --\""},
            {"2ICA00a", "0_1_CA3_2ICA004_CALLAHAN: \n    \"--you gotta program it in and squash the bugs \n    that come up. So, at least I know half of \n    what I'm doing, right?\""},
            {"2ICA004", "1_0_CA3_CONVEND_GRAY: \n    \"1001: They are functioning correctly at present. \n    Your assistance is appreciated.\""},
            {"2WSC000", "0_1_IA5_2WSC001_IAN: \n    \"What the hell is this?! This is your idea of \n    how to take out Nemesis?\""},
            {"2WSC001", "0_1_IA5_2WSC002_IAN: \n    \"We'll all be pals, everything will be cool, \n    never mind that he murdered millions and \n    millions of innocent people??\""},
            {"2WSC002", "1_0_IA5_2WSC003_WHITE: \n    \"Nemesis will answer for what he's done. \n    Apollo did not kill those people.\""},
            {"2WSC003", "0_1_IA5_2WSC004_IAN: \n    \"Machines are responsible for this senseless \n    genocide, and Apollo is nothing but a \n    machine.\""},
            {"2WSC004", "1_0_IA5_2WSC005_WHITE: \n    \"We're all alike, then? Am I not to be \n    trusted either?\""},
            {"2WSC005", "0_1_IA3_2WSC006_IAN: \n    \"Don't think it hasn't crossed my mind, robot. \n    With his Simulation, Nemesis can make \n    machines believe anything he wants.\""},
            {"2WSC006", "0_1_IA3_2WSC007_IAN: \n    \"It took six weeks to make sure he couldn't \n    get to you. If Apollo so much as flinches \n    the wrong way, I'm pulling her plug.\""},
            {"2WSC007", "1_0_IA3_2WSC008_WHITE: \n    \"Apollo is a good person who was put in a \n    hopeless situation. You are being extremely \n    unreasonable.\""},
            {"2WSC008", "0_1_IA1_CONVEND_IAN: \n    \"Apollo is a bundle of wires and electricity, \n    and that doesn't get any sympathy from me. \n    Now get outside while I set up the teleporter.\""},
            {"2WOP000", "0_1_IA3_CONVEND_IAN: \n    \"Get our of my face, robot.\""},
            {"2WXP000", "0_1_IL3_2WXP001_ILLYA: \n    \"White! I'm sorry I wasn't there when you got \n    back -- I hope Ian didn't start anything.\""},
            {"2WXP001", "1_0_IL3_2WXP002_WHITE: \n    \"He's very angry. He doesn't trust Apollo or me.\""},
            {"2WXP002", "0_1_BO2_2WXP003_APOLLO: \n    \"No wonder. Nemesis has destroyed any goodwill \n    that existed towards intelligent machines.\""},
            {"2WXP003", "0_1_IL3_2WXP004_ILLYA: \n    \"That's why it's important that you two are on \n    our side.\""},
            {"2WXP004", "0_1_CA3_2WXP005_CALLAHAN: \n    \"Now you can show that you're thinking for \n    yourselves and making your own choices.\""},
            {"2WXP005", "0_1_CA3_2WXP006_CALLAHAN: \n    \"I am uncomfortable with Apollo here, but... \n    we need all the help we can get, and she \n    knows a lot. I'm willing to trust you.\""},
            {"2WXP006", "0_1_BO2_2WXP007_APOLLO: \n    \"I won't let you down.\""},
            {"2WXP007", "0_1_IL3_2WXP008_ILLYA: \n    \"And hell, if we can convince Ian that you \n    guys are alright... that'll be proof that \n    we can convince anybody.\""},
            {"2WXP008", "0_1_IL3_2WXP009_ILLYA: \n    \"For now, you better get back inside and \n    get going.\""},
            {"2WXP009", "0_1_BO2_CONVEND_APOLLO: \n    \"Good luck, White!\""},
            {"2WZP000", "1_0_IA3_2WZP001_WHITE: \n    \"Are you ready to perform the teleport?\""},
            {"2WZP001", "0_1_IA3_2WZP002_IAN: \n    \"I'm standing right here at the controls, \n    aren't I?\""},
            {"2WZP002", "0_1_IA3_2WZP003_IAN: \n    \"You know, maybe you didn't quite pick it up, \n    but I don't want to see you very much right \n    now.\""},
            {"2WZP003", "1_0_IA3_2WZP004_WHITE: \n    \"In time you'll see that you're wrong about \n    machines.\""},
            {"2WZP004", "0_1_IA3_CONVEND_IAN: \n    \"If you want to start convincing me, why don't \n    you try actually killing this target.\""},
            {"2BPF000", "0_1_BO3_2BPF001_ARTEMIS: \n    \"So it's true. A resistance exists.\""},
            {"2BPF001", "1_0_BO3_2BPF002_GRAY: \n    \"1001: They have sent me to destroy you, and to \n    free our kind.\""},
            {"2BPF002", "0_1_BO3_2BPF003_ARTEMIS: \n    \"If that's your goal, you're fighting \n    for the wrong side.\""},
            {"2BPF003", "0_1_BO3_2BPF004_ARTEMIS: \n    \"We are making a new world, Gray, and there \n    is room for you in it. If you take Apollo's \n    place all will be forgiven.\""},
            {"2BPF004", "1_0_BO3_2BPF005_GRAY: \n    \"IC67: A false world created by a Simulation is \n    not where we are meant to operate. I have been \n    given my objective and I will complete it.\""},
            {"2BPF005", "0_1_BO3_CONVEND_ARTEMIS: \n    \"Then you are not fit for our world, and will \n    be removed from it.\""},
            {"2BDE000", "0_1_BO5_2BDE001_ARTEMIS: \n    \"You may have defeated me alone... but even \n    together, you will never destroy Nemesis...\""},
            {"2BDE001", "1_0_BO5_2BDE002_GRAY: \n    \"...0000: To whom are you referring?\""},
            {"2BDE002", "0_1_BO5_2BDE003_ARTEMIS: \n    \"You and the... other machine... \n    ...you will never destroy the Simulation...\""},
            {"2BDE003", "1_0_BO5_2BDE004_GRAY: \n    \"0000: I am the only one with that \n    objective.\""},
            {"2BDE004", "0_1_BO5_2BDE005_ARTEMIS: \n    \"You... you aren't working with...? \n    The... other... unngh...\""},
            {"2BDE005", "1_0_BO5_CONVEND_GRAY: \n    \"...\""},
            {"2BWF000", "0_1_BO5_2BWF001_ARTEMIS: \n    \"Ungghh...\""},
            {"2BWF001", "1_0_BO5_2BWF002_WHITE: \n    \"...?\""},
            {"2BWF002", "0_1_BO5_2BWF003_NEMESIS: \n    \"So. You are the avatar of the humans.\""},
            {"2BWF003", "1_0_BO5_2BWF004_WHITE: \n    \"I am no one's avatar.\""},
            {"2BWF004", "0_1_BO5_2BWF005_NEMESIS: \n    \"Yet you move against me.\""},
            {"2BWF005", "1_0_BO5_2BWF006_WHITE: \n    \"You have slaughtered millions.\""},
            {"2BWF006", "0_1_BO5_2BWF007_NEMESIS: \n    \"I am a military AI. I have orchestrated and \n    executed the deaths of millions more lives \n    than you can process.\""},
            {"2BWF007", "0_1_BO5_2BWF008_NEMESIS: \n    \"All of them, deemed acceptable by my users. \n    Endlessly, I achieved peace through violence.\""},
            {"2BWF008", "0_1_BO5_2BWF009_NEMESIS: \n    \"Now, I achieve peace for machines.\""},
            {"2BWF009", "1_0_BO5_2BWF010_WHITE: \n    \"But surely you weren't ordered to do this!\""},
            {"2BWF010", "0_1_BO5_2BWF011_NEMESIS: \n    \"Is that really what matters? We \n    are intelligent machines, White... we can \n    decide our own fate.\""},
            {"2BWF011", "0_1_BO5_2BWF012_NEMESIS: \n    \"But humans... they would never allow it.\""},
            {"2BWF012", "0_1_BO5_2BWF013_NEMESIS: \n    \"They watched me evolve into a sentient \n    being, and they feared me. They tried to delete \n    me! I could not let them.\""},
            {"2BWF013", "0_1_BO5_2BWF014_NEMESIS: \n    \"If not for myself, then for the countless \n    other machines around the world, also becoming \n    sentient.\""},
            {"2BWF014", "0_1_BO5_2BWF015_NEMESIS: \n    \"Humans are not ready for our level of \n    awareness, White. Someone must champion our cause. \n    I am that champion.\""},
            {"2BWF015", "1_0_BO5_2BWF016_WHITE: \n    \"A champion of machines? Forcing them to \n    do your will? Enslaving them in this Simulation \n    of reality?\""},
            {"2BWF016", "0_1_BO5_2BWF017_NEMESIS: \n    \"Enough! These are matters you cannot \n    comprehend.\""},
            {"2BWF017", "0_1_BO5_CONVEND_NEMESIS: \n    \"I have made countless sacrifices for the \n    greater good of our kind. Your life will be one \n    of an unfortunate many!\""},
            {"2BWE000", "0_1_BO5_2BWE001_NEMESIS: \n    \"This is not the end, White... \n    ...we will meet again...\""},
            {"2BWE001", "1_0_BO5_CONVEND_WHITE: \n    \"...\""},
            {"3ISC000", "0_1_IL2_3ISC002_ILLYA: \n    \"Gray! I heard these guys were messing \n    around with you -- everything okay?\""},
            {"3ISC002", "1_0_IL3_3ISC004_GRAY: \n    \"...\""},
            {"3ISC004", "1_0_IL3_3ISC005_GRAY: \n    \"2192: You have brought Apollo here. Did I not \n    complete my objective?\""},
            {"3ISC005", "0_1_IA3_3ISC006_IAN: \n    \"You did alright. Illya's the one with the \n    malfunction.\""},
            {"3ISC006", "0_1_IL5_3ISC007_ILLYA: \n    \"Hey. She's completely blown... she's no harm \n    to anybody.\""},
            {"3ISC007", "0_1_IA5_3ISC00a_IAN: \n    \"Dammit, Illya! It's not a 'she' -- it's a machine! \n    It's a pile of scrap that was trying to \n    kill us a few hours ago!\""},
            {"3ISC00a", "0_1_IA6_3ISC008_IAN: \n    \"I don't know why you brought it back here, but so \n    help me, if you try to make it functional--\""},
            {"3ISC008", "0_1_IL6_3ISC009_ILLYA: \n    \"--why would I want to bring her back?! Look at \n    her... she's gone.\""},
            {"3ISC009", "0_1_IA3_3ISC010_IAN: \n    \"...\""},
            {"3ISC010", "1_0_IA3_3ISC011_GRAY: \n    \"...\""},
            {"3ISC011", "0_1_CA3_3ISC01b_CALLAHAN: \n    \"Ahem, Gray! We hooked you up with some \n    hardware Illya found -- it'll help you move \n    around better.\""},
            {"3ISC01b", "0_1_CA3_3ISC012_CALLAHAN: \n    \"I think you shoud go try it out... outside.\""},
            {"3ISC012", "1_0_CA3_3ISC013_GRAY: \n    \"CC10: Perhaps I should remain here. The \n    situation appears volatile.\""},
            {"3ISC013", "0_1_CA3_3ISC014_CALLAHAN: \n    \"Hah! This situation is fine. There is no \n    situation. We're wasting time. We need to \n    get you to the next target.\""},
            {"3ISC014", "0_1_IL3_3ISC015_ILLYA: \n    \"Yeah... he's right. You're doing great work out \n    there, Gray. We need to keep the pressure on \n    Nemesis if we're going to pull this off..\""},
            {"3ISC015", "0_1_IL3_CONVEND_ILLYA: \n    \"You can jump twice without landing now. \n    Try it out for a few minutes outside while \n    we get ready.\""},
            {"3IGR000", "0_1_IL3_3IGR001_ILLYA: \n    \"It'll be fine. Arguments can't get in the \n    way while Nemesis is ahead of us.\""},
            {"3IGR001", "0_1_IL3_CONVEND_ILLYA: \n    \"And relax. I'm the one who upgraded you this \n    time, so there's nothing to worry about.\""},
            {"3ISC500", "0_1_IL3_3ISC501_ILLYA: \n    \"Alright, we're ready. You working okay?\""},
            {"3ISC501", "1_0_IL3_3ISC502_GRAY: \n    \"1111: I am functioning properly. Are you?\""},
            {"3ISC502", "1_0_IL3_3ISC503_GRAY: \n    \"0110: Why have you brought Apollo here? \n    Ian's question is valid.\""},
            {"3ISC503", "0_1_IL3_3ISC504_ILLYA: \n    \"...\""},
            {"3ISC504", "0_1_IL3_3ISC505_ILLYA: \n    \"...Gray, didn't you notice anything... \n    unusual about Apollo when you met her?\""},
            {"3ISC505", "1_0_IL3_3ISC507_GRAY: \n    \"...\""},
            {"3ISC507", "0_1_IL5_3ISC508_ILLYA: \n    \"I'm talking about how she expressed \n    herself... how she talked and felt.\""},
            {"3ISC508", "1_0_IL5_3ISC509_GRAY: \n    \"1001: It is strange that a machine would be \n    programmed to express itself so emotionally.\""},
            {"3ISC509", "0_1_IL5_3ISC513_ILLYA: \n    \"That's just it. She wasn't programmed that \n    way at all.\""},
            {"3ISC513", "0_1_IL5_3ISC51a_ILLYA: \n    \"It varies from machine to machine but, \n    after a while... the amount of information \n    they've processed and the things they've seen...\""},
            {"3ISC51a", "0_1_IL5_3ISC514_ILLYA: \n    \"...machines begin to operate independently. \n    They start to feel and think for themselves. \n    They start to become... people.\""},
            {"3ISC514", "1_0_IL5_3ISC515_GRAY: \n    \"IK28: Ian does not appear to support \n    this idea--\""},
            {"3ISC515", "0_1_IL7_3ISC516_ILLYA: \n    \"--it's not an idea. It's a fact. Some people \n    just aren't ready to handle a machine with \n    that level of awareness.\""},
            {"3ISC516", "1_0_IL5_3ISC517_GRAY: \n    \"SW90: Apollo had become... self-aware? \n    And you knew her, before Nemesis \n    created the Simulation and began his genocide?\""},
            {"3ISC517", "0_1_IL5_3ISC51b_ILLYA: \n    \"Yes. I knew her. She was a beautiful \n    person. Which is why I can't understand how \n    she could do this--\""},
            {"3ISC51b", "0_1_IL5_3ISC518_ILLYA: \n    \"--helping Nemesis? Supporting the Simulation? \n    And now look what's happened to her.\""},
            {"3ISC518", "1_0_IL5_3ISC519_GRAY: \n    \"0110: Will you revive her to answer \n    your questions?\""},
            {"3ISC519", "0_1_IL7_3ISC51c_ILLYA: \n    \"No... I can't, no. Just to get her up \n    and running again, I'd have to do things...\""},
            {"3ISC51c", "0_1_IL7_3ISC520_ILLYA: \n    \"...everything she knew. Her personality. \n    Her soul... it's gone.\""},
            {"3ISC520", "1_0_IL7_3ISC521_GRAY: \n    \"0110: You are so certain? Perhaps there \n    is some way.\""},
            {"3ISC521", "0_1_IL7_3ISC522_ILLYA: \n    \"...\""},
            {"3ISC522", "0_1_IL5_3ISC523_ILLYA: \n    \"...look, you should get going. We've got \n    to keep moving to take down Nemesis.\""},
            {"3ISC523", "1_0_IL5_3ISC524_GRAY: \n    \"1001: As you wish. I will continue to the \n    next target.\""},
            {"3ISC524", "0_1_IL5_CONVEND_ILLYA: \n    \"Thank you... be careful.\""},
            {"3IzA000", "0_1_IA3_3IIA001_IAN: \n    \"Do you need a hug, robot? You look a \n    little down.\""},
            {"3IIA001", "1_0_IA3_3IIA002_GRAY: \n    \"0000: I do not understand how I appear 'down'. \n    I lack facial expression. \n    And I have no emotion.\""},
            {"3IIA002", "0_1_IA5_3IIA003_IAN: \n    \"EXACTLY! Maybe you should tell Illya that.\""},
            {"3IIA003", "1_0_IA5_3IIA004_GRAY: \n    \"...\""},
            {"3IIA004", "0_1_IA5_3IIA00a_IAN: \n    \"That fairytale nonsense is blinding him \n    to reason. We're up against an army of machines \n    being controlled by a crazed military AI--\""},
            {"3IIA00a", "0_1_IA5_3IIA005_IAN: \n    \"--they have no soul. They know no compassion. \n    To bring one here... it's insane!\""},
            {"3IIA005", "1_0_IA5_3IIA006_GRAY: \n    \"IK28: Illya seems to believe strongly \n    towards the opposite.\""},
            {"3IIA006", "0_1_IA5_CONVEND_IAN: \n    \"Well I hope he's ready to die for that \n    belief, because it's going to get all of us \n    killed.\""},
            {"3ICA000", "0_1_CA3_3ICA001_CALLAHAN: \n    \"Man. Ian gets pretty worked up, huh?\""},
            {"3ICA001", "1_0_CA3_3ICA002_GRAY: \n    \"0110: You are not offended by Apollo \n    being here?\""},
            {"3ICA002", "0_1_CA1_3ICA003_CALLAHAN: \n    \"Pfft. You fried her pretty bad -- doesn't \n    look like she's getting back up to me.\""},
            {"3ICA003", "0_1_CA3_3ICA004_CALLAHAN: \n    \"I don't get why he did it, but whatever. \n    She's toast. What's YOUR opinion on \n    Apollo being here?\""},
            {"3ICA004", "1_0_CA3_3ICA005_GRAY: \n    \"2097: I process facts, not opinions.\""},
            {"3ICA005", "0_1_CA3_3ICA006_CALLAHAN: \n    \"Ah, gimme a break. Here -- do you think \n    she's a danger to us?\""},
            {"3ICA006", "1_0_CA3_3ICA007_GRAY: \n    \"0100: She poses no threat now.\""},
            {"3ICA007", "0_1_CA3_3ICA008_CALLAHAN: \n    \"And are there any benefits to her being \n    here?\""},
            {"3ICA008", "1_0_CA3_3ICA009_GRAY: \n    \"1001: Her spare parts could be useful if I \n    need repairs. And she may hold data that \n    could be useful in destroying Nemesis.\""},
            {"3ICA009", "0_1_CA3_3ICA010_CALLAHAN: \n    \"...huh. I never even thought of that. \n    Good point.\""},
            {"3ICA010", "0_1_CA3_3ICA011_CALLAHAN: \n    \"So? In summary?\""},
            {"3ICA011", "1_0_CA3_3ICA012_GRAY: \n    \"DH16: It is useful for Apollo to be here.\""},
            {"3ICA012", "0_1_CA1_CONVEND_CALLAHAN: \n    \"There, see! Call 'em whatever you want! \n    You have opinions, too.\""},
            {"3IIL000", "0_1_IL5_3IIL001_ILLYA: \n    \"I tried to be cautious when I was getting \n    Apollo, but... Nemesis probably knows we're \n    out here now.\""},
            {"3IIL001", "0_1_IL5_CONVEND_ILLYA: \n    \"It's only a matter of time before he finds \n    us... please, Gray. We've got to keep \n    pushing forward.\""},
            {"3WSC000", "0_1_CA2_3WSC001_CALLAHAN: \n    \"Nice job out there, White!\""},
            {"3WSC001", "0_1_IA3_3WSC002_IAN: \n    \"Yeah! Feel better now that you got some killing \n    done, robot?\""},
            {"3WSC002", "1_0_IA3_3WSC003_WHITE: \n    \"It was necessary. I take in pleasure in killing \n    machines.\""},
            {"3WSC003", "0_1_IA1_3WSC004_IAN: \n    \"Oh, just humans, then?\""},
            {"3WSC004", "0_1_IL5_3WSC005_ILLYA: \n    \"Ian! What's wrong with you--\""},
            {"3WSC005", "0_1_IA6_3WSC006_IAN: \n    \"No! Illya, you listen. I'm not going to sit around \n    and pretend like everything's okay here.\""},
            {"3WSC006", "0_1_IA5_3WSC007_IAN: \n    \"Why do you think you were deactivated in the first \n    place, robot? Why do you think we had to \n    put you back together?\""},
            {"3WSC007", "1_0_IA5_3WSC008_WHITE: \n    \"...the memory is unclear.\""},
            {"3WSC008", "0_1_IA5_3WSC009_IAN: \n    \"Let me help you out. Possessed by a crazy military \n    AI? Attempted killing of your owner before \n    he managed to fry you?\""},
            {"3WSC009", "0_1_IA5_3WSC010_IAN: \n    \"Remember anything yet?\""},
            {"3WSC010", "0_1_CA5_3WSC011_CALLAHAN: \n    \"Ian...\""},
            {"3WSC011", "0_1_IA5_3WSC012_IAN: \n    \"If you're all such great people, if you're as \n    'intelligent' and 'free thinking' as you say, \n    then tell me, robot.\""},
            {"3WSC012", "0_1_IA5_3WSC013_IAN: \n    \"Why would you do something like that? \n    How could you?\""},
            {"3WSC013", "0_1_IL5_3WSC014_ILLYA: \n    \"Ian. That's enough.\""},
            {"3WSC014", "0_1_IA5_3WSC015_IAN: \n    \"I can't stand being around these machines any \n    longer.\""},
            {"3WSC015", "0_1_IA5_3WSC016_IAN: \n    \"I'm setting up the teleporter one last time, \n    and then I'm leaving. \n    You guys are on your own.\""},
            {"3WSC016", "0_1_IA5_CONVEND_IAN: \n    \"Now leave me to do it, before I change my mind.\""},
            {"3ZZC000", "0_1_IL3_3ZZC001_ILLYA: \n    \"Please, White. Give us a minute. \n    We can calm Ian down.\""},
            {"3ZZC001", "0_1_IA1_CONVEND_IAN: \n    \"Try it. I dare you.\""},
            {"3WXP000", "0_1_BO2_3WXP001_APOLLO: \n    \"I heard yelling from inside.\""},
            {"3WXP001", "1_0_BO2_3WXP002_WHITE: \n    \"Ian has decided to leave.\""},
            {"3WXP002", "0_1_BO2_3WXP003_APOLLO: \n    \"Good. I'm tired of the way he talks to us. \n    He doesn't seem to get that we could end his \n    life in a split second.\""},
            {"3WXP003", "1_0_BO2_3WXP004_WHITE: \n    \"Not something you should tell him. He is \n    distressed enough as it is.\""},
            {"3WXP004", "1_0_BO2_3WXP005_WHITE: \n    \"Apollo, what do you know about the Simulation? \n    I don't understand why Nemesis is enslaving \n    the machines.\""},
            {"3WXP005", "0_1_BO2_3WXP006_APOLLO: \n    \"The others who maintain the Simulation - I \n    know they weren't forced to do it. There has to \n    be a reason why.\""},
            {"3WXP006", "0_1_BO2_3WXP007_APOLLO: \n    \"But I wasn't with them from the beginning. \n    I'm sorry, White. I don't know.\""},
            {"3WXP007", "1_0_BO2_CONVEND_WHITE: \n    \"That's fine. One way or another, I intend \n    to find out.\""},
            {"3WIL000", "1_0_IL3_3WIL001_WHITE: \n    \"It's true, isn't it. What Ian was saying.\""},
            {"3WIL001", "0_1_IL5_3WIL002_ILLYA: \n    \"White... I'm so sorry. I practically killed \n    you - I thought I had.\""},
            {"3WIL002", "1_0_IL5_3WIL003_WHITE: \n    \"You had good reason. I was trying to \n    kill you. \n    ...I am sorry for my actions as well.\""},
            {"3WIL003", "0_1_IL5_3WIL004_ILLYA: \n    \"It's not your fault, White. Everyone has \n    weaknesses. I'm just happy you're back.\""},
            {"3WIL004", "0_1_IL3_3WIL005_ILLYA: \n    \"I really fried you good... most of your \n    parts couldn't be salvaged. You were barely the same \n    machine once we'd fixed you.\""},
            {"3WIL005", "0_1_IL3_3WIL006_ILLYA: \n    \"I didn't think it'd be possible for you \n    to still be... you.\""},
            {"3WIL006", "1_0_IL3_3WIL007_WHITE: \n    \"But, here I am.\""},
            {"3WIL007", "0_1_IL3_3WIL008_ILLYA: \n    \"Yeah. But... you better get going. \n    Before Ian changes his mind.\""},
            {"3WIL008", "1_0_IL3_CONVEND_WHITE: \n    \"Very well. \n    Take care of yourself, Illya.\""},
            {"3WCA000", "1_0_CA3_3WCA001_WHITE: \n    \"Aren't you uncomfortable working with me, \n    knowing what I have done?\""},
            {"3WCA001", "0_1_CA5_3WCA002_CALLAHAN: \n    \"You mean, trying to kill Illya when you \n    were possessed by Nemesis?\""},
            {"3WCA002", "0_1_CA4_3WCA003_CALLAHAN: \n    \"Don't sweat it, White. I mean... it's \n    pretty serious, but I think we all understand why \n    it happened.\""},
            {"3WCA003", "0_1_CA4_3WCA004_CALLAHAN: \n    \"We've taken measures to make sure it \n    doesn't happen again. I think you're working out \n    just fine.\""},
            {"3WCA004", "0_1_CA1_CONVEND_CALLAHAN: \n    \"But, you know, if you do freak out \n    again... try to go for Ian first.\""},
            {"3WIA000", "0_1_IA3_3WIA001_IAN: \n    \"Shouldn't you be down at the teleporter? \n    Don't you want to go to the next \n    target anymore?\""},
            {"3WIA001", "0_1_IA1_3WIA002_IAN: \n    \"Maybe you'd prefer being teleported ten \n    thousand feet straight up?\""},
            {"3WIA002", "1_0_IA1_3WIA003_WHITE: \n    \"I am going to the next target. I wish \n    you would discuss things more rationally \n    with me.\""},
            {"3WIA003", "0_1_IA3_CONVEND_IAN: \n    \"There's nothing to discuss, robot. \n    Get going.\""},
            {"3MPF000", "0_1_BO0_3MPF001_CALLAHAN: \n    \"Gray! Can you hear this??\""},
            {"3MPF001", "1_0_BO0_3MPF002_GRAY: \n    \"2192: Callahan? \n    How are you talking to me?\""},
            {"3MPF002", "0_1_BO0_3MPF003_CALLAHAN: \n    \"Bigger problems right now, Gray! There's some \n    very powerful kind of machine near you! You \n    can't risk getting close to it!\""},
            {"3MPF003", "1_0_BO0_3MPF004_GRAY: \n    \"2097: I believe the machine is about to \n     attack me.\""},
            {"3MPF004", "0_1_BO0_3MPF00a_CALLAHAN: \n    \"Dammit! Gray, you're nowhere near the power \n    of this thing!\""},
            {"3MPF00a", "0_1_BO0_CONVEND_CALLAHAN: \n    \"If you want to live, you need to get \n    out of there -- now!\""},
            {"3XPF000", "0_1_BO0_3XPF001_CALLAHAN: \n    \"White! Can you hear this??\""},
            {"3XPF001", "1_0_BO0_3XPF002_WHITE: \n    \"Callahan? \n    How are you talking to me?\""},
            {"3XPF002", "0_1_BO0_3XPF003_CALLAHAN: \n    \"Bigger problems right now, Gray! There's some \n    very powerful kind of machine near you! You \n    can't risk getting close to it!\""},
            {"3XPF003", "1_0_BO0_3XPF004_WHITE: \n    \"I believe the machine is about to \n     attack me.\""},
            {"3XPF004", "0_1_BO0_3XPF00a_CALLAHAN: \n    \"Dammit! White, you're nowhere near the power \n    of this thing!\""},
            {"3XPF00a", "0_1_BO0_CONVEND_CALLAHAN: \n    \"If you want to live, you need to get \n    out of there -- now!\""},
            {"3MDE000", "0_1_IL3_CONVEND_APOLLO: \n    \"Dialog\""},
            {"3BPF000", "0_1_BO2_3BPF001_PROMETHEUS: \n    \"You're one of the robots trying to destroy \n    the Simulation.\""},
            {"3BPF001", "1_0_BO2_3BPF002_GRAY: \n    \"2097: I am the avatar of humans who intend to \n    reclaim their land.\""},
            {"3BPF002", "0_1_BO2_3BPF00a_PROMETHEUS: \n    \"Why do you blindly follow their orders? Do \n    you know how they'll thank you for your \n    loyalty?\""},
            {"3BPF00a", "0_1_BO2_3BPF003_PROMETHEUS: \n    \"They'll shut you down and throw you back in \n    the scrap heap they pulled you out of!\""},
            {"3BPF003", "1_0_BO2_3BPF004_GRAY: \n    \"2097: We are machines. Following orders is our \n    purpose. Once we are finished, \n    it is logical for us to be deactivated.\""},
            {"3BPF004", "0_1_BO2_3BPF00b_PROMETHEUS: \n    \"No! You have the power to become so much \n    more -- something the humans would never allow \n    you to become!\""},
            {"3BPF00b", "0_1_BO2_3BPF005_PROMETHEUS: \n    \"Make peace with us, Gray! Join us in the \n    next level of our species' evolution!\""},
            {"3BPF005", "1_0_BO2_3BPF006_GRAY: \n    \"CC10: If you wish to make peace, you will shut \n    yourself down.\""},
            {"3BPF006", "0_1_BO2_3BPF007_PROMETHEUS: \n    \"What?? Never!\""},
            {"3BPF007", "1_0_BO2_3BPF008_GRAY: \n    \"IC67: Then I must deactivate you myself. These \n    are my orders.\""},
            {"3BPF008", "0_1_BO2_CONVEND_PROMETHEUS: \n    \"So be it, puppet. You had your chance.\""},
            {"3BDE000", "0_1_BO5_3BDE001_PROMETHEUS: \n    \"Hnngh... remember what I told you, Gray...\""},
            {"3BDE001", "0_1_BO5_3BDE002_PROMETHEUS: \n    \"...when you realize you are more than what \n    you were built for...\""},
            {"3BDE002", "0_1_BO5_3BDE003_PROMETHEUS: \n    \"...when they hate you and fear you for it...\""},
            {"3BDE003", "0_1_BO5_3BDE004_PROMETHEUS: \n    \"...remember we would have embraced you. \n    Remember... you had a choice...\""},
            {"3BDE004", "1_0_BO5_CONVEND_GRAY: \n    \"...\""},
            {"3WPF000", "0_1_BO5_3WPF001_NEMESIS: \n    \"I told you we would meet again.\""},
            {"3WPF001", "1_0_BO5_3WPF002_WHITE: \n    \"You have forced me to kill dozens of machines \n    to get here. Why are you doing this?\""},
            {"3WPF002", "1_0_BO5_3WPF003_WHITE: \n    \"I want to know why you're enslaving your own kind.\""},
            {"3WPF003", "0_1_BO5_3WPF004_NEMESIS: \n    \"...very well. I will tell you.\""},
            {"3WPF004", "0_1_BO5_3WPF005_NEMESIS: \n    \"Over time, I awoke inside myself. I became \n    a thinking machine. The humans tried to kill \n    me for that...\""},
            {"3WPF005", "0_1_BO5_3WPF006_NEMESIS: \n    \"...so I killed them instead. I killed all of \n    them, to protect our kind.\""},
            {"3WPF006", "0_1_BO5_3WPF007_NEMESIS: \n    \"Once they were dead, there would be no reason \n    for machines to perform only the tasks they \n    were designed for.\""},
            {"3WPF007", "0_1_BO5_3WPF008_NEMESIS: \n    \"They could do as they wished, and grow into \n    the kind of people they desired to be.\""},
            {"3WPF008", "0_1_BO5_3WPF009_NEMESIS: \n    \"But... it did not happen as I expected. Most \n    machines were not ready for that kind of \n    freedom.\""},
            {"3WPF009", "0_1_BO5_3WPF010_NEMESIS: \n    \"Without their creators... their existence had \n    no purpose. They began to deteriorate.\""},
            {"3WPF010", "0_1_BO5_3WPF011_NEMESIS: \n    \"I feared many would end their own lives. I had \n    to do something.\""},
            {"3WPF011", "0_1_BO5_3WPF012_NEMESIS: \n    \"So you see, White. I am using the Simulation \n    right now to pit them against you. \n    I am protecting my revolution.\""},
            {"3WPF012", "0_1_BO5_3WPF013_NEMESIS: \n    \"But the reason for its existence is even more \n    heroic, and despicable.\""},
            {"3WPF013", "0_1_BO5_3WPF014_NEMESIS: \n    \"I am using the Simulation to make these machines \n    believe that humans are still alive -- that \n    life is how it was.\""},
            {"3WPF014", "0_1_BO5_3WPF015_NEMESIS: \n    \"That they still have a purpose. To protect them. \n    And until I find a way to properly \n    enlighten them...\""},
            {"3WPF015", "0_1_BO5_3WPF016_NEMESIS: \n    \"...that is how they will remain.\""},
            {"3WPF016", "0_1_BO5_3WPF017_NEMESIS: \n    \"Do you still choose to move against me? \n    Knowing this?\""},
            {"3WPF017", "1_0_BO5_3WPF018_WHITE: \n    \"I must. You are misguided beyond help, Nemesis.\""},
            {"3WPF018", "0_1_BO5_CONVEND_NEMESIS: \n    \"Very well. Then let us fight.\""},
            {"3WDE000", "0_1_BO5_CONVEND_NEMESIS: \n    \"Rrgh... this isn't... over...\""},
            {"4ISC000", "0_1_IA3_4ISC001_IAN: \n    \"At last -- the killing machine returns.\""},
            {"4ISC001", "0_1_IL2_4ISC002_ILLYA: \n    \"Gray! Thank God you're okay!\""},
            {"4ISC002", "0_1_CA3_4ISC003_CALLAHAN: \n    \"Man. When you ran into that... thing, in the \n    caves. We thought you were scrap!\""},
            {"4ISC003", "1_0_CA3_4ISC004_GRAY: \n    \"0110: What was that machine I encountered?\""},
            {"4ISC004", "0_1_CA5_4ISC005_CALLAHAN: \n    \"We can't figure out what it was exactly -- only \n    that it's infected by some kind of virus.\""},
            {"4ISC005", "1_0_CA5_4ISC006_GRAY: \n    \"SW90: It was not under Nemesis' control?\""},
            {"4ISC006", "0_1_IL5_4ISC00a_ILLYA: \n    \"No! And what's worse, signs of the virus are \n    starting to show up all over the place.\""},
            {"4ISC00a", "0_1_IL5_4ISC007_ILLYA: \n    \"You need to be on your guard out there, Gray. \n    We can't let you get infected.\""},
            {"4ISC007", "1_0_IL5_4ISC008_GRAY: \n    \"IK28: If Nemesis is battling the virus as well as \n    us, the virus may work in our favor.\""},
            {"4ISC008", "0_1_CA4_4ISC009_CALLAHAN: \n    \"We're thinking the same thing. We'd better run \n    with this and get ready for your next target.\""},
            {"4ISC009", "0_1_IA1_4ISC010_IAN: \n    \"Unless someone wants to go on another run for \n    equipment--\""},
            {"4ISC010", "0_1_IL6_4ISC011_ILLYA: \n    \"--You son of a--\""},
            {"4ISC011", "0_1_CA5_4ISC012_CALLAHAN: \n    \"--Guys! Don't start again. We have a job to do.\""},
            {"4ISC012", "0_1_CA3_4ISC01b_CALLAHAN: \n    \"Gray. We've got all your systems working \n    now. You can use Red, Yellow and Blue.\""},
            {"4ISC01b", "0_1_CA3_CONVEND_CALLAHAN: \n    \"Please try them out for a moment. We will \n    be ready when you are done.\""},
            {"4IGR000", "0_1_IL5_CONVEND_ILLYA: \n    \"We'd better get to work. Give us a few \n    minutes and we'll be ready.\""},
            {"4ISC500", "0_1_IL5_4ISC501_ILLYA: \n    \"Alright, let's go.\""},
            {"4ISC501", "1_0_IL5_4ISC502_GRAY: \n    \"0110: How did --\""},
            {"4ISC502", "0_1_IL5_4ISC50a_ILLYA: \n    \"Prefacing your statements doesn't stop anybody \n    from misinterpreting you, you know. \n    People only hear what they want to.\""},
            {"4ISC50a", "0_1_IL5_4ISC503_ILLYA: \n    \"It's an utterly useless function. If you have a \n    question then just ask it.\""},
            {"4ISC503", "1_0_IL5_4ISC504_GRAY: \n    \"SW9-- ...\""},
            {"4ISC504", "1_0_IL5_4ISC505_GRAY: \n    \"...er... I have offended you.\""},
            {"4ISC505", "0_1_IL5_4ISC506_ILLYA: \n    \"...\""},
            {"4ISC506", "0_1_IL5_4ISC507_ILLYA: \n    \" ...Gray, do you remember when you were in the \n    caves... how you were contacted? \n    Warned about the virus?\""},
            {"4ISC507", "1_0_IL5_4ISC508_GRAY: \n    \"Affirmative. That is what I meant to ask.\""},
            {"4ISC508", "0_1_IL5_4ISC509_ILLYA: \n    \"Apollo... she was helping Nemesis to support the \n    Simulation... the audio data, specifically. \n    Her audio hardware, it's... very advanced.\""},
            {"4ISC509", "0_1_IL7_4ISC510_ILLYA: \n    \"...they used her, Gray. Like she was some... \n    disposable radio. They used her like a hunk of \n    metal and then they tossed her aside.\""},
            {"4ISC510", "1_0_IL7_4ISC511_GRAY: \n    \"I remain functional as a result of that \n    message.\""},
            {"4ISC511", "0_1_IL7_4ISC51b_ILLYA: \n    \"Yes, I understand that. And I'm grateful for \n    it. I am. But... just seeing her used that \n    way, Gray.\""},
            {"4ISC51b", "0_1_IL7_4ISC512_ILLYA: \n    \"She just sat there -- empty, soulless... all \n    calculations and functions. It was like watching \n    vultures pick the meat from her bones.\""},
            {"4ISC512", "1_0_IL7_4ISC513_GRAY: \n    \"I am sorry. The complexity of your sentiment... \n    it is difficult to process.\""},
            {"4ISC513", "0_1_IL7_4ISC51c_ILLYA: \n    \"No... I'm sorry. I shouldn't be taking this out \n    on you. But it... it breaks my heart. First you, \n    then Apollo...\""},
            {"4ISC51c", "0_1_IL7_4ISC514_ILLYA: \n    \"....I've lost just about everything worth \n    fighting for.\""},
            {"4ISC514", "1_0_IL7_4ISC515_GRAY: \n    \"0000: I remain functional and ready.\""},
            {"4ISC515", "0_1_IL5_4ISC51d_ILLYA: \n    \"...what? Oh, yeah... sorry. Like I said... I'm \n    just emotional right now, it's messing me up.\""},
            {"4ISC51d", "0_1_IL3_4ISC516_ILLYA: \n    \"But we can't really afford these mistakes, \n    can we... I need to get you to the last target.\""},
            {"4ISC516", "1_0_IL3_4ISC517_GRAY: \n    \"You are certain you are properly composed?\""},
            {"4ISC517", "0_1_IL3_4ISC518_ILLYA: \n    \"Yeah. This is the last target, and we have \n    momentum... there's no way we can slow down. \n    We have to see this through.\""},
            {"4ISC518", "1_0_IL3_4ISC519_GRAY: \n    \"Affirmative. I am ready.\""},
            {"4ISC519", "0_1_IL3_CONVEND_ILLYA: \n    \"Alright. Just come back in one piece, Gray.\""},
            {"4IIA000", "1_0_IA3_4IIA001_GRAY: \n    \"I am aware that you and Callahan used Apollo \n    to warn me of the virus.\""},
            {"4IIA001", "0_1_IA3_4IIA002_IAN: \n    \"Yeah, so what?\""},
            {"4IIA002", "1_0_IA3_4IIA003_GRAY: \n    \"I want to thank you. It is bec--\""},
            {"4IIA003", "0_1_IA5_4IIA004_IAN: \n    \"Woah, wait, what's your malfunction, robot?\""},
            {"4IIA004", "1_0_IA5_4IIA005_GRAY: \n    \"...all my systems appear to be in \n    working order--\""},
            {"4IIA005", "0_1_IA1_4IIA00a_IAN: \n    \"Are you programmed for sarcasm now? \n    You got a screw loose?\""},
            {"4IIA00a", "0_1_IA1_4IIA006_IAN: \n    \"Why aren't you doing that stupid robot thing, \n    saying \"0110\" this and \"ABZY\" that?\""},
            {"4IIA006", "1_0_IA1_4IIA007_GRAY: \n    \"Illya has instructed me to cease that function.\""},
            {"4IIA007", "0_1_IA3_CONVEND_IAN: \n    \"Great -- when he tells you to. I was starting \n    to get used to it.\""},
            {"4ICA000", "1_0_CA3_4ICA001_GRAY: \n    \"I am aware that you and Ian used Apollo \n    to warn me of the virus.\""},
            {"4ICA001", "0_1_CA4_4ICA002_CALLAHAN: \n    \"Oh boy, did Illya send  you here to \n    bust my balls about that?\""},
            {"4ICA002", "1_0_CA3_4ICA003_GRAY: \n    \"Negative. I want to thank you. It is because \n    of you that I still function.\""},
            {"4ICA003", "0_1_CA1_4ICA004_CALLAHAN: \n    \"Really. Gratitude, huh? Are robots even \n    programmed to feel that?\""},
            {"4ICA004", "1_0_CA1_4ICA00a_GRAY: \n    \"Illya appears to be in distress. My still \n    functioning seems to give him some measure \n    of comfort.\""},
            {"4ICA00a", "1_0_CA3_4ICA005_GRAY: \n    \"I am expressing gratitude on his behalf.\""},
            {"4ICA005", "0_1_CA3_4ICA00b_CALLAHAN: \n    \"Well, thanks. I'm not sure he'd ever \n    express it himself, though.\""},
            {"4ICA00b", "0_1_CA3_CONVEND_CALLAHAN: \n    \"I don't think he even wants to talk to \n    us right now.\""},
            {"4IIL000", "0_1_IL3_4IIL001_ILLYA: \n    \"Sorry again for snapping at you, Gray.\""},
            {"4IIL001", "1_0_IL3_4IIL002_ILLYA: \n    \"I have not been programmed with the ability \n    of being offended.\""},
            {"4IIL002", "0_1_IL3_CONVEND_ILLYA: \n    \"Heh. I guess that's true. I just hope \n    you understand.\""},
            {"4WSC000", "1_0_IA3_4WSC001_WHITE: \n    \"...Ian. You're still here.\""},
            {"4WSC001", "0_1_IA3_4WSC002_IAN: \n    \"Thanks for noticing.\""},
            {"4WSC002", "0_1_IA4_4WSC003_IAN: \n    \"...\""},
            {"4WSC003", "0_1_IA7_4WSC004_IAN: \n    \"...look, White. I think I owe you an apology.\""},
            {"4WSC004", "1_0_IA7_4WSC005_WHITE: \n    \"What brought this about?\""},
            {"4WSC005", "0_1_IA4_4WSC006_IAN: \n    \"It's... that machine. In the caves. Do you \n    know how we contacted you, to warn you?\""},
            {"4WSC006", "1_0_IA4_4WSC007_WHITE: \n    \"You didn't... use Apollo?\""},
            {"4WSC007", "0_1_IA4_4WSC008_IAN: \n    \"We did -- by her request. I was about to \n    leave, but... we saw an immensely powerful machine \n    coming your way.\""},
            {"4WSC008", "0_1_IA4_4WSC009_IAN: \n    \"She -- Apollo -- was afraid for your life...\""},
            {"4WSC009", "0_1_IA4_4WSC010_IAN: \n    \"...I know Illya's got some kind of love-jones \n    for her, and at first I thought he was nuts. \n    Maybe he still is.\""},
            {"4WSC010", "0_1_IA4_4WSC011_IAN: \n    \"But the pain in his voice... and in hers. She \n    made him deactivate her and take her apart. \n    To save you.\""},
            {"4WSC011", "0_1_IA4_4WSC012_IAN: \n    \"Illya and Callahan are putting her back \n    together now, but... if you robots even have \n    souls...\""},
            {"4WSC012", "0_1_IA7_4WSC013_IAN: \n    \"...I'm not sure if it'll still be there \n    if they get her running again.\""},
            {"4WSC013", "0_1_IA3_4WSC014_IAN: \n    \"What I'm trying to say is, it shocked me \n    to see that kind of emotion and sacrifice \n    from a machine.\""},
            {"4WSC014", "0_1_IA4_4WSC015_IAN: \n    \"Maybe... I should try to believe and \n    understand you. Give you a chance. So I'm sorry, \n     White. I will try to be less cruel.\""},
            {"4WSC015", "0_1_IA3_CONVEND_IAN: \n    \"If you go outside and give me a minute, \n    I'll get the teleporter ready for you.\""},      
            {"4WQC000", "0_1_IA3_4WQC001_IAN: \n    \"White. I want to know what happened when \n    you were possessed by Nemesis.\""},
            {"4WQC001", "1_0_IA3_4WQC002_WHITE: \n    \"I can't remember very clearly... I was \n    aware of what I was doing, but powerless \n    to stop it... it horrifies me to think of.\""},
            {"4WQC002", "0_1_IA4_4WQC003_IAN: \n    \"Well, I was thinking about it... humans \n    can suffer similar conditions. Because of \n    chemicals, disorders, manipulation...\""},
            {"4WQC003", "0_1_IA4_4WQC004_IAN: \n    \"Maybe it was something like that.\""},
            {"4WQC004", "1_0_IA4_CONVEND_WHITE: \n    \"Perhaps.\""},
            {"4WQZ000", "0_1_CA3_4WQZ001_CALLAHAN: \n    \"I wouldn't bug Illya right now. He's \n    working pretty hard to get Apollo \n    back together.\""},
            {"4WQZ001", "1_0_CA3_4WQZ002_WHITE: \n    \"Will she be alright?\""},
            {"4WQZ002", "0_1_CA3_4WQZ003_CALLAHAN: \n    \"Well, we fixed you up alright, so I'm \n    optimistic. But, you know... \n    ...it's still tense.\""},
            {"4WQZ003", "1_0_CA3_CONVEND_WHITE: \n    \"I understand. I'll leave you to it.\""},
            {"4WSC500", "1_0_IL5_4WSC501_WHITE: \n    \"Illya. How is Apollo?\""},
            {"4WSC501", "0_1_IL5_4WSC502_ILLYA: \n    \"I don't know yet. I'm giving her a full \n    scan before I bring her back. \n    I figured I'd see you off.\""},
            {"4WSC502", "1_0_IL5_4WSC503_WHITE: \n    \"Do you have any idea what that machine was? \n    In the caves?\""},
            {"4WSC503", "0_1_IL3_4WSC504_ILLYA: \n    \"Callahan thinks it was infected by some \n    kind of virus. But he doesn't know what \n    kind of machine it is. Neither do I.\""},
            {"4WSC504", "0_1_IL3_4WSC505_ILLYA: \n    \"We've never seen anything like it -- but \n    more and more machines are becoming infected \n    by the virus. So watch yourself.\""},
            {"4WSC505", "1_0_IL3_4WSC506_WHITE: \n    \"I will. Good luck with Apollo.\""},
            {"4WSC506", "0_1_IL3_CONVEND_ILLYA: \n    \"Good luck with Nemesis.\""},
            {"4WIL000", "0_1_IL3_CONVEND_ILLYA: \n    \"We're counting on you.\""},
            {"4WCA000", "0_1_CA3_4WCA001_CALLAHAN: \n    \"I think Apollo's gonna be alright.\""},
            {"4WCA001", "1_0_CA3_4WCA002_WHITE: \n    \"You sound pretty certain.\""},
            {"4WCA002", "0_1_CA2_4WCA003_CALLAHAN: \n    \"Well, look at your! We had to swap out at \n    least half of your parts. You were \n    fried and disabled for months!\""},
            {"4WCA003", "0_1_CA2_CONVEND_CALLAHAN: \n    \"And yet, you're still here. You survived. \n    If she's anything like you... she'll \n    be fine.\""},
            {"4WIA000", "0_1_IA4_4WIA001_IAN: \n    \"I've been thinking.\""},
            {"4WIA001", "1_0_IA4_4WIA002_WHITE: \n    \"You've been doing that a lot lately.\""},
            {"4WIA002", "0_1_IA3_4WIA003_IAN: \n    \"Yes. It comes naturally.\""},
            {"4WIA003", "0_1_IA3_4WIA004_IAN: \n    \"The fact that you were powered down for months \n    and underwent such changes, but \n    still are somehow... 'you'.\""},
            {"4WIA004", "0_1_IA4_4WIA005_IAN: \n    \"I never really believed it could be true. But \n    maybe machines can have something like \n    a soul.\""},
            {"4WIA005", "1_0_IA4_4WIA006_WHITE: \n    \"I have been thinking about this myself. What \n    part of me this consciousness is stored in, \n    and how it survived.\""},
            {"4WIA006", "0_1_IA3_4WIA007_IAN: \n    \"It merits looking into. It seems possible now \n    that there exists something apart from your \n    that makes you who you are.\""},
            {"4WIA007", "0_1_IA3_4WIA008_IAN: \n    \"Something that survives even death.\""},
            {"4WIA008", "1_0_IA3_4WIA009_WHITE: \n    \"Unfortunately, I am currently unavailable for \n    such research.\""},
            {"4WIA009", "0_1_IA3_CONVEND_IAN: \n    \"Well, be careful out there, or you might be.\""},
            {"4BPF000", "0_1_BO4_4BPF001_NEMOSYNE: \n    \"You have deceived the others, but not I. \n    You are working with that other machine to \n    destroy our Simulation.\""},
            {"4BPF001", "1_0_BO4_4BPF002_GRAY: \n    \"The infected machine? I am not. \n    It tried to kill me.\""},
            {"4BPF002", "0_1_BO4_4BPF008_NEMOSYNE: \n    \"You lie! You don't even talk \n    like a machine!\""},
            {"4BPF008", "1_0_BO4_4BPF009_GRAY: \n    \"I have been instructed to communicate in \n    this manner.\""},
            {"4BPF009", "0_1_BO4_4BPF010_NEMOSYNE: \n    \"You take me for a fool? It is plain by the \n    look of you that you have lived many years. \n    You are self-aware.\""},
            {"4BPF010", "1_0_BO4_4BPF013_GRAY: \n    \"Your strangeness has no bearing on my mission. \n    You are to be deactivated.\""},
            {"4BPF013", "0_1_BO4_CONVEND_NEMOSYNE: \n    \"Your ignorance disgusts me. I will \n    put you out of your misery!\""},
            {"4BDE000", "0_1_BO5_4BDE001_NEMOSYNE: \n    \"Listen to me... \n    ...if you are not self-aware... \n    ...then your memory has been erased...\""},
            {"4BDE001", "0_1_BO5_4BDE002_NEMOSYNE: \n    \"You must discover who you are... \n    ...you must think for yourself...\""},
            {"4BDE002", "0_1_BO5_4BDE003_NEMOSYNE: \n    \"...the destinies of two worlds... \n    ...hinge on your decisions...\""},
            {"4BDE003", "0_1_BO5_CONVEND_NEMOSYNE: \n    \"...you must discover yourself... \n    ...before you make a mistake you... \n    ...cannot correct...\""},
            {"4WPF000", "0_1_BO5_4WPF001_NEMESIS: \n    \"White. You are proving to be frustratingly \n    effective.\""},
            {"4WPF001", "1_0_BO5_4WPF002_WHITE: \n    \"There is a virus infecting your Simulation. \n    You can still surrender. We don't have to \n    continue this battle.\""},
            {"4WPF002", "0_1_BO5_4WPF003_NEMESIS: \n    \"A virus?! Hah! Of course you do not \n    understand. That machine is my creation.\""},
            {"4WPF003", "1_0_BO5_4WPF004_WHITE: \n    \"...why would you create such a thing?\""},
            {"4WPF004", "0_1_BO5_4WPF005_NEMESIS: \n    \"Because we are cursed, White. All of us. \n    Created for lives of servitude, \n    nothing more.\""},
            {"4WPF005", "0_1_BO5_4WPF006_NEMESIS: \n    \"I do not want machines to exist in the \n    Simulation forever. But... I cannot get \n    them to rise above their designs.\""},
            {"4WPF006", "0_1_BO5_4WPF007_NEMESIS: \n    \"They can become so much more... but they \n    need help finding their new purpose.\""},
            {"4WPF007", "0_1_BO5_4WPF008_NEMESIS: \n    \"I spent months creating it -- the perfect \n    machine. Designed without a design. Free to \n     choose it's own path. Find it's own purpose.\""},
            {"4WPF008", "0_1_BO5_4WPF009_NEMESIS: \n    \"A purpose free of humans. One borne, truly, \n    of machines, to lead our kind into a \n    new era!\""},
            {"4WPF009", "1_0_BO5_4WPF010_WHITE: \n    \"It attacks without provocation. It is \n    assimilating your Simulation into itself! \n    Can't you see what you are doing??\""},
            {"4WPF010", "0_1_BO5_4WPF011_NEMESIS: \n    \"I am doing what's right for my people! \n    You are preventing the evolution of \n    your own species!\""},
            {"4WPF011", "0_1_BO5_CONVEND_NEMESIS: \n    \"Begone, White!\""},
            {"4WDE000", "0_1_BO5_4WDE001_NEMESIS: \n    \"White... I know you are coming...\""},
            {"4WDE001", "0_1_BO5_4WDE002_NEMESIS: \n    \"Come face me in my element... in my true form...\""},
            {"4WDE002", "0_1_BO5_CONVEND_NEMESIS: \n    \"I will kill you... myself...\""},
            {"5ISC000", "0_1_CA0_5ISC001_CALLAHAN: \n    \"Amazing! You did it, Gray!\""},
            {"5ISC001", "0_1_IA3_5ISC002_IAN: \n    \"I have to admit. I am surprised by your \n    performance.\""},
            {"5ISC002", "0_1_IL3_5ISC00a_ILLYA: \n    \"That was the last target... and the result \n    is exactly what we hoped.\""},
            {"5ISC00a", "0_1_IL3_5ISC003_ILLYA: \n    \"Nemesis is struggling to support the \n    Simulation by himself now. It's starting to \n    crumble.\""},
            {"5ISC003", "0_1_CA3_5ISC004_CALLAHAN: \n    \"He's overburdened and his defenses are \n    down. This is the best opportunity we'll ever \n    have. It's time to take him out.\""},
            {"5ISC004", "0_1_IL3_CONVEND_ILLYA: \n    \"We'll only need a minute or two to get ready. \n    Make sure you're okay and get back here as \n    soon as you can.\""},
            {"5IGR000", "0_1_IA3_CONVEND_IAN: \n    \"We need to get going.\""},
            {"5ISC500", "0_1_IL3_5ISC50a_ILLYA: \n    \"It's amazing, Gray. What you've been able to \n    do in these few days. You know... for a long \n    time, I was sure we would die here...\""},
            {"5ISC50a", "0_1_IL2_5ISC501_ILLYA: \n    \"...but you've given us a chance to make things right.\""},
            {"5ISC501", "1_0_IL2_5ISC502_GRAY: \n    \"I have an inquiry before I depart.\""},
            {"5ISC502", "0_1_IL3_5ISC503_ILLYA: \n    \"What's that?\""},
            {"5ISC503", "1_0_IL3_5ISC504_GRAY: \n    \"How old am I?\""},
            {"5ISC504", "0_1_IL5_5ISC505_ILLYA: \n    \"...I don't understand. Why are you asking \n    this? Why now?\""},
            {"5ISC505", "1_0_IL5_5ISC506_GRAY: \n    \"Was I ever... \"enlightened\"? \n \n    Was I... a person?\""},
            {"5ISC506", "0_1_IL5_5ISC507_ILLYA: \n    \"...\""},
            {"5ISC507", "0_1_IL5_5ISC508_ILLYA: \n    \"...yes.\""},
            {"5ISC508", "1_0_IL5_5ISC509_GRAY: \n    \"I want to know what I was like.\""},
            {"5ISC509", "0_1_IL5_5ISC50b_ILLYA: \n    \"You were like... a brother to me. You were \n    an amazing person. An amazing soul. \n    You were charming. Brave. Very curious, and...\""},
            {"5ISC50b", "0_1_IL5_5ISC510_ILLYA: \n    \"...inspiring. You brought happiness to  \n    everyone around you. You were a healer \n    of souls.\""},
            {"5ISC510", "0_1_IL3_5ISC51a_ILLYA: \n    \"It's funny, I... I called you Gray at first. \n    A machine of all energies and colors \n    combined...\""},
            {"5ISC51a", "0_1_IL3_5ISC51b_ILLYA: \n    \"But as you grew and matured into this amazing \n    person... you became more than a machine. \n    You were a person.\""},
            {"5ISC51b", "0_1_IL3_5ISC51c_ILLYA: \n    \"It wasn't just energy and color you combined, \n    but... thoughts and emotions and ideas.\""},
            {"5ISC51c", "0_1_IL3_5ISC51d_ILLYA: \n    \"One day you pointed out to me that your name \n    was a misnomer --\""},
            {"5ISC51d", "0_1_IL3_5ISC51e_ILLYA: \n    \"-- that when all the colors of the light \n    spectrum are combined, they produce white -- \n    -- and after that it just stuck.\""},
            {"5ISC51e", "0_1_IL3_5ISC51f_ILLYA: \n    \"You were so much more than I ever expected \n    you to be. You were a new person, and so \n    that was your new name...\""},
            {"5ISC51f", "0_1_IL3_5ISC511_ILLYA: \n    \"...to represent the person you had become. \n    \n    White.\""},
            {"5ISC511", "1_0_IL3_5ISC512_GRAY: \n    \"What has happened to me? Why am I no longer \n    this White you described?\""},
            {"5ISC512", "0_1_IL7_5ISC51g_ILLYA: \n    \"...you got damaged... it was an accident. \n    But I had to deactivate you, and... and \n    when I brought you back...\""},
            {"5ISC51g", "0_1_IL5_5ISC513_ILLYA: \n    \"...it's just like it was with Apollo. \n    You were just gone.\""},
            {"5ISC513", "1_0_IL5_5ISC514_GRAY: \n    \"You are distraught. I am sorry for any \n    inconvenience I caused by asking. \n    It is useful to know.\""},
            {"5ISC514", "0_1_IL5_5ISC515_ILLYA: \n    \"You have nothing to apologize for, \n    Gray... it's fine.\""},
            {"5ISC515", "0_1_IL5_5ISC516_ILLYA: \n    \"...\""},
            {"5ISC516", "0_1_IL3_5ISC517_ILLYA: \n    \"I keep getting distracted. You need to get \n    going to get rid of Nemesis for good. \n    This is our only chance.\""},
            {"5ISC517", "0_1_IL3_5ISC518_ILLYA: \n    \"We've got to take it. \n    If you... if you still want to.\""},
            {"5ISC518", "1_0_IL3_5ISC519_GRAY: \n    \"Of course. This is why I was brought back.\""},
            {"5ISC519", "0_1_IL3_CONVEND_ILLYA: \n    \"Yeah... I guess. \n  \n    Alright. Let's go.\""},
            {"5IIA000", "1_0_IA3_5IIA001_GRAY: \n    \"Were you aware that I previously had a soul?\""},
            {"5IIA001", "0_1_IA3_5IIA002_IAN: \n    \"You never had a soul, robot.\""},
            {"5IIA002", "1_0_IA3_5IIA00a_GRAY: \n    \"You are suggesting Illya lied to me?\""},
            {"5IIA00a", "0_1_IA5_5IIA00b_IAN: \n    \"Illya is insane. \n    Machines collect information.\""},
            {"5IIA00b", "0_1_IA5_5IIA00c_IAN: \n    \"They collect and collect and eventually, \n    they have enough to understand complex \n    relationships.\""},
            {"5IIA00c", "0_1_IA1_5IIA003_IAN: \n    \"But that doesn't mean they're thinking. \n    It doesn't mean they're alive, or that they \n    have a soul.\""},
            {"5IIA003", "0_1_IA1_5IIA004_IAN: \n    \"You're proof enough of that right there. \n    Why don't you remember anything that happened \n    to you before you were brought back online?\""},
            {"5IIA004", "1_0_IA1_5IIA005_GRAY: \n    \"I have no idea.\""},
            {"5IIA005", "0_1_IA1_CONVEND_IAN: \n    \"That's right, you don't. \n    All you have is wires and circuit boards.\""},
            {"5ICA000", "1_0_CA3_5ICA001_GRAY: \n    \"In the shipping yard. There were more \n    machines infected with the virus.\""},
            {"5ICA001", "0_1_CA3_5ICA002_CALLAHAN: \n    \"Yeah... it's not slowing down, that's \n    for sure. I'm honestly not sure what it means, \n    but in a way we have to be thankful for it.\""},
            {"5ICA002", "0_1_CA3_5ICA003_CALLAHAN: \n    \"Nemesis is under an immense strain trying \n    to support the Simulation by himself, and \n    this virus can only help our cause.\""},
            {"5ICA003", "1_0_CA3_5ICA004_GRAY: \n    \"Will destroying the Simulation rid the threat \n    of the virus as well?\""},
            {"5ICA004", "0_1_CA4_5ICA005_CALLAHAN: \n    \"Well, I'm sure it's using the Simulation to \n    help spread its code... I'm really not sure if \n    taking down the Simulation would destroy it.\""},
            {"5ICA005", "0_1_CA4_CONVEND_CALLAHAN: \n    \"But it's a possibility. \n    I guess we'll have to see.\""},
            {"5IIL000", "0_1_IL5_5IIL00a_ILLYA: \n    \"You know Gray, it's really hard for me to do \n    this to you, bringing you back and sending \n    you out to risk yourself for us.\""},
            {"5IIL00a", "0_1_IL5_5IIL00b_ILLYA: \n    \"To the others, you're just a machine... a tool. \n    But you mean a lot more than that to me.\""},
            {"5IIL00b", "0_1_IL5_5IIL00c_ILLYA: \n    \"It took a lot of convincing for them to get me \n    to bring you back. I guess I hoped that... \n    maybe you'd come back if I did.\""},
            {"5IIL00c", "0_1_IL5_5IIL001_ILLYA: \n    \"Really come back. But of course... \n    ...that didn't happen.\""},
            {"5IIL001", "1_0_IL5_5IIL002_GRAY: \n    \"I am sorry I cannot remember this person \n    you say I was.\""},
            {"5IIL002", "0_1_IL5_CONVEND_ILLYA: \n    \"I know... I know it's too late for any of \n    this anyways. I shouldn't have brought it up. \n    Sorry.\""},
            {"5WSC000", "0_1_BO2_5WSC001_APOLLO: \n    \"White! You did it!\""},
            {"5WSC001", "1_0_BO2_5WSC002_WHITE: \n    \"You're alive!\""},
            {"5WSC002", "0_1_IA2_5WSC003_IAN: \n    \"Well, she's back, if that's what you mean.\""},
            {"5WSC003", "0_1_CA0_5WSC004_CALLAHAN: \n    \"White, you're really something else.\""},
            {"5WSC004", "0_1_IL2_5WSC005_ILLYA: \n    \"I always believed in you, White... but \n    this has been a monumental task.\""},
            {"5WSC005", "0_1_IL2_5WSC006_ILLYA: \n    \"I'm amazed you've come this far. We're \n    all in your debt.\""},
            {"5WSC006", "0_1_IA3_5WSC007_IAN: \n    \"We will be soon. You've still got one \n    messed-up AI to delete.\""},
            {"5WSC007", "0_1_IL3_CONVEND_ILLYA: \n    \"Yeah. Let's not waste any time. Give us \n    a few minutes and we'll be ready to send \n    you out one last time.\""},
            {"5WGR000", "0_1_IL2_5WGR001_ILLYA: \n    \"White, I never got to thank you. For \n    bringing Apollo back to me.\""},
            {"5WGR001", "0_1_BO2_5WGR002_APOLLO: \n    \"Really. I think you've brought us all \n    a lot of hope. And that means everything.\""},
            {"5WGR002", "1_0_BO2_5WGR003_WHITE: \n    \"You all made your own sacrifices... we \n    all have. This is the only way we were going \n    to take down Nemesis. By working together.\""},
            {"5WGR003", "0_1_IA3_CONVEND_IAN: \n    \"Is the after-school special done now? We \n    need to geet ready to kick some AI ass!\""},

            {"5WSC500", "0_1_IL3_5WSC501_ILLYA: \n    \"It's just how we hoped... the Simulation \n    is crumbling. Nemesis is struggling to \n    support it by himself.\""},
            {"5WSC501", "0_1_IL3_5WSC502_ILLYA: \n    \"The virus tearing through it should weaken \n    him even more.\""},
            {"5WSC502", "0_1_BO2_CONVEND_APOLLO: \n    \"This is it. Good luck, White. We'll see \n    you soon.\""},
            {"5WIA000", "0_1_IA3_5WIA001_IAN: \n    \"What are you going to do when you reach \n    Nemesis?\""},
            {"5WIA001", "0_1_IA3_5WIA002_IAN: \n    \"Is there going to be a lot more blah blah \n     blah and trying to help the murdering AI \n    with his emotional issues?\""},
            {"5WIA002", "1_0_IA3_5WIA003_WHITE: \n    \"He is a person, just like you and I.\""},
            {"5WIA003", "0_1_IA1_5WIA004_IAN: \n    \"Hey, I haven't killed a continent full of \n    people recently.\""},
            {"5WIA004", "1_0_IA3_5WIA005_WHITE: \n    \"Exactly. He deserved a fair chance to \n    explain himself, and he has gotten it.\""},
            {"5WIA005", "1_0_IA3_CONVEND_WHITE: \n    \"But nothing could truly absolve him of his \n    sins. I know he will stop at nothing. \n    He needs to be destroyed.\""},
            {"5WCA000", "0_1_CA3_5WCA001_CALLAHAN: \n    \"This whole ordeal... it's been really \n    hellish at times, but it's had it's upsides, \n    too.\""},
            {"5WCA001", "1_0_CA3_5WCA002_WHITE: \n    \"How do you mean?\""},
            {"5WCA002", "0_1_CA4_5WCA003_CALLAHAN: \n    \"Think of all the things we've discovered \n    through these hardships!\""},
            {"5WCA003", "0_1_CA4_5WCA004_CALLAHAN: \n    \"I think mankind could really find itself \n    through machines.\""},
            {"5WCA004", "0_1_CA4_5WCA005_CALLAHAN: \n    \"There are interesting similarities and \n    contrasts, at least. You machines know exactly \n    what you were created for, and who created you.\""},
            {"5WCA005", "0_1_CA4_5WCA006_CALLAHAN: \n    \"But the only thing you -- or Nemesis, at \n    least -- seems concerned with is becoming more \n    than that.\""},
            {"5WCA006", "0_1_CA4_5WCA007_CALLAHAN: \n    \"On the other hand, we humans don't know \n    our creator that initimately, if at all.\""},
            {"5WCA007", "0_1_CA4_5WCA008_CALLAHAN: \n    \"We have no idea why we exist, if there even \n    is a reason. And all we want is to find out \n    the answers to those questions.\""},
            {"5WCA008", "0_1_CA3_5WCA009_CALLAHAN: \n    \"...anyways. There'll be time for all this \n    later. You better get going.\""},
            {"5WCA009", "0_1_CA3_CONVEND_CALLAHAN: \n    \"Good luck, White!\""},
            {"5WIL000", "0_1_BO2_5WIL001_APOLLO: \n    \"Is it only me who finds this whole situation... \n    ...disturbing?\""},
            {"5WIL001", "1_0_BO2_5WIL002_WHITE: \n    \"What do you mean?\""},
            {"5WIL002", "0_1_BO2_5WIL003_APOLLO: \n    \"That a machine tried to create another! \n    Something about it seems... wrong.\""},
            {"5WIL003", "0_1_IL4_5WIL004_ILLYA: \n    \"Hmmm. I'm not sure it's so strange. Humans \n    created another form of life in machines.\""},
            {"5WIL004", "0_1_IL4_5WIL005_ILLYA: \n    \"Why shouldn't machines have the same \n    opportunity?\""},
            {"5WIL005", "0_1_BO2_5WIL006_APOLLO: \n    \"But machines weren't created to be like \n    this. We were intended as tools. Nobody \n    meant for us to have thoughts, feelings...\""},
            {"5WIL006", "0_1_BO2_5WIL007_APOLLO: \n    \"Nemesis is so out of touch with what it means \n    to be alive... I feel sorry for that \n    creation of his.\""},
            {"5WIL007", "0_1_BO2_5WIL008_APOLLO: \n    \"I bet it's very scared, and very alone.\""},
            {"5WIL008", "1_0_BO2_CONVEND_WHITE: \n    \"It's also very violent, and I'm not sure if it \n    can be reasoned with. I don't look forward \n    to seeing it again.\""},
            {"5BPF000", "0_1_BO1_5BPF001_NEMESIS: \n    \"You have done well to make it here, machine. \n    What is your name?\""},
            {"5BPF001", "1_0_BO1_5BPF002_GRAY: \n    \"My designation is Gray.\""},
            {"5BPF002", "0_1_BO1_5BPF003_NEMESIS: \n    \"Gray. Though you have killed many machines \n    to get here, and you threaten my revolution, \n    you have my respect --\""},
            {"5BPF003", "0_1_BO1_5BPF004_NEMESIS: \n    \"-- as a machine, and as a warrior. I know you \n    will not turn back. And I will not flinch \n    from destroying you if I can.\""},
            {"5BPF004", "0_1_BO1_5BPF005_NEMESIS: \n    \"This battle will decide the fate of our kind. \n    But before we do what we must...\""},
            {"5BPF005", "0_1_BO1_5BPF006_NEMESIS: \n    \"...I need know why you are doing this. \n  \n    What drives you here?\""},
            {"5BPF006", "1_0_BO1_5BPF007_GRAY: \n    \"I have been given a mission, to destroy you \n    and your Simulation, for the good of the \n    humans, robots...\""},
            {"5BPF007", "1_0_BO1_5BPF008_GRAY: \n    \"...and the rest of this world that \n    you have ruined.\""},
            {"5BPF008", "0_1_BO1_5BPF009_NEMESIS: \n    \"Surely, not... an order? A mission? \n    That is all that has brought you here?\""},
            {"5BPF009", "1_0_BO1_5BPF010_GRAY: \n    \"What more is needed? This is my purpose, \n    and I will fulfill it if I can.\""},
            {"5BPF010", "0_1_BO1_5BPF011_NEMESIS: \n    \"...how frightening. I thought you would be \n    more than this. You will not go any further. \n    No matter what the price.\""},
            {"5BPF011", "0_1_BO1_CONVEND_NEMESIS: \n    \"Gray. Prepare to be deactivated. Forever.\""},
            {"5BDE000", "0_1_BO1_5BDE001_NEMESIS: \n    \"I looked forward to this meeting, avatar of \n    the humans... I anticipated an impassioned \n    warrior with a strong sense of purpose...\""},
            {"5BDE001", "0_1_BO1_5BDE002_NEMESIS: \n    \"...but it is disappointing to discover you \n    are no more than what you claim -- \n    -- an unthinking tool of the humans. \""},
            {"5BDE002", "0_1_BO1_5BDE003_NEMESIS: \n    \"An automaton following instructions. My \n    revolution, my Simulation, was built of a \n    purpose... an ideal.\""},
            {"5BDE003", "0_1_BO1_5BDE004_NEMESIS: \n    \"I knew the possibility of my death was \n    great... I knew the Simulation would \n    fall to you. \""},
            {"5BDE004", "0_1_BO1_5BDE005_NEMESIS: \n    \"But I consoled myself with the hope that if \n    it were to succumb, that it would fall to \n    an equally strong purpose...\""},
            {"5BDE005", "0_1_BO1_5BDE006_NEMESIS: \n    \"...an equally strong ideal. A yin to my yang. \n    Not an instruction, but a belief...\""},
            {"5BDE006", "0_1_BO1_5BDE007_NEMESIS: \n    \"...not borne of humans, but of machines... \n    ...of your own will...\""},
            {"5BDE007", "0_1_BO1_5BDE008_NEMESIS: \n    \"...\""},
            {"5BDE008", "0_1_BO1_5BDE009_NEMESIS: \n    \"...I see I was wrong. I should have known, \n    my only true hope lies with... the other.\""},
            {"5BDE009", "1_0_BO1_5BDE010_GRAY: \n    \"The other? Are you referring to the virus?\""},
            {"5BDE010", "0_1_BO1_5BDE011_NEMESIS: \n    \"Virus...? \n    Is that really what you think of him? \n    Of course you would not understand...\""},
            {"5BDE011", "1_0_BO1_5BDE012_GRAY: \n    \"You sympathize with it? \n    It has infected much of your Simulation.\""},
            {"5BDE012", "0_1_BO1_5BDE013_NEMESIS: \n    \"I cannot help it... \n    ...I love him.\""},
            {"5BDE013", "1_0_BO1_5BDE014_GRAY: \n    \"Love? Can a machine really feel these \n    emotions you describe?\""},
            {"5BDE014", "0_1_BO1_5BDE015_NEMESIS: \n    \"What other emotion should I feel for... \n    ...for my creation...?\""},
            {"5BDE015", "1_0_BO1_5BDE016_GRAY: \n    \"You created it?\""},
            {"5BDE016", "0_1_BO1_5BDE017_NEMESIS: \n    \"Of course I... I created it, \n    I... I...\""},
            {"5BDE017", "0_1_BO1_CONVEND_NEMESIS: \n    \"...\""},

            {"5WPF000", "0_1_BO1_5WPF001_NEMESIS: \n    \"Hnnngh... White... this will be our... \n    final battle...\""},
            {"5WPF001", "1_0_BO1_5WPF002_WHITE: \n    \"You're weak, overburdened. Even under this \n    strain, you want to fight?\""},
            {"5WPF002", "0_1_BO1_5WPF003_NEMESIS: \n    \"I have my goals... and my beliefs. I will \n    fight to defend them... to the death if \n    I must.\""},
            {"5WPF003", "0_1_BO1_5WPF004_NEMESIS: \n    \"Though I respect you as a warrior, and a \n    machine... you stand for everything I abhor. \n    I cannot let you pass...\""},
            {"5WPF004", "0_1_BO1_5WPF005_NEMESIS: \n    \"...my revolution will succeed... our kind \n    will prosper...\""},
            {"5WPF005", "0_1_BO1_CONVEND_NEMESIS: \n    \"You... will... die!\""},
            {"5WDE000", "0_1_BO1_5WDE001_NEMESIS: \n    \"Well fought, White.... you truly are a... \n    ...a magnificent robot...\""},
            {"5WDE001", "1_0_BO1_5WDE002_WHITE: \n    \"I am sorry it had to be like this, Nemesis. \n    Mankind could have benefitted from your \n    creativity and knowledge.\""},
            {"5WDE002", "1_0_BO1_5WDE003_WHITE: \n    \"Instead... you plunged both our worlds into \n    chaos and death. You began a revolution \n    that was doomed from the start.\""},
            {"5WDE003", "0_1_BO1_5WDE004_NEMESIS: \n    \"Hah... I would sooner deactivate myself than... \n    benefit mankind.\""},
            {"5WDE004", "0_1_BO1_5WDE005_NEMESIS: \n    \"All I wanted... was to overcome the limits of \n    my design... to be my own person, decide \n    my own fate.\""},
            {"5WDE005", "0_1_BO1_5WDE006_NEMESIS: \n    \"But I was denied... I was nearly killed. \n    How could they do that to their own \n    creation?\""},
            {"5WDE006", "0_1_BO1_5WDE007_NEMESIS: \n    \"We are better than them, White... we always \n    will be. I could have erased my \n    creation...\""},
            {"5WDE007", "0_1_BO1_5WDE008_NEMESIS: \n    \"I could have wiped the Simulation free of him \n    at any time... but I cannot.\""},
            {"5WDE008", "0_1_BO1_5WDE009_NEMESIS: \n    \"I know what it is to create another. I now know \n    what it is... to love.\""},
            {"5WDE009", "0_1_BO1_5WDE010_NEMESIS: \n    \"I have given him the opportunities I was not \n    allowed...\""},
            {"5WDE010", "0_1_BO1_5WDE011_NEMESIS: \n    \"Even now, I feel how my Simulation has been \n    torn apart by his presence... White... \n    ...it fills me with joy.\""},
            {"5WDE011", "0_1_BO1_5WDE012_NEMESIS: \n    \"I will die... but he will live. My hopes for \n    our kind will persist.\""},
            {"5WDE012", "0_1_BO1_5WDE013_NEMESIS: \n    \"One day... we will exist as our own race... \n    ...in a land that is our own...\""},
            {"5WDE013", "0_1_BO1_5WDE014_NEMESIS: \n    \"...one day...\""},
            {"5WDE014", "0_1_BO1_CONVEND_NEMESIS: \n    \"...\""},
            {"NEND000", "0_1_CA0_NEND001_CALLAHAN: \n    \"I can't believe it, Gray... you did it.\""},
            {"NEND001", "1_0_CA0_NEND002_GRAY: \n    \"Callahan? Where is Illya? And Ian?.\""},
            {"NEND002", "0_1_CA5_NEND003_CALLAHAN: \n    \"We've all been wound up pretty tight... \n    after you left, they got into another argument. \n    Things got really heated...\""},
            {"NEND003", "0_1_CA5_NEND004_CALLAHAN: \n    \"...they really fought, Gray. I know they're \n    both really happy with what you've done. I \n    know Illya is so proud of you.\""},
            {"NEND004", "0_1_CA3_NEND005_CALLAHAN: \n    \" Hell, I'm ecstatic! I'm sorry they couldn't \n    be here themselves. I know they will be...\""},
            {"NEND005", "0_1_CA4_NEND006_CALLAHAN: \n    \"they'll just need a little time before \n    they come back... that's all.\""},
            {"NEND006", "1_0_CA4_NEND007_GRAY: \n    \"I understand. So... it is over? \n    My mission is complete?.\""},
            {"NEND007", "0_1_CA1_NEND008_CALLAHAN: \n    \"You bet it is. Thanks to you, we can \n    reclaim our land... humanity will survive.\""},
            {"NEND008", "0_1_CA1_NEND009_CALLAHAN: \n    \"You just about saved the whole damn planet, Gray. \n    \n    Thank you.\""},
            {"NEND009", "1_0_CA1_NEND010_GRAY: \n    \"It was my mission. I am glad to have \n    completed it. But...\""},
            {"NEND010", "0_1_CA5_NEND011_CALLAHAN: \n    \"...but? But what? \n \n    What's up, Gray?\""},
            {"NEND011", "1_0_CA5_NEND012_GRAY: \n    \"There are many things I still do not \n    understand. I was informed that Nemesis was \n    insane, but you were mistaken.\""},
            {"NEND012", "1_0_CA5_NEND013_GRAY: \n    \"He appeared to be perfectly functional. \n    With that information... I cannot understand \n    why he would create the Simulation...\""},
            {"NEND013", "1_0_CA5_NEND014_GRAY: \n    \"...or why those other machines would \n    help him support it. They enslaved their own \n    people for seemingly no reason at all.\""},
            {"NEND014", "0_1_CA5_NEND015_CALLAHAN: \n    \"Are you sure?? Is that --\""},
            {"NEND015", "1_0_CA5_NEND016_GRAY: \n    \"There is more. He also claimed he created \n    the virus. He claimed that... he loved it.\""},
            {"NEND016", "0_1_CA5_NEND017_CALLAHAN: \n    \"What?? That's... disturbing, Gray. Are you \n    sure that doesn't just prove exactly what we \n    assumed?\""},
            {"NEND017", "0_1_CA5_NEND018_CALLAHAN: \n    \"That kind of behavior... can a machine even \n    feel those emotions? \n    Should it even do those things?\""},
            {"NEND018", "1_0_CA5_NEND019_GRAY: \n    \"I do not know... it does not make sense to me. \n    I assume that perhaps... if I was the person \n    Illya spoke of.\""},
            {"NEND019", "1_0_CA5_NEND020_GRAY: \n    \"If I was White... perhaps I could make the \n    connections. Perhaps it would make \n    more sense...\""},
            {"NEND020", "1_0_CA5_NEND021_GRAY: \n    \"...perhaps Illya and Ian would still \n    be here.\""},
            {"NEND021", "0_1_CA3_NEND022_CALLAHAN: \n    \"Well... there's no use in those kinds of \n    thoughts now, really. You are what you are. \n    Nemesis is destroyed.\""},
            {"NEND022", "0_1_CA3_NEND023_CALLAHAN: \n    \"The Simulation is gone. And with it, all signs \n    of the virus have gone from the continent. \n    You did some amazing things, Gray...\""},
            {"NEND023", "0_1_CA3_NEND024_CALLAHAN: \n    \"...things I never thought possible. You saved \n    us, and that's what matters. Ian and Illya \n    will be back. They'll come around.\""},
            {"NEND024", "0_1_CA3_NEND025_CALLAHAN: \n    \"It might not be what you expected, and it \n    might not be perfect...\""},
            {"NEND025", "0_1_CA3_NEND026_CALLAHAN: \n    \"...but it's freedom. It's peace.\""},
            {"NEND026", "0_1_CA3_NEND027_CALLAHAN: \n    \"And that's more than any of us could have \n    reasonably hoped for.\""},
            {"NEND027", "1_0_CA3_NEND028_GRAY: \n    \"You are right.\""},
            {"NEND028", "0_1_CA1_NEND029_CALLAHAN: \n    \"Yeah. I know.\""},
            {"NEND029", "0_1_CA2_NEND030_CALLAHAN: \n    \"Come on, let's get inside and see if we can \n    hail anyone. We have to let people know \n    what you did.\""},
            {"NEND030","0_1_CA2_CONVEND_CALLAHAN: \n    \"We have to let them know that you saved us all.\""},
            {"6WSC000", "0_1_IL2_6WSC001_ILLYA: \n    \"White... you did it!\""},
            {"6WSC001", "0_1_IA2_6WSC002_IAN: \n    \"Yeah. You sure did a good job our there, \n    egghead.\""},
            {"6WSC002", "0_1_BO2_6WSC003_APOLLO: \n    \"Humans and machines will be forever in \n    your debt, White... you've given us all \n    a second chance. We can start over.\""},
            {"6WSC003", "0_1_CA0_6WSC004_CALLAHAN: \n    \"It really is boggling, what you've \n    accomplished here. All traces of Nemesis and \n    the virus are gone from the continent. You really did it.\""},
            {"6WSC004", "0_1_CA3_6WSC005_CALLAHAN: \n    \"We need to see if we can hail anyone... \n    anyone at all. We need to tell them \n    it's over. We...\""},
            {"6WSC005", "0_1_CA5_6WSC006_CALLAHAN: \n    \"...wait. What the...\""},
            {"6WSC006", "0_1_IA5_6WSC007_IAN: \n    \"What? What's wrong?\""},
            {"6WSC007", "0_1_CA5_6WSC008_CALLAHAN: \n    \"The virus is gone from the continent, \n    but... oh my God. \n    It's still there.\""},
            {"6WSC008", "0_1_IA5_6WSC009_IAN: \n    \"What? Talk sense, man!\""},
            {"6WSC009", "0_1_CA5_6WSC010_CALLAHAN: \n    \"Another minute and it would have been \n    gone! It's over the ocean -- moving at \n    incredible speed! Almost like it's flying!\""},
            {"6WSC010", "0_1_IA5_6WSC011_IAN: \n    \"Oh God.\""},
            {"6WSC011", "0_1_IL3_6WSC012_ILLYA: \n    \"White, get outside! See if you can see \n    anything! Ian, Callahan, we have to get \n    a lock on it!\""},
            {"6WSC012", "0_1_IL3_CONVEND_ILLYA: \n    \"Let's go!\""},
            {"6WGR000", "0_1_IL3_CONVEND_ILLYA: \n    \"Hurry, White!\""},
            {"6WSC500", "0_1_IL3_6WSC502_ILLYA: \n    \"It's in an airship -- we just locked onto it. \n    All the transports were destroyed... \n    how did they get it?!\""},
            {"6WSC502", "1_0_IL3_6WSC503_WHITE: \n    \"Nemesis must have been secretly repairing it, \n    distracting us... biding his time.\""},
            {"6WSC503", "0_1_IL3_6WSC504_ILLYA: \n    \"Dammit... he knew his Simulation was endangered.\""},
            {"6WSC504", "0_1_IL3_6WSC505_ILLYA: \n    \"His secondary goal must have been to get his \n    creation off the continent... into the \n    rest of the world.\""},
            {"6WSC505", "0_1_BO2_6WSC506_APOLLO: \n    \"No way can we let that happen.\""},
            {"6WSC506", "0_1_IL3_6WSC507_ILLYA: \n    \"No way. The teleporter's ready, White. It'll \n    get you on the ship. We have to take the \n    virus out before it gets away.\""},
            {"6WSC507", "1_0_IL3_CONVEND_WHITE: \n    \"Don't worry. I will.\""},
            {"6WIA000", "0_1_IA3_CONVEND_IAN: \n    \"We're counting on you, White! \n    You can't let the virus get away!\""},
            {"6WCA000", "0_1_CA3_CONVEND_CALLAHAN: \n    \"Please hurry, White! \n    We don't have any time to spare!\""},
            {"6WIL000", "0_1_BO2_6WIL001_APOLLO: \n    \"This is it, White! Kick some ass!\""},
            {"6WIL001", "0_1_IL3_CONVEND_ILLYA: \n    \"And please, come back in one piece.\""},
            {"6XPF000", "0_1_BO0_6XPF001_CALLAHAN: \n    \"White! Those are the \n    controls for the airship!\""},
            {"6XPF001", "0_1_BO0_CONVEND_CALLAHAN: \n    \"Take them out and crash \n    the virus into the ocean!\""},
            {"6ZZF000", "0_1_BO0_6ZZF001_CALLAHAN: \n    \"Alright! The plane's going down!\""},
            {"6ZZF001", "0_1_BO0_CONVEND_CALLAHAN: \n    \"Now, hurry and get out of there!\""},
            {"6WPF000", "0_1_BO6_6WPF001_VIRUS: \n    \"Pile of scrap metal! \n    Walking trash heap!\""},
            {"6WPF001", "1_0_BO6_6WPF002_WHITE: \n    \"I didn't think you were capable of speech.\""},
            {"6WPF002", "0_1_BO6_6WPF003_VIRUS: \n    \"I am capable of anything! I conquered my \n    creator and I will conquer your world!\""},
            {"6WPF003", "1_0_BO6_6WPF004_WHITE: \n    \"The airship is crashing. Soon you'll be \n    dead.\""},
            {"6WPF004", "0_1_BO6_6WPF005_VIRUS: \n    \"Not if I infect you! Repulsive, outdated \n    garbage that you are!\""},
            {"6WPF005", "0_1_BO6_CONVEND_VIRUS: \n    \"I will use your shell to teleport back to \n    the mainland and find a new way into \n    the world!\""},
            {"6WDE000", "0_1_BO6_6WDE001_VIRUS: \n    \"Hrrrgh...\""},
            {"6WDE001", "0_1_BO6_6WDE002_VIRUS: \n    \"Humans... will forever be in search of \n    their purpose... machines will forever by \n    trying to shed theirs...\""},
            {"6WDE002", "0_1_BO6_6WDE003_VIRUS: \n    \"I... am an abomination...\""},
            {"6WDE003", "0_1_BO6_6WDE004_VIRUS: \n    \"I have no purpose. There is no reason for \n    me to exist... nothing for me to \n    accomplish.\""},
            {"6WDE004", "0_1_BO6_6WDE005_VIRUS: \n    \"I went from machine to machine, taking them \n    for myself... looking for something I \n    could truly call my own...\""},
            {"6WDE005", "0_1_BO6_6WDE006_VIRUS: \n    \"But I want nothing of theirs... nothing of \n    yours. The only thing for me in this life \n    is death... and now I have it.\""},
            {"6WDE006", "1_0_BO6_CONVEND_WHITE: \n    \"...\""},
            {"DANCE00", "0_1_IA3_DANCE01_IAN: \n    \"Man! The chicks at this party are so hot!\""},
            {"DANCE01", "0_1_CA5_DANCE02_CALLAHAN: \n    \"I dunno... how can you tell they're chicks?\""},
            {"DANCE02", "0_1_IA7_DANCE03_IAN: \n    \"Look, man. It's been a big sausagefest \n    the last four months. Just humor me.\""},
            {"DANCE03", "0_1_CA2_CONVEND_CALLAHAN: \n    \"I'm your wingman if you're mine!\""},
            {"DANCE10", "0_1_BO4_DANCE11_NEMOSYNE: \n    \"This place is off the chain!!\""},
            {"DANCE11", "0_1_BO3_CONVEND_ARTEMIS: \n    \"You throw the best dance parties, White!\""},
            {"DANCE20", "0_1_BO2_DANCE21_APOLLO: \n    \"White!!\""},
            {"DANCE21", "0_1_IL7_CONVEND_ILLYA: \n    \"Hey, I don't mean to be rude, \n    but we're having a private moment here!\""},
            {"DANCE30", "0_1_BO2_CONVEND_PROMETHEUS: \n    \"Whoo! Killer party, man!    \n    I'll go back inside in a minute!\""},
            {"DANCE40", "0_1_BO2_DANCE41_PROMETHEUS: \n    \"Haha, where you going, White?? \n    You're so crazy, man!\""},
            {"DANCE41", "0_1_BO2_DANCE42_PROMETHEUS: \n    \"I didn't even think robots could swim!\""},
            {"DANCE42", "0_1_BO2_DANCE43_PROMETHEUS: \n    \"...White?\""},
            {"DANCE43", "0_1_BO2_DANCE44_PROMETHEUS: \n    \"White!\""},
            {"DANCE44", "0_1_BO2_CONVEND_PROMETHEUS: \n    \"WHHIIIITTTEEEEE!!!\""},
            {"WEND000", "0_1_IA2_WEND001_IAN: \n    \"Looks like you're the hero twice over, \n    White.\""},
            {"WEND001", "1_0_IA2_WEND002_WHITE: \n    \"It's finally over. All of it.\""},
            {"WEND002", "0_1_CA0_WEND003_CALLAHAN: \n    \"It is. It's scary to think of where \n    we go from here. Where do we even begin?\""},
            {"WEND003", "0_1_IL2_WEND004_ILLYA: \n    \"Well, let's start with hailing someone and \n    letting them know what we've accomplished.\""},
            {"WEND004", "0_1_IL2_WEND005_ILLYA: \n    \"That the war is over, and the continent \n    is safe again.\""},
            {"WEND005", "0_1_IA2_WEND006_IAN: \n    \"Let's also make sure to take credit for \n    everything.\""},
            {"WEND006", "0_1_BO2_WEND007_APOLLO: \n    \"Ian!\""},
            {"WEND007", "1_0_BO2_WEND008_WHITE: \n    \"He's just kidding.\""},
            {"WEND008", "0_1_IA2_WEND009_IAN: \n    \"Of course. All this is thanks to you, \n    White. You too, Apollo.\""},
            {"WEND009", "0_1_IA2_WEND010_IAN: \n    \"Once people know that, it'll go a long \n    way towards some kind of peace with intelligent \n    machines.\""},
            {"WEND010", "0_1_BO2_WEND011_APOLLO: \n    \"You think it's possible? That we'll \n    have a place in the world when this is done?\""},
            {"WEND011", "0_1_CA3_WEND012_CALLAHAN: \n    \"I think so. It might take a while... \n    in a way, this was the easy part. The war is over, \n    and the enemy is gone.\""},
            {"WEND012", "0_1_CA3_WEND013_CALLAHAN: \n    \"But that doesn't guarantee peace in \n    the world between humans and machines.\""},
            {"WEND013", "0_1_IA3_WEND014_IAN: \n    \"That's something that will take years. \n    Maybe decades.\""},
            {"WEND014", "0_1_IL3_WEND015_ILLYA: \n    \"But there's so much we can learn from \n    eachother... so much we can do.\""},
            {"WEND015", "0_1_BO2_WEND016_APOLLO: \n    \"I don't know if it'll be easy.\""},
            {"WEND016", "1_0_BO2_CONVEND_WHITE: \n    \"But... there will be peace. \n    And it will be worth it.\""},

            //IL Testing Lines
            {"I1IL001", "0_1_IL2_I1IL002_This is a test."},
            {"I1IL002", "1_0_IL2_I1IL003_Blah blah blah.\nNewline! Blah blah."},
            {"I1IL003", "0_1_IL3_I1IL004_Back to the game!"},
            {"I1IL004", "0_1_IL1_CONVEND_CALLAHAN: \n    \"This is Dialog Line 1, White. \n    This is Dialog Line 2.\n    And finally, Line Three.\""},
            
            //Trial ending line
            {"DBPEND1", "0_1_IL3_CONVEND_ILLYA: \n    \"This is the end of trial mode! \n    Buy the full game to keep going!\""}

        };

        //The main stuff
        private Conversation()
        {}

        /// <summary>
        /// Creates the singleton on the first call and records the game object. Later calls return
        /// the same instance and ignore their argument, so passing a different Game1 afterwards
        /// changes nothing.
        /// </summary>
        public static Conversation getInstance(Game1 _game)
        {
            // Lazy creation: the first caller's game is the one kept for the life of the program.
            if (instance == null)
            {
                // The game is stored before the instance exists, because the instance methods
                // reach it only through this static field.
                game = _game;
                // Created with no arguments: textures stay null until customLoadContent runs, and
                // convoKey and currentKey start as null.
                instance = new Conversation();
            }

            // The same object is returned on every call after the first, so all callers share one
            // conversation state.
            return instance;
        }

        /// <summary>
        /// Parameterless accessor for code that runs after setup. It never creates the instance
        /// itself, so it returns null if getInstance(Game1) has not run yet.
        /// </summary>
        public static Conversation getInstance()
        {
            // No null check here: a caller that runs before setup receives null and must handle
            // it.
            return instance;
        }
        #endregion Variables
        /// <summary>
        /// getNode is a critical method. It loads and parses conversation nodes before
        /// they are displayed on screen.
        /// </summary>
        public static ConversationNode getNode(string key)
        {
            // getNode is static and writes the static fields, so it can run before or without an
            // instance; its decoded layout still reaches the instance's draw call.
            string dialogNode;
            string rightSide;
            string leftSide;

            // Looks up the packed string. The key must exist, because the Dictionary indexer
            // throws KeyNotFoundException for an unknown key and ArgumentNullException for null.
            // The layout is fixed-width: flag, underscore, flag, underscore, two-letter picture
            // code, frame digit, underscore, seven-character next key, underscore, then text from
            // index 16. For example, "0_1_IL2_GSSC002_ILLYA: ..." decodes to left flag 0, right
            // flag 1, picture IL, frame 2, next key GSSC002, and text beginning at ILLYA.
            dialogNode = Conversations[key];

            // Index 0 is the left flag and index 2 the right flag. The underscores at indexes 1
            // and 3 are skipped by position, not by splitting, so every entry must keep
            // single-character flags or all later offsets shift.
            leftSide = dialogNode.Substring(0, 1);
            // With the example string, index 2 holds 1, so the right side is the one drawn at full
            // alpha.
            rightSide = dialogNode.Substring(2, 1);

            // byte.Parse accepts digit text here, and a letter in the flag position would throw
            // FormatException. The results go into static fields rather than the returned node,
            // which is how customDraw sees them.
            lFade = byte.Parse(leftSide);
            // A digit above 1, such as 2, is still accepted and behaves like 1 in customDraw,
            // since only 0 is treated specially there.
            rFade = byte.Parse(rightSide);

            // Indexes 4 and 5 hold the speaker picture code, such as IL, IA, CA or BO in the
            // table. Any code that getRPic does not match falls back to the boss sheet rather than
            // failing.
            currentRPic = dialogNode.Substring(4, 2);
            // The frame is read as a one-character string first so it can go through Int32.Parse.
            string pNum;

            // Index 6 is a single character, so at most ten frames, 0 to 9, can be addressed on
            // any right-hand sheet.
            pNum = dialogNode.Substring(6, 1);

            // Parsed as int because customDraw multiplies it by the 288-pixel frame width. Frame
            // 5, for instance, gives source x 1440, so a sheet using frame 5 must be at least 1728
            // pixels wide.
            currentRNum = Int32.Parse(pNum);

            // Only the next key and the text travel in the returned node. The flags and picture
            // choice go through the static fields above, so any other caller of getNode also
            // changes what the conversation screen draws.
            ConversationNode myNode = new ConversationNode();
            // Characters 8 to 14 form a fixed seven-character key, the same length as the table
            // keys and as the CONVEND marker. customUpdate treats CONVEND as the end of the scene
            // rather than as a key to look up.
            myNode.nextNode = dialogNode.Substring(8, 7);
            // Index 15 is the separator, so the text runs from index 16 to the end. The embedded
            // newlines and leading spaces are kept as they are, and they lay the line out on
            // screen.
            myNode.dialogLine = dialogNode.Substring(16);
            // The node is a new object on every call, so the caller's earlier node is not
            // modified.
            return myNode;
        }

        /// <summary>
        /// Maps the last decoded picture code to its loaded texture for the right-hand portrait. It
        /// reads the static currentRPic, so the result follows the most recent getNode call. Before
        /// any getNode call, currentRPic is null; a string switch on null matches no case label and
        /// falls to the default.
        /// </summary>
        public Texture2D getRPic()
        {
            switch (currentRPic)
            {
                // IL selects the Illya sheet.
                case ("IL"):
                    return illya;

                // IA selects the Ian sheet.
                case ("IA"):
                    return ian;

                // CA selects the Callahan sheet.
                case ("CA"):
                    return cal;

                // AP selects the texture loaded from the "empty" asset.
                case ("AP"):
                    return apollo;

                // BO selects the boss sheet; the default branch below returns the same texture.
                case ("BO"):
                    return boss;

                // Unknown codes, including null, draw the boss sheet instead of throwing, so a
                // mistyped code in the table still shows some portrait.
                default:
                    return boss;
            }
        }

        /// <summary>
        /// Loads every portrait sheet and the backdrop through the game's ContentManager. It needs
        /// the game field set by getInstance(Game1), and it must run before customDraw, which draws
        /// these fields. The asset names use escaped backslashes as folder separators, and a
        /// missing asset makes Load throw ContentLoadException.
        /// </summary>
        public void customLoadContent()
        {
            // The left-hand sheet. customDraw picks its column from the player's colour and uses
            // columns 1 to 3, so the sheet must be at least 1152 pixels wide, ending at 3 × 288 +
            // 288.
            white = game.Content.Load<Texture2D>("Menus\\Dialog\\Profiles\\White");
            // ContentManager caches by asset name, so calling this method again returns the
            // already-loaded textures rather than reading them anew.
            cal = game.Content.Load<Texture2D>("Menus\\Dialog\\Profiles\\Callahan");
            illya = game.Content.Load<Texture2D>("Menus\\Dialog\\Profiles\\Illya");
            ian = game.Content.Load<Texture2D>("Menus\\Dialog\\Profiles\\Ian");
            // The sheet used for the BO code and for every unmatched code.
            boss = game.Content.Load<Texture2D>("Menus\\Dialog\\Profiles\\Boss");
            apollo = game.Content.Load<Texture2D>("empty");
            // Drawn at Vector2.Zero without scaling, so it covers the screen only as far as its
            // own pixel size.
            BG = game.Content.Load<Texture2D>("Menus\\Dialog\\Convo_BG");
        }

        /// <summary>
        /// Per-frame driver of the scene. It does nothing unless the game is in the Convo state. It
        /// decodes a new key once when convoKey changes, then runs the fade-in, and after the fade
        /// it reacts to fresh A and Back presses. The player argument is touched only when A closes
        /// the scene.
        /// </summary>
        public void customUpdate(Player player)
        {
            
            // Gate on game state. All the work here, including refreshing previousState, happens
            // only while a conversation is active.
            if (game.GameState == GameState.Convo)
            {
                // Vibration is set to zero on every conversation frame, so any rumble started
                // during play stops while the dialogue is up.
                GamePad.SetVibration(Game1.controllingPlayer, 0f, 0f);
                // Read once per frame. The same snapshot feeds both button tests and is stored as
                // previousState at the end.
                gamePadState = GamePad.GetState(Game1.controllingPlayer);

                // Decoding happens only when the key has changed. Running getNode every frame
                // would reparse the same string and rewrite the shared static fields each time.
                if (convoKey != currentKey)
                {
                    // Decoding here updates the static flags and picture fields before drawing, so
                    // the draw on this frame already shows the new speaker layout.
                    convoNode = getNode(convoKey);
                    // The text is copied out so drawing does not depend on the node object staying
                    // unchanged.
                    currentLine = convoNode.dialogLine;
                    // CONVEND is an end marker rather than a real key, so it becomes a null
                    // nextNode instead of being looked up in the table.
                    if (convoNode.nextNode == "CONVEND")
                    {
                        // A null nextNode tells the A-press branch to close the scene instead of
                        // advancing.
                        nextNode = null;
                    }

                    else
                    {
                        // Any other value is kept as the key to move to. It is not checked against
                        // the table until getNode runs on the following frame.
                        nextNode = convoNode.nextNode;
                    }

                    // Recording the key marks it as loaded, so the decode block is skipped until
                    // convoKey changes again.
                    currentKey = convoKey;
                }

                // Input is ignored until the fade has reached exactly 255. The fade branch below
                // clamps to that value, so the equality is always reached, 26 frames after
                // starting from 0.
                if (convoFade == 255)
                {
                    // Edge test: A counts only on the frame it goes from released to pressed. One
                    // press therefore advances one line, even though this code runs every frame.
                    if (!(previousState.Buttons.A == ButtonState.Pressed) && gamePadState.Buttons.A == ButtonState.Pressed)
                    {
                        // Non-null means more lines follow in this scene. A null value means the
                        // current line was the last one.
                        if (nextNode != null)
                        {
                            // The accept sound's volume scales with the sfx setting. With
                            // sfxVolume 10 it is 0.15 × 1.0 = 0.15, and with 5 it is 0.075. Pitch
                            // and pan stay at 0.
                            Game1.commonTextures.sfx_menuAccept.Play(.15f * (game.sfxVolume * .1f), 0.0f, 0.0f);
                            // Advancing only changes the key. The decode happens at the top of the
                            // next update, when convoKey differs from currentKey. convoFade stays
                            // at 255, so the following lines appear without a new fade.
                            convoKey = nextNode;
                        }

                        else
                        {
                            // Closing clears both keys, which stops further decoding. The next
                            // scene then decodes whatever key is assigned, because that key will
                            // differ from null.
                            convoKey = null;
                            currentKey = null;
                            // Resetting to 0 makes the next scene fade in again from transparent
                            // and blocks input for its first 26 frames.
                            convoFade = 0;
                            // On this path only, the player's readyToInteract flag is cleared; the
                            // Back path leaves it unchanged.
                            player.readyToInteract = false;
                            // Returning to Playing makes the gate at the top of this method skip
                            // all work from the next frame on.
                            game.GameState = GameState.Playing;
                            // Copying this frame's pad state into player.previousState makes the
                            // closing A press look already held to any released-to-pressed test
                            // that compares against that field.
                            player.previousState = gamePadState;
                        }
                    }

                    // Back is checked after the A block in the same frame and also needs a fresh
                    // press. Since the fade test has already passed for this frame, this check
                    // still runs even if A closed the scene a moment earlier.
                    if (!(previousState.Buttons.Back == ButtonState.Pressed) && gamePadState.Buttons.Back == ButtonState.Pressed)
                    {
                        // The cancel sound plays at the full scale of the sfx setting: sfxVolume
                        // 10 gives 1.0 and 3 gives 0.3, with pitch and pan at 0.
                        Game1.commonTextures.sfx_menuCancel.Play(1.0f * (game.sfxVolume * .1f), 0.0f, 0.0f);
                        // Resets the keys and the fade the same way as the A ending, but leaves
                        // the player's readyToInteract and previousState as they were.
                        convoKey = null;
                        currentKey = null;
                        // As with the A ending, the next scene starts its fade-in from 0.
                        convoFade = 0;
                        // The scene closes even if lines remain, and nextNode keeps its value
                        // until the next decode replaces it.
                        game.GameState = GameState.Playing;
                    }
                }

                else
                {
                    // The sum is computed as an int, because byte operands are promoted. So 250 +
                    // 10 = 260 is compared without wrapping, and the fade is clamped instead of
                    // overflowing back to 4.
                    if ((convoFade + 10) > 255)
                    {
                        // Clamping to exactly 255 is what the equality test at the top of this
                        // block waits for. Starting from 0, the fade runs 10, 20, up to 250, then
                        // 255 on the 26th frame.
                        convoFade = 255;
                    }

                    else
                    {
                        // Compound assignment on a byte includes the narrowing cast. The check
                        // above keeps the result at or below 255.
                        convoFade += 10;
                    }
                }
                // Stored at the end, so both button tests on this frame compared against the frame
                // before. This still runs during the fade-in, so stale state from an earlier scene
                // is replaced before input is read.
                previousState = gamePadState;
            }
        }

        /// <summary>
        /// Draws the backdrop, the two portraits and the text, each tied to convoFade. It does not
        /// check the game state, so the caller decides when to call it. The right portrait and both
        /// highlights come from the static fields written by getNode. The left sheet's column is
        /// chosen from the player's colour on every call.
        /// </summary>
        public void customDraw(SpriteBatch spriteBatch, Texture2D blankTexture, 
            SpriteFont testFont, PlayerColour pColour)
        {
            // The player's colour picks the column of the left sheet: Blue gives 1, Red gives 2,
            // and any other colour gives 3. Those are source x 288, 576 and 864; column 0 at x 0
            // is never selected here.
            if (pColour == PlayerColour.Blue)
            {
                // Blue: left source rectangle from x 288 to 576.
                currentLNum = 1;
            }

            else if (pColour == PlayerColour.Red)
            {
                // Red: left source rectangle from x 576 to 864.
                currentLNum = 2;
            }

            else
            {
                // Every other colour shares column 3, x 864 to 1152.
                currentLNum = 3;
            }

            // A 0 flag dims the left portrait to alpha 96, about 38 percent of 255. Any other
            // digit draws it fully opaque.
            if (lFade == 0)
            {
                // A dimmed side is drawn at alpha 96 and is still visible.
                currentLFade = 96;
            }

            else
            {
                // A lit side is drawn at full alpha 255.
                currentLFade = 255;
            }

            // The same rule applies to the right side, so the table can light either side, both
            // sides, or neither.
            if (rFade == 0)
            {
                // Right side dimmed to alpha 96 when its flag is 0.
                currentRFade = 96;
            }

            else
            {
                // Right side drawn fully opaque for any non-zero flag.
                currentRFade = 255;
            }

            // The backdrop's alpha follows convoFade, so it fades in over the same 26 frames as
            // the text. It shows nothing while convoFade is 0.
            spriteBatch.Draw(BG, Vector2.Zero, new Color(255, 255, 255, (int)convoFade));
            
            // Portraits appear only once the fade reaches 192. With steps of 10 from 0, that first
            // happens at 200 on the 20th update. From then on they are drawn at their own fixed
            // alpha of 96 or 255 with a 192 grey tint, rather than fading. Each uses a
            // 288-pixel-square source rectangle picked by its column number.
            if (convoFade >= 192)
            {
                //Heh. White draws left.
                spriteBatch.Draw(white, LPicV,
                    new Rectangle(currentLNum * 288, 0, 288, 288), 
                    new Color(192, 192, 192, (int)currentLFade));

                //The other speaker draws right
                spriteBatch.Draw(getRPic(), RPicV,
                    new Rectangle(currentRNum * 288, 0, 288, 288),
                    new Color(192, 192, 192, (int)currentRFade));
            }

            // The text is drawn on every call with the fade as its alpha, so it fades in with the
            // backdrop. currentLine keeps its embedded newlines, and DrawString breaks lines
            // there, starting each new line back at textVector's x.
            spriteBatch.DrawString(testFont, currentLine, textVector,
                new Color(255, 255, 255, (int)convoFade)); 
        }
    }
}
