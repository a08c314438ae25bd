/*
 * Drives the game's menus and screens with simulated keys. The tests cover calibrating a new
 * game's screen size, conversations opened by walking into triggers, the conversation that ends
 * the game, and the pause menu with its options, help pages, resume and quit. They also cover the
 * game-over menu after a death. Keys go into the keyboard's own list of held keys, which PlayTests
 * shares, and each press runs frames so the game sees the key go down and up. Results are checked
 * through public state, private fields read by reflection, the conversation key and
 * commonData.sav.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Xunit;

namespace XBOX_Platforming_Test.Tests
{
    [Collection("game")]
    public class ScreensTests
    {
        /// <summary>
        /// Private, instance or static members, for reading fields the game keeps hidden.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// The keys MonoGame holds down; stubs/GamePad.cs reads the pad from them.
        /// </summary>
        internal static readonly List<Keys> keys = (List<Keys>)typeof(Keyboard).GetField("_keys", Hidden).GetValue(null);

        private readonly GameHost host;

        public ScreensTests(GameHost host)
        {
            this.host = host;
        }

        private void hold(Keys key, int frames)
        {
            host.Do(g => keys.Add(key));
            host.Frames(frames);
            host.Do(g => keys.Remove(key));
            // Three extra frames after the release, so the next press starts with no key held.
            host.Frames(3);
        }

        private void press(params Keys[] presses)
        {
            foreach (Keys key in presses)
                hold(key, 3);
        }

        private static string commonData()
        {
            return File.ReadAllText(Path.Combine(StorageDevice.Folder, "Frequency", "commonData.sav"));
        }

        private static object hidden(object o, string field)
        {
            return o.GetType().GetField(field, Hidden).GetValue(o);
        }

        [Fact]
        public void NewGameWithNoSizeChosenCalibratesSavesTheSizeAndStarts()
        {
            // What the title's New Game sets, with no screen size in commonData.sav yet.
            host.Do(g =>
            {
                g.defaultScreenSize = 0;
                g.GameName = "save1.sav";
                g.GameType = GameType.Normal;
                g.newGame = true;
                g.SaveRequested = true;
                g.GameState = GameState.Loading;
            });
            host.Frames(75);
            // With defaultScreenSize 0, the game must still be uncalibrated after 75 frames,
            // waiting for a size to be chosen.
            Assert.False(host.Do(g => g.calibrated));

            // Two lefts and then A must choose size 3 and write it to commonData.sav at once; 75
            // more frames then bring the calibrated game into LevelIntro_1.
            press(Keys.Left, Keys.Left, Keys.Space);
            Assert.Contains("<screenSize>3</screenSize>", commonData());

            host.Frames(75);
            host.Do(g =>
            {
                Assert.True(g.calibrated);
                Assert.Equal(3, g.screenSize);
                Assert.Equal("LevelIntro_1", g.CurrentWorld.WorldName);
            });
        }

        [Fact]
        public void WalkingIntoTriggersOpensTheirConversationsAndPlayGoesOn()
        {
            host.Do(g =>
            {
                g.GameType = GameType.Normal;
                Game1.Player.resetPlayer();
                EntityFactoryTests.enterRoom(g, "L2: Pre-Mission", "Level2I_1", new Vector2(1100, 1509));
            });
            host.Frames(30);

            // The forced strip at x 1021 opens a twelve-line conversation; A moves through it.
            hold(Keys.Left, 20);
            host.Frames(30);
            Assert.Equal(GameState.Convo, host.Do(g => g.GameState));
            // Keys run from 2ISC000 to 2ISC011, since line.ToString("00") pads 0 to "00" and
            // leaves 11 as "11"; each key is checked before A moves on.
            for (int line = 0; line <= 11; line++)
            {
                Assert.Equal("2ISC0" + line.ToString("00"), host.Do(g => Conversation.getInstance().convoKey));
                press(Keys.Space);
            }
            Assert.Equal(GameState.Playing, host.Do(g => g.GameState));

            // Walking on into the room's other trigger opens it only when up is pushed.
            hold(Keys.Left, 20);
            Assert.Equal(GameState.Playing, host.Do(g => g.GameState));
            // Up is held while walking left into the trigger, because walking in without it left
            // play running.
            host.Do(g => keys.Add(Keys.Up));
            hold(Keys.Left, 5);
            host.Do(g => keys.Remove(Keys.Up));
            host.Frames(30);
            Assert.Equal("2IGR000", host.Do(g => Conversation.getInstance().convoKey));
            press(Keys.Space);
            Assert.Equal(GameState.Playing, host.Do(g => g.GameState));

            // Walking on inside it after its end does not open it again.
            float x = host.Do(g => Game1.Player.Position.X);
            hold(Keys.Left, 10);
            // The player must have moved left, to no less than x 607, while the finished trigger
            // stays closed.
            Assert.InRange(host.Do(g => Game1.Player.Position.X), 607, x - 1);
            Assert.Equal(GameState.Playing, host.Do(g => g.GameState));
        }

        [Fact]
        public void TheEndGameConversationEndsTheGame()
        {
            host.Do(g =>
            {
                g.GameType = GameType.Normal;
                Game1.Player.resetPlayer();
                EntityFactoryTests.enterRoom(g, "GAME COMPLETE - Normal Mode", "Level_End_N_2", new Vector2(1200, 1050));
            });
            host.Frames(30);
            hold(Keys.Left, 20);
            host.Frames(30);
            // Walking left from x 1200 reaches the trigger that opens NEND000.
            Assert.Equal("NEND000", host.Do(g => Conversation.getInstance().convoKey));

            for (int line = 0; line < 40 && host.Do(g => g.GameState) == GameState.Convo; line++)
                press(Keys.Space);
            // Two seconds, then the closing fade and the statistics.
            host.Frames(220);
            Assert.Equal(GameState.Stats, host.Do(g => g.GameState));
        }

        [Fact]
        public void PauseResumesSetsAndSavesVolumesShowsBothPagesAndQuitsToTheTitle()
        {
            host.Do(g =>
            {
                Game1.Player.resetPlayer();
                // Both volumes start at 10, so the changes below give known values.
                EntityFactoryTests.enterRoom(g, "L1: Checkpoint", "Level12_1", new Vector2(490, 590));
                g.musicVolume = 10;
                g.sfxVolume = 10;
            });
            host.Frames(30);
            press(Keys.Enter);
            Assert.Equal(GameState.Pause, host.Do(g => g.GameState));

            // Options: music down two, effects down one; leaving writes commonData.sav.
            press(Keys.Down, Keys.Space, Keys.Left, Keys.Left, Keys.Down, Keys.Left);
            host.Do(g =>
            {
                AudioEngine engine = (AudioEngine)hidden(MIRIZOAudioEngine.GetInstance(), "engine");
                float[] music = (float[])hidden(engine.GetCategory("Music"), "_volume");
                // Music lowered two steps from 10 to 8 must show as a category volume of 0.8,
                // checked to three decimals; effects lowered once must read 9.
                Assert.Equal(0.8f, music[0], 3);
                Assert.Equal(9, g.sfxVolume);
            });
            press(Keys.B);
            // Leaving the options with B must write both volumes to commonData.sav.
            Assert.Contains("<musicVolume>8</musicVolume>", commonData());
            Assert.Contains("<sfxVolume>9</sfxVolume>", commonData());

            // How to Play: A turns to the second page once the first has faded in.
            press(Keys.Down, Keys.Space);
            host.Frames(60);
            PauseScreen pause = host.Do(g => g.pauseScreen);
            // Same instance: htpCurrent must be the controls page first and, after A, the gameplay
            // page.
            Assert.Same(hidden(pause, "htpControls"), host.Do(g => hidden(pause, "htpCurrent")));
            press(Keys.Space);
            host.Frames(60);
            Assert.Same(hidden(pause, "htpGameplay"), host.Do(g => hidden(pause, "htpCurrent")));
            press(Keys.B);

            // Resume.
            press(Keys.Up, Keys.Up, Keys.Space);
            Assert.Equal(GameState.Playing, host.Do(g => g.GameState));

            // Quit fades out to the title.
            press(Keys.Enter, Keys.Down, Keys.Down, Keys.Down, Keys.Space);
            host.Frames(100);
            host.Do(g =>
            {
                Assert.Equal(GameState.Menu, g.GameState);
                Assert.Null(g.CurrentWorld);
            });
        }

        [Fact]
        public void DeathShowsGameOverWhoseContinuePutsThePlayerBackAndQuitGoesToTheTitle()
        {
            host.Do(g =>
            {
                Game1.Player.resetPlayer();
                EntityFactoryTests.enterRoom(g, "L1: Checkpoint", "Level12_1", new Vector2(800, 674));
            });
            host.Frames(30);
            int deaths = host.Do(g => g.Deaths);

            // A hazard's hit (RestrictedZone's call) larger than the health left.
            host.Do(g => Game1.Player.TakeDamage(EnemyColour.Red, 150));
            host.Frames(3);
            Assert.Equal(GameState.GameOver, host.Do(g => g.GameState));
            Assert.Equal(deaths + 1, host.Do(g => g.Deaths));

            // The static plays before the menu takes input; Continue is picked first.
            host.Frames(300);
            press(Keys.Space);
            host.Frames(40);
            host.Do(g =>
            {
                Assert.Equal(GameState.Playing, g.GameState);
                Assert.Equal("Level12_1", g.CurrentWorld.WorldName);
                // Continue must put the player back at x 490 with red health at 100, not at the x
                // 800 where the test placed them.
                Assert.Equal(490, Game1.Player.Position.X);
                Assert.Equal(100, Game1.Player.healthRed);
            });

            host.Do(g => Game1.Player.TakeDamage(EnemyColour.Red, 150));
            host.Frames(300);
            // Down moves to Quit, and at the title the level must be cleared.
            press(Keys.Down, Keys.Space);
            host.Frames(150);
            host.Do(g =>
            {
                Assert.Equal(GameState.Menu, g.GameState);
                Assert.Null(g.CurrentLevel);
            });
        }
    }
}
