/*
 * Persists game progress, shared settings and an unlock flag as XML files inside one storage
 * container named Frequency. Save, SaveCommon and Unlock first copy the values to write into their
 * data, while Load and populateMenu read. Each public entry point reuses the remembered
 * StorageDevice while it is connected. Otherwise it opens the device selector with a request tag,
 * which findStorageDevice maps back to the matching private worker. Workers open the container by
 * blocking on its async handle, use XmlSerializer, and commit by disposing the container.
 * populateMenu fills the title screen and the default settings, and Load restores one slot into
 * the game and rebuilds its level and world.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using XBOX_Platforming_Test.Levels;

namespace XBOX_Platforming_Test
{
    public class SaveGame
    {
        /// <summary>
        /// Every BeginOpenContainer call passes this name, so all the files here live in one
        /// container.
        /// </summary>
        private const string GAME_NAME = "Frequency";

        private Game1 game;
        /// <summary>
        /// Set by the selector callback and reused while it stays connected. It is null until a
        /// device has been chosen.
        /// </summary>
        private StorageDevice storageDevice;

        /// <summary>
        /// gameData and commonData are structs, so their fields can be assigned before anything has
        /// been loaded, as SaveCommon and doLoad's fallback do.
        /// </summary>
        private GameData gameData;
        /// <summary>
        /// A class, so it needs this instance before Unlock can set its flag.
        /// </summary>
        private UnlockData unlockData = new UnlockData();
        private CommonData commonData;

        public SaveGame(Game1 game)
        {
            this.game = game;
        }

        public StorageDevice StorageDevice
        {
            get { return storageDevice;  }
        }

        /// <summary>
        /// The callback for every BeginShowSelector call. The AsyncState string passed there picks
        /// the worker that runs. If no device comes back, storageDevice becomes null and no worker
        /// runs, so doSave's return to Playing does not happen either.
        /// </summary>
        private void findStorageDevice(IAsyncResult result)
        {
            storageDevice = StorageDevice.EndShowSelector(result);

            if (storageDevice != null)
            {
                if(result.AsyncState.Equals("loadRequest"))
                    doLoad(storageDevice);
                else if(result.AsyncState.Equals("saveRequest"))
                    doSave(storageDevice);
                else if(result.AsyncState.Equals("menuRequest"))
                    doPopulateMenu(storageDevice);
                else if (result.AsyncState.Equals("unlockRequest"))
                    doUnlock(storageDevice);
                else if(result.AsyncState.Equals("commonRequest"))
                    doSaveCommon(storageDevice);
            }
        }

        /// <summary>
        /// Copies the current volumes and screen size before any device prompt, so the values
        /// written are the ones from the time of the call.
        /// </summary>
        public void SaveCommon()
        {
            commonData.musicVolume = game.musicVolume;
            commonData.sfxVolume = game.sfxVolume;
            commonData.screenSize = game.screenSize;

            if ((storageDevice == null) || (!storageDevice.IsConnected))
            {
                StorageDevice.BeginShowSelector(findStorageDevice, "commonRequest");
            }
            else
            {
                doSaveCommon(storageDevice);
            }
        }


        /// <summary>
        /// Writes commonData.sav. Any exception is caught and ignored, so a failed write leaves the
        /// settings unsaved with no report.
        /// </summary>
        private void doSaveCommon(StorageDevice storageDevice)
        {
            try
            {
                // Blocks until the container opens. The handle is closed once EndOpenContainer has
                // returned it.
                IAsyncResult result = storageDevice.BeginOpenContainer(GAME_NAME, null, null);
                result.AsyncWaitHandle.WaitOne();

                StorageContainer container = storageDevice.EndOpenContainer(result);
                result.AsyncWaitHandle.Close();
                string filename = "commonData.sav";

                // Serialize first, so a failure leaves the old file in place.
                MemoryStream data = new MemoryStream();
                XmlSerializer serializer = new XmlSerializer(typeof(CommonData));
                serializer.Serialize(data, commonData);

                // Check to see whether the save exists.
                if (container.FileExists(filename))
                    // Delete it so that we can create one fresh.
                    container.DeleteFile(filename);

                // Create actual data
                Stream stream = container.CreateFile(filename);
                // MemoryStream.WriteTo copies the whole buffer whatever the current Position is,
                // so no rewind is needed after Serialize.
                data.WriteTo(stream);

                // Close the file
                stream.Close();

                //Dispose the container, to commit changes
                container.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Snapshots progress from the game into gameData. CurrentLevel and CurrentWorld must
        /// already be set, or reading their names fails before any device is used.
        /// </summary>
        public void Save()
        {
            gameData.levelName = game.CurrentLevel.LevelName;
            gameData.worldName = game.CurrentWorld.WorldName;
            gameData.timePlayed = game.TimePlayed;
            gameData.gameType = game.GameType;

            gameData.dp1 = game.DP1;
            gameData.dp2 = game.DP2;
            gameData.dp3 = game.DP3;
            gameData.dp4 = game.DP4;

            gameData.deaths = game.Deaths;
            gameData.rShotsFired = game.RShotsFired;
            gameData.bShotsFired = game.BShotsFired;
            gameData.yShotsFired = game.YShotsFired;
            gameData.shotsHit = game.ShotsHit;
            gameData.damageTaken = game.DamageTaken;
           
            gameData.amountDrained = game.AmountDrained;
            gameData.dodgeCount = game.DodgeCount;
            gameData.enemiesKilled = game.EnemiesKilled;

            if ((storageDevice == null) || (!storageDevice.IsConnected)) 
            {
                StorageDevice.BeginShowSelector(findStorageDevice, "saveRequest");
            }
            else
            {
                doSave(storageDevice);
            }
        }

        /// <summary>
        /// Any exception while writing is caught and ignored, and the game still returns to Playing
        /// below.
        /// </summary>
        private void doSave(StorageDevice storageDevice)
        {
            try
            {
                IAsyncResult result = storageDevice.BeginOpenContainer(GAME_NAME, null, null);
                result.AsyncWaitHandle.WaitOne();                
                                                                                  
                StorageContainer container = storageDevice.EndOpenContainer(result);
                result.AsyncWaitHandle.Close();
                // The slot file is named by game.GameName, which doLoad also reads. populateMenu
                // lists save1.sav, save2.sav and save3.sav.
                string filename = game.GameName;                         

                // Serialize first, so a failure leaves the old file in place.
                MemoryStream data = new MemoryStream();
                XmlSerializer serializer = new XmlSerializer(typeof(GameData));
                serializer.Serialize(data, gameData);

                // Check to see whether the save exists.
                if (container.FileExists(filename))
                    // Delete it so that we can create one fresh.
                    container.DeleteFile(filename);

                // Create actual data
                Stream stream = container.CreateFile(filename);
                data.WriteTo(stream);

                // Close the file
                stream.Close();

                //Dispose the container, to commit changes
                container.Dispose();
            }
            catch
            {
            }

            game.GameState = GameState.Playing;
        }

        /// <summary>
        /// Nothing is copied first. doLoad fills gameData either from the slot file or from
        /// new-game values.
        /// </summary>
        public void Load()
        {
            if ((storageDevice == null) || (!storageDevice.IsConnected))
            {
                StorageDevice.BeginShowSelector(findStorageDevice, "loadRequest");
            }
            else
            {
                doLoad(storageDevice);
            }
        }

        private void doLoad(StorageDevice storageDevice)
        {
                // Set before the file is opened, whether or not the read then succeeds.
                game.GameState = GameState.Loading;

            StorageContainer container = null;
            Stream stream = null;
            try
            {
                // Open a storage container. 
                IAsyncResult result = storageDevice.BeginOpenContainer(GAME_NAME, null, null);

                // Wait for the WaitHandle to become signaled.
                result.AsyncWaitHandle.WaitOne();
                container = storageDevice.EndOpenContainer(result);
                result.AsyncWaitHandle.Close();

                string filename = game.GameName;

                // FileMode.Open throws when the slot file is absent, so a missing save goes to the
                // catch below and starts a new game.
                stream = container.OpenFile(filename, FileMode.Open);
                XmlSerializer serializer = new XmlSerializer(typeof(GameData));
                
                GameData save = (GameData)serializer.Deserialize(stream);
                stream.Close();
                
                container.Dispose();
                // gameData is replaced only after a complete read and close. Otherwise the catch
                // overwrites its fields with new-game values.
                gameData = save;
            }
            catch                
            {
                if (stream != null)
                    stream.Close();
                if (container != null)
                    container.Dispose();

                // Any failure, such as a missing file, bad XML or no container, starts a new
                // Normal game at world Level1I_1 in level L1: Pre-Mission. These names go to
                // WorldFactory below, so they must be ones it can build.
                gameData.levelName = "L1: Pre-Mission";
                gameData.worldName = "Level1I_1";
                gameData.gameType = GameType.Normal;
                game.GameType = GameType.Normal;
                game.newGame = true;

                gameData.timePlayed = 0;

                gameData.dp1 = false;
                gameData.dp2 = false;
                gameData.dp3 = false;
                gameData.dp4 = false;

                gameData.deaths = 0;
                gameData.rShotsFired = 0;
                gameData.bShotsFired = 0;
                gameData.yShotsFired = 0;
                gameData.shotsHit = 0;
                gameData.damageTaken = 0;
                
                gameData.amountDrained = 0;
                gameData.dodgeCount = 0;
                gameData.enemiesKilled = 0;
            }

            // Copies the loaded or default stats back into the game, whichever branch ran.
            game.TimePlayed = gameData.timePlayed;
            game.GameType = gameData.gameType;

            game.Deaths = gameData.deaths;
            game.RShotsFired = gameData.rShotsFired;
            game.BShotsFired = gameData.bShotsFired;
            game.YShotsFired = gameData.yShotsFired;
            game.ShotsHit = gameData.shotsHit;
            game.DamageTaken = gameData.damageTaken;

            game.AmountDrained = gameData.amountDrained;
            game.DodgeCount = gameData.dodgeCount;
            game.EnemiesKilled = gameData.enemiesKilled;

            game.DP1 = gameData.dp1;
            game.DP2 = gameData.dp2;
            game.DP3 = gameData.dp3;
            game.DP4 = gameData.dp4;

            // Resets the player and restores the settings to the defaults. In this class only
            // doPopulateMenu sets those defaults, from commonData.sav or its fallback, so it
            // should run before a load.
            Game1.Player.resetPlayer();
            game.screenSize = game.defaultScreenSize;
            game.sfxVolume = game.defaultSFXVolute;
            game.musicVolume = game.defaultMusicVolume;

            // The level is built before the world. The player is then placed at the world's
            // loadedVector, because GameData stores no position.
            game.CurrentLevel = WorldFactory.getInstance().makeLevel(gameData.levelName);
            game.CurrentWorld = WorldFactory.getInstance().makeWorld(gameData.worldName);
            Game1.Player.Position = game.CurrentWorld.loadedVector;
        }

        public void Unlock()
        {
            // The flag is set in memory before any device prompt, so it stays true for this
            // session even if the write fails.
            unlockData.whiteEarned = true;

            if ((storageDevice == null) || (!storageDevice.IsConnected))
            {
                StorageDevice.BeginShowSelector(findStorageDevice, "unlockRequest");
            }
            else
            {
                doUnlock(storageDevice);
            }
        }

        /// <summary>
        /// Writes unlockData.sav in the same way as the other writers. Failures are caught and
        /// ignored.
        /// </summary>
        private void doUnlock(StorageDevice storageDevice)
        {
            try
            {
                IAsyncResult result = storageDevice.BeginOpenContainer(GAME_NAME, null, null);
                result.AsyncWaitHandle.WaitOne();                                                                                   
                StorageContainer container = storageDevice.EndOpenContainer(result);
                result.AsyncWaitHandle.Close();
                string filename = "unlockData.sav";

                // Serialize first, so a failure leaves the old file in place.
                MemoryStream data = new MemoryStream();
                XmlSerializer serializer = new XmlSerializer(typeof(UnlockData));
                serializer.Serialize(data, unlockData);

                // Check to see whether the save exists.
                if (container.FileExists(filename))
                    // Delete it so that we can create one fresh.
                    container.DeleteFile(filename);

                // Create actual data
                Stream stream = container.CreateFile(filename);
                data.WriteTo(stream);

                // Close the file
                stream.Close();

                //Dispose the container, to commit changes
                container.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads every file the title screen needs, prompting for a device if none is connected.
        /// </summary>
        public void populateMenu()
        {
            if ((storageDevice == null) || (!storageDevice.IsConnected))
            {
                StorageDevice.BeginShowSelector(findStorageDevice, "menuRequest");
            }
            else
            {
                doPopulateMenu(storageDevice);
            }
        }

        /// <summary>
        /// The order of reads is settings, slots 1 to 3, then unlocks. One exception anywhere
        /// abandons the rest and marks the menu as not populated.
        /// </summary>
        private void doPopulateMenu(StorageDevice storageDevice)
        {
            StorageContainer container = null;
            try
            {
                // Open a storage container. 
                IAsyncResult result = storageDevice.BeginOpenContainer(GAME_NAME, null, null);

                // Wait for the WaitHandle to become signaled.
                result.AsyncWaitHandle.WaitOne();
                container = storageDevice.EndOpenContainer(result);
                result.AsyncWaitHandle.Close();

                string filename = "commonData.sav";

                if (container.FileExists(filename))
                {
                    Stream stream = container.OpenFile(filename, FileMode.Open);
                    XmlSerializer serializer = new XmlSerializer(typeof(CommonData));

                    commonData = (CommonData)serializer.Deserialize(stream);
                    stream.Close();

                    // calibrated is set only when a settings file exists. On a first run it is
                    // left as it was.
                    game.calibrated = true;
                }
                else
                {
                    // First-run settings: volume 10 for both music and sound effects, and screen
                    // size 0.
                    commonData.musicVolume = 10;
                    commonData.sfxVolume = 10;
                    commonData.screenSize = 0;
                }

                game.defaultMusicVolume = commonData.musicVolume;
                game.defaultSFXVolute = commonData.sfxVolume;
                game.defaultScreenSize = commonData.screenSize;

                // All three slots are read into the shared gameData one after another, and each
                // read overwrites the last. Afterwards gameData holds slot 3's data, or its EMPTY
                // placeholder mixed with fields left from earlier slots.
                filename = "save1.sav";

                if (container.FileExists(filename))
                {
                    Stream stream = container.OpenFile(filename, FileMode.Open);
                    XmlSerializer serializer = new XmlSerializer(typeof(GameData));

                    gameData = (GameData)serializer.Deserialize(stream);
                    stream.Close();
                }
                else
                {
                    // EMPTY marks an unused slot for the title screen. Only the name and time are
                    // reset, and the other fields keep the previous slot's values.
                    gameData.levelName = "EMPTY";
                    gameData.timePlayed = 0;
                }

                game.titleScreen.File1WorldName = gameData.levelName;
                game.titleScreen.file1TimePlayed = gameData.timePlayed;

                filename = "save2.sav";

                if (container.FileExists(filename))
                {
                    Stream stream = container.OpenFile(filename, FileMode.Open);
                    XmlSerializer serializer = new XmlSerializer(typeof(GameData));

                    gameData = (GameData)serializer.Deserialize(stream);
                    stream.Close();
                }
                else
                {
                    gameData.levelName = "EMPTY";
                    gameData.timePlayed = 0;
                }

                game.titleScreen.File2WorldName = gameData.levelName;
                game.titleScreen.file2TimePlayed = gameData.timePlayed;

                filename = "save3.sav";

                if (container.FileExists(filename))
                {
                    Stream stream = container.OpenFile(filename, FileMode.Open);
                    XmlSerializer serializer = new XmlSerializer(typeof(GameData));

                    gameData = (GameData)serializer.Deserialize(stream);
                    stream.Close();
                }
                else
                {
                    gameData.levelName = "EMPTY";
                    gameData.timePlayed = 0;
                }

                game.titleScreen.File3WorldName = gameData.levelName;
                game.titleScreen.file3TimePlayed = gameData.timePlayed;


                filename = "unlockData.sav";

                if (container.FileExists(filename))
                {
                    Stream stream = container.OpenFile(filename, FileMode.Open);
                    XmlSerializer serializer = new XmlSerializer(typeof(UnlockData));
                    
                    unlockData = (UnlockData)serializer.Deserialize(stream);
                    stream.Close();
                    
                }
                else
                {
                    // With no unlock file, the flag is cleared even if Unlock had set it earlier
                    // in this session.
                    unlockData.whiteEarned = false;
                }

                game.WhiteEarned = unlockData.whiteEarned;

                // Setting container to null after disposing keeps the catch from disposing it a
                // second time if a later line throws.
                container.Dispose();
                container = null;

                // populated and everythingOK are true only when every file was read. Any exception
                // clears both.
                game.populated = true;
                game.titleScreen.everythingOK = true;
            }
            catch
            {
                if (container != null)
                    container.Dispose();
                game.titleScreen.everythingOK = false;
                game.populated = false;
            }

        }

        /// <summary>
        /// Progress for one save slot. XmlSerializer writes its public fields, which Save fills
        /// from the game and doLoad copies back, with dp1 to dp4 mirroring DP1 to DP4.
        /// </summary>
        public struct GameData
        {
            public GameType gameType;
            public string worldName;
            public string levelName;
            public int timePlayed;
            public int deaths;
            public int rShotsFired;
            public int bShotsFired;
            public int yShotsFired;
            public int shotsHit;
            public int damageTaken;
            public int amountDrained;
            public int dodgeCount;
            public int enemiesKilled;
            public bool dp1;
            public bool dp2;
            public bool dp3;
            public bool dp4;
        }

        /// <summary>
        /// Settings shared by all slots and stored in commonData.sav. populateMenu turns them into
        /// the game's defaults.
        /// </summary>
        public struct CommonData
        {
            public Int32 musicVolume;
            public Int32 sfxVolume;
            public Int32 screenSize;
        }

        /// <summary>
        /// A class rather than a struct, so doPopulateMenu's deserialize replaces the whole
        /// instance.
        /// </summary>
        public class UnlockData
        {
            public Boolean whiteEarned;
        }
    }
}
