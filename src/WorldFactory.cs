/*
 * Turns string names into newly built world and level objects through one shared factory.
 * getInstance(Game1) must run first: it stores the game in a static field and creates the single
 * instance, and every world or level built later receives that stored game. makeWorld looks the
 * name up in a static list of worlds, then walks a chain of exact string comparisons; a match
 * replaces the lookup result with a fresh room. makeLevel works the same way for level names but
 * falls back to Level1I instead of null, and neither method adds what it builds to the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using XBOX_Platforming_Test.Levels;
using System.Xml.Serialization;


namespace XBOX_Platforming_Test
{
    /// <summary>
    /// Factory class to make world objects. The use of a factory class allows segmentation
    /// of code from your game class.
    /// 
    /// This future-proofs the game, so if the way to create a world class changes, you only
    /// need to update one class.
    /// </summary>
    public class WorldFactory
    {
        /// <summary>
        /// Set only by the first getInstance(Game1) call and passed unchanged into every world and
        /// level constructor below.
        /// </summary>
        static XBOX_Platforming_Test.Game1 game;
        /// <summary>
        /// Stays null until getInstance(Game1) runs, so the parameterless getInstance returns null
        /// before then.
        /// </summary>
        private static WorldFactory instance;
        /// <summary>
        /// Read by getWorld; makeWorld does not add the rooms it creates here, so each call with a
        /// known name yields a new object rather than a stored one.
        /// </summary>
        static List<World> worlds = new List<World>();

        /// <summary>
        /// returns null if the world does not exist
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        static World getWorld(String name)
        {
            // Linear scan that returns the first world whose WorldName matches. If two entries
            // shared a name, the earlier one would win. An empty list or no match falls through to
            // null.
            foreach (World world in worlds)
            {
                if (world.WorldName.Equals(name))
                    return world;
            }
            return null;
        }

        /// <summary>
        /// Private so a factory can only be obtained through getInstance, which keeps game and
        /// instance set together.
        /// </summary>
        private WorldFactory() { }

        /// <summary>
        /// Called in Game1.cs to initiate the factory class.
        /// game is used to call methods in Game1 and get game-specific information
        /// </summary>
        /// <param name="_game"></param>
        /// <returns></returns>
        public static WorldFactory getInstance(Game1 _game)
        {
            // Only the first call stores _game; later calls return the existing instance and
            // ignore their argument, so a different Game1 passed afterwards never reaches the
            // worlds or levels built here.
            if (instance == null)
            {
                // game is assigned before the instance exists, so any reference to the factory
                // already has a game to hand to constructors.
                game = _game;
                instance = new WorldFactory();
            }
            return instance;
        }

        /// <summary>
        /// Returns whatever instance holds without creating one. Before any getInstance(Game1) call
        /// it returns null, and calling makeWorld or makeLevel on that result throws
        /// NullReferenceException.
        /// </summary>
        public static WorldFactory getInstance()
        {
            return instance;
        }

        /// <summary>
        /// Method to get a world based on the string name passed to it. 
        /// </summary>
        /// <param name="wName"></param>
        /// <returns></returns>
        public World makeWorld(String wName)
        {
            // Starts from the stored lookup. Every branch below overwrites it, so this value
            // survives only when wName matches none of the names in the chain; then the method
            // returns null unless the worlds list holds a world of that name.
            World tempWorld = getWorld(wName);

            // String.Equals(String) is an exact, case-sensitive ordinal comparison, so
            // "levelintro_1" matches no branch. A null wName throws NullReferenceException here,
            // after getWorld has already returned.
            if (wName.Equals("LevelIntro_1"))
            {
                // Each match builds a new room and hands it the shared game and the very name it
                // was asked for; for example, makeWorld("LevelIntro_1") yields new
                // LevelIntro_1(game, "LevelIntro_1").
                tempWorld = new LevelIntro_1(game, wName);
            }
            else if (wName.Equals("LevelIntro_2"))
            {
                tempWorld = new LevelIntro_2(game, wName);
            }
            else if (wName.Equals("LevelIntro_3"))
            {
                tempWorld = new LevelIntro_3(game, wName);
            }
            else if (wName.Equals("LevelIntro_4"))
            {
                tempWorld = new LevelIntro_4(game, wName);
            }
            else if (wName.Equals("LevelIntro_5"))
            {
                tempWorld = new LevelIntro_5(game, wName);
            }

            else if (wName.Equals("Level1I_1"))
            {
                // These three rooms are the only ones whose class name differs from the requested
                // name: "Level1I_1" builds Level1I_1_Indoor, "Level1I_2" builds Level1I_2_Outdoor
                // and "Level1I_3" builds Level1I_3_Indoor.
                tempWorld = new Level1I_1_Indoor(game, wName);
            }
            else if (wName.Equals("Level1I_2"))
            {
                tempWorld = new Level1I_2_Outdoor(game, wName);
            }
            else if (wName.Equals("Level1I_3"))
            {
                tempWorld = new Level1I_3_Indoor(game, wName);
            }

            else if (wName.Equals("Level11_1"))
            {
                tempWorld = new Level11_1(game, wName);
            }
            else if (wName.Equals("Level11_2"))
            {
                tempWorld = new Level11_2(game, wName);
            }
            else if (wName.Equals("Level11_3"))
            {
                tempWorld = new Level11_3(game, wName);
            }
            else if (wName.Equals("Level11_4"))
            {
                tempWorld = new Level11_4(game, wName);
            }
            else if (wName.Equals("Level11_5"))
            {
                tempWorld = new Level11_5(game, wName);
            }
            else if (wName.Equals("Level11_6"))
            {
                tempWorld = new Level11_6(game, wName);
            }

            else if (wName.Equals("Level1_S"))
            {
                // Position in the chain has no effect on the result, because every name is
                // compared exactly and the else-if form lets at most one branch run, so a new room
                // can be inserted anywhere.
                tempWorld = new Level1_S(game, wName);
            }

            else if (wName.Equals("Level12_1"))
            {
                tempWorld = new Level12_1(game, wName);
            }
            else if (wName.Equals("Level12_2"))
            {
                tempWorld = new Level12_2(game, wName);
            }
            else if (wName.Equals("Level12_3"))
            {
                tempWorld = new Level12_3(game, wName);
            }
            else if (wName.Equals("Level12_4"))
            {
                tempWorld = new Level12_4(game, wName);
            }
            else if (wName.Equals("Level12_5"))
            {
                tempWorld = new Level12_5(game, wName);
            }

            else if (wName.Equals("Level1B_12"))
            {
                tempWorld = new Level1B_12(game, wName);
            }
            else if (wName.Equals("Level1B_13"))
            {
                tempWorld = new Level1B_13(game, wName);
            }
            else if (wName.Equals("Level1B_14"))
            {
                tempWorld = new Level1B_14(game, wName);
            }

            else if (wName.Equals("Level2I_1"))
            {
                tempWorld = new Level2I_1(game, wName);
            }
            else if (wName.Equals("Level2I_2"))
            {
                tempWorld = new Level2I_2(game, wName);
            }
            else if (wName.Equals("Level2I_3"))
            {
                tempWorld = new Level2I_3(game, wName);
            }

            else if (wName.Equals("Level21_1"))
            {
                tempWorld = new Level21_1(game, wName);
            }
            else if (wName.Equals("Level21_2"))
            {
                tempWorld = new Level21_2(game, wName);
            }
            else if (wName.Equals("Level21_3"))
            {
                tempWorld = new Level21_3(game, wName);
            }
            else if (wName.Equals("Level21_4"))
            {
                tempWorld = new Level21_4(game, wName);
            }
            else if (wName.Equals("Level21_5"))
            {
                tempWorld = new Level21_5(game, wName);
            }
            else if (wName.Equals("Level21_6"))
            {
                tempWorld = new Level21_6(game, wName);
            }

            else if (wName.Equals("Level2_S"))
            {
                tempWorld = new Level2_S(game, wName);
            }

            else if (wName.Equals("Level22_7"))
            {
                tempWorld = new Level22_7(game, wName);
            }
            else if (wName.Equals("Level22_8"))
            {
                tempWorld = new Level22_8(game, wName);
            }
            else if (wName.Equals("Level22_9"))
            {
                tempWorld = new Level22_9(game, wName);
            }
            else if (wName.Equals("Level22_10"))
            {
                tempWorld = new Level22_10(game, wName);
            }
            else if (wName.Equals("Level22_11"))
            {
                tempWorld = new Level22_11(game, wName);
            }

            else if (wName.Equals("Level2B_12"))
            {
                tempWorld = new Level2B_12(game, wName);
            }
            else if (wName.Equals("Level2B_13"))
            {
                tempWorld = new Level2B_13(game, wName);
            }
            else if (wName.Equals("Level2B_14"))
            {
                tempWorld = new Level2B_14(game, wName);
            }

            else if (wName.Equals("Level3I_1"))
            {
                tempWorld = new Level3I_1(game, wName);
            }
            else if (wName.Equals("Level3I_2"))
            {
                tempWorld = new Level3I_2(game, wName);
            }
            else if (wName.Equals("Level3I_3"))
            {
                tempWorld = new Level3I_3(game, wName);
            }

            else if (wName.Equals("Level31_1"))
            {
                tempWorld = new Level31_1(game, wName);
            }
            else if (wName.Equals("Level31_2"))
            {
                tempWorld = new Level31_2(game, wName);
            }
            else if (wName.Equals("Level31_3"))
            {
                tempWorld = new Level31_3(game, wName);
            }
            else if (wName.Equals("Level31_4"))
            {
                tempWorld = new Level31_4(game, wName);
            }
            else if (wName.Equals("Level31_5"))
            {
                tempWorld = new Level31_5(game, wName);
            }
            else if (wName.Equals("Level31_6"))
            {
                tempWorld = new Level31_6(game, wName);
            }

            else if (wName.Equals("Level3_S"))
            {
                tempWorld = new Level3_S(game, wName);
            }

            else if (wName.Equals("Level32_7"))
            {
                // Level 3 spreads its later rooms over three prefixes: Level32_7, then Level33_8
                // and Level33_9, then Level34_10 to Level34_12, before Level3B_13 to Level3B_15.
                // The suffix number alone does not tell which prefix a room uses.
                tempWorld = new Level32_7(game, wName);
            }
            else if (wName.Equals("Level33_8"))
            {
                tempWorld = new Level33_8(game, wName);
            }
            else if (wName.Equals("Level33_9"))
            {
                tempWorld = new Level33_9(game, wName);
            }
            else if (wName.Equals("Level34_10"))
            {
                tempWorld = new Level34_10(game, wName);
            }
            else if (wName.Equals("Level34_11"))
            {
                tempWorld = new Level34_11(game, wName);
            }
            else if (wName.Equals("Level34_12"))
            {
                tempWorld = new Level34_12(game, wName);
            }

            else if (wName.Equals("Level3B_13"))
            {
                tempWorld = new Level3B_13(game, wName);
            }
            else if (wName.Equals("Level3B_14"))
            {
                tempWorld = new Level3B_14(game, wName);
            }
            else if (wName.Equals("Level3B_15"))
            {
                tempWorld = new Level3B_15(game, wName);
            }

            else if (wName.Equals("Level4I_1"))
            {
                tempWorld = new Level4I_1(game, wName);
            }
            else if (wName.Equals("Level4I_2"))
            {
                tempWorld = new Level4I_2(game, wName);
            }
            else if (wName.Equals("Level4I_3"))
            {
                tempWorld = new Level4I_3(game, wName);
            }

            else if (wName.Equals("Level41_1"))
            {
                tempWorld = new Level41_1(game, wName);
            }
            else if (wName.Equals("Level41_2"))
            {
                tempWorld = new Level41_2(game, wName);
            }
            else if (wName.Equals("Level41_3"))
            {
                tempWorld = new Level41_3(game, wName);
            }
            else if (wName.Equals("Level41_4"))
            {
                tempWorld = new Level41_4(game, wName);
            }
            else if (wName.Equals("Level41_5"))
            {
                tempWorld = new Level41_5(game, wName);
            }
            else if (wName.Equals("Level41_6"))
            {
                tempWorld = new Level41_6(game, wName);
            }

            else if (wName.Equals("Level42_7"))
            {
                tempWorld = new Level42_7(game, wName);
            }
            else if (wName.Equals("Level42_8"))
            {
                tempWorld = new Level42_8(game, wName);
            }
            else if (wName.Equals("Level42_9"))
            {
                tempWorld = new Level42_9(game, wName);
            }
            else if (wName.Equals("Level42_10"))
            {
                tempWorld = new Level42_10(game, wName);
            }
            else if (wName.Equals("Level42_11"))
            {
                tempWorld = new Level42_11(game, wName);
            }

            else if (wName.Equals("Level4B_12"))
            {
                tempWorld = new Level4B_12(game, wName);
            }
            else if (wName.Equals("Level4B_13"))
            {
                tempWorld = new Level4B_13(game, wName);
            }
            else if (wName.Equals("Level4B_14"))
            {
                tempWorld = new Level4B_14(game, wName);
            }

            else if (wName.Equals("Level5I_1"))
            {
                tempWorld = new Level5I_1(game, wName);
            }
            else if (wName.Equals("Level5I_2"))
            {
                tempWorld = new Level5I_2(game, wName);
            }
            else if (wName.Equals("Level5I_3"))
            {
                tempWorld = new Level5I_3(game, wName);
            }

            else if (wName.Equals("Level51_1"))
            {
                tempWorld = new Level51_1(game, wName);
            }
            else if (wName.Equals("Level51_2"))
            {
                tempWorld = new Level51_2(game, wName);
            }
            else if (wName.Equals("Level51_3"))
            {
                tempWorld = new Level51_3(game, wName);
            }
            else if (wName.Equals("Level51_4"))
            {
                tempWorld = new Level51_4(game, wName);
            }
            else if (wName.Equals("Level51_5"))
            {
                tempWorld = new Level51_5(game, wName);
            }
            else if (wName.Equals("Level51_6"))
            {
                tempWorld = new Level51_6(game, wName);
            }

            else if (wName.Equals("Level52_7"))
            {
                tempWorld = new Level52_7(game, wName);
            }
            else if (wName.Equals("Level52_8"))
            {
                tempWorld = new Level52_8(game, wName);
            }
            else if (wName.Equals("Level52_9"))
            {
                tempWorld = new Level52_9(game, wName);
            }
            else if (wName.Equals("Level52_10"))
            {
                tempWorld = new Level52_10(game, wName);
            }
            else if (wName.Equals("Level52_11"))
            {
                tempWorld = new Level52_11(game, wName);
            }

            else if (wName.Equals("Level5_S"))
            {
                tempWorld = new Level5_S(game, wName);
            }

            else if (wName.Equals("Level5B_12"))
            {
                tempWorld = new Level5B_12(game, wName);
            }
            else if (wName.Equals("Level5B_13"))
            {
                tempWorld = new Level5B_13(game, wName);
            }
            else if (wName.Equals("Level5B_14"))
            {
                tempWorld = new Level5B_14(game, wName);
            }

            else if (wName.Equals("Level_End_N_1"))
            {
                // The normal-mode ending rooms; makeLevel builds Level_End_N from the name "GAME
                // COMPLETE - Normal Mode".
                tempWorld = new Level_End_N_1(game, wName);
            }
            else if (wName.Equals("Level_End_N_2"))
            {
                tempWorld = new Level_End_N_2(game, wName);
            }

            else if (wName.Equals("Level6I_1"))
            {
                tempWorld = new Level6I_1(game, wName);
            }
            else if (wName.Equals("Level6I_2"))
            {
                tempWorld = new Level6I_2(game, wName);
            }
            else if (wName.Equals("Level6I_3"))
            {
                tempWorld = new Level6I_3(game, wName);
            }

            else if (wName.Equals("Level61_1"))
            {
                tempWorld = new Level61_1(game, wName);
            }
            else if (wName.Equals("Level61_2"))
            {
                tempWorld = new Level61_2(game, wName);
            }
            else if (wName.Equals("Level61_3"))
            {
                tempWorld = new Level61_3(game, wName);
            }

            else if (wName.Equals("Level62_4"))
            {
                // Level 6 numbers its rooms straight through across groups: Level61_1 to _3,
                // Level62_4 to _6, Level6B_7 to _9, Level63_10 to _12 and Level64_13 to _15. These
                // share their prefixes with the level classes Level61, Level62, Level6B, Level63
                // and Level64 in makeLevel.
                tempWorld = new Level62_4(game, wName);
            }
            else if (wName.Equals("Level62_5"))
            {
                tempWorld = new Level62_5(game, wName);
            }
            else if (wName.Equals("Level62_6"))
            {
                tempWorld = new Level62_6(game, wName);
            }

            else if (wName.Equals("Level6B_7"))
            {
                tempWorld = new Level6B_7(game, wName);
            }
            else if (wName.Equals("Level6B_8"))
            {
                tempWorld = new Level6B_8(game, wName);
            }
            else if (wName.Equals("Level6B_9"))
            {
                tempWorld = new Level6B_9(game, wName);
            }

            else if (wName.Equals("Level63_10"))
            {
                tempWorld = new Level63_10(game, wName);
            }
            else if (wName.Equals("Level63_11"))
            {
                tempWorld = new Level63_11(game, wName);
            }
            else if (wName.Equals("Level63_12"))
            {
                tempWorld = new Level63_12(game, wName);
            }

            else if (wName.Equals("Level64_13"))
            {
                tempWorld = new Level64_13(game, wName);
            }
            else if (wName.Equals("Level64_14"))
            {
                tempWorld = new Level64_14(game, wName);
            }
            else if (wName.Equals("Level64_15"))
            {
                tempWorld = new Level64_15(game, wName);
            }

            else if (wName.Equals("Level_End_W_1"))
            {
                // Level_End_W sets firstRoom to "Level_End_W_1", which this branch matches. Its
                // loadTextures registers textures from both Level_End_W_1 and Level_End_W_2, the
                // two rooms these branches build.
                tempWorld = new Level_End_W_1(game, wName);
            }
            else if (wName.Equals("Level_End_W_2"))
            {
                tempWorld = new Level_End_W_2(game, wName);
            }

            //TEST Levels
            else if (wName.Equals("LevelT_1"))
            {
                // These names are reachable like any other room; makeLevel maps "Test Level" to
                // LevelT.
                tempWorld = new LevelT_1(game, wName);
            }
            else if (wName.Equals("LevelT_2"))
            {
                tempWorld = new LevelT_2(game, wName);
            }

            // Example: makeWorld("Level99_1") matches no branch, so the result is getWorld's,
            // which is null unless the worlds list already holds that name. Callers must handle
            // null here, unlike makeLevel, which always returns a level.
            return tempWorld;
        }

        /// <summary>
        /// The same as makeWorld.
        /// 
        /// Levels are more or less sublists of worlds, with restraints
        /// of where to start the game, and what worlds it makes up. 
        /// 
        /// </summary>
        /// <param name="lName"></param>
        /// <returns></returns>
        public XBOX_Platforming_Test.Levels.Level makeLevel(String lName)
        {
            // Declared without a value; the final else makes every path assign it, which is what
            // lets the compiler accept the return below.
            Level tempLevel;

            // Level names are display strings such as "L3: Cave-In", compared exactly and
            // case-sensitively. The chain covers levels 1 to 6, the tutorial, both completion
            // levels and a test level. It ends in an else that builds Level1I, the class "L1:
            // Pre-Mission" also selects, so a misspelt name such as "L1: pre-mission" silently
            // yields that level. A null lName throws NullReferenceException at this first
            // comparison.
            if (lName.Equals("L1: Pre-Mission"))
                tempLevel = new Level1I(game);
            else if (lName.Equals("L1: City"))
                tempLevel = new Level11(game);
            else if (lName.Equals("L1: Checkpoint"))
                tempLevel = new Level12(game);
            else if (lName.Equals("L1: Apollo"))
                tempLevel = new Level1B(game);

            else if (lName.Equals("L2: Pre-Mission"))
                tempLevel = new Level2I(game);
            else if (lName.Equals("L2: Arboretum"))
                tempLevel = new Level21(game);
            else if (lName.Equals("L2: Checkpoint"))
                tempLevel = new Level22(game);
            else if (lName.Equals("L2: Artemis"))
                tempLevel = new Level2B(game);

            else if (lName.Equals("L3: Pre-Mission"))
                tempLevel = new Level3I(game);
            else if (lName.Equals("L3: Caves"))
                tempLevel = new Level31(game);
            else if (lName.Equals("L3: Black"))
                tempLevel = new Level32(game);
            else if (lName.Equals("L3: Cave-In"))
                tempLevel = new Level33(game);
            else if (lName.Equals("L3: Checkpoint"))
                tempLevel = new Level34(game);
            else if (lName.Equals("L3: Prometheus"))
                tempLevel = new Level3B(game);

            else if (lName.Equals("L4: Pre-Mission"))
                tempLevel = new Level4I(game);
            else if (lName.Equals("L4: Shipping Yard"))
                tempLevel = new Level41(game);
            else if (lName.Equals("L4: Checkpoint"))
                tempLevel = new Level42(game);
            else if (lName.Equals("L4: Nemosyne"))
                tempLevel = new Level4B(game);

            else if (lName.Equals("L5: Pre-Mission"))
                tempLevel = new Level5I(game);
            else if (lName.Equals("L5: Glitched Area"))
                tempLevel = new Level51(game);
            else if (lName.Equals("L5: Checkpoint"))
                tempLevel = new Level52(game);
            else if (lName.Equals("L5: Nemesis"))
                tempLevel = new Level5B(game);

            else if (lName.Equals("L6: Pre-Mission"))
                tempLevel = new Level6I(game);
            else if (lName.Equals("L6: Airship"))
                tempLevel = new Level61(game);
            else if (lName.Equals("L6: Checkpoint"))
                tempLevel = new Level62(game);
            else if (lName.Equals("L6: Virus"))
                tempLevel = new Level6B(game);
            else if (lName.Equals("L6: Black Fight"))
                tempLevel = new Level6B2(game);
            else if (lName.Equals("L6: Escape 1"))
                tempLevel = new Level63(game);
            else if (lName.Equals("L6: Escape 2"))
                tempLevel = new Level64(game);

            else if (lName.Equals("Tutorial Level"))
                tempLevel = new LevelIntro(game);

            else if (lName.Equals("GAME COMPLETE - Normal Mode"))
                tempLevel = new Level_End_N(game);

            else if (lName.Equals("GAME COMPLETE - White Mode"))
                tempLevel = new Level_End_W(game);

            else if (lName.Equals("Test Level"))
                tempLevel = new LevelT(game);
            else
                tempLevel = new Level1I(game);

            // Never null and always a new Level. The chosen level's constructor has already run by
            // this point, so side effects such as Level_End_W unloading the game's extra content
            // happen during this call.
            return tempLevel;
        }
    }
}
