#region Using Statements
using System.Threading;
using System.Collections.Generic;		// Provides access to list
using System;
using System.IO;						// provides access to Stream
using System.Xml.Serialization;			// provides access to the Xml Serializer

using Microsoft.Xna.Framework;			// provides the bulk of XNA game related functions like SpriteBatch
using Microsoft.Xna.Framework.Audio;		// Provides access to audiofunctions
using Microsoft.Xna.Framework.Content;		// required to Load/Unload content
using Microsoft.Xna.Framework.Graphics;		// required for textures, fonts and 2D/3D drawing
using Microsoft.Xna.Framework.Input;		// required to check for buttonpresses (both Keyboard and GamePad)
using Microsoft.Xna.Framework.Storage;		// provides storagedevice serializer

using XBOX_Platforming_Test.Levels;		// Level to Serialize for Saving, Paths for worldmap

// Added to allow Class Diagram Generation.
using XBOX_Platforming_Test.Bosses;
using XBOX_Platforming_Test.fxObjects;
#endregion

namespace XBOX_Platforming_Test
{

	/// <summary>
	/// This is the main type for your game
	/// </summary>
	public class Game1:Game
	{
		public static PlayerIndex controllingPlayer = PlayerIndex.One;

		private static GameState gameState = GameState.Menu;
		private static bool isDebug								 = true;

		public int screenSize									 = 5;
		public bool calibrated									 = true;
		public bool forceLoadMessage							 = false;
		public int defaultScreenSize							 = 0;

		public int defaultMusicVolume							 = 10;
		public int defaultSFXVolute								 = 10;

		public int musicVolume									 = 10;
		public int sfxVolume									 = 10;

		private AudioCategory musicCategory;

		private bool dp1 = false;
		private bool dp2 = false;
		private bool dp3 = false;
		private bool dp4 = false;

		GraphicsDeviceManager graphics;

		public bool savingDisabled								 = false;
		public bool wasPreviouslyInTrialMode					 = false;
		public bool splashed										 = false;
		
		private float updateTimer								 = 500;

		private Level previousLevel;

		public ContentManager extraContent;
		private Thread currentThread;

		private float overlayTimer								 = 0;
		private Texture2D overlay;

		private AudioEngine engine;
		public SoundBank soundBank;
		private WaveBank waveBank;

		public int shakeOffset									 = 0;

		public GamePadState previousState;

		private static SaveGame saveGame;
		private string gameName;
		private GameType gameType;

		/// <summary>
		/// Test link variable. Determines if saves are being loaded or new ones being populated for link testing
		/// </summary>
		public bool populated                                    = false;
		/// <summary>
		/// Drawing variable to ensure the title screen draws only after it has been populated
		/// </summary>
		public bool titleDone                                    = false;
		/// <summary>
		/// Test link to populate save stats after the title screen has drawn.
		/// </summary>
		private bool statsPopulated = false;

		private int pauseCount;

		public float counting									 = 0;
		private float endGameTimer                               = 0;
		private bool beatTheGame = false;
		private CalibrationScreen calibrationScreen;

		/// <summary>
		/// Load string current level
		/// </summary>
		private static Level currentLevel;
		/// <summary>
		/// Load string current world
		/// </summary>
		private static World currentWorld;

		/// <summary>
		/// Dictionary of textures to Draw
		/// </summary>
		private TextureDictionary textureDictionary;

		/// <summary>
		/// Player
		/// </summary>
		private static Player player;

		private SpriteBatch spriteBatch;

		public SpriteBatch Sprite_Batch
		{
			get
			{
				return spriteBatch;
			}
		}

		/// <summary>
		/// HUD Textures
		/// </summary>
		private Texture2D HUD_R;
		private Texture2D HUD_RY;
		private Texture2D HUD_RYB;
		private Texture2D HUD_Bar;

		private bool inBossFight = false;
		private Boss boss;

		public bool DP1
		{
			get
			{
				return dp1;
			}
			set
			{
				dp1 = value;
			}
		}
		public bool DP2
		{
			get
			{
				return dp2;
			}
			set
			{
				dp2 = value;
			}
		}
		public bool DP3
		{
			get
			{
				return dp3;
			}
			set
			{
				dp3 = value;
			}
		}
		public bool DP4
		{
			get
			{
				return dp4;
			}
			set
			{
				dp4 = value;
			}
		}

		public Thread CurrentThread
		{
			get
			{
				return currentThread;
			}
			set
			{
				currentThread = value;
			}
		}

		public bool BeatTheGame
		{
			get
			{
				return beatTheGame;
			}
			set
			{
				// Setting this to true starts a 2000 ms wait in the Playing update before
				// endTheGame begins the closing fade out.
				if(value == true)
					endGameTimer = 2000;
				else
					endGameTimer = 0;
				beatTheGame = value;
			}
		}

		public Texture2D pasueScreen;
		public Texture2D sdError;
		public static SaveScreen saveScreen;
		private Texture2D blankTexture;
		private static Camera2D camera;
		
		public Texture2D Overlay
		{
			get
			{
				return overlay;
			}
			set
			{
				// Setting null only stops the overlay drawing. The old texture stays held, so
				// setting that same texture again does not restart the timer.
				if(value == null)
				{
					overlayTimer = 0;
				}
				else if(overlay != value)
				{
					overlay = value;
					// Setting a new overlay starts the timer at 25500. Draw uses overlayTimer /
					// 100 as the alpha, so 25500 gives alpha 255 and the overlay fades down from
					// there.
					overlayTimer = 25500;
				}
			}
		}

		public TitleScreen titleScreen;
		public PauseScreen pauseScreen;
		private static GameOverScreen gameOverScreen;
		private static CreditsScreen creditsScreen;
		private static StatsScreen statsScreen;

		public GameState GameState
		{
			get
			{
				return gameState;
			}
			// The setter stops vibration and does the content work for each state. Code that
			// assigns the gameState field directly skips all of this.
			set
			{
				GamePad.SetVibration(controllingPlayer,0,0);
				if(value == GameState.Loading)
				{
					// Adding 3 to updateCount makes the next update calls return early until Draw
					// has run 3 more times, so a few frames are drawn before loading goes on.
					updateCount += 3;
				}
				if(value == GameState.Playing)
				{
					// Entering Playing unloads screenContent, so anything loaded through it is
					// gone during play.
					screenContent.Unload();
				}

				if(value == GameState.GameOver)
				{
					gameOverScreen.pickerPos.Y = 360f;
					gameOverScreen.gameFreeze = 50;
				}
				if(value == GameState.Stats)
				{
					extraContent.Unload();
					statsScreen.customLoadContent();

					statsScreen.timer = 0;
					statsScreen.fadeAlpha = 255;
					statsScreen.fadeOut = false;
					statsScreen.drawUnlock = false;
				}

				if(value == GameState.Credits)
				{
					extraContent.Unload();
					creditsScreen.customLoadContent();
				}

				if(value == GameState.Menu)
				{
					extraContent.Unload();
					titleScreen.customLoadContent();
				}

				if (value == GameState.Saving)
				{
					Game1.saveScreen.allDone = false;
				}

				gameState = value;
			}
		}

		public SaveGame SaveGame
		{
			get
			{
				return saveGame;
			}
		}

		public string GameName
		{
			get
			{
				return gameName;
			}
			set
			{
				gameName = value;
			}
		}

		public GameType GameType
		{
			get
			{
				return gameType;
			}
			set
			{
				gameType = value;
			}
		}

		public Level CurrentLevel
		{
			get
			{
				return currentLevel;
			}
			set
			{
				// Clearing Boss also ends the boss fight.
				Boss = null;

				// The field is set rather than the property, so Loading does not add to
				// updateCount here.
				gameState =  GameState.Loading;
				levelContent.Unload();
				worldContent.Unload();

				pauseCount = 25;

				textureDictionary.clearTextures();
				titleDone = false;

				currentLevel = value;
				if (value != null)
				{
					CurrentLevel.loadTextures(this);
					setMusic(CurrentLevel.levelMusic);
				}

				// Abilities are reset even when the new level is null.
				player.setAbilities();
			}
		}

		public World CurrentWorld
		{
			get
			{
				return currentWorld;
			}
			set
			{
				if (value != null)
				{
					gameState = GameState.Loading;
					pauseCount = 25;
					if (currentWorld != null)
					{
						// This single room pair starts a frozen fade in on entry.
						if (currentWorld.WorldName == "Level33_9" && value.WorldName == "Level34_10")
							fadeIn(true);
					}

					EntityFactory.populateList(value);
				}

				shakeOffset = 0;
				currentWorld = value;

				// previousLevel is recorded on every world change, including when the world is set
				// to null.
				previousLevel = CurrentLevel;
			}
		}
		
		public TextureDictionary TextureDictionary 
		{
			get
			{
				return textureDictionary;
			}
		}

		public static Player Player
		{
			get
			{
				return player;
			}
		}

		public bool InBossFight
		{
			get
			{
				return inBossFight;
			}
			set
			{
				inBossFight = value;
			}
		}

		public Boss Boss
		{
			get
			{
				return boss;
			}
			set
			{
				if (value == null)
				{
					inBossFight = false;
				}
				boss = value;
			}
		}

		public static Camera2D Camera
		{
			get 
			{
				return camera;
			}
			set
			{
				camera = value;
			}
		}

		public bool SaveRequested
		{
			set
			{
				saveRequested = value;
			}
		}

		public bool FreezePlayer
		{
			get
			{
				return freezePlayer;
			}
			set
			{
				freezePlayer = value;
			}
		}

		private Vector2 testStatusVector;
		private Vector2 testJumpsVector;
		private Vector2 testDirectionVector;
		private Vector2 testYDirVector;

		public SpriteFont testFont;

		private bool saveRequested = false;
		public bool newGame = false;

		private byte dramaFade;
		private bool freezePlayer;
		private string fadeInKey;
		public bool FadeIn;
		public bool FadeOut;
		private Vector2 fadeOutVector = Vector2.Zero;
		private string fadeOutLevel;
		private string fadeOutWorld;

		public static fxLoader commonTextures;
		private bool whiteEarned = false;

		public bool WhiteEarned
		{
			get
			{
				return whiteEarned;
			}
			set
			{
				whiteEarned = value;
			}
		}

		/// <summary>
		/// Special content manager to directly load content that will carry between levels. Unloaded upon level to level
		/// transition, and then loaded again.
		/// </summary>
		public ContentManager levelContent;

		/// <summary>
		/// Special content manager only for use of loading world content. Does not unload while in the world, but will 
		/// unload between each world, to ensure that sprites don't continuously load. For sprites that are to be persistent
		/// throughout different worlds, add them to the common load sprites in the levelContent file.
		/// </summary>
		public ContentManager worldContent;

		/// <summary>
		/// This is a temporary content manager used while everything is being loaded in. Is unloaded when the
		/// loading state is finished, meaning that it can't be accessed while playing.
		/// </summary>
		public ContentManager screenContent;

		///Custom Draw/Update Stuff
		private long drawCount = 0;
		private long updateCount = 0;

		private int timePlayed;
		private int deaths;
		private int rShotsFired;
		private int bShotsFired;
		private int yShotsFired;
		private int shotsHit;
		private int damageTaken;
		private int amountDrained;
		private int dodgeCount;
		private int enemiesKilled;
		
		private static Game1 instance;
		
		private EntityFactory factory;
		private WorldFactory worldFactory;

		private Conversation conversation;

		private bool musicBegan;

		public int TimePlayed
		{
			get
			{
				return timePlayed;
			}
			set
			{
				// An int can never exceed int.MaxValue, so this test never passes. An overflowing
				// add wraps to a negative value before it reaches the setter.
				if (value > int.MaxValue)
				{
					timePlayed = int.MaxValue;
					return;
				}
				timePlayed = value;
			}
		}

		public int Deaths
		{
			get
			{
				return deaths;
			}
			set
			{
				if (value > int.MaxValue)
				{
					deaths = int.MaxValue;
					return;
				}
				deaths = value;
			}
		}

		public int RShotsFired
		{
			get
			{
				return rShotsFired;
			}
			set
			{
				if (value > int.MaxValue)
				{
					rShotsFired = int.MaxValue;
					return;
				}
				rShotsFired = value;
			}
		}

		public int BShotsFired
		{
			get
			{
				return bShotsFired;
			}
			set
			{
				if (value > int.MaxValue)
				{
					bShotsFired = int.MaxValue;
					return;
				}
				bShotsFired = value;
			}
		}

		public int YShotsFired
		{
			get
			{
				return yShotsFired;
			}
			set
			{
				if (value > int.MaxValue)
				{
					yShotsFired = int.MaxValue;
					return;
				}
				yShotsFired = value;
			}
		}

		public int ShotsHit
		{
			get
			{
				return shotsHit;
			}
			set
			{
				if (value > int.MaxValue)
				{
					shotsHit = int.MaxValue;
					return;
				}
				shotsHit = value;
			}
		}

		public int DamageTaken
		{
			get
			{
				return damageTaken;
			}
			set
			{
				if (value > int.MaxValue)
				{
					damageTaken = int.MaxValue;
					return;
				}
				damageTaken = value;
			}
		}

		public int AmountDrained
		{
			get
			{
				return amountDrained;
			}
			set
			{
				if (value > int.MaxValue)
				{
					amountDrained = int.MaxValue;
					return;
				}
				amountDrained = value;
			}
		}

		public int DodgeCount
		{
			get
			{
				return dodgeCount;
			}
			set
			{
				if (value > int.MaxValue)
				{
					dodgeCount = int.MaxValue;
					return;
				}
				dodgeCount = value;
			}
		}

		public int EnemiesKilled
		{
			get
			{
				return enemiesKilled;
			}
			set
			{
				if (value > int.MaxValue)
				{
					enemiesKilled = int.MaxValue;
					return;
				}
				enemiesKilled = value;
			}
		}

		public static Game1 Instance
		{
			get
			{
				return instance;
			}
		}

		/// <summary>
		/// Main Method. Initialises everything to be drawn, reads argument for disabling verticle sync or using a window
		/// </summary>
		/// <param name="args">string[] args. Contains disable verticle sync, and use window.</param>
		public Game1(string[] args)
		{
			graphics = new GraphicsDeviceManager(this);
			Content.RootDirectory = "Content";

			extraContent = new ContentManager(this.Services);
			extraContent.RootDirectory = "Content";

			levelContent = new ContentManager(this.Services);
			levelContent.RootDirectory = "Content";

			worldContent = new ContentManager(this.Services);
			worldContent.RootDirectory = "Content";

			screenContent = new ContentManager(this.Services);
			screenContent.RootDirectory = "Content";

			// The static instance is set here, so Instance is null until the game has been
			// constructed.
			instance = this;

			graphics.PreferredBackBufferWidth = 1280;
			graphics.PreferredBackBufferHeight = 720;

			graphics.IsFullScreen = true;

			// Only the first argument is read, so at most one of the options takes effect.
			if (args != null && args.Length > 0)
			{
				if (args[0].ToLower() == "novsync")
				{
					graphics.SynchronizeWithVerticalRetrace = false;
				}
				else if (args[0].ToLower() == "vartimestep")
				{
					this.IsFixedTimeStep = false;
				}
				else if (args[0].ToLower() == "window")
				{
					graphics.IsFullScreen = false;
				}
			}

			graphics.ApplyChanges();
		}

		public static void Debug(String message)
		{
			if (isDebug)
			{
			}
		}

		/// <summary>
		/// Initial setup method that intialises audio and all factories. Builds level controllers for the Conversation,
		/// PauseScreen, SaveScreen, GameOverScreen, CreditsScreen, StatsScreen and CalibrationScreen.
		/// </summary>
		protected override void Initialize()
		{
			MIRIZOAudioEngine.GetInstance();
			engine = new AudioEngine("Content\\Audio\\Frequency.xgs");
			soundBank = new SoundBank(engine, "Content\\Audio\\Sound Bank.xsb");
			// The wave bank is loaded in memory with a packet size of 8.
			waveBank = new WaveBank(engine, "Content\\Audio\\Wave Bank.xwb", 0, 8);

			MIRIZOAudioEngine.GetInstance().Update(new GameTime());
			MIRIZOAudioEngine.GetInstance().PlayMusic("Intro");

			factory = EntityFactory.getInstance(this);
			worldFactory = WorldFactory.getInstance(this);
			
			conversation = Conversation.getInstance(this);
			
			textureDictionary = new TextureDictionary(this);

			titleScreen								 = new TitleScreen(this);
			pauseScreen								 = new PauseScreen(this);
			saveScreen								 = new SaveScreen(this);
			gameOverScreen								 = new GameOverScreen(this);
			creditsScreen								 = new CreditsScreen(this);
			statsScreen								 = new StatsScreen(this);
			calibrationScreen							 = new CalibrationScreen(this);

			// The player argument is the static field, which is still null on the first start.
			player = factory.makePlayer(new Vector2(0, 0), 32, 160, player);

			saveGame = new SaveGame(this);
			
			base.Initialize();	
		}


		/// <summary>
		/// LoadContent: Load spritebatch, camera and other common textures, including HUD elements, Pause and error screens
		/// as well as loading conversation overlay and test variables.
		/// </summary>
		protected override void LoadContent()
		{
			// Create a new SpriteBatch, which can be used to draw textures.
			spriteBatch = new SpriteBatch(GraphicsDevice);

			camera = new Camera2D(spriteBatch);

			blankTexture = Content.Load<Texture2D>("empty");

			HUD_R = Content.Load<Texture2D>("Sprites\\HUD\\HUD_R");
			HUD_RY = Content.Load<Texture2D>("Sprites\\HUD\\HUD_RY");
			HUD_RYB = Content.Load<Texture2D>("Sprites\\HUD\\HUD_RYB");
			HUD_Bar = Content.Load<Texture2D>("Sprites\\HUD\\HUD_Bar");

			pasueScreen = Content.Load<Texture2D>("Menus\\Pause\\Pause_BG");
			sdError = Content.Load<Texture2D>("Menus\\Pause\\Pause_Error");

			conversation.customLoadContent();

			testFont = Content.Load<SpriteFont>("Arial");

			testStatusVector = new Vector2(240, 32);
			testJumpsVector = new Vector2(240, 64);
			testDirectionVector = new Vector2(240, 96);
			testYDirVector = new Vector2(240, 128);


			commonTextures = new fxLoader(this);

			musicCategory = engine.GetCategory("Music");
		}

		/// <summary>
		/// UnloadContent: Method not implemented, but designed to Unload content that is currently loaded, which is always the inverse to 
		/// the LoadContent call. As all content is already loaded by the very first LoadContent call, I have left this unimplemented.
		/// </summary>
		protected override void UnloadContent()
		{
		}

		
		/// <summary>
		/// Update method that is called whenever the game is able to handle an update step. Manages drawcount and 
		/// updatecount, saving and new game inits, manages player and world interaction to change worlds, calls 
		/// update on all other elements of the Screen and manages some GFX.
		/// </summary>
		/// <param name="gameTime"></param>
		protected override void Update(GameTime gameTime)
		{
			MIRIZOAudioEngine.GetInstance().Update(gameTime);

			if (wasPreviouslyInTrialMode)
			{
				savingDisabled = false;
				wasPreviouslyInTrialMode = false;
				titleScreen.acceptedNoSaving = false;
			}



			#region Artificial Timeouts. Artificial because we don't actually have some sort of timing operator involved
			//other than build/graphics settings
			if (drawCount >= updateCount)
			{
				if (updateCount >= 6000)
				{
					updateCount = 0;
					drawCount = 0;
				}
				else
					updateCount++;
			}
			else
				return;
			#endregion


			// A storage device that was pulled out turns saving off once. Outside the menu the
			// game is moved to Pause. The private field is set directly, so the setter side
			// effects do not run.
			if (!savingDisabled && saveGame.StorageDevice != null && !saveGame.StorageDevice.IsConnected)
			{
				commonTextures.sfx_menuError.Play(1 * (sfxVolume * 0.1f), 0.0f, 0.0f);

				savingDisabled = true;

				if (!titleScreen.acceptedNoSaving)
				{
					if (gameState != GameState.Menu)
					{
						gameState = GameState.Pause;
					}
					else
					{
						titleScreen.acceptedNoSaving = true;
						titleScreen.everythingOK = false;
						populated = false;
					}
				}
			}

			// The music plays through the audio engine's own banks, so its Music category is set.
			MIRIZOAudioEngine.GetInstance().SetMusicVolume(musicVolume * 0.1f);

			#region Calibrating Screen, used for mobile devices at high resolutions
			if(!calibrated)
			{
				calibrationScreen.customUpdate(gameTime);

				return;
			}

			#endregion

			#region Black Screen gfx: Drama fades to indicate moving between rooms and showing transitions between important gameplay

			if(FadeIn)
			{
				// dramaFade is a byte. The check is done on the int value dramaFade - 32, so the
				// fade stops at 0 before the subtraction could wrap. Each step takes off 5, so a
				// fade from 255 takes about 45 updates.
				if(dramaFade - 32 <= 0)
				{
					dramaFade = 0;
					freezePlayer = false;
					FadeIn = false;
					if(fadeInKey != null)
					{
						Conversation.getInstance().convoKey = fadeInKey;
						fadeInKey = null;
					}
				}
				else
				dramaFade -= 5;
			}
			else if(FadeOut)
			{
				// The fade out adds 4 each update and stops once it would reach 255. This test
				// runs on the int value too, so the byte never wraps past 255.
				if(dramaFade + 4 >= 255)
				{
					if (!BeatTheGame)
					{

						dramaFade = 0;
						freezePlayer = false;
						FadeOut = false;

						player.Teleport(fadeOutVector);
						gameState = GameState.Loading;
						// The level is only rebuilt when the target level differs from the current
						// one. Setting CurrentLevel unloads the level and world content, clears
						// the textures and restarts the music.
						if (CurrentLevel.LevelName != fadeOutLevel)
						{
							CurrentLevel = WorldFactory.getInstance().makeLevel(fadeOutLevel);
						}
						// The world is always rebuilt, even inside the same level, so each room
						// change repopulates its entities.
						CurrentWorld = WorldFactory.getInstance().makeWorld(fadeOutWorld);
						fadeIn(false);
					}
					else
					{
						dramaFade = 0;
						// BeatTheGame = false also sets endGameTimer back to 0.
						BeatTheGame = false;
						freezePlayer = false;
						FadeOut = false;
						setMusic("Silence");
						GameState = GameState.Stats;
					}
				}
				else
					dramaFade += 4;
			}

			#endregion

			#region Save/Load Test. Ensures save load rules are being followed.

			// Save requests are only handled outside the menu and game over. A new game resets
			// every statistic and the volumes instead of loading.
			if(gameState != GameState.Menu && gameState != GameState.GameOver)
			{
				if(saveRequested == true)
				{
					//if the game has not been saved yet (new game) then initialise a new save game
					if(newGame)
					{
						timePlayed = 0;
						deaths = 0;
						rShotsFired = 0;
						bShotsFired = 0;
						yShotsFired = 0;
						shotsHit = 0;
						damageTaken = 0;
						amountDrained = 0;
						dodgeCount = 0;
						enemiesKilled = 0;

						sfxVolume = 10;
						musicVolume = 10;

						newGame = false;
						// A defaultScreenSize of 0 means no size was chosen, so calibration is
						// forced before play goes on.
						if (defaultScreenSize == 0)
						{
							screenSize = 5;
							calibrated = false;
						}
						else
						{
							screenSize = defaultScreenSize;
							calibrationScreen.startNewGame();
						}
					}
					else
					{
						saveGame.Load();
					}
					saveRequested = false;
				}

				// While there is no world, outside the menu and game over, nothing below this
				// point runs.
				if(currentWorld == null) return;
			}

			#endregion

			#region Gamestate Control. Switches what updates and time continue to happen per gamestate.

			if (gameState == GameState.Menu)
			{
				updateTimer += gameTime.ElapsedGameTime.Milliseconds;
				// The menu only polls populateMenu about every 500 ms, and only after the splash
				// has finished.
				if (updateTimer > 500)
				{
					if (splashed)
					{
						//populated if save had been reloaded. But not... then load it...
						if (!populated)
							saveGame.populateMenu();
					}
					updateTimer = 0;
				}
				titleScreen.customUpdate(gameTime);

				if (splashed && statsPopulated)
					statsPopulated = false;
			}

			if (gameState == GameState.Stats)
			{
				if (!statsPopulated)
				{
					statsScreen.populateStats();
					statsPopulated = true;
				}
				statsScreen.customUpdate(gameTime);
				if (populated)
					populated = false;
			}

			if (gameState == GameState.GameOver)
			{
				gameOverScreen.customUpdate();
				if (populated)
					populated = false;
			}

			if(gameState == GameState.Credits)
			{
				creditsScreen.customUpdate(gameTime);
			}

			// Pause returns here, so loading, conversation, play and base.Update do not run while
			// paused.
			if(gameState == GameState.Pause)
			{
				pauseScreen.customUpdate();
				return;
			}
			else
			{
				if(gameState == GameState.Saving)
				{
					saveScreen.customUpdate();
				}
				else saveScreen.noMoreInputNow = false;
			}

			if(gameState == GameState.Loading)
			{
				if(pauseCount > 10)
				{
					pauseCount-=10;
				}
				else
				{
					gameState = GameState.Playing;
				}
			}

			//if the level has been given an instruction to start a conversation,
			//change state to the conversation screen.
			if(conversation.convoKey != null)
			{
				gameState = GameState.Convo;
			}

			if (gameState == GameState.Playing)
			{
				if (currentWorld != null && currentWorld.WorldLoaded)
				{
					if (BeatTheGame)
					{
						// While the game is beaten, this return skips the player and world updates
						// and the play-time count until the fade out takes over.
						if (endGameTimer > 0) endGameTimer -= gameTime.ElapsedGameTime.Milliseconds;

						if (endGameTimer <= 0 && !FadeOut)
						{
							endGameTimer = 0;
							endTheGame();
						}
						return;
					}
					//Update the player
					Player.customUpdate(gameTime);

					//We calculate the width between investable screen space and remove that value from the player.
					int x = (int)MathHelper.Clamp(player.Position.X - 608, 0, currentWorld.Length-1280);

					//We calculate the height between the investable screen space and remove that value from the player
					int y = (int)MathHelper.Clamp(player.Position.Y - 300, 0, currentWorld.Height - 720);

					//Set camera to where the player is (-Boundaries)
					camera.Position = new Vector2(x, y);

					if (shakeOffset != 0)
						shakeOffset = -shakeOffset;




					currentWorld.customUpdate(gameTime);

				}

				// Play time counts whole seconds. Time past 1000 ms is thrown away, so the count
				// runs a little slow.
				counting += gameTime.ElapsedGameTime.Milliseconds;
				if (counting > 1000)
				{
					timePlayed++;
					counting = 0;
				}

				if (overlayTimer > 0)
				{
					// The compound assignment subtracts the elapsed time once inside the test. The
					// else branch subtracts it again, so the overlay fades at twice the elapsed
					// rate until it reaches 0.
					if ((overlayTimer -= gameTime.ElapsedGameTime.Milliseconds) < 0)
						overlayTimer = 0;

					else
						overlayTimer -= gameTime.ElapsedGameTime.Milliseconds;
				}
			}

			if (gameState == GameState.Convo)
			{
				counting += gameTime.ElapsedGameTime.Milliseconds;
				if (counting > 1000)
				{
					timePlayed++;
					counting = 0;
				}

				// Horizontal motion is cut during a conversation, but vertical motion is kept so
				// gravity still applies.
				if(player.Velocity.X != 0)
					Player.Velocity = new Vector2(0, player.Velocity.Y);

				if(player.Velocity.Y == 0)
				{
					conversation.customUpdate(player);
				}
				else
				{
					//We calculate the width between investable screen space and remove that value from the player.
					int x = (int)MathHelper.Clamp(player.Position.X - 608, 0, currentWorld.Length - 1280);

					//We calculate the height between the investable screen space and remove that value from the player
					int y = (int)MathHelper.Clamp(player.Position.Y - 300, 0, currentWorld.Height - 720);

					//Set camera to where the player is (-Boundaries)
					camera.Position = new Vector2(x, y);

					currentWorld.customUpdate(gameTime);
				}
			}
#endregion
			base.Update(gameTime);
		}

		private void drawLoadMessage()
		{
			// The load message is hidden while calibrating or when a new game is starting.
			if (!calibrated || newGame)
				return;

			spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied, SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullNone);

			spriteBatch.Draw(commonTextures.loadMessage, new Vector2(967, 618), Color.White);

			spriteBatch.End();
		}

		/// <summary>
		/// Draw method called whenever the game is able to process a draw step. Switches through the available
		/// GameState methods and draws the correct content.
		/// </summary>
		/// <param name="gameTime"></param>
		protected override void Draw(GameTime gameTime)
		{
			#region Draw Count Controller
			drawCount += 1;
			#endregion

			// A forced load message takes priority over every state, including the menu and
			// calibration.
			if (forceLoadMessage)
			{
				GraphicsDevice.Clear(Color.Black);
				drawLoadMessage();
			}
			#region Gamestate condition: Menu
			else if (gameState == GameState.Menu)
			{
				titleScreen.customDraw(spriteBatch);
			}
			#endregion
			#region Gamestate condition: Stats
			else if (gameState == GameState.Stats)
			{
				statsScreen.customDraw(spriteBatch);
			}
			#endregion
			#region Gamestate condition: Credits
			else if (gameState == GameState.Credits)
			{
				creditsScreen.customDraw(spriteBatch);
			}
			#endregion
			#region Gamestate condition: Calibration screen, for mobile devices
			else if (!calibrated)
			{
				calibrationScreen.customDraw(spriteBatch);
			}
			#endregion
			#region Gamestate condition, not loading: Clears screen
			else if (gameState == GameState.Playing && currentWorld == null || dramaFade >= 248 || forceLoadMessage)
			{
				GraphicsDevice.Clear(Color.Black);
				drawLoadMessage();
			}
			else if(gameState == GameState.Loading)
			{
				GraphicsDevice.Clear(Color.Black);
			}
			#endregion
			#region All GFX in the game that are being drawn to clear the screen.
			else
			{
				// Immediate sort mode draws each sprite in call order, so the world comes first,
				// then screen overlays, the HUD, the black fade rectangle and last the
				// conversation box on top of everything.
				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied, SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullNone);

				if (currentWorld != null)
				{
					currentWorld.customDraw(spriteBatch, player, gameTime);
				}

				if(gameState == GameState.GameOver)
				{
					gameOverScreen.customDraw(spriteBatch);
				}

				if(gameState == GameState.Pause)
				{
					pauseScreen.customDraw(spriteBatch);
				}

				if(gameState == GameState.Saving)
				{
					saveScreen.customDraw(spriteBatch, blankTexture);
				}

				if(gameState == GameState.Playing)
				{
					if (!player.HasYellow)
					{
						spriteBatch.Draw(HUD_R, new Vector2(-77f, 6f), Color.White);
						// Each health bar grows upward from y 230 at 2 pixels per health point.
						// For example, 40 health draws a bar from y 150 that is 80 tall.
						spriteBatch.Draw(blankTexture, new Rectangle(80, 230 - player.healthRed * 2, 32, player.healthRed * 2), Color.Red);
					}
					else if (player.HasYellow && !player.HasBlue)
					{
						spriteBatch.Draw(HUD_RY, new Vector2(-37f, 6f), Color.White);
						spriteBatch.Draw(blankTexture, new Rectangle(120, 230 - player.healthRed * 2, 32, player.healthRed * 2), Color.Red);
						spriteBatch.Draw(blankTexture, new Rectangle(80, 230 - player.healthYellow * 2, 32, player.healthYellow * 2), Color.Yellow);
					}
					else
					{
						spriteBatch.Draw(HUD_RYB, new Vector2(3f, 6f), Color.White);
						spriteBatch.Draw(blankTexture, new Rectangle(160, 230 - player.healthRed * 2, 32, player.healthRed * 2), Color.Red);
						spriteBatch.Draw(blankTexture, new Rectangle(120, 230 - player.healthYellow * 2, 32, player.healthYellow * 2), Color.Yellow);
						spriteBatch.Draw(blankTexture, new Rectangle(80, 230 - player.healthBlue * 2, 32, player.healthBlue * 2), Color.Blue);
					}

					if (Boss != null)
					{
						spriteBatch.Draw(commonTextures.bossHUD, new Vector2(0, 600), Color.White);

						// Bar width is the health fraction times 800 pixels, using integer maths.
						// For example, 50 of 200 health gives 100 * 50 / 200 * 8 = 200. The
						// multiply by 100 comes first so the fraction does not drop to 0.
						spriteBatch.Draw(blankTexture, new Rectangle(240, 664, 100 * Boss.health / Boss.maxHealth * 8, 32), Boss.Colour);
					}
					if(overlayTimer > 0)
						spriteBatch.Draw(Overlay, new Vector2(128, 16), new Color(255, 255, 255, (int)(byte)(overlayTimer / 100)));
				}

				// The black cover is skipped when the fade is nearly clear or nearly full. At 248
				// and above, the branch earlier in Draw clears the screen instead.
				if ((!FadeOut && dramaFade > 4) || (FadeOut && dramaFade < 250))
					spriteBatch.Draw(blankTexture, new Rectangle(0, 0, 1280, 720), new Color(0, 0, 0, (int)dramaFade));

				if (gameState == GameState.Convo)
				{
					conversation.customDraw(spriteBatch, blankTexture, testFont, player.playerColour);
				}
				spriteBatch.End();
			}
			#endregion

			base.Draw(gameTime);
		}

		public void fadeIn(bool freeze)
		{
			FadeIn = true;
			if(freeze)freezePlayer = true;

			dramaFade = 255;
		}

		public void fadeIn(string cKey, bool freeze)
		{
			fadeIn(freeze);
			fadeInKey = cKey;
		}

		public void fadeOut(Vector2 destVector, string nextRoom, string nextLevel)
		{
			FadeOut = true;

			fadeOutLevel = nextLevel;
			fadeOutWorld = nextRoom;
			fadeOutVector = destVector;
			
			freezePlayer = true;

			dramaFade = 0;
		}

		private void endTheGame()
		{
			FadeOut = true;
			freezePlayer = true;

			dramaFade = 0;
		}

		/// <summary>
		/// change the music track playing
		/// </summary>
		public void setMusic(string trackName)
		{
			MIRIZOAudioEngine.GetInstance().PlayMusic(trackName);
		}

		public string getMemoryInUse()
		{
			long memoryUsed;
			string fileSize;


			// The value is the managed heap size in KB, read without forcing a collection.
			memoryUsed = (GC.GetTotalMemory(false) / 1024);

			fileSize = memoryUsed.ToString() + "KB";

			return fileSize;
		}

		/// <summary>
		/// Debug methods to return Strings for player stats, used for checking logic on the debug line
		/// </summary>
		/// <returns></returns>
		public string getPlayerStatus()
		{
			string playerStatus = null;

			switch (player.State)
			{
				case PlayerState.Walking:
					playerStatus = "STATUS: Walking";
					break;

				case PlayerState.Dead:
					playerStatus = "STATUS: Dead";
					break;

				case PlayerState.Jumping:
					playerStatus = "STATUS: Jumping";
					break;

				case PlayerState.DoubleJumping:
					playerStatus = "STATUS: Double Jumping";
					break;

				case PlayerState.Falling:
					playerStatus = "STATUS: Falling";
					break;

				case PlayerState.PreFalling:
					playerStatus = "STATUS: Pre-Fall";
					break;

				case PlayerState.Idle:
					playerStatus = "STATUS: Idle";
					break;
				case PlayerState.AirShooting:
					playerStatus = "STATUS: Shooting (Air)";
					break;
				default:
					playerStatus = "Unknown (ERROR)";
					break;
			}

			return playerStatus;
		}

		public string getPlayerJumps()
		{
			string playerJumps = null;

			//test Dash conditions to see if they make sense
			playerJumps = "Dash Counter: " + Player.DashCounter;

			return playerJumps;
		}

		/// <summary>
		/// Direction the player is currently facing.
		/// </summary>
		/// <returns></returns>
		public string getPlayerDirection()
		{
			string playerDirection = null;

			//test damage timer to see if it makes sense
			playerDirection = "Damage Timer: " + Player.DamageTimer;

			return playerDirection;
		}

		public string getPlayerYDir()
		{
			string playerYDir = null;

			switch (player.yDir)
			{
				case YDir.Up:
					playerYDir = "LOOKING: Up";
					break;
				case YDir.Center:
					playerYDir = "LOOKING: Forward";
					break;
				case YDir.Down:
					playerYDir = "LOOKING: Down";
					break;
				default:
					playerYDir = "Unknown (ERROR)";
					break;
			}

			return playerYDir;
		}
	}
}
