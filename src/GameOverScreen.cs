/*
 * Runs the game-over sequence as stages that customUpdate advances once per call, and customDraw
 * renders from the same fields. After a freeze of 50 calls, a static burst plays a sound and fades
 * in by 2 alpha per call; once it is full, the music is silenced and the current world is dropped.
 * The static then fades out by 3 per call. A two-item menu with a pulsing title glow then waits
 * for input. The upper item rebuilds the level's first room and resumes play, while the lower item
 * fades to black and returns to the title menu. Both exits reset the static-stage fields so the
 * burst runs again on the next game over.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace XBOX_Platforming_Test
{
    public class GameOverScreen
    {
        private Game1 game;
        /// <summary>
        /// Makes the switch to "Silence" happen once per static stage, even though alpha stays at
        /// or above 192 for many calls.
        /// </summary>
        private bool musicFaded;
        

        private Texture2D gameOverMenu;
        private Texture2D gameOverTitle_Normal;
        private Texture2D gameOverTitleGlow_Normal;
        private Texture2D gameOverTitle_White;
        private Texture2D gameOverTitleGlow_White;
        private Texture2D gameOverPicker;

        private Texture2D gameOverStatic;

        /// <summary>
        /// Makes the static sound play only on the first call of each static stage.
        /// </summary>
        private bool noisePlayed;

        /// <summary>
        /// Each change compares in int before adding or subtracting, so this byte is clamped at 0
        /// or 255 instead of wrapping.
        /// </summary>
        private byte staticAlpha;
        /// <summary>
        /// The x offset of the 320x160 source window into the static texture. It is re-rolled in
        /// 0..319 every static call, so the stretched static jumps around.
        /// </summary>
        private Int32 staticPos;
        /// <summary>
        /// True while static fades in and false while it fades out. customDraw also uses it to show
        /// the menu only after the static has peaked.
        /// </summary>
        private bool staticOn = true;
        private Random staticRand = new Random();

        /// <summary>
        /// Glow alpha that bounces between 96 and 224 in steps of 2, so each swing takes 64 calls.
        /// </summary>
        private byte titleGlow;
        private bool titleGlowFadeIn = true;

        /// <summary>
        /// Black overlay alpha used by both exits. fadeOut (quit) adds 2 per call and takes 128
        /// calls. fadeOutCont (continue) adds 14 and takes 19 calls: 18 steps reach 252, and the
        /// next step crosses 255.
        /// </summary>
        private byte fadeOutAlpha;
        private bool fadeOut;
        private bool fadeOutCont;

        private bool justDied = true;

        /// <summary>
        /// Only refreshed in the menu branch, so it still holds the last menu-time state through
        /// the freeze, static and fades.
        /// </summary>
        private GamePadState previousState;

        /// <summary>
        /// Counts update calls, not time, and is not reset by either exit here.
        /// </summary>
        public int gameFreeze = 50;

        /// <summary>
        /// Y 360 is the continue slot and 450 the quit slot. Input and the A handler compare these
        /// exact values, so the picker only ever sits at one of them.
        /// </summary>
        public Vector2 pickerPos = new Vector2(550, 360);

        public GameOverScreen(Game1 game)
        {
            this.game = game;

            customLoadContent();
        }

        private void customLoadContent()
        {
            gameOverMenu = game.Content.Load<Texture2D>("Menus\\GameOver\\ContinueScreen");
            gameOverTitle_Normal = game.Content.Load<Texture2D>("Menus\\GameOver\\Normal_GameOver");
            gameOverTitleGlow_Normal = game.Content.Load<Texture2D>("Menus\\GameOver\\Normal_GameOverGlow");
            gameOverTitle_White = game.Content.Load<Texture2D>("Menus\\GameOver\\White_GameOver");
            gameOverTitleGlow_White = game.Content.Load<Texture2D>("Menus\\GameOver\\White_GameOverGlow");
            gameOverStatic = game.Content.Load<Texture2D>("Menus\\GameOver\\Static");
            gameOverPicker = game.Content.Load<Texture2D>("Menus\\Menus_Picker");
        }

        private void customUnloadContent()
        {
        }

        public void customUpdate()
        {
            // Rumble is switched off on every call, including during the freeze.
            GamePad.SetVibration(Game1.controllingPlayer, 0, 0);

            if (gameFreeze > 0)
            {
                if ((gameFreeze - 1) <= 0)
                {
                    gameFreeze = 0;
                }
                else
                {
                    gameFreeze -= 1;
                }
                return;
            }


            if (justDied)
            {
                // The static offset is re-rolled on every call of the static stage, both while
                // fading in and while fading out.
                staticPos = staticRand.Next(320);
                if (!noisePlayed)
                {
                    Game1.commonTextures.sfx_menuStatic.Play(1f * (game.sfxVolume * .1f), 0.0f, 0.0f);
                    noisePlayed = true;
                }
                if (staticOn)
                {
                    // At full static the current world is dropped while the screen is covered; the
                    // level itself is kept for a later continue.
                    if (staticAlpha + 2 >= 255)
                    {
                        staticAlpha = 255;
                        staticOn = false;
                        game.CurrentWorld = null;
                    }
                    else
                    {
                        staticAlpha += 2;
                    }
                    if (staticAlpha >= 192 && !musicFaded)
                    {
                        game.setMusic("Silence");
                        musicFaded = true;
                    }
                }
                else
                {
                    // When the static has cleared, justDied goes false and the next call reaches
                    // the menu.
                    if (staticAlpha - 3 <= 0)
                    {
                        staticAlpha = 0;
                        justDied = false;
                    }
                    else
                    {
                        staticAlpha -= 3;
                    }                    
                }

                return;
            }

            // The glow keeps pulsing while either exit fade runs.
            if (!titleGlowFadeIn)
            {
                if (titleGlow - 2 <= 96)
                {
                    titleGlow = 96;
                    titleGlowFadeIn = true;
                }
                else
                {
                    titleGlow -= 2;
                }
            }
            else
            {
                if (titleGlow + 2 >= 224)
                {
                    titleGlow = 224;
                    titleGlowFadeIn = false;
                }
                else
                {
                    titleGlow += 2;
                }
            }

            // The quit path. At full black it resets the static-stage fields, clears the overlay,
            // world and level, sets every title menu selection back to 1 with the menu fully
            // faded, and switches to the menu state and intro music.
            if (fadeOut)
            {
                if ((fadeOutAlpha + 2) >= 255)
                {
                    fadeOutAlpha = 0;
                    fadeOut = false;
                    fadeOutCont = false;

                    justDied = true;

                    staticOn = true;
                    staticAlpha = 0;
                    noisePlayed = false;
                    musicFaded = false;

                    game.Overlay = null;
                    game.CurrentWorld = null;
                    game.CurrentLevel = null;
                    game.titleScreen.FadeIn = true;
                    game.titleScreen.MenuFadeInAlpha = 255;
                    game.titleScreen.Menu1Select = 1;
                    game.titleScreen.Menu2Select = 1;
                    game.titleScreen.Menu3Select = 1;
                    game.GameState = GameState.Menu;

                    game.setMusic("Intro");
                }
                else
                {
                    fadeOutAlpha += 2;
                }
            }
            else if (fadeOutCont)
            {
                if ((fadeOutAlpha + 14) >= 255)
                {
                    fadeOutAlpha = 0;
                    fadeOut = false;
                    fadeOutCont = false;

                    // The continue path. The world is built first because the player's position
                    // comes from its loadedVector. This needs CurrentLevel, which the static stage
                    // left in place.
                    game.CurrentWorld = WorldFactory.getInstance().makeWorld(game.CurrentLevel.firstRoom);

                    Game1.Player.Position = game.CurrentWorld.loadedVector;
                    Game1.Player.resetPlayer();


                    justDied = true;

                    staticOn = true;
                    staticAlpha = 0;
                    noisePlayed = false;
                    musicFaded = false;

                    game.Overlay = null;

                    // Play resumes with a fade-in and the level's own music.
                    game.fadeIn(false);
                    game.setMusic(game.CurrentLevel.levelMusic);
                    game.GameState = GameState.Playing;
                }
                else
                {
                    fadeOutAlpha += 14;
                }
            }
            else
            {
                GamePadState state = GamePad.GetState(Game1.controllingPlayer);

                // A stick move counts only on the frame it crosses ±0.5. A D-pad counts while held
                // in both frames, which is harmless because the picker only moves when it is in
                // the other slot.
                if ((state.ThumbSticks.Left.Y >= .5 && previousState.ThumbSticks.Left.Y < .5) || (state.DPad.Up == ButtonState.Pressed && previousState.DPad.Up == ButtonState.Pressed))
                {
                    if (pickerPos.Y == 450)
                    {
                        Game1.commonTextures.sfx_menuUp.Play(1f * (game.sfxVolume * .1f), 0.0f, 0.0f);
                        pickerPos.Y = 360;
                    }
                }
                if ((state.ThumbSticks.Left.Y <= -.5 && previousState.ThumbSticks.Left.Y > -.5) || (state.DPad.Down == ButtonState.Pressed && previousState.DPad.Down == ButtonState.Pressed))
                {
                    if (pickerPos.Y == 360)
                    {
                        Game1.commonTextures.sfx_menuDown.Play(1f * (game.sfxVolume * .1f), 0.0f, 0.0f);
                        pickerPos.Y = 450;

                    }
                }
                // A acts only on the press edge, so holding it cannot trigger an exit twice.
                if (state.Buttons.A == ButtonState.Pressed)
                {
                    if (previousState.Buttons.A != ButtonState.Pressed)
                    {
                        if (pickerPos.Y == 360)
                        {
                            Game1.commonTextures.sfx_menuFinal.Play(1f * (game.sfxVolume * .1f), 0.0f, 0.0f);
                            fadeOutCont = true;
                        }
                        else
                        {
                            Game1.commonTextures.sfx_menuGameOver.Play(1f * (game.sfxVolume * .1f), 0.0f, 0.0f);
                            fadeOut = true;
                        }
                    }
                }

                previousState = state;
            }
        }

        public void customDraw(SpriteBatch spriteBatch)
        {
            // Nothing is drawn during the freeze, matching the early return in customUpdate.
            if (gameFreeze > 0)
            {
                return;
            }

            if (!staticOn)
            {
                spriteBatch.Draw(gameOverMenu, new Vector2(0, 0), Color.White);
                if (game.GameType == GameType.Normal)
                {
                    spriteBatch.Draw(gameOverTitle_Normal, new Vector2(0, 0), Color.White);
                    spriteBatch.Draw(gameOverTitleGlow_Normal, new Vector2(0, 0), new Color(255, 255, 255, (int)titleGlow));
                }
                else
                {
                    spriteBatch.Draw(gameOverTitle_White, new Vector2(0, 0), Color.White);
                    spriteBatch.Draw(gameOverTitleGlow_White, new Vector2(0, 0), new Color(255, 255, 255, (int)titleGlow));
                }
                spriteBatch.Draw(gameOverPicker, pickerPos, Color.White);
            }

            // The static texture tinted black serves as a full-screen fade layer. It is invisible
            // while fadeOutAlpha is 0.
            spriteBatch.Draw(gameOverStatic, new Rectangle(0, 0, 1280, 720), new Color(0, 0, 0, (int)fadeOutAlpha));
            if (justDied)
            {
                // The static is drawn only during the death stage: a 320x160 window stretched to
                // 1280x720 at the current static alpha.
                spriteBatch.Draw(gameOverStatic, new Rectangle(0, 0, 1280, 720), new Rectangle(staticPos, 0, 320, 160), new Color(255, 255, 255, (int)staticAlpha));
            }
            
        }
    }
}
