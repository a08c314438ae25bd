/*
 * Drives whole stretches of play through the shared GameHost. Each test puts the player in a known
 * room, feeds key presses through the keyboard list ScreensTests exposes, runs frames, and then
 * checks boss fights, end-of-game figures and unlocks, tokens, save stations, colour draining,
 * password doors, exploding walls, gravity zones or colour-restricted zones. State is read through
 * public members or by reflection into private fields. The game and its storage folder persist
 * across tests, so each test first sets the flags and files it depends on.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using XBOX_Platforming_Test.Bosses;
using Xunit;

namespace XBOX_Platforming_Test.Tests
{
    [Collection("game")]
    public class PlayTests
    {
        private readonly GameHost host;

        public PlayTests(GameHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// The key is held for the given frames, then released, and three more frames run so the
        /// release is seen before the next key goes down.
        /// </summary>
        private void hold(Keys key, int frames)
        {
            host.Do(g => ScreensTests.keys.Add(key));
            host.Frames(frames);
            host.Do(g => ScreensTests.keys.Remove(key));
            host.Frames(3);
        }

        private void press(params Keys[] presses)
        {
            foreach (Keys key in presses)
                hold(key, 3);
        }

        /// <summary>Waits for the next conversation and presses A through it.</summary>
        private void talk()
        {
            // Bounded waits: up to 300 frames for a conversation to open, then at most 60 presses
            // of Space while it stays open; if none opens, nothing is pressed.
            for (int i = 0; i < 300 && host.Do(g => g.GameState) != GameState.Convo; i++)
                host.Frames(1);
            for (int line = 0; line < 60 && host.Do(g => g.GameState) == GameState.Convo; line++)
                press(Keys.Space);
        }

        private static T active<T>() where T : Entity
        {
            // First, so it throws if the room holds no entity of that type.
            return EntityFactory.getActiveEntities().OfType<T>().First();
        }

        private static string file(string name)
        {
            return Path.Combine(StorageDevice.Folder, "Frequency", name);
        }

        private static object hidden(object o, string field)
        {
            // Looks fields up by name, whether private, instance or static; an unknown name makes
            // GetField return null and this call throw.
            return o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
        }

        private void enter(GameType type, string level, string room, Vector2 at)
        {
            host.Do(g =>
            {
                g.GameType = type;
                // The player is reset before the room is entered, and the 30 frames that follow
                // let the room settle.
                Game1.Player.resetPlayer();
                EntityFactoryTests.enterRoom(g, level, room, at);
            });
            host.Frames(30);
        }

        [Fact]
        public void BossFightIsWonWithShotsItsDoorOpensAndTheWayOnLeadsToTheNextRoom()
        {
            enter(GameType.Normal, "L1: Apollo", "Level1B_13", new Vector2(151, 481));
            talk();
            B_Apollo apollo = host.Do(g => active<B_Apollo>());
            EnemyDoor door = host.Do(g => active<EnemyDoor>());
            int killed = host.Do(g => g.EnemiesKilled);

            // One shot's worth of health left; the player turns to it and fires.
            host.Do(g => apollo.health = 10);
            // Up to 60 shots; before each press of C the player is turned toward the boss and red
            // health is refilled to 100.
            for (int i = 0; i < 60 && apollo.State != BossState.Defeated; i++)
            {
                host.Do(g =>
                {
                    Game1.Player.Right = apollo.Position.X > Game1.Player.Position.X;
                    Game1.Player.healthRed = 100;
                });
                press(Keys.C);
            }
            Assert.Equal(BossState.Defeated, apollo.State);
            Assert.Equal(killed + 1, host.Do(g => g.EnemiesKilled));
            // The win must raise the kill count by one and leave the game holding no boss.
            Assert.Null(host.Do(g => g.Boss));

            talk();
            host.Frames(200);
            // The door must stand at y 173 after the fight and its closing conversation; the 200
            // frames give it time to move there.
            Assert.Equal(173, door.Position.Y);

            // Holding right for 240 frames walks the player through the opened door into
            // Level1B_14.
            hold(Keys.Right, 240);
            host.Frames(30);
            Assert.Equal("Level1B_14", host.Do(g => g.CurrentWorld.WorldName));
        }

        [Fact]
        public void BeatingTheGameShowsTheRunsFiguresUnlocksWhiteAndTheCreditsReturnToTheTitle()
        {
            // The unlock file is removed first, so the file check below only passes if this run
            // writes it.
            Directory.CreateDirectory(file(""));
            File.Delete(file("unlockData.sav"));
            enter(GameType.Normal, "GAME COMPLETE - Normal Mode", "Level_End_N_2", new Vector2(1200, 1050));
            host.Do(g =>
            {
                g.WhiteEarned = false;
                // Known figures give known text: 3725 seconds is 1 hour, 2 minutes and 5 seconds,
                // shown as 1:2:05; 120 + 30 + 50 = 200 shots with 100 hits gives 50%; red, with
                // the most shots, is the favourite colour.
                g.TimePlayed = 3725;
                g.Deaths = 7;
                g.RShotsFired = 120;
                g.BShotsFired = 30;
                g.YShotsFired = 50;
                g.ShotsHit = 100;
                g.EnemiesKilled = 42;
                // A fresh run has not shown the statistics yet.
                typeof(Game1).GetField("statsPopulated", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(g, false);
                g.BeatTheGame = true;
            });

            // Two seconds, then the closing fade and the statistics.
            host.Frames(220);
            Assert.Equal(GameState.Stats, host.Do(g => g.GameState));
            // The statistics screen and its fields are private, so they are read by reflection.
            StatsScreen stats = host.Do(g => (StatsScreen)hidden(g, "statsScreen"));
            Assert.Equal("1:2:05", hidden(stats, "time"));
            Assert.Equal("7", hidden(stats, "deaths"));
            Assert.Equal("200", hidden(stats, "shotsFired"));
            Assert.Equal("50%", hidden(stats, "hitPercentage"));
            Assert.Equal("42", hidden(stats, "kills"));
            Assert.Equal("Red", hidden(stats, "favColour"));
            Assert.Contains("<whiteEarned>true</whiteEarned>", File.ReadAllText(file("unlockData.sav")));

            // A shows the unlock, A again fades to the credits; A there fades to the title.
            host.Frames(180);
            press(Keys.Space);
            Assert.True((bool)hidden(stats, "unlockDone"));
            host.Frames(130);
            press(Keys.Space);
            host.Frames(60);
            Assert.Equal(GameState.Credits, host.Do(g => g.GameState));
            host.Frames(70);
            press(Keys.Space);
            host.Frames(100);
            Assert.Equal(GameState.Menu, host.Do(g => g.GameState));
        }

        [Fact]
        public void DancePartyTokenIsTakenSavedAndNotThereAgain()
        {
            // DP1 is cleared so that the token is in the room on this run.
            host.Do(g => g.DP1 = false);
            enter(GameType.White, "L1: City", "Level1_S", new Vector2(600, 300));
            // Placed just beside the token, offset by (80, 20), so the next frames pick it up.
            host.Do(g => Game1.Player.Teleport(active<DanceParty>().Position + new Vector2(80, 20)));
            host.Frames(5);
            host.Do(g =>
            {
                Assert.True(g.DP1);
                Assert.Empty(EntityFactory.getActiveEntities().OfType<DanceParty>());
                // Written to slot 3 so the token flag can be checked in the file.
                g.GameName = "save3.sav";
                g.SaveGame.Save();
            });
            Assert.Contains("<dp1>true</dp1>", File.ReadAllText(file("save3.sav")));

            // Entering again with DP1 set must leave the token out of the room.
            enter(GameType.White, "L1: City", "Level1_S", new Vector2(600, 300));
            Assert.Empty(host.Do(g => EntityFactory.getActiveEntities().OfType<DanceParty>().ToList()));
        }

        [Fact]
        public void SaveStationOpensWhenUpIsPushedAndResumingStaysInPlay()
        {
            // Level1B_12's load point is on its station.
            enter(GameType.Normal, "L1: Apollo", "Level1B_12", new Vector2(633, 365));
            Assert.Equal(GameState.Playing, host.Do(g => g.GameState));
            press(Keys.Up);
            Assert.Equal(GameState.Saving, host.Do(g => g.GameState));
            press(Keys.B);
            host.Frames(30);
            Assert.Equal(GameState.Playing, host.Do(g => g.GameState));
        }

        [Fact]
        public void ColourSuckerAimedAheadDrainsTheWallInFront()
        {
            enter(GameType.Normal, "L1: City", "Level11_1", new Vector2(300, 394));
            // The level's title holds the player still for a while.
            host.Frames(120);
            // Ten frames of left turn the player to face the building before X is held.
            hold(Keys.Left, 10);
            // The building is the decoration of the wall at (0, 42).
            Decoration building = host.Do(g => EntityFactory.getActiveEntities().OfType<Wall>().First(w => w.Position == new Vector2(0, 42)).decoration);
            int drained = host.Do(g => g.AmountDrained);
            hold(Keys.X, 5);
            Assert.True(ColourEngine.getRed(building.targetColour) < 128);
            Assert.True(host.Do(g => g.AmountDrained) > drained);
        }

        [Fact]
        public void PasswordDoorOpensOnceItsSlotsAreShotToTheirColours()
        {
            enter(GameType.Normal, "L2: Arboretum", "Level21_2", new Vector2(1100, 500));
            VPasswordDoor door = host.Do(g => active<VPasswordDoor>());
            // Eight rounds; each refills red and yellow health and fires one bullet per slot, a
            // red one 60 left of deco1 and a yellow one 60 left of deco3, both moving right at
            // 1200 along x. The player's colour is switched before each makeBullet.
            for (int i = 0; i < 8; i++)
            {
                host.Do(g =>
                {
                    Game1.Player.healthRed = 100;
                    Game1.Player.healthYellow = 100;
                    Game1.Player.playerColour = PlayerColour.Red;
                    EntityFactory.getInstance().makeBullet(door.deco1.Position + new Vector2(-60, 10), new Vector2(1200, 0));
                    Game1.Player.playerColour = PlayerColour.Yellow;
                    EntityFactory.getInstance().makeBullet(door.deco3.Position + new Vector2(-60, 10), new Vector2(1200, 0));
                });
                host.Frames(20);
            }
            host.Frames(60);
            // openHeight is the y the door must reach once every slot is matched.
            Assert.Equal(door.openHeight, door.Position.Y);
        }

        [Fact]
        public void CannonShotBreaksTheExplodingWall()
        {
            enter(GameType.Normal, "L1: Checkpoint", "Level12_1", new Vector2(490, 110));
            ExplodingWall wall = host.Do(g => active<ExplodingWall>());
            // No input is given: 300 frames are left for the room to break the wall, and both the
            // wall and its decoration must be gone.
            host.Frames(300);
            Assert.False(wall.Alive);
            Assert.False(wall.decoration.Alive);
        }

        [Fact]
        public void GravityZoneSetsThePlayersWeightInsideIt()
        {
            enter(GameType.Normal, "L4: Shipping Yard", "Level41_2", new Vector2(450, 300));
            host.Frames(30);
            GravityZone zone = host.Do(g => active<GravityZone>());
            // Inside the zone the player's weight equals the zone's 1.6; moved out to x 750, it
            // goes back to 1.
            Assert.Equal(1.6f, zone.alteredWeight);
            Assert.Equal(1.6f, host.Do(g => Game1.Player.Weight));
            host.Do(g => Game1.Player.Teleport(new Vector2(750, 300)));
            host.Frames(5);
            Assert.Equal(1f, host.Do(g => Game1.Player.Weight));
        }

        [Fact]
        public void RestrictedZoneHurtsOnlyAPlayerOfAnotherColour()
        {
            // The blue zone under Level12_3 is there in White mode.
            enter(GameType.White, "L1: Checkpoint", "Level12_3", new Vector2(835, 500));
            // Z is pressed before the first visit and B before the second; blue health must stay
            // at 100 at x 1003 and fall by 15, to 85, at x 835.
            press(Keys.Z);
            host.Do(g => Game1.Player.Teleport(new Vector2(1003, 760)));
            host.Frames(30);
            Assert.Equal(100, host.Do(g => Game1.Player.healthBlue));

            press(Keys.B);
            host.Do(g => Game1.Player.Teleport(new Vector2(835, 760)));
            host.Frames(30);
            Assert.Equal(85, host.Do(g => Game1.Player.healthBlue));
        }
    }
}
