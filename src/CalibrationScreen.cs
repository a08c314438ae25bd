using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test.Levels;

namespace XBOX_Platforming_Test
{
    public class CalibrationScreen
    {
        Game1 game;
        Texture2D selector;
        bool oneShot = false; //flag to make sure selector sound only plays once
        bool fadingOut = false;
        byte fadeAlpha = 0xFF;
        Texture2D booting, BG;
        Vector2 sPos;

        GamePadState gamePadState;
        GamePadState previousState;

        public CalibrationScreen(Game1 game)
        {
            this.game = game;
            BG = game.levelContent.Load<Texture2D>("Menus\\Calibration\\Calibration");
            selector = game.levelContent.Load<Texture2D>("Menus\\Pause\\Pause_Selector");
            booting = game.levelContent.Load<Texture2D>("Levels\\Tutorial\\TScreen1_Title");

            // Each step of screenSize moves the selector 104 pixels right of a 458 base, so size 1
            // sits at x 562 and size 5 at x 978.
            sPos = new Vector2(458 + (game.screenSize * 104), 297);
        }

        public void customUpdate(GameTime gameTime)
        {
            if (!fadingOut) //if not transitioning in the game yet
            {
                if (fadeAlpha > 0) //fade in game bg and boss title
                {
                    // The byte would wrap below zero, so the step is clamped instead of
                    // subtracting 4 blindly; 255 reaches 0 after 64 frames.
                    if (fadeAlpha - 4 < 0)
                        fadeAlpha = 0;
                    else
                        fadeAlpha -= 4;
                    // While fading in, the return skips input polling, so the player cannot change
                    // size or press A until the screen is fully shown.
                    return;
                }
            }
            else if (fadingOut) //if transitioniing in the game now
            {
                //fade game bg and boss title out, then start new game/continue old save
                if (fadeAlpha < 0xFF)
                {
                    // Adding 4 to 253 would pass 255 and wrap the byte, so the last step snaps to
                    // 0xFF and starts the game.
                    if (fadeAlpha + 4 > 0xFF)
                    {
                        fadeAlpha = 0xFF;
                        // These flags are cleared before startNewGame so the screen starts from a
                        // known state if it is shown again.
                        game.calibrated = true;
                        fadingOut = false;
                        oneShot = false; //reset seletor sfx flag
                        startNewGame();
                    }
                    else
                        fadeAlpha += 4;
                }                
            }

            gamePadState = GamePad.GetState(Game1.controllingPlayer); //Update gamepad state
            GamePad.SetVibration(Game1.controllingPlayer, 0, 0); //Turn off the vibration

            // The selector position is recomputed from screenSize each frame, so it always follows
            // the clamped value.
            sPos = new Vector2(458 + (game.screenSize * 104), 297); //reset position of selector, since it is modified by right stick or d-pad being pushed left or right

            //increase size of square in bg (down to a min. of 1 square. avg. at 3)
            if (gamePadState.ThumbSticks.Left.X <= -0.5 && (previousState.ThumbSticks.Left.X > -0.5) ||
                gamePadState.DPad.Left == ButtonState.Pressed && previousState.DPad.Left != ButtonState.Pressed)
            {
                // screenSize stays in the range 1 to 5; a press only counts on the frame the stick
                // crosses 0.5 or the d-pad goes down.
                if (game.screenSize > 1)
                    game.screenSize--;
                else
                    game.screenSize = 1;
            }

            //decrease size of square in bg (up to a max. of 5 squares. avg. at 3)
            if (gamePadState.ThumbSticks.Left.X >= 0.5 && (previousState.ThumbSticks.Left.X < 0.5) ||
                gamePadState.DPad.Right == ButtonState.Pressed && previousState.DPad.Right != ButtonState.Pressed)
            {
                if (game.screenSize < 5)
                    game.screenSize++;
                else
                    game.screenSize = 5;
            }

            //start new game
            if (gamePadState.Buttons.A == ButtonState.Pressed && previousState.Buttons.A != ButtonState.Pressed)
            {
                if (!oneShot) //if sfx not played
                {
                    // sfxVolume is scaled by 0.1, so a volume of 10 plays at full 1.0.
                    Game1.commonTextures.sfx_menuFinal.Play((1.0f * (game.sfxVolume * 0.1f)), 0.0f, 0.0f);
                    oneShot = true;
                }
                // Saving happens on every fresh A press, even after the sound has already played.
                game.SaveGame.SaveCommon();
                fadingOut = true; //start transitioning
            }

            previousState = gamePadState;
        }

        public void customDraw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();

            //draw bg
            spriteBatch.Draw(BG, Vector2.Zero, Color.White);//draw bg

            spriteBatch.Draw(selector, sPos, Color.White);//draw selector in the right spot

            //if it is fading in (waiting to continue to a city or game start)
            spriteBatch.Draw(Game1.commonTextures.empty, new Rectangle(0, 0, 1280, 720), new Color(0, 0, 0, (int)fadeAlpha));

            spriteBatch.End();
        }

        public void startNewGame()
        {
            // GameState is set to Loading both before and after the level is built.
            game.GameState = GameState.Loading;

            //Reset default sfx/music volume
            game.sfxVolume = game.defaultSFXVolute;
            game.musicVolume = game.defaultMusicVolume;

            //Reset Dynamic powers
            game.DP1 = false;
            game.DP2 = false;
            game.DP3 = false;
            game.DP4 = false;

            // White mode starts directly in Level1I; any other mode starts in the intro level.
            if (game.GameType == GameType.White)
            {
                game.CurrentLevel = new Level1I(game);
                game.CurrentWorld = WorldFactory.getInstance().makeWorld("Level1I_1");

                Game1.Player.Position = new Vector2(860, 1510);
            }
            else
            {
                game.CurrentLevel = new LevelIntro(game);
                game.CurrentWorld = WorldFactory.getInstance().makeWorld("LevelIntro_1");
                Game1.Player.Position = new Vector2(407, 414);
            }

            //enter loading phase
            game.GameState = GameState.Loading;

        }
    }
}
