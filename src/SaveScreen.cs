/*
 * Runs the save station menu: customUpdate turns gamepad presses into picker moves and choices,
 * and customDraw shows the matching menu. Input is edge-triggered by comparing against
 * previousState, which is stored at the end of each update. The picker's Y is the menu state: 290
 * returns to play, 370 saves, and 460, reachable only when simpleStation is false, fades to the
 * saveStation's destination. allDone or noMoreInputNow stops all input, and allDone also replaces
 * the menu with a saving message.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test
{
    /// <summary>
    /// The save station screen. Shows a background, selectable menu options, and has controller support
    /// </summary>
    
    public class SaveScreen
    {
        Game1 game;
        /// <summary>
        /// Starts as the default state with every button released, so the first update treats any
        /// button already held as a new press.
        /// </summary>
        GamePadState previousState;

        public bool noMoreInputNow;

        SpriteFont testFont;

        /// <summary>
        /// Must be set before the 460 entry is chosen, because its destVector, nextRoom and
        /// nextLevel are passed to game.fadeOut.
        /// </summary>
        public SaveStation saveStation;

        public bool allDone = false;

        Texture2D mainBG;
        Texture2D saveMenu;
        Texture2D saveMenuExt;

        Texture2D savePicker;
        Texture2D saveDisabled;

        /// <summary>
        /// Only the Y values 290, 370 and 460 are recognised, by exact comparison; with any other
        /// Y, up, down and A do nothing.
        /// </summary>
        public Vector2 pickerPos = new Vector2(530, 290);

        /// <summary>
        /// While true, the third entry is neither drawn nor reachable, and choosing it does
        /// nothing.
        /// </summary>
        public bool simpleStation = true;

        public SaveScreen(Game1 game)
        {
            this.game = game;
            // Content loads in the constructor, so game.Content must be ready when the screen is
            // created.
            customLoadContent();
        }

        protected void customLoadContent()
        {
            testFont = game.Content.Load<SpriteFont>("Arial");

            mainBG = game.Content.Load<Texture2D>("Menus\\Pause\\HtP_BG");

            saveMenu = game.Content.Load<Texture2D>("Menus\\Save\\Save_Menu");
            saveMenuExt = game.Content.Load<Texture2D>("Menus\\Save\\Save_Extended");

            savePicker = game.Content.Load<Texture2D>("Menus\\Menus_Picker");
            saveDisabled = game.Content.Load<Texture2D>("Menus\\Save\\Save_Disabled");
        }

        protected void customUnloadContent()
        {
            
        }

        public void customUpdate()
        {
            if (allDone || noMoreInputNow)
            {
                return; //if the save is over, this screen shouldn't receive input anymore.
            }

            GamePadState currentState = GamePad.GetState(Game1.controllingPlayer);

            // The stick counts only on the frame it crosses 0.5, and the D-pad only on the frame
            // it goes from released to pressed, so holding either moves the picker one step.
            if ((currentState.ThumbSticks.Left.Y >= 0.5 && previousState.ThumbSticks.Left.Y < 0.5) || (currentState.DPad.Up == ButtonState.Pressed && previousState.DPad.Up == ButtonState.Released))
            {
                if (pickerPos.Y == 370)
                {
                    Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0.0f, 0.0f);
                    pickerPos.Y = 290;
                }
                else if (pickerPos.Y == 460)
                {
                    Game1.commonTextures.sfx_menuUp.Play(1.0f * (game.sfxVolume * 0.1f), 0.0f, 0.0f);
                    pickerPos.Y = 370;
                }
            }

            if ((currentState.ThumbSticks.Left.Y <= -0.5 && previousState.ThumbSticks.Left.Y > -0.5) || (currentState.DPad.Down == ButtonState.Pressed && previousState.DPad.Down == ButtonState.Released))
            {
                if (pickerPos.Y == 370 )
                {
                    //Can't navigate down if there's nothing there.
                    if (!simpleStation)
                    {
                        Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0.0f, 0.0f);
                        pickerPos.Y = 460;
                    }
                }
                else if (pickerPos.Y == 290)
                {
                    Game1.commonTextures.sfx_menuDown.Play(1.0f * (game.sfxVolume * 0.1f), 0.0f, 0.0f);
                    pickerPos.Y = 370;
                }
            }

            // B leaves the screen from any entry: it refills all three health values, hands this
            // frame's pad state to the player as its previousState, and returns to Playing.
            if(currentState.Buttons.B == ButtonState.Pressed && previousState.Buttons.B != ButtonState.Pressed)
            {
                Game1.commonTextures.sfx_menuCancel.Play(1.0f * (game.sfxVolume * 0.1f), 0.0f, 0.0f);

                Game1.Player.healthBlue = 100;
                Game1.Player.healthYellow = 100;
                Game1.Player.healthRed = 100;

                Game1.Player.previousState = currentState;

                game.GameState = GameState.Playing;
            }

            if(currentState.Buttons.A == ButtonState.Pressed)
            {
                if (previousState.Buttons.A != ButtonState.Pressed)
                {
                    if (pickerPos.Y == 290)
                    {
                        Game1.commonTextures.sfx_menuAccept.Play(1.0f * (game.sfxVolume * 0.1f), 0.0f, 0.0f);
                        Game1.Player.healthBlue = 100;
                        Game1.Player.healthYellow = 100;
                        Game1.Player.healthRed = 100;

                        game.GameState = GameState.Playing;

                        Game1.Player.previousState = currentState;
                    }
                    else if (pickerPos.Y == 370)
                    {
                        // Save() runs whether or not savingDisabled is set; the flag only chooses
                        // between the error and save sounds, and this entry keeps the screen open.
                        if (game.savingDisabled)
                        {
                            Game1.commonTextures.sfx_menuError.Play(1.0f * (game.sfxVolume * 0.1f), 0.0f, 0.0f);
                        }
                        else
                        {
                            Game1.commonTextures.sfx_menuSave.Play(1.0f * (game.sfxVolume * 0.1f), 0.0f, 0.0f);
                        }
                        
                        game.SaveGame.Save();
                        Game1.Player.healthBlue = 100;
                        Game1.Player.healthYellow = 100;
                        Game1.Player.healthRed = 100;
                    }
                    else if (pickerPos.Y == 460)
                    {
                        if (!simpleStation)
                        {
                            Game1.commonTextures.sfx_teleEnd.Play(1.0f * (game.sfxVolume * 0.1f), 0.0f, 0.0f);
                            Game1.Player.healthBlue = 100;
                            Game1.Player.healthYellow = 100;
                            Game1.Player.healthRed = 100;

                            //game.fadeOut need the arguments of room change entity to run.
                            game.fadeOut(saveStation.destVector, saveStation.nextRoom, saveStation.nextLevel);
                            // Later updates return at once, so no second choice can start;
                            // previousState is still stored below on this frame.
                            noMoreInputNow = true;
                        }
                    }
                }
            }

            previousState = currentState;
        }

        public void customDraw(SpriteBatch spriteBatch, Texture2D blankTexture)
        {
            // The background is drawn at alpha 180 of 255, and the disabled overlay is drawn even
            // while allDone shows the saving text.
            spriteBatch.Draw(mainBG, Vector2.Zero, new Color(255, 255, 255, 180));

            if (game.savingDisabled)
            {
               spriteBatch.Draw(saveDisabled, Vector2.Zero, Color.White);
            }


            if (!allDone)
            {
                //Menu elements are not drawn while the data is saving, to prevent weird navigation elements.
                spriteBatch.Draw(saveMenu, Vector2.Zero, Color.White);
                if (!simpleStation)
                {
                    spriteBatch.Draw(saveMenuExt, Vector2.Zero, Color.White);
                }

                spriteBatch.Draw(savePicker, pickerPos, Color.White);
            }
            else
            {
                spriteBatch.DrawString(testFont, "SAVING...", new Vector2(574, 358), Color.White);
            }
        }
    }
}
