/*
 * Checks the save system against files in the storage folder. Save must write a slot that the
 * title's load path restores with level, room, mode and statistics. A slot whose file vanished
 * after the menu read it must fall back to a new Normal game. The menu must list each slot or
 * EMPTY and read the unlock back, and deleting the storage folder must turn saving off. Slot files
 * are written and deleted directly with System.IO, and the game's side is driven through the
 * shared GameHost.
 */
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Xunit;

namespace XBOX_Platforming_Test.Tests
{
    [Collection("game")]
    public class SaveGameTests
    {
        private readonly GameHost host;

        public SaveGameTests(GameHost host)
        {
            this.host = host;
        }

        private static string file(string name)
        {
            // Slots live in a Frequency folder under StorageDevice.Folder.
            return Path.Combine(StorageDevice.Folder, "Frequency", name);
        }

        [Fact]
        public void SaveWritesTheSlotAndLoadingItRestoresLevelRoomAndStatistics()
        {
            host.Do(g =>
            {
                EntityFactoryTests.enterRoom(g, "L1: Checkpoint", "Level12_4", new Vector2(100, 1200));
                // GameName picks the slot file that Save writes.
                g.GameName = "save2.sav";
                g.GameType = GameType.White;
                g.TimePlayed = 125;
                g.Deaths = 4;
                g.EnemiesKilled = 9;
                g.DP3 = true;
                g.SaveGame.Save();
            });
            // The slot is XML, and the room name is stored under worldName.
            Assert.Contains("<worldName>Level12_4</worldName>", File.ReadAllText(file("save2.sav")));

            // Somewhere else with other statistics, then the title's Load: Game1.Update loads the slot.
            host.Do(g =>
            {
                // Every saved value is then changed, so the checks below can only pass by reading
                // the file back.
                EntityFactoryTests.enterRoom(g, "L1: City", "Level11_1", new Vector2(100, 300));
                g.GameType = GameType.Normal;
                g.TimePlayed = 0;
                g.Deaths = 0;
                g.EnemiesKilled = 0;
                g.DP3 = false;
                g.newGame = false;
                g.SaveRequested = true;
                g.GameState = GameState.Loading;
            });
            host.Frames(10);
            host.Do(g =>
            {
                Assert.Equal("L1: Checkpoint", g.CurrentLevel.LevelName);
                Assert.Equal("Level12_4", g.CurrentWorld.WorldName);
                Assert.Equal(GameType.White, g.GameType);
                // A range, since time may advance during the frames that follow the load.
                Assert.InRange(g.TimePlayed, 125, 126);
                Assert.Equal(4, g.Deaths);
                Assert.Equal(9, g.EnemiesKilled);
                Assert.True(g.DP3);
            });
        }

        [Fact]
        public void LoadingASlotWhoseFileIsGoneStartsANormalGameThoughTheMenuReadAWhiteOne()
        {
            host.Do(g =>
            {
                EntityFactoryTests.enterRoom(g, "L1: Checkpoint", "Level12_4", new Vector2(100, 1200));
                g.GameName = "save1.sav";
                g.GameType = GameType.Normal;
                // Slot 1 is saved as Normal and slot 3 as White, so GameType is still White when
                // the menu reads the slots.
                g.SaveGame.Save();
                g.GameName = "save3.sav";
                g.GameType = GameType.White;
                g.SaveGame.Save();
                // Settings on file, as for anyone who has played: a load takes its volumes and
                // screen size from them.
                g.SaveGame.SaveCommon();
                g.SaveGame.populateMenu();
            });
            // Slot 1 was listed, then its file went before the player loads it.
            File.Delete(file("save1.sav"));
            host.Do(g =>
            {
                g.GameName = "save1.sav";
                // Loading the missing file must land in Level1I_1 as a Normal game, not in the
                // White mode last set.
                g.SaveGame.Load();
                Assert.Equal("Level1I_1", g.CurrentWorld.WorldName);
                Assert.Equal(GameType.Normal, g.GameType);
                // Away before the room's opening conversation, which its fade-in holds, can open.
                g.fadeIn(null, false);
                // The player is then moved back to a known room so that later tests do not start
                // in the intro.
                EntityFactoryTests.enterRoom(g, "L1: Checkpoint", "Level12_4", new Vector2(100, 1200));
                g.newGame = false;
            });
            host.Frames(30);
            // Slot 3 is removed so it does not carry into other tests.
            File.Delete(file("save3.sav"));
        }

        [Fact]
        public void MenuListsEachSlotOrEmptyAndReadsTheUnlockBack()
        {
            Directory.CreateDirectory(file(""));
            // Slot 1 is written directly with XmlSerializer, with only the level name and time
            // set, so the menu's reading is checked apart from Save.
            SaveGame.GameData slot1 = new SaveGame.GameData { levelName = "L3: Caves", timePlayed = 3725 };
            using (Stream s = File.Create(file("save1.sav")))
                new XmlSerializer(typeof(SaveGame.GameData)).Serialize(s, slot1);
            File.Delete(file("save2.sav"));
            File.Delete(file("save3.sav"));
            File.Delete(file("unlockData.sav"));

            host.Do(g =>
            {
                // Unlock is called and WhiteEarned cleared, so populateMenu must set the flag true
                // again from what Unlock stored.
                g.SaveGame.Unlock();
                g.WhiteEarned = false;
                g.SaveGame.populateMenu();

                Assert.True(g.titleScreen.everythingOK);
                Assert.Equal("L3: Caves", g.titleScreen.File1WorldName);
                Assert.Equal(3725, g.titleScreen.file1TimePlayed);
                Assert.Equal("EMPTY", g.titleScreen.File2WorldName);
                Assert.Equal("EMPTY", g.titleScreen.File3WorldName);
                Assert.True(g.WhiteEarned);
            });
        }

        [Fact]
        public void PulledStorageDisablesSavingAndSaveWritesNothing()
        {
            host.Do(g =>
            {
                EntityFactoryTests.enterRoom(g, "L1: Checkpoint", "Level12_4", new Vector2(100, 1200));
                g.savingDisabled = false;
                g.titleScreen.acceptedNoSaving = false;
                g.SaveGame.populateMenu();
            });
            // The whole storage folder is deleted during play.
            Directory.Delete(StorageDevice.Folder, true);
            try
            {
                host.Frames(10);
                host.Do(g =>
                {
                    // Within ten frames saving is off and the game is paused; a Save after that
                    // leaves the storage device null and creates no folder.
                    Assert.True(g.savingDisabled);
                    Assert.Equal(GameState.Pause, g.GameState);

                    g.GameName = "save3.sav";
                    g.SaveGame.Save();
                    Assert.Null(g.SaveGame.StorageDevice);
                });
                Assert.False(Directory.Exists(StorageDevice.Folder));
            }
            finally
            {
                // The folder is recreated whatever happens, since every other test writes under
                // it.
                Directory.CreateDirectory(StorageDevice.Folder);
            }
        }
    }
}
