/*
 * Drives the in-game pause menu. customUpdate is called once per frame while paused. It reads the
 * controlling player's pad and compares it with previousState, so each button press or stick flick
 * acts once. customDraw renders whatever customUpdate left in the shared fields. menuSelected
 * picks the panel: 1 is the four-row main list, 2 the options sliders, 3 the how-to-play pages.
 * While saving is disabled and the warning is not yet accepted, only Start is handled and only the
 * warning image is drawn. Choosing the fourth main row starts a fade to black; once it completes,
 * the level is dropped and the title menu returns.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace XBOX_Platforming_Test
{
    public class PauseScreen
    {
        Game1 game;


        /// <summary>
        /// Pad state saved at the end of the last customUpdate. A press counts only when a button
        /// is down now and was not down here. customUpdate returns early during the exit fade and
        /// the how-to-play fade-in without refreshing it, so afterwards it still holds the state
        /// from before those frames.
        /// </summary>
        public GamePadState previousState;

        /// <summary>
        /// Panel shown: 1 is the main list, 2 options, 3 how-to-play. customUpdate and customDraw
        /// both branch on it.
        /// </summary>
        private int menuSelected = 1;

        /// <summary>
        /// Options row 1 to 4: music, sfx, screen size, and a fourth row whose A press returns to
        /// the main list. Up and down keep it within this range.
        /// </summary>
        private int optionsItemSelected = 1;
        /// <summary>
        /// Slider knob positions, recomputed on each update while the options panel is open.
        /// </summary>
        private Vector2 s1pos;
        private Vector2 s2pos;
        private Vector2 s3pos;


        /// <summary>
        /// Main list row 1 to 4: resume, options, how to play, quit to title.
        /// </summary>
        public int itemSelected = 1;

        private bool firstTime;

        /// <summary>
        /// Starts on main row 1. At the top of each update it is reset from a fixed table for the
        /// current row, so positions written during input handling last only until the next update.
        /// </summary>
        private Vector2 pickerPos = new Vector2(414,220);

        private Texture2D selector;

        private Texture2D optionsMenuBG;

        public Texture2D mainBG;

        private Texture2D htpCurrent;
        private Texture2D htpControls;
        private Texture2D htpGameplay;
        /// <summary>
        /// Alpha of the how-to-play page. It is raised toward 255 by 5 per update before that panel
        /// takes any input.
        /// </summary>
        private byte htpAlpha = 0;


        /// <summary>
        /// While true, each update only advances fadeOutAlpha and handles no input.
        /// </summary>
        private bool fadeOut = false;

        /// <summary>
        /// Alpha of the black overlay drawn last in customDraw. It is 0, and so invisible, except
        /// during the exit fade.
        /// </summary>
        private byte fadeOutAlpha;

        private Texture2D picker;

        private Texture2D exitMenu;

        /// <summary>
        /// Loads every texture this screen uses once, through game.Content, and starts the
        /// how-to-play view on the controls page.
        /// </summary>
        public PauseScreen(Game1 game)
        {
            this.game = game;
            this.mainBG = game.Content.Load<Texture2D>("Menus\\Pause\\HtP_BG");
            htpControls = game.Content.Load<Texture2D>("Menus\\Pause\\HtP_1");
            htpGameplay = game.Content.Load<Texture2D>("Menus\\Pause\\HtP_2");
            picker = game.Content.Load<Texture2D>("Menus\\Menus_Picker");
            exitMenu = game.Content.Load<Texture2D>("Menus\\Pause\\Pause_Exit");
            selector = game.Content.Load<Texture2D>("Menus\\Pause\\Pause_Selector");
            optionsMenuBG = game.Content.Load<Texture2D>("Menus\\Pause\\Options_BG");
            this.htpCurrent = this.htpControls;
        }

        public void customUpdate()
        {
            GamePadState actualState = GamePad.GetState(Game1.controllingPlayer);


            // Sets both rumble motors to 0 on every update while paused.
            GamePad.SetVibration(Game1.controllingPlayer, 0, 0);

            if (!firstTime)
            {
                firstTime = true;
            }



            // The exit fade takes fadeOutAlpha from 0 to 252 in steps of 3 over 84 updates. On the
            // 85th, 252 + 3 reaches 255, so the fade ends instead of storing 255. The sum is an
            // int, so the byte never wraps.
            if (fadeOut)
            {
                if (fadeOutAlpha + 3 >= (byte)255)
                {
                    fadeOutAlpha = 0;
                    fadeOut = false;

                    // Drops the running level and resets the title screen to a full fade-in on its
                    // first rows, then switches GameState to Menu with the intro music.
                    game.Overlay = null;
                    game.CurrentWorld = null;
                    game.CurrentLevel = null;
                    game.titleScreen.FadeIn = true;
                    game.titleScreen.MenuFadeInAlpha = 255;
                    game.titleScreen.Menu1Select = 1;
                    game.titleScreen.Menu2Select = 1;
                    game.titleScreen.Menu3Select = 1;
                    game.populated = false;

                    game.GameState = GameState.Menu;
                    game.setMusic("Intro");
                }
                else
                {
                    fadeOutAlpha += 3;
                }
                // Returning here skips all input handling and the previousState update.
                return;
            }



            // Sets the cursor from the current row before input is read. Main rows sit 59 to 62
            // pixels apart and options rows 84 to 87 apart.
            if (menuSelected == 1)
            {

                if (itemSelected == 1)
                {
                    pickerPos = new Vector2(414, 220);
                }
                else if (itemSelected == 2)
                {
                    pickerPos = new Vector2(414, 279);
                }
                else if (itemSelected == 3)
                {
                    pickerPos = new Vector2(414, 341);
                }
                else if (itemSelected == 4)
                {
                    pickerPos = new Vector2(414, 402);
                }
            }
            else if (menuSelected == 2)
            {


                if (optionsItemSelected == 1)
                {
                    pickerPos = new Vector2(216, 205);
                }
                else if (optionsItemSelected == 2)
                {
                    pickerPos = new Vector2(216, 289);
                }
                else if (optionsItemSelected == 3)
                {
                    pickerPos = new Vector2(216, 376);
                }
                else if (optionsItemSelected == 4)
                {
                    pickerPos = new Vector2(216, 463);
                }


                // Knob x moves 42 pixels per volume step, so volume 0 gives 562 and volume 10
                // gives 562 + 420 = 982. Screen size moves 104 per step from 458, so size 1 also
                // gives 562 and size 5 gives 978.
                s1pos = new Vector2(562 + (game.musicVolume * 42), 202);
                s2pos = new Vector2(562 + (game.sfxVolume * 42), 289);
                s3pos = new Vector2(458 + (game.screenSize * 104), 376);

            }

            // Start is checked outside the save-warning gate. Its first press accepts the warning
            // and copies the pad state into the player's previousState. With menuSelected at 1,
            // the same press also resumes play, with the list reset to row 1 and the how-to-play
            // view to its first page.
            if (actualState.Buttons.Start == ButtonState.Pressed && previousState.Buttons.Start != ButtonState.Pressed)
            {
                if (!game.titleScreen.acceptedNoSaving)
                {
                    game.titleScreen.acceptedNoSaving = true;
                    Game1.Player.previousState = actualState;
                }
                if (menuSelected == 1)
                {
                    pickerPos = new Vector2(414, 220);
                    this.itemSelected = 1;
                    this.menuSelected = 1;
                    this.htpCurrent = this.htpControls;
                    this.htpAlpha = 0;
                    game.GameState = GameState.Playing;
                    // Sound effects play at sfxVolume * 0.1, so the 0 to 10 setting maps to 0.0 to
                    // 1.0, and 0 is silent.
                    Game1.commonTextures.sfx_menuCancel.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                }
            }


            // Menu input is handled only when saving works or the warning was accepted. This is
            // the opposite of the condition under which customDraw shows game.sdError.
            if (game.titleScreen.acceptedNoSaving == true || game.savingDisabled == false)
            {
                if (menuSelected == 1)
                {

                    // B on the main list resumes play the same way row 1 does.
                    if (actualState.Buttons.B == ButtonState.Pressed && previousState.Buttons.B != ButtonState.Pressed)
                    {

                        Game1.commonTextures.sfx_menuCancel.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                        pickerPos = new Vector2(414, 220);
                        this.itemSelected = 1;
                        // The resuming frame's pad state goes to the player's previousState, so
                        // the player starts from the buttons held as the menu closes.
                        Game1.Player.previousState = actualState;
                        game.GameState = GameState.Playing;
                    }

                    if (actualState.Buttons.A == ButtonState.Pressed
                        && previousState.Buttons.A != ButtonState.Pressed)
                    {


                        if (this.itemSelected == 1)
                        {
                            Game1.commonTextures.sfx_menuCancel.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            pickerPos = new Vector2(414, 220);
                            this.itemSelected = 1;
                            Game1.Player.previousState = actualState;
                            game.GameState = GameState.Playing;
                        }
                        else if (this.itemSelected == 2)
                        { // OPTIONS
                            Game1.commonTextures.sfx_menuAccept.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            // Entering options puts the cursor on the music row, at the same
                            // position the table uses for optionsItemSelected 1.
                            this.pickerPos = new Vector2(216, 205);
                            this.optionsItemSelected = 1;
                            this.menuSelected = 2;

                        }
                        else if (this.itemSelected == 3)
                        { // HOW TO PLAY
                            Game1.commonTextures.sfx_menuAccept.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            // The how-to-play fade starts on the next update from htpAlpha 0. The
                            // only way out of panel 3 resets it to 0.
                            this.menuSelected = 3;
                        }
                        else if (this.itemSelected == 4)
                        { // GOTO MENU
                            Game1.commonTextures.sfx_menuGameOver.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            // From the next update, the fade branch at the top of customUpdate
                            // takes over.
                            fadeOutAlpha = 0;
                            fadeOut = true;
                        }
                    }


                    // Up moves one row and plays a sound. The stick counts only on the frame it
                    // crosses 0.5, like a button edge. On row 1, or any value outside 2 to 4, the
                    // row becomes 1 silently.
                    if (actualState.ThumbSticks.Left.Y >= 0.5 && previousState.ThumbSticks.Left.Y < 0.5 || actualState.DPad.Up == ButtonState.Pressed && previousState.DPad.Up != ButtonState.Pressed)
                    {
                        if (this.itemSelected == 4)
                        {
                            Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.itemSelected = 3;
                        }
                        else if (this.itemSelected == 3)
                        {
                            Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.itemSelected = 2;
                        }
                        else if (this.itemSelected == 2)
                        {
                            Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.itemSelected = 1;
                        }
                        else
                        {
                            this.itemSelected = 1;
                        }
                    }



                    // Down mirrors up and stops at row 4 without a sound.
                    if (actualState.ThumbSticks.Left.Y <= -0.5 && previousState.ThumbSticks.Left.Y > -0.5 || actualState.DPad.Down == ButtonState.Pressed && previousState.DPad.Down != ButtonState.Pressed)
                    {
                        if (this.itemSelected == 1)
                        {
                            Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.itemSelected = 2;
                        }
                        else if (this.itemSelected == 2)
                        {
                            Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.itemSelected = 3;
                        }
                        else if (this.itemSelected == 3)
                        {
                            Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.itemSelected = 4;
                        }
                        else
                        {
                            this.itemSelected = 4;
                        }
                    }
                }
                else if (this.menuSelected == 2)
                {
                    // Options navigation uses the same edge checks and limits as the main list,
                    // applied to optionsItemSelected.
                    if (actualState.ThumbSticks.Left.Y >= 0.5 && previousState.ThumbSticks.Left.Y < 0.5 || actualState.DPad.Up == ButtonState.Pressed && previousState.DPad.Up != ButtonState.Pressed)
                    {
                        if (this.optionsItemSelected == 4)
                        {
                            Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.optionsItemSelected = 3;
                        }
                        else if (this.optionsItemSelected == 3)
                        {
                            Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.optionsItemSelected = 2;
                        }
                        else if (this.optionsItemSelected == 2)
                        {
                            Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.optionsItemSelected = 1;
                        }
                        else
                        {
                            this.optionsItemSelected = 1;
                        }
                    }



                    if (actualState.ThumbSticks.Left.Y <= -0.5 && previousState.ThumbSticks.Left.Y > -0.5 || actualState.DPad.Down == ButtonState.Pressed && previousState.DPad.Down != ButtonState.Pressed)
                    {
                        if (this.optionsItemSelected == 1)
                        {
                            Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.optionsItemSelected = 2;
                        }
                        else if (this.optionsItemSelected == 2)
                        {
                            Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.optionsItemSelected = 3;
                        }
                        else if (this.optionsItemSelected == 3)
                        {
                            Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.optionsItemSelected = 4;
                        }
                        else
                        {
                            this.optionsItemSelected = 4;
                        }
                    }


                    // Left lowers the selected setting one step, stopping at 0 for the volumes and
                    // 1 for screen size; the sound still plays at the limit. Row 4 ignores left
                    // and right.
                    if (actualState.ThumbSticks.Left.X <= -0.5 && previousState.ThumbSticks.Left.X > -0.5 || actualState.DPad.Left == ButtonState.Pressed && previousState.DPad.Left != ButtonState.Pressed)
                    {
                        if (this.optionsItemSelected == 1)
                        {
                            // MUSIC LOWER
                            if (game.musicVolume > 0)
                            {
                                game.musicVolume--;
                            }
                            else
                            {
                                game.musicVolume = 0;
                            }
                            Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                        }
                        else if (this.optionsItemSelected == 2)
                        {
                            if (game.sfxVolume > 0)
                            {
                                game.sfxVolume--;
                            }
                            else
                            {
                                game.sfxVolume = 0;
                            }
                            // Played after the change, so the click is heard at the new sfx level.
                            // At 0 it is silent.
                            Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                        }
                        else if (this.optionsItemSelected == 3)
                        {
                            // SCREEN SIZE DOWN
                            if (game.screenSize > 1)
                            {
                                game.screenSize--;
                            }
                            else
                            {
                                game.screenSize = 1;
                            }

                            Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                        }
                    }


                    // Right raises the setting, capped at 10 for the volumes and 5 for screen
                    // size. The sound still plays at the cap.
                    if (actualState.ThumbSticks.Left.X >= 0.5 && previousState.ThumbSticks.Left.X < 0.5 || actualState.DPad.Right == ButtonState.Pressed && previousState.DPad.Right != ButtonState.Pressed)
                    {
                        if (this.optionsItemSelected == 1)
                        {
                            // MUSIC RAISE
                            if (game.musicVolume < 10)
                            {
                                game.musicVolume++;
                            }
                            else
                            {
                                game.musicVolume = 10;
                            }
                            Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                        }
                        else if (this.optionsItemSelected == 2)
                        {
                            if (game.sfxVolume < 10)
                            {
                                game.sfxVolume++;
                            }
                            else
                            {
                                game.sfxVolume = 10;
                            }
                            Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                        }
                        else if (this.optionsItemSelected == 3)
                        {
                            // SCREEN SIZE UP
                            if (game.screenSize < 5)
                            {
                                game.screenSize++;
                            }
                            else
                            {
                                game.screenSize = 5;
                            }
                            Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                        }
                    }

                    // A acts only on row 4. It returns to the main list on the Options row and
                    // calls SaveCommon on game.SaveGame.
                    if (actualState.Buttons.A == ButtonState.Pressed && previousState.Buttons.A != ButtonState.Pressed)
                    {
                        if (this.optionsItemSelected == 4)
                        {
                            Game1.commonTextures.sfx_menuAccept.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.pickerPos = new Vector2(414, 279);
                            this.itemSelected = 2;
                            this.menuSelected = 1;

                            game.SaveGame.SaveCommon();
                        }
                    }

                    // B leaves options from any row, the same way row 4's A does, and also calls
                    // SaveCommon.
                    if (actualState.Buttons.B == ButtonState.Pressed && previousState.Buttons.B != ButtonState.Pressed)
                    {
                        Game1.commonTextures.sfx_menuCancel.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                        this.pickerPos = new Vector2(414, 279);
                        this.itemSelected = 2;

                        this.menuSelected = 1;
                        game.SaveGame.SaveCommon();
                    }
                }
                else if (this.menuSelected == 3)
                {
                    // Stepping by 5 from 0 reaches 250 after 50 updates. On the 51st, 250 + 5 is
                    // not below 255, so the alpha is set to 255. Input is ignored until then.
                    if (htpAlpha < 255)
                    {
                        if (htpAlpha + 5 >= 255)
                        {
                            htpAlpha = 255;
                        }
                        else
                        {
                            htpAlpha += 5;
                        }
                        // Returning here also skips the previousState update.
                        return;
                    }
                    else
                    {

                        // A flips between the controls and gameplay pages and restarts the fade
                        // from 32, so the new page is partly visible at once. From 32 it takes 45
                        // updates to reach 255.
                        if (actualState.Buttons.A == ButtonState.Pressed && previousState.Buttons.A != ButtonState.Pressed)
                        {
                            if (this.htpCurrent == this.htpControls)
                            {
                                this.htpCurrent = this.htpGameplay;
                            }
                            else
                            {
                                this.htpCurrent = this.htpControls;
                            }
                            this.htpAlpha = 32;

                        }

                        // B returns to the main list on the how-to-play row and resets the page
                        // and alpha. The (414, 220) cursor written here is replaced by the row 3
                        // position at the top of the next update.
                        if (actualState.Buttons.B == ButtonState.Pressed && previousState.Buttons.B != ButtonState.Pressed)
                        {
                            Game1.commonTextures.sfx_menuCancel.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            this.pickerPos = new Vector2(414, 220);
                            this.htpCurrent = this.htpControls;
                            this.htpAlpha = 0;
                            this.itemSelected = 3;
                            this.menuSelected = 1;
                        }
                    }
                }

            }
            previousState = actualState;
        }

        /// <summary>
        /// Draws only game.sdError while the save warning is pending. Otherwise it draws the shared
        /// background, then the panel chosen by menuSelected, then the fade overlay.
        /// </summary>
        public void customDraw(SpriteBatch spriteBatch)
        {


            if (game.savingDisabled && !game.titleScreen.acceptedNoSaving)
            {
                spriteBatch.Draw(game.sdError, new Vector2(0, 0), Color.White);
            }
            else
            {
                spriteBatch.Draw(mainBG, Vector2.Zero, Color.White);
                if (this.menuSelected == 1)
                {
                    spriteBatch.Draw(game.pasueScreen, new Vector2(0, 0), Color.White);
                    spriteBatch.Draw(picker, pickerPos, Color.White);
                }
                else if (this.menuSelected == 2)
                {
                    spriteBatch.Draw(optionsMenuBG, new Vector2(0, 0), Color.White);
                    spriteBatch.Draw(picker, pickerPos, Color.White);

                    // SLIDER 1 (MUSIC)
                    spriteBatch.Draw(selector, s1pos, Color.White);
                    // SLIDER 2 (SFX)
                    spriteBatch.Draw(selector, s2pos, Color.White);
                    // SLIDER 3 (WINDOW SIZE)
                    spriteBatch.Draw(selector, s3pos, Color.White);
                }

                else if (this.menuSelected == 3)
                {
                    // The page is tinted white with alpha htpAlpha, so it fades in as customUpdate
                    // raises that value.
                    spriteBatch.Draw(this.htpCurrent, Vector2.Zero, new Color(255, 255, 255, (int)htpAlpha));
                }
            }

            // Drawn on every call over the full 1280 by 720 area, after everything else so it
            // covers it all.
            spriteBatch.Draw(Game1.commonTextures.empty, new Rectangle(0, 0, 1280, 720), new Color(0, 0, 0, (int)fadeOutAlpha));
        }

    }
}
