/*
 * Runs the title screen: a timed splash, a reading and no-storage gate, a press-start prompt, and
 * then a three-level menu (root, save slot, game type) that starts a new game or loads a save by
 * writing fields on the shared Game1 object. The constructor loads every texture through
 * customLoadContent. customUpdate advances all fades, animation and input for one frame, and
 * customDraw only reads the state it leaves behind. Progress past the gate depends on public
 * members such as everythingOK, acceptedNoSaving, the slot names and times, and the FadeIn and
 * MenuFadeInAlpha setters. This class sets everythingOK only to false, so the menu opens only once
 * it is set true from outside. Game state, save name, game type, music and exit are all changed on
 * the Game1 instance rather than returned.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test
{
    public class TitleScreen
    {
        /// <summary>
        /// Shared game object. Every result of this screen (state, save name, game type, music,
        /// exit) is written onto it, and its content managers own the textures loaded here.
        /// </summary>
        Game1 game;
        /// <summary>
        /// Opacity of the splash overlay. It stays at 255 for the first 3000 ms, then drops by 10
        /// per update until it reaches 0.
        /// </summary>
        byte splashAlpha = 255;
        /// <summary>
        /// Millisecond counter used in two phases. It counts up to 3000 while the splash is held,
        /// then is set to 500 and counts down as a pause before the title appears.
        /// </summary>
        float splashTimer;
        /// <summary>
        /// Becomes true once the splash has fully faded. It selects the second phase of splashTimer
        /// and is never set back to false.
        /// </summary>
        bool allDone;

        /// <summary>
        /// Title textures, all loaded into game.screenContent by customLoadContent, so unloading
        /// that manager invalidates them.
        /// </summary>
        Texture2D Title_Background;                      //0
        Texture2D Title_Logo;                            //1
        Texture2D Title_LogoGlow;                        //2
        Texture2D Title_Picker;                          //4
        Texture2D Title_Splash;

        /// <summary>
        /// Root menu layers. Each is drawn at Vector2.Zero and only its alpha varies, which is how
        /// the current option stands out from the others.
        /// </summary>
        Texture2D Title_RootMenu_New;                    //5
        Texture2D Title_RootMenu_Load;                   //6
        Texture2D Title_RootMenu_Purchase;               //7
        Texture2D Title_RootMenu_Exit;                   //8

        /// <summary>
        /// Drawn twice per frame, at SineX and at Sine2X, with different tints; the two copies
        /// scroll left at different speeds.
        /// </summary>
        Texture2D Title_SineWave;                        //11

        /// <summary>
        /// One layer per save slot row, faded together through menu2Alpha. In the game type list,
        /// the row matching menu2Select is drawn brighter than the others.
        /// </summary>
        Texture2D Title_SecondMenu_1;                    //12
        Texture2D Title_SecondMenu_2;                    //13
        Texture2D Title_SecondMenu_3;                    //14

        /// <summary>
        /// Third-level choices, drawn at (40, 0) and only when game.WhiteEarned is true.
        /// </summary>
        Texture2D Title_LastMenuNormal;                  //16
        Texture2D Title_LastMenuWhite;                   //17
        Texture2D Title_PressStart;                      //18
        /// <summary>
        /// Images shown in place of the menus: Title_Reading while everythingOK is false, and
        /// Title_Error while saving is disabled and not yet accepted.
        /// </summary>
        Texture2D Title_Reading;
        Texture2D Title_Error;

        /// <summary>
        /// Track passed to game.setMusic whenever this screen starts or loads a game.
        /// customLoadContent sets it to "Intro".
        /// </summary>
        string musicTrack;

        /// <summary>
        /// Set true when any of the four pads presses A on the no-storage warning. Together with
        /// game.savingDisabled, it decides whether that warning blocks the menu.
        /// </summary>
        public bool acceptedNoSaving = false;

        /// <summary>
        /// Becomes true when a pad presses Start. Until then, menu input and menu drawing are
        /// skipped, and nothing in this class resets it.
        /// </summary>
        bool pressedStart = false;

        /// <summary>
        /// While true, customUpdate lowers menuFadeInAlpha by 2 per update. It is raised only
        /// through the FadeIn setter and is cleared here once the alpha reaches 0.
        /// </summary>
        bool fadeIn = false;
        /// <summary>
        /// Opacity of the black overlay drawn last in customDraw. It starts at 255 and falls only
        /// while fadeIn is true, so the screen stays covered until the FadeIn and MenuFadeInAlpha
        /// setters start the fade.
        /// </summary>
        byte menuFadeInAlpha = 255;
        /// <summary>
        /// Short-lived flag for the load branch. It is set when the chosen slot holds a loadable
        /// world and is cleared again in the same update once the load is started.
        /// </summary>
        bool loadOK = false;

        /// <summary>
        /// Gate for everything after the splash. While it is false, the reading image is shown and
        /// input is ignored. This class only ever sets it to false, on the cancel path of the
        /// no-storage warning.
        /// </summary>
        public bool everythingOK = false;

        /// <summary>
        /// Four sprites used by the starfield effect. Each has its own position (t1 to t4), alpha
        /// and fade direction.
        /// </summary>
        Texture2D Title_Text1;                           //9
        Texture2D Title_Text2;
        Texture2D Title_Text3;
        Texture2D Title_Text4;

        /// <summary>
        /// Per-star direction flag: true while the alpha climbs to 192, and false while it falls
        /// back toward 0 and waits to be respawned.
        /// </summary>
        bool t1Fadein = false;
        bool t2Fadein = false;
        bool t3Fadein = false;
        bool t4Fadein = false;

        /// <summary>
        /// All stars start at (1280, 0). Each keeps drifting up from there until its alpha first
        /// reaches 0 and it is given a random position.
        /// </summary>
        Vector2 t1 = new Vector2(1280, 0);
        Vector2 t2 = new Vector2(1280, 0);
        Vector2 t3 = new Vector2(1280, 0);
        Vector2 t4 = new Vector2(1280, 0);

        /// <summary>
        /// Starting alphas are staggered by 48 so the four stars fade out of step. t1 starts at 0
        /// and is placed on the first update, while t4 needs 72 updates of fading (144 / 2) before
        /// its first respawn.
        /// </summary>
        byte t1Alpha = 0;
        byte t2Alpha = 48;
        byte t3Alpha = 96;
        byte t4Alpha = 144;

        /// <summary>
        /// Pulsing alpha shared by the logo glow and the press-start prompt. It is an int, and the
        /// checks in customUpdate keep it between 128 and 252, so the byte casts in customDraw
        /// never wrap. After the first rise from 128, it oscillates between 162 and 252.
        /// </summary>
        int logoGlowAlpha = 128;

        /// <summary>
        /// Horizontal offsets of the two sine wave layers. SineX cycles from 0 to -1038 one pixel
        /// at a time; Sine2X cycles from 0 to -1036 two pixels at a time.
        /// </summary>
        int SineX = 0;
        int Sine2X = 0;

        /// <summary>
        /// One-based cursor for each menu level. The root has 3 options, the save slot list 3 and
        /// the game type list 2. Input changes them through the Menu1Select, Menu2Select and
        /// Menu3Select setters so the picker positions follow.
        /// </summary>
        int menu1Select = 1;
        int menu2Select = 1;
        int menu3Select = 1;

        /// <summary>
        /// Alphas of the three menu levels. customUpdate moves each toward 250, 60 or 0 by 10 per
        /// update, depending on selectedMenu.
        /// </summary>
        int menu1Alpha = 250;
        int menu2Alpha = 0;
        int menu3Alpha = 0;

        /// <summary>
        /// Picker position for the current option of each level, rewritten by the matching select
        /// setter.
        /// </summary>
        Vector2 menu1V = new Vector2(131, 282);
        Vector2 menu2V = new Vector2(514, 260);
        Vector2 menu3V = new Vector2(836, 326);

        /// <summary>
        /// Where the picker is actually drawn. It is copied from the vector of the active level
        /// near the end of each update that gets past the press-start gate.
        /// </summary>
        Vector2 menuFinalV = new Vector2(131, 282);

        /// <summary>
        /// Menu depth. Root is the first list, Game is the save slot list, and GameType is the
        /// normal/white choice, reached only when game.WhiteEarned is true.
        /// </summary>
        enum SelectedMenu { Root, Game, GameType };
        SelectedMenu selectedMenu = SelectedMenu.Root;

        /// <summary>
        /// Direction of the logo glow pulse: true while rising, false while falling.
        /// </summary>
        bool logoFadeIn = true;

        /// <summary>
        /// Controlling pad state from the last update that ran to the end. It turns held buttons
        /// and stick positions into single press events.
        /// </summary>
        GamePadState previousState;

        Random rand = new Random();
        /// <summary>
        /// Current and target alpha of the darkening layer drawn over the title art. sdAlpha moves
        /// by 4 per update toward sdTargetAlpha, which is 192 while the screen is blocked and 0
        /// once the menu is usable.
        /// </summary>
        byte sdAlpha = 192;
        byte sdTargetAlpha = 192;

        /// <summary>
        /// Font for the slot names and play times. It is loaded from game.Content rather than
        /// screenContent.
        /// </summary>
        SpriteFont testFont;

        // File names
        string file1WorldName = "LOADING...";
        string file2WorldName = "LOADING...";
        string file3WorldName = "LOADING...";

        /// <summary>
        /// Display strings rebuilt every update from the matching fileNTimePlayed value. For
        /// example, 125 becomes "2:05".
        /// </summary>
        string file1Time = "";
        string file2Time = "";
        string file3Time = "";

        /// <summary>
        /// Play time per slot, which customUpdate formats as a count of seconds.
        /// </summary>
        public int file1TimePlayed;
        public int file2TimePlayed;
        public int file3TimePlayed;

        /// <summary>
        /// Text positions for the slots. The rows are 129 pixels apart (314, 443, 572), and each
        /// time sits 30 pixels below its name.
        /// </summary>
        Vector2 file1WorldNamePos = new Vector2(563, 314);
        Vector2 file2WorldNamePos = new Vector2(563, 443);
        Vector2 file3WorldNamePos = new Vector2(563, 572);

        Vector2 file1TimePos = new Vector2(563, 344);
        Vector2 file2TimePos = new Vector2(563, 473);
        Vector2 file3TimePos = new Vector2(563, 602);

        /// <summary>
        /// Stores the game and loads all content at once. The game's content managers must
        /// therefore be usable when the screen is created. Loading also unloads whatever level,
        /// world and screen content they held before.
        /// </summary>
        public TitleScreen(Game1 game)
        {
            this.game = game;

            customLoadContent();
        }

        /// <summary>
        /// Write-only. Setting it to true starts the closing fade of the black overlay in
        /// customUpdate.
        /// </summary>
        public bool FadeIn
        {
            set { this.fadeIn = value; }
        }

        /// <summary>
        /// Write-only starting opacity for that overlay. While the fade runs, values of 64 or more
        /// also hold off all input below the fade step.
        /// </summary>
        public byte MenuFadeInAlpha
        {
            set { this.menuFadeInAlpha = value; }
        }

        /// <summary>
        /// Reading returns the cursor; writing also moves menu1V to the row of that option. Only
        /// value 1 updates menuFinalV directly; for other values the picker follows when
        /// customUpdate next copies the vector. Any value other than 1 or 2 uses the third row,
        /// (131, 511).
        /// </summary>
        public int Menu1Select
        {
            get { return this.menu1Select; }
            set
            {
                if (value == 1)
                {
                    this.menu1V = new Vector2(131, 282);
                    this.menuFinalV = this.menu1V;
                }
                else if (value == 2)
                {
                    this.menu1V = new Vector2(131, 397);
                }
                else
                {
                    this.menu1V = new Vector2(131, 511);
                }

                this.menu1Select = value;
            }
        }

        /// <summary>
        /// Same pattern for the save slot list: rows at y 260, 392 and 519, with any value other
        /// than 1 or 2 treated as the third row.
        /// </summary>
        public int Menu2Select
        {
            get { return this.menu2Select; }
            set
            {
                if (value == 1)
                {
                    this.menu2V = new Vector2(514, 260);
                }
                else if (value == 2)
                {
                    this.menu2V = new Vector2(514, 392);
                }
                else
                {
                    this.menu2V = new Vector2(514, 519);
                }

                this.menu2Select = value;
            }
        }

        /// <summary>
        /// Two-row game type list: 1 maps to y 326, and every other value maps to y 455.
        /// </summary>
        public int Menu3Select
        {
            get { return this.menu3Select; }
            set
            {
                if (value == 1)
                {
                    this.menu3V = new Vector2(836, 326);
                }
                else
                {
                    this.menu3V = new Vector2(836, 455);
                }

                this.menu3Select = value;
            }
        }

        /// <summary>
        /// Slot names are set from outside. customUpdate compares them verbatim against "EMPTY",
        /// "LOADING..." and "GAME COMPLETE" to refuse loading a slot, so any other text makes that
        /// slot loadable.
        /// </summary>
        public string File1WorldName
        {
            get { return this.file1WorldName; }
            set { this.file1WorldName = value; }
        }

        public string File2WorldName
        {
            get { return this.file2WorldName; }
            set { this.file2WorldName = value; }
        }

        public string File3WorldName
        {
            get { return this.file3WorldName; }
            set { this.file3WorldName = value; }
        }

        /// <summary>
        /// Unloads the three per-screen content managers first, disposing whatever they held, then
        /// loads every title texture into screenContent. Asset paths are relative to the content
        /// root. A failing Load throws and leaves only the textures before it assigned.
        /// </summary>
        public void customLoadContent()
        {
            #region Unload any previous content.
            // screenContent must be cleared before the loads below, because unloading it
            // afterwards would dispose the textures just loaded into it.
            game.levelContent.Unload();
            game.worldContent.Unload();
            game.screenContent.Unload();
            #endregion

            Title_Background = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_Background");           //0
            Title_Logo = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_Logo");                       //1
            Title_LogoGlow = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_LogoGlow");                //2
            Title_Picker = game.screenContent.Load<Texture2D>(@"Menus\Menus_Picker");                          //4

            Title_RootMenu_New = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_RootMenu_New");     //5
            Title_RootMenu_Load = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_RootMenu_Load");     //6
            Title_RootMenu_Purchase = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_RootMenu_Purchase");     //7
            Title_RootMenu_Exit = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_RootMenu_Exit");     //8

            Title_SineWave = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_SineWave");                //11

            Title_SecondMenu_1 = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_SecondMenu_1");        //12
            Title_SecondMenu_2 = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_SecondMenu_2");        //13
            Title_SecondMenu_3 = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_SecondMenu_3");        //14

            Title_LastMenuNormal = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_LastMenuNormal");        //16
            Title_LastMenuWhite = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_LastMenuWhite");            //17

            Title_Error = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_Error");
            Title_Reading = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_Reading");
            Title_PressStart = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_PressStart");        //18

            Title_Splash = game.screenContent.Load<Texture2D>(@"Menus\splash");

            Title_Text1 = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_Text1");
            Title_Text2 = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_Text2");
            Title_Text3 = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_Text3");
            Title_Text4 = game.screenContent.Load<Texture2D>(@"Menus\Title\Title_Text4");

            musicTrack = "Intro";

            // The font comes from game.Content, which the three Unload calls above leave alone, so
            // it outlives the per-screen managers.
            testFont = game.Content.Load<SpriteFont>("Arial");
        }

        /// <summary>
        /// Empty: no cleanup happens here, and the textures stay owned by screenContent.
        /// </summary>
        protected void customUnloadContent()
        {
            /* Doesn't need to do anything yet */
        }

        /// <summary>
        /// Advances the whole screen by one frame. First comes splash timing. After the splash come
        /// the ambient animations, menu fades, closing overlay fade, the gates on everythingOK and
        /// savingDisabled, press start, menu input, the starfield and the slot time strings.
        /// Because of the early returns, later steps (including the starfield and the previousState
        /// update) are skipped on frames that stop at a gate.
        /// </summary>
        public void customUpdate(GameTime gameTime)
        {
            // Set the screen.
            game.screenSize = 5;
            // Both volumes are forced to 10 on every update. As a result, every sound below plays
            // at 1.0f * (10 * 0.1f) = 1.0.
            game.musicVolume = 10;
            game.sfxVolume = 10;
            // GameType is reset to Normal every frame. The new-game branches below overwrite it in
            // the same frame when they choose White.
            game.GameType = GameType.Normal;

            // Phase 1: hold the splash for 3000 ms, then fade it by 10 per update.
            if (!allDone)
            {
                if (this.splashTimer < 3000)
                {
                    // ElapsedGameTime.Milliseconds is only the millisecond component of the
                    // elapsed TimeSpan. It equals the whole frame time only for frames shorter
                    // than one second.
                    this.splashTimer += gameTime.ElapsedGameTime.Milliseconds;
                }
                else
                {
                    // The subtraction is done in int, so it can go below zero before the byte
                    // field is touched. From 255 it steps 245, 235, ..., 5, then snaps to 0 on the
                    // 26th step.
                    if (this.splashAlpha - 10 <= 0)
                    {
                        this.splashAlpha = 0;
                        // Reuses the timer as a 500 ms pause before the title appears.
                        this.splashTimer = 500;
                        this.allDone = true;
                    }
                    else
                    {
                        this.splashAlpha -= 10;
                    }
                }
            }
            else
            {
                // Phase 2: wait out that pause; everything below runs only after it.
                if (this.splashTimer > 0)
                {
                    this.splashTimer -= gameTime.ElapsedGameTime.Milliseconds;
                }
                else
                {
                    #region Hide splash screen.
                    // game.splashed tells customDraw to stop drawing the splash.
                    if (!game.splashed)
                    {
                        game.splashed = true;
                    }
                    #endregion

                    #region Fade in smokedarkness.
                    // Steps 4 per update toward the target, snapping to it when the next step
                    // would pass it. For example, going from 192 to 0 takes 48 updates.
                    if (this.sdAlpha < this.sdTargetAlpha)
                    {
                        if (this.sdAlpha + 4 >= this.sdTargetAlpha)
                        {
                            this.sdAlpha = this.sdTargetAlpha;
                        }
                        else
                        {
                            this.sdAlpha += 4;
                        }
                    }
                    else if (this.sdAlpha > this.sdTargetAlpha)
                    {
                        if (this.sdAlpha - 4 <= this.sdTargetAlpha)
                        {
                            this.sdAlpha = this.sdTargetAlpha;
                        }
                        else
                        {
                            this.sdAlpha -= 4;
                        }
                    }
                    #endregion

                    #region Move Sine Waves
                    // SineX resets when its next value would be -1039. It therefore takes values 0
                    // to -1038, giving a cycle 1039 updates long.
                    if (this.SineX - 1 <= -1039)
                    {
                        this.SineX = 0;
                    }
                    else
                    {
                        this.SineX -= 1;
                    }

                    // Sine2X moves 2 per update and resets when its next value would be -1038 or
                    // less. It runs 0, -2, ..., -1036 and wraps after 519 updates.
                    if (this.Sine2X - 2 <= -1038)
                    {
                        this.Sine2X = 0;
                    }
                    else
                    {
                        this.Sine2X -= 2;
                    }
                    #endregion

                    #region Logo Glow Fade In/Out
                    // At each limit, the direction flips without moving on that update. The value
                    // therefore tops out at 252 (252 + 2 >= 254) and bottoms out at 162 (162 - 2
                    // <= 160).
                    if (this.logoFadeIn)
                    {
                        if (this.logoGlowAlpha + 2 >= 254)
                        {
                            this.logoFadeIn = false;
                        }
                        else
                        {
                            this.logoGlowAlpha += 2;
                        }
                    }
                    else
                    {
                        if (this.logoGlowAlpha - 2 <= 160)
                        {
                            this.logoFadeIn = true;
                        }
                        else
                        {
                            this.logoGlowAlpha -= 2;
                        }
                    }
                    #endregion

                    #region Menu fading
                    // Each level's alpha moves 10 per update toward its goal and snaps when the
                    // next step would pass it. At the root, menu1 heads to 250 and the other two
                    // levels to 0.
                    if (this.selectedMenu == SelectedMenu.Root)
                    {
                        if (this.menu1Alpha != 250)
                        {
                            if ((this.menu1Alpha + 10) > 250)
                            {
                                this.menu1Alpha = 250;
                            }
                            else
                            {
                                this.menu1Alpha += 10;
                            }
                        }

                        if (this.menu2Alpha != 0)
                        {
                            if ((this.menu2Alpha - 10) < 0)
                            {
                                this.menu2Alpha = 0;
                            }
                            else
                            {
                                this.menu2Alpha -= 10;
                            }
                        }

                        if (this.menu3Alpha != 0)
                        {
                            if ((this.menu3Alpha - 10) < 0)
                            {
                                this.menu3Alpha = 0;
                            }
                            else
                            {
                                this.menu3Alpha -= 10;
                            }
                        }
                    }
                    else if (this.selectedMenu == SelectedMenu.Game)
                    {
                        // In the save slot list, the root level dims to 60, the slot list
                        // brightens to 250, and the game type list hides.
                        if (this.menu1Alpha != 60)
                        {
                            if ((this.menu1Alpha - 10) < 60)
                            {
                                this.menu1Alpha = 60;
                            }
                            else
                            {
                                this.menu1Alpha -= 10;
                            }
                        }

                        if (this.menu2Alpha != 250)
                        {
                            if ((this.menu2Alpha + 10) > 250)
                            {
                                this.menu2Alpha = 250;
                            }
                            else
                            {
                                this.menu2Alpha += 10;
                            }
                        }

                        if (this.menu3Alpha != 0)
                        {
                            if ((this.menu3Alpha - 10) < 0)
                            {
                                this.menu3Alpha = 0;
                            }
                            else
                            {
                                this.menu3Alpha -= 10;
                            }
                        }
                    }
                    else
                    {
                        // In the game type list, both earlier levels dim to 60 and menu3 brightens
                        // to 250; going from 0 to 250 takes 25 updates.
                        if (this.menu1Alpha != 60)
                        {
                            if ((this.menu1Alpha - 10) < 60)
                            {
                                this.menu1Alpha = 60;
                            }
                            else
                            {
                                this.menu1Alpha -= 10;
                            }
                        }

                        if (this.menu2Alpha != 60)
                        {
                            if ((this.menu2Alpha - 10) < 60)
                            {
                                this.menu2Alpha = 60;
                            }
                            else
                            {
                                this.menu2Alpha -= 10;
                            }
                        }

                        if (this.menu3Alpha != 250)
                        {
                            if ((this.menu3Alpha + 10) > 250)
                            {
                                this.menu3Alpha = 250;
                            }
                            else
                            {
                                this.menu3Alpha += 10;
                            }
                        }
                    }
                    #endregion

                    #region Fade In
                    // Closing fade of the black overlay at 2 per update. While the overlay is
                    // still 64 or more, the rest of the update is skipped, so input only starts
                    // once it is mostly clear. Starting from 255, that takes 96 updates (255 - 192
                    // = 63).
                    if (this.fadeIn)
                    {
                        if ((this.menuFadeInAlpha - 2) <= 0)
                        {
                            this.menuFadeInAlpha = 0;
                            this.fadeIn = false;
                        }
                        else
                        {
                            this.menuFadeInAlpha -= 2;

                            if (this.menuFadeInAlpha >= 64)
                            {
                                return;
                            }
                        }
                    }
                    #endregion

                    //
                    // If everything's not OK, then don't continue...
                    //
                    if (this.everythingOK == false || (game.savingDisabled == true && this.acceptedNoSaving == false))
                    {
                        // Keeps the darkening layer at 192 while anything still blocks the menu,
                        // and clears it to 0 once the menu is usable.
                        this.sdTargetAlpha = 192;
                    }
                    else
                    {
                        this.sdTargetAlpha = 0;
                    }

                    // Stops here until everythingOK is true. sdTargetAlpha has already been chosen
                    // above, so the darkening still animates toward it.
                    if (this.everythingOK == false)
                    {
                        return;
                    }
                    //
                    // Handle confirmation menu if your save isn't there.
                    //
                    if (game.savingDisabled == true && this.acceptedNoSaving == false)
                    {
                        // No-storage warning. A on any of the four pads accepts playing without
                        // saving, and B on any pad cancels. These reads look only at the current
                        // state and are not compared with previousState.
                        GamePadState s = GamePad.GetState(Game1.controllingPlayer);

                        if (GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed ||
                            GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed ||
                            GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed ||
                            GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed)
                        {
                            this.acceptedNoSaving = true;
                            Game1.commonTextures.sfx_menuAccept.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                        }

                        if (GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed ||
                            GamePad.GetState(PlayerIndex.Two).Buttons.B == ButtonState.Pressed ||
                            GamePad.GetState(PlayerIndex.Three).Buttons.B == ButtonState.Pressed ||
                            GamePad.GetState(PlayerIndex.Four).Buttons.B == ButtonState.Pressed)
                        {
                            #region Cancel
                            // Cancelling clears savingDisabled, game.populated and everythingOK.
                            // This sends the screen back to the reading state until everythingOK
                            // becomes true again.
                            this.acceptedNoSaving = false;
                            game.savingDisabled = false;
                            game.populated = false;
                            this.everythingOK = false;
                            Game1.commonTextures.sfx_menuCancel.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            #endregion
                        }

                        // Records the controlling pad so the edge checks further down compare
                        // against a recent state once the warning is gone.
                        this.previousState = s;

                        return;
                    }

                    #region Press Start
                    // Press Start: the first pad from Game1.controllingPlayer up to Four that has
                    // Start down becomes the controlling player. Pads numbered below the current
                    // controlling player are not polled. The update returns either way, so the
                    // press itself never reaches the menu input.
                    if (this.pressedStart == false)
                    {
                        // Any player may press start to continue.
                        for (PlayerIndex playerIndex = Game1.controllingPlayer; playerIndex <= PlayerIndex.Four; playerIndex++)
                        {
                            GamePadState currentState = GamePad.GetState(playerIndex);

                            if (currentState.Buttons.Start == ButtonState.Pressed)
                            {
                                Game1.commonTextures.sfx_menuAccept.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                                Game1.controllingPlayer = playerIndex;
                                this.pressedStart = true;
                                break;
                            }
                        }

                        return;
                    }
                    #endregion

                    // From here on, only the controlling pad drives the menus. Each action needs
                    // its button down now and up in previousState.
                    GamePadState state = GamePad.GetState(Game1.controllingPlayer);

                    // A confirms the current option of the active level.
                    if (state.Buttons.A == ButtonState.Pressed && previousState.Buttons.A != ButtonState.Pressed)
                    {
                        #region A Button Pressed
                        if (this.selectedMenu == SelectedMenu.Root)
                        {
                            // Root option 2 does nothing while game.wasPreviouslyInTrialMode is
                            // true, and plays the error sound when saving is disabled. Option 3
                            // exits. Option 1, and option 2 in all other cases, open the save slot
                            // list.
                            if (this.menu1Select == 2 && game.wasPreviouslyInTrialMode)
                            {
                            }
                            else if (this.menu1Select == 2 && game.savingDisabled == true)
                            {
                                #region Display error: No Storage Device
                                //
                                // If player tries to load game w/o storage device, show him an error!
                                //
                                #endregion

                                Game1.commonTextures.sfx_menuError.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            }
                            else if (this.menu1Select == 3)
                            {
                                // Exit path: set the Loading state, unload every content manager
                                // including game.Content, then ask the game to exit.
                                game.GameState = GameState.Loading;
                                #region Exit to desktop.
                                //
                                // If player hit EXIT, exit game...
                                //
                                game.levelContent.Unload();
                                game.worldContent.Unload();
                                game.screenContent.Unload();

                                game.Content.Unload();

                                game.Exit();
                                #endregion
                            }
                            else
                            {
                                this.selectedMenu = SelectedMenu.Game;
                                Game1.commonTextures.sfx_menuAccept.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            }
                        }
                        else if (this.selectedMenu == SelectedMenu.Game)
                        {
                            // In the save slot list, root option 2 means load the chosen slot; any
                            // other root option means start a new game in it.
                            if (this.menu1Select == 2)
                            {
                                #region Load Game
                                //
                                // If there's an error with the world you want to select, show one on the HUD...
                                //
                                if (this.menu2Select == 1)
                                {
                                    // A slot is loadable only if its name is none of the three
                                    // placeholder strings. These strings must match the text
                                    // assigned through File1WorldName, File2WorldName and
                                    // File3WorldName exactly.
                                    if (file1WorldName != "EMPTY" && file1WorldName != "LOADING..." && file1WorldName != "GAME COMPLETE")
                                    {
                                        game.GameName = "save1.sav";
                                        loadOK = true;
                                    }
                                }
                                else if (this.menu2Select == 2)
                                {
                                    if (file2WorldName != "EMPTY" && file2WorldName != "LOADING..." && file2WorldName != "GAME COMPLETE")
                                    {
                                        game.GameName = "save2.sav";
                                        loadOK = true;
                                    }
                                }
                                else
                                {
                                    if (file3WorldName != "EMPTY" && file3WorldName != "LOADING..." && file3WorldName != "GAME COMPLETE")
                                    {
                                        game.GameName = "save3.sav";
                                        loadOK = true;
                                    }
                                }

                                // Starting a load: request the Loading state with SaveRequested
                                // set, reset the player, and return this screen to the root with
                                // the submenu alphas cut to 0 at once. Then start the Game1 fade,
                                // the music and the final sound.
                                if (loadOK)
                                {
                                    game.GameState = GameState.Loading;
                                    game.SaveRequested = true;

                                    Game1.Player.resetPlayer();

                                    this.selectedMenu = SelectedMenu.Root;
                                    this.menu2Alpha = 0;
                                    this.menu3Alpha = 0;

                                    game.fadeIn(false);
                                    loadOK = false;

                                    game.setMusic(musicTrack);

                                    Game1.commonTextures.sfx_menuFinal.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                                }
                                else
                                {
                                    Game1.commonTextures.sfx_menuError.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                                }
                                #endregion
                            }
                            else
                            {
                                //
                                // There has been something noted on your Xbox Live account that denotes
                                // that you've already completed Frequency, therefore, we must take appropriate
                                // measures and give you the option to play through the game again if you wish...
                                //
                                if (game.WhiteEarned == true)
                                {
                                    // When WhiteEarned is true, new games go through the game type
                                    // list instead of starting here; otherwise a Normal game
                                    // starts at once below.
                                    Game1.commonTextures.sfx_menuAccept.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                                    this.selectedMenu = SelectedMenu.GameType;
                                }
                                else
                                {
                                    #region New Game (Normal)
                                    //
                                    // If they select NEW GAME > FILE 1/2/3 and their so-called save
                                    // file is an acutal complete file, don't delete their original.
                                    //
                                    if (this.menu2Select == 1)
                                    {
                                        // Slot 1, slot 2 or anything else maps to save1.sav,
                                        // save2.sav or save3.sav. The branch then flags newGame
                                        // and resets TimePlayed to 0 for that slot.
                                        game.GameName = "save1.sav";
                                    }
                                    else if (this.menu2Select == 2)
                                    {
                                        game.GameName = "save2.sav";
                                    }
                                    else
                                    {
                                        game.GameName = "save3.sav";
                                    }

                                    game.GameType = GameType.Normal;
                                    game.SaveRequested = true;
                                    game.newGame = true;

                                    Game1.Player.resetPlayer();

                                    this.selectedMenu = SelectedMenu.Root;
                                    this.menu2Alpha = 0;
                                    this.menu3Alpha = 0;

                                    game.setMusic(musicTrack);

                                    Game1.commonTextures.sfx_menuFinal.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);

                                    game.TimePlayed = 0;
                                    game.GameState = GameState.Loading;
                                    #endregion
                                }
                            }
                        }
                        else
                        {
                            #region New Game
                            // Game type list: option 1 starts a Normal game and option 2 a White
                            // game, both in the slot still held by menu2Select. Apart from the
                            // type, both paths set the same fields as the Normal new-game branch
                            // above.
                            if (this.menu3Select == 1)
                            {
                                //
                                // If they select NEW GAME > FILE 1/2/3 and their so-called save
                                // file is an acutal complete file, don't delete their original.
                                //
                                if (this.menu2Select == 1)
                                {
                                    game.GameName = "save1.sav";
                                }
                                else if (this.menu2Select == 2)
                                {
                                    game.GameName = "save2.sav";
                                }
                                else
                                {
                                    game.GameName = "save3.sav";
                                }

                                game.GameType = GameType.Normal;
                                game.SaveRequested = true;
                                game.newGame = true;

                                Game1.Player.resetPlayer();

                                this.selectedMenu = SelectedMenu.Root;
                                this.menu2Alpha = 0;
                                this.menu3Alpha = 0;

                                game.TimePlayed = 0;
                                game.GameState = GameState.Loading;
                            }
                            else
                            {
                                //
                                // If they select NEW GAME > FILE 1/2/3 and their so-called save
                                // file is an acutal complete file, don't delete their original.
                                //
                                if (this.menu2Select == 1)
                                {
                                    game.GameName = "save1.sav";
                                }
                                else if (this.menu2Select == 2)
                                {
                                    game.GameName = "save2.sav";
                                }
                                else
                                {
                                    game.GameName = "save3.sav";
                                }

                                game.GameType = GameType.White;
                                game.SaveRequested = true;
                                game.newGame = true;

                                Game1.Player.resetPlayer();

                                this.selectedMenu = SelectedMenu.Root;
                                this.menu2Alpha = 0;
                                this.menu3Alpha = 0;

                                game.TimePlayed = 0;
                                game.GameState = GameState.Loading;
                            }

                            // Music and the final sound are shared by both game type choices.
                            game.setMusic(musicTrack);

                            Game1.commonTextures.sfx_menuFinal.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            #endregion
                        }
                        #endregion
                    }

                    // B goes back one level (GameType to Game, Game to Root) and is ignored at the
                    // root.
                    if (state.Buttons.B == ButtonState.Pressed && previousState.Buttons.B != ButtonState.Pressed && this.selectedMenu != SelectedMenu.Root)
                    {
                        #region B Button Pressed
                        if (this.selectedMenu == SelectedMenu.Game)
                        {
                            this.selectedMenu = SelectedMenu.Root;
                            Game1.commonTextures.sfx_menuCancel.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                        }
                        else
                        {
                            this.selectedMenu = SelectedMenu.Game;
                            Game1.commonTextures.sfx_menuCancel.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                        }
                        #endregion
                    }

                    // Up fires when the stick newly reaches 0.5 or above, or when the D-pad up
                    // button is newly pressed.
                    if ((state.ThumbSticks.Left.Y >= 0.5f && previousState.ThumbSticks.Left.Y <= 0.5f) ||
                        (state.DPad.Up == ButtonState.Pressed && previousState.DPad.Up == ButtonState.Released))
                    {
                        #region Move Up
                        // Moving up stops at the first option. The setters also move the picker
                        // vectors, and the up sound plays only when the cursor actually moves.
                        if (this.selectedMenu == SelectedMenu.Root)
                        {
                            if (this.menu1Select != 1)
                            {
                                if (this.menu1Select == 2)
                                {
                                    this.Menu1Select = 1;
                                }
                                else if (this.menu1Select == 3)
                                {
                                    this.Menu1Select = 2;
                                }

                                Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            }
                        }
                        else if (this.selectedMenu == SelectedMenu.Game)
                        {
                            // Any save slot cursor other than 1 or 2 moves to 2.
                            if (this.menu2Select != 1)
                            {
                                if (this.menu2Select == 2)
                                {
                                    this.Menu2Select = 1;
                                }
                                else
                                {
                                    this.Menu2Select = 2;
                                }

                                Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            }
                        }
                        else
                        {
                            if (this.menu3Select != 1)
                            {
                                this.Menu3Select = 1;
                                Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            }
                        }
                        #endregion
                    }

                    // Down mirrors Up, with the stick at -0.5 or below. The lists stop at option 3
                    // (root and slots) or option 2 (game type), with no wraparound.
                    if ((state.ThumbSticks.Left.Y <= -0.5f && previousState.ThumbSticks.Left.Y >= -0.5f) ||
                        (state.DPad.Down == ButtonState.Pressed && previousState.DPad.Down == ButtonState.Released))
                    {
                        #region Move Down
                        if (this.selectedMenu == SelectedMenu.Root)
                        {
                            if (this.menu1Select == 1)
                            {
                                this.Menu1Select = 2;
                                Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            }
                            else if (this.menu1Select == 2)
                            {
                                this.Menu1Select = 3;
                                Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            }
                        }
                        else if (this.selectedMenu == SelectedMenu.Game)
                        {
                            if (this.menu2Select == 1)
                            {
                                this.Menu2Select = 2;
                                Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            }
                            else if (this.menu2Select == 2)
                            {
                                this.Menu2Select = 3;
                                Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            }
                        }
                        else
                        {
                            if (this.menu3Select == 1)
                            {
                                this.Menu3Select = 2;
                                Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            }
                        }
                        #endregion
                    }

                    // Picks which level's picker vector is drawn. This runs on every update that
                    // gets here, so a level change takes effect in the same frame.
                    if (this.selectedMenu == SelectedMenu.Root)
                    {
                        this.menuFinalV = this.menu1V;
                    }
                    else if (this.selectedMenu == SelectedMenu.Game)
                    {
                        this.menuFinalV = this.menu2V;
                    }
                    else
                    {
                        this.menuFinalV = this.menu3V;
                    }

                    #region Starfield
                    #region Star 1
                    // Starfield: each star fades out by 2 per update. When its alpha is 0, it
                    // jumps to a random spot (x 0 to 959, y 360 to 899) and fades in by 1 up to
                    // 192. It drifts up one pixel on every update throughout. A full cycle is 192
                    // updates in, 96 out and one to respawn.
                    if (!t1Fadein)
                    {
                        if (t1Alpha == 0)
                        {
                            int t1X = this.rand.Next(0, 960);
                            int t1Y = this.rand.Next(360, 900);

                            t1 = new Vector2(t1X, t1Y);
                            t1Fadein = true;
                        }
                        else
                        {
                            if ((t1Alpha - 2) <= 0)
                            {
                                t1Alpha = 0;
                            }
                            else
                            {
                                t1Alpha -= 2;
                            }
                        }
                        t1.Y -= 1;
                    }
                    else
                    {
                        if (t1Alpha + 1 >= 192)
                        {
                            t1Alpha = 192;
                            t1Fadein = false;
                        }
                        else
                        {
                            t1Alpha += 1;
                        }
                        t1.Y -= 1;
                    }
                    #endregion
                    #region Star 2
                    // Stars 2 to 4 repeat the same logic with their own fields, so the staggered
                    // starting alphas keep them out of step.
                    if (!t2Fadein)
                    {
                        if (t2Alpha == 0)
                        {
                            int t2X = this.rand.Next(0, 960);
                            int t2Y = this.rand.Next(360, 900);

                            t2 = new Vector2(t2X, t2Y);
                            t2Fadein = true;
                        }
                        else
                        {
                            if ((t2Alpha - 2) <= 0)
                            {
                                t2Alpha = 0;
                            }
                            else
                            {
                                t2Alpha -= 2;
                            }
                        }
                        t2.Y -= 1;
                    }
                    else
                    {
                        if (t2Alpha + 1 >= 192)
                        {
                            t2Alpha = 192;
                            t2Fadein = false;
                        }
                        else
                        {
                            t2Alpha += 1;
                        }
                        t2.Y -= 1;
                    }
                    #endregion
                    #region Star 3
                    if (!t3Fadein)
                    {
                        if (t3Alpha == 0)
                        {
                            int t3X = this.rand.Next(0, 960);
                            int t3Y = this.rand.Next(360, 900);

                            t3 = new Vector2(t3X, t3Y);
                            t3Fadein = true;
                        }
                        else
                        {
                            if ((t3Alpha - 2) <= 0)
                            {
                                t3Alpha = 0;
                            }
                            else
                            {
                                t3Alpha -= 2;
                            }
                        }
                        t3.Y -= 1;
                    }
                    else
                    {
                        if (t3Alpha + 1 >= 192)
                        {
                            t3Alpha = 192;
                            t3Fadein = false;
                        }
                        else
                        {
                            t3Alpha += 1;
                        }
                        t3.Y -= 1;
                    }
                    #endregion
                    #region Star 4
                    if (!t4Fadein)
                    {
                        if (t4Alpha == 0)
                        {
                            int t4X = this.rand.Next(0, 960);
                            int t4Y = this.rand.Next(360, 900);

                            t4 = new Vector2(t4X, t4Y);
                            t4Fadein = true;
                        }
                        else
                        {
                            if ((t4Alpha - 2) <= 0)
                            {
                                t4Alpha = 0;
                            }
                            else
                            {
                                t4Alpha -= 2;
                            }
                        }
                        t4.Y -= 1;
                    }
                    else
                    {
                        if (t4Alpha + 1 >= 192)
                        {
                            t4Alpha = 192;
                            t4Fadein = false;
                        }
                        else
                        {
                            t4Alpha += 1;
                        }
                        t4.Y -= 1;
                    }
                    #endregion
                    #endregion
                    #region Format Strings
                    // Formats each slot's play time as seconds. Under an hour it shows m:ss; for
                    // example, 125 gives "2:05". From an hour up it shows h:m:ss with unpadded
                    // minutes; for example, 3725 gives "1:2:05".
                    string minString;
                    string hourString;
                    string secondString;

                    // Seconds are padded to two digits when the remainder is 9 or less.
                    if (file1TimePlayed % 60 <= 9)
                    {
                        secondString = "0" + (file1TimePlayed % 60);
                    }
                    else
                    {
                        secondString = "" + (file1TimePlayed % 60);
                    }

                    if (file1TimePlayed / 60 / 60 > 0)
                    {
                        hourString = "" + ((file1TimePlayed / 60) / 60) + ":";
                        minString = "" + ((file1TimePlayed / 60) % 60);
                    }
                    else
                    {
                        hourString = "";
                        minString = "" + (file1TimePlayed / 60);
                    }

                    file1Time = "" + hourString + minString + ":" + secondString;
                    //***********************
                    if (file2TimePlayed % 60 <= 9)
                    {
                        // Slots 2 and 3 repeat the slot 1 formatting with their own values.
                        secondString = "0" + (file2TimePlayed % 60);
                    }
                    else
                    {
                        secondString = "" + (file2TimePlayed % 60);
                    }

                    if (file2TimePlayed / 60 / 60 > 0)
                    {
                        hourString = "" + ((file2TimePlayed / 60) / 60) + ":";
                        minString = "" + ((file2TimePlayed / 60) % 60);
                    }
                    else
                    {
                        hourString = "";
                        minString = "" + (file2TimePlayed / 60);
                    }

                    file2Time = "" + hourString + minString + ":" + secondString;
                    //****************************
                    if (file3TimePlayed % 60 <= 9)
                    {
                        secondString = "0" + (file3TimePlayed % 60);
                    }
                    else
                    {
                        secondString = "" + (file3TimePlayed % 60);
                    }

                    if (file3TimePlayed / 60 / 60 > 0)
                    {
                        hourString = "" + ((file3TimePlayed / 60) / 60) + ":";
                        minString = "" + ((file3TimePlayed / 60) % 60);
                    }
                    else
                    {
                        hourString = "";
                        minString = "" + (file3TimePlayed / 60);
                    }

                    file3Time = "" + hourString + minString + ":" + secondString;
                    #endregion

                    // Saved only on updates that reach this point. Updates that stop at an earlier
                    // return keep the older state for the edge checks.
                    this.previousState = state;
                }
            }
        }

        /// <summary>
        /// Draws one frame from the state customUpdate left behind. The order is: background,
        /// starfield, sine waves, logo and glow, and the darkening layer. Then come either the
        /// menus or the splash, reading, error or press-start image, and last the black overlay.
        /// Immediate mode draws in call order, so this order is the layering.
        /// </summary>
        public void customDraw(SpriteBatch spriteBatch)
        {
            // NonPremultiplied blending makes the alpha byte in each Color act as straight
            // opacity, which every fade here uses. PointClamp keeps the pixels unfiltered.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied, SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullNone);     //15

            spriteBatch.Draw(Title_Background, Vector2.Zero, Color.White);                 //0

            #region Starfield
            spriteBatch.Draw(Title_Text1, t1, new Color(255, 255, 255, (int)t1Alpha));            //9
            spriteBatch.Draw(Title_Text2, t2, new Color(255, 255, 255, (int)t2Alpha));            //10
            spriteBatch.Draw(Title_Text3, t3, new Color(255, 255, 255, (int)t3Alpha));
            spriteBatch.Draw(Title_Text4, t4, new Color(255, 255, 255, (int)t4Alpha));
            #endregion
            // The two copies of the sine wave art scroll at 1 and 2 pixels per update and are
            // tinted LightYellow and LightBlue.
            spriteBatch.Draw(Title_SineWave, new Vector2(this.SineX, 0), Color.LightYellow);   //11
            spriteBatch.Draw(Title_SineWave, new Vector2(this.Sine2X, 0), Color.LightBlue);   //11

            spriteBatch.Draw(Title_Logo, new Vector2(0, 40), Color.White);                //1
            // logoGlowAlpha stays within 128 to 252, so the byte cast keeps its value.
            spriteBatch.Draw(Title_LogoGlow, new Vector2(0, 40), new Color(255, 255, 255, (int)(byte)logoGlowAlpha));  //2

            // The background texture is reused, tinted black at sdAlpha, to darken everything
            // drawn before it.
            spriteBatch.Draw(Title_Background, Vector2.Zero, new Color(0, 0, 0, (int)this.sdAlpha));

            // Menus are drawn only after the data gate has opened and Start has been pressed. The
            // else branch below shows whichever blocking screen applies.
            if (this.everythingOK == true && this.pressedStart == true)
            {
                #region Root Menu
                // Outside the root, the chosen root option is drawn at 180 + menu1Alpha / 4, so it
                // stays visible as menu1Alpha dims to 60 (180 + 15 = 195). The other options fade
                // with menu1Alpha. When wasPreviouslyInTrialMode is true, the Purchase layer
                // replaces Load and is never highlighted.
                if (this.selectedMenu != SelectedMenu.Root)
                {
                    if (this.menu1Select == 1)
                    {
                        spriteBatch.Draw(Title_RootMenu_New, Vector2.Zero, new Color(255, 255, 255, (180 + (byte)(this.menu1Alpha / 4))));      //5

                        if (game.wasPreviouslyInTrialMode == true)
                        {
                            spriteBatch.Draw(Title_RootMenu_Purchase, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu1Alpha));         //7
                        }
                        else
                        {
                            spriteBatch.Draw(Title_RootMenu_Load, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu1Alpha));         //6
                        }
                    }
                    else
                    {
                        spriteBatch.Draw(Title_RootMenu_New, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu1Alpha));       //5

                        if (game.wasPreviouslyInTrialMode == true)
                        {
                            spriteBatch.Draw(Title_RootMenu_Purchase, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu1Alpha));         //7
                        }
                        else
                        {
                            spriteBatch.Draw(Title_RootMenu_Load, Vector2.Zero, new Color(255, 255, 255, (180 + (byte)(this.menu1Alpha / 4))));         //6
                        }
                    }
                }
                else
                {
                    // At the root, the current option is drawn at a fixed 240 and the rest at
                    // menu1Alpha. With option 3 selected, all three layers follow menu1Alpha.
                    if (this.menu1Select == 1)
                    {
                        spriteBatch.Draw(Title_RootMenu_New, Vector2.Zero, new Color(255, 255, 255, 240));      //5

                        if (game.wasPreviouslyInTrialMode == true)
                        {
                            spriteBatch.Draw(Title_RootMenu_Purchase, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu1Alpha));         //7
                        }
                        else
                        {
                            spriteBatch.Draw(Title_RootMenu_Load, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu1Alpha));         //6
                        }
                    }
                    else if (this.menu1Select == 2)
                    {
                        spriteBatch.Draw(Title_RootMenu_New, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu1Alpha));       //5

                        if (game.wasPreviouslyInTrialMode == true)
                        {
                            spriteBatch.Draw(Title_RootMenu_Purchase, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu1Alpha));         //7
                        }
                        else
                        {
                            spriteBatch.Draw(Title_RootMenu_Load, Vector2.Zero, new Color(255, 255, 255, 240));         //6
                        }
                    }
                    else
                    {
                        spriteBatch.Draw(Title_RootMenu_New, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu1Alpha));       //5

                        if (game.wasPreviouslyInTrialMode == true)
                        {
                            spriteBatch.Draw(Title_RootMenu_Purchase, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu1Alpha));         //7
                        }
                        else
                        {
                            spriteBatch.Draw(Title_RootMenu_Load, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu1Alpha));         //6
                        }
                    }
                }

                // The Exit layer is always drawn at menu1Alpha, whichever option is current.
                spriteBatch.Draw(Title_RootMenu_Exit, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu1Alpha));              //8
                #endregion
                #region Last Option Menu
                // The game type layers are drawn only when WhiteEarned is true. Both are drawn
                // together at menu3Alpha, which fades to 0 outside that level.
                if (game.WhiteEarned == true)
                {
                    spriteBatch.Draw(Title_LastMenuNormal, new Vector2(40, 0), new Color(255, 255, 255, (int)(byte)this.menu3Alpha));                       //16
                    spriteBatch.Draw(Title_LastMenuWhite, new Vector2(40, 0), new Color(255, 255, 255, (int)(byte)this.menu3Alpha));                         //17
                }
                #endregion
                // The picker is drawn at full opacity at menuFinalV, above the root and game type
                // layers but below the save slot rows.
                spriteBatch.Draw(Title_Picker, this.menuFinalV, Color.White);                  //4
                #region Second Menu
                if (this.selectedMenu != SelectedMenu.Root)
                {
                    // menu2Alpha never exceeds 250 in customUpdate, so in the save slot list this
                    // branch is always taken. Every row and its text fade together, with the text
                    // at half the row alpha.
                    if (this.selectedMenu == SelectedMenu.Game && this.menu2Alpha < 255)
                    {
                        spriteBatch.Draw(Title_SecondMenu_1, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu2Alpha));      //12
                        spriteBatch.DrawString(testFont, file1WorldName, file1WorldNamePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                        spriteBatch.DrawString(testFont, file1Time, file1TimePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));

                        spriteBatch.Draw(Title_SecondMenu_2, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu2Alpha));      //13
                        spriteBatch.DrawString(testFont, file2WorldName, file2WorldNamePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                        spriteBatch.DrawString(testFont, file2Time, file2TimePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));

                        spriteBatch.Draw(Title_SecondMenu_3, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu2Alpha));      //14
                        spriteBatch.DrawString(testFont, file3WorldName, file3WorldNamePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                        spriteBatch.DrawString(testFont, file3Time, file3TimePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                    }
                    else
                    {
                        // In the game type list, the chosen slot row stays bright at menu2Alpha /
                        // 4 + 192 (60 / 4 + 192 = 207), with its text at menu2Alpha / 4 + 96
                        // (111). The other rows sit at menu2Alpha (60), with their text at 30.
                        if (this.menu2Select == 1)
                        {
                            spriteBatch.Draw(Title_SecondMenu_1, Vector2.Zero, new Color(255, 255, 255, (int)(byte)((this.menu2Alpha / 4) + 192)));      //12
                            spriteBatch.DrawString(testFont, file1WorldName, file1WorldNamePos, new Color(255, 255, 255, (int)(byte)((this.menu2Alpha / 4) + 96)));
                            spriteBatch.DrawString(testFont, file1Time, file1TimePos, new Color(255, 255, 255, (int)(byte)((this.menu2Alpha / 4) + 96)));

                            spriteBatch.Draw(Title_SecondMenu_2, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu2Alpha));      //13
                            spriteBatch.DrawString(testFont, file2WorldName, file2WorldNamePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                            spriteBatch.DrawString(testFont, file2Time, file2TimePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));

                            spriteBatch.Draw(Title_SecondMenu_3, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu2Alpha));      //14
                            spriteBatch.DrawString(testFont, file3WorldName, file3WorldNamePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                            spriteBatch.DrawString(testFont, file3Time, file3TimePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                        }
                        else if (this.menu2Select == 2)
                        {
                            spriteBatch.Draw(Title_SecondMenu_1, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu2Alpha));      //12
                            spriteBatch.DrawString(testFont, file1WorldName, file1WorldNamePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                            spriteBatch.DrawString(testFont, file1Time, file1TimePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));

                            spriteBatch.Draw(Title_SecondMenu_2, Vector2.Zero, new Color(255, 255, 255, (int)(byte)((this.menu2Alpha / 4) + 192)));      //13
                            spriteBatch.DrawString(testFont, file2WorldName, file2WorldNamePos, new Color(255, 255, 255, (int)(byte)((this.menu2Alpha / 4) + 96)));
                            spriteBatch.DrawString(testFont, file2Time, file2TimePos, new Color(255, 255, 255, (int)(byte)((this.menu2Alpha / 4) + 96)));

                            spriteBatch.Draw(Title_SecondMenu_3, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu2Alpha));      //14
                            spriteBatch.DrawString(testFont, file3WorldName, file3WorldNamePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                            spriteBatch.DrawString(testFont, file3Time, file3TimePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                        }
                        else
                        {
                            spriteBatch.Draw(Title_SecondMenu_1, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu2Alpha));      //12
                            spriteBatch.DrawString(testFont, file1WorldName, file1WorldNamePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                            spriteBatch.DrawString(testFont, file1Time, file1TimePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));

                            spriteBatch.Draw(Title_SecondMenu_2, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu2Alpha));      //13
                            spriteBatch.DrawString(testFont, file2WorldName, file2WorldNamePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                            spriteBatch.DrawString(testFont, file2Time, file2TimePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));

                            spriteBatch.Draw(Title_SecondMenu_3, Vector2.Zero, new Color(255, 255, 255, (int)(byte)((this.menu2Alpha / 4) + 192)));      //14
                            spriteBatch.DrawString(testFont, file3WorldName, file3WorldNamePos, new Color(255, 255, 255, (int)(byte)((this.menu2Alpha / 4) + 96)));
                            spriteBatch.DrawString(testFont, file3Time, file3TimePos, new Color(255, 255, 255, (int)(byte)((this.menu2Alpha / 4) + 96)));
                        }
                    }
                }
                else
                {
                    // At the root, the whole slot list fades out with menu2Alpha.
                    spriteBatch.Draw(Title_SecondMenu_1, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu2Alpha));   //12
                    spriteBatch.DrawString(testFont, file1WorldName, file1WorldNamePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                    spriteBatch.DrawString(testFont, file1Time, file1TimePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));

                    spriteBatch.Draw(Title_SecondMenu_2, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu2Alpha));   //13
                    spriteBatch.DrawString(testFont, file2WorldName, file2WorldNamePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                    spriteBatch.DrawString(testFont, file2Time, file2TimePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));

                    spriteBatch.Draw(Title_SecondMenu_3, Vector2.Zero, new Color(255, 255, 255, (int)(byte)this.menu2Alpha));   //14
                    spriteBatch.DrawString(testFont, file3WorldName, file3WorldNamePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                    spriteBatch.DrawString(testFont, file3Time, file3TimePos, new Color(255, 255, 255, (int)(byte)(this.menu2Alpha / 2)));
                }
                #endregion
            }
            else
            {
                // Blocking screens, in priority order: the splash until game.splashed is set, the
                // reading image while everythingOK is false, the no-storage warning, then the
                // press-start prompt pulsing with logoGlowAlpha.
                if (game.splashed == false)
                {
                    // The splash fades over a black layer at splashAlpha, with the splash image at
                    // three quarters of that alpha; for example, 255 gives 191.
                    spriteBatch.Draw(Title_Background, Vector2.Zero, new Color(0, 0, 0, (int)this.splashAlpha));
                    spriteBatch.Draw(Title_Splash, Vector2.Zero, new Color(255, 255, 255, (int)(byte)((float)this.splashAlpha * 0.75f)));
                }
                else if (this.everythingOK == false)
                {
                    spriteBatch.Draw(Title_Reading, Vector2.Zero, Color.White);
                }
                else if (game.savingDisabled == true && this.acceptedNoSaving == false)
                {
                    spriteBatch.Draw(Title_Error, Vector2.Zero, Color.White);
                }
                else if (this.pressedStart == false)
                {
                    spriteBatch.Draw(Title_PressStart, new Vector2(0, 64), new Color(255, 255, 255, (int)(byte)this.logoGlowAlpha));
                }
            }

            // Drawn last so it covers everything, menus included. At 255 the screen is fully black
            // until the fade in customUpdate lowers it.
            spriteBatch.Draw(Title_Background, Vector2.Zero, new Color(0, 0, 0, (int)this.menuFadeInAlpha));

            spriteBatch.End();
        }
    }
}
