/*
 * Runs the end-of-game statistics screen. populateStats turns the game's counters into display
 * strings and, while the white reward is not yet earned, unlocks it and flags an unlock notice.
 * customUpdate fades in from black and ignores input for the first 2000 ms. A new A, B, X or Y
 * press then either dismisses the unlock notice, cross-fading stats out and the notice in, or
 * fades to black; after the fade it resets its fields and hands over to the credits with the Intro
 * music. customDraw layers background, stats text, notice and a black overlay using those alphas.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test
{
    public class StatsScreen
    {
        Game1 game;
        public StatsScreen(Game1 game)
        {
            this.game = game;
        }

        /// <summary>
        /// statsAlpha and unlockAlpha drive the cross-fade from the stats panel to the unlock
        /// notice.
        /// </summary>
        byte statsAlpha = 255;
        byte unlockAlpha = 0;

        Texture2D Stats_Background;
        Texture2D Stats_Stats;
        Texture2D Stats_Unlock;

        SpriteFont testFont;

        public void customLoadContent()
        {
            Stats_Background = game.screenContent.Load<Texture2D>("Menus\\Stats\\Stats_BG");
            Stats_Stats = game.screenContent.Load<Texture2D>("Menus\\Stats\\Stats_Stats");
            Stats_Unlock = game.screenContent.Load<Texture2D>("Menus\\Stats\\Stats_Unlock");

            testFont = game.Content.Load<SpriteFont>("Arial");
        }

        protected void customUnloadContent()
        {
        }

        public bool fadeOut = false;
        /// <summary>
        /// Opacity of the black overlay drawn last; 255 is fully black.
        /// </summary>
        public byte fadeAlpha = 255;

        public bool drawUnlock = false;
        private bool unlockDone = false;

        /// <summary>
        /// previousState is only stored once the 2000 ms wait is over, so each press is compared
        /// with the last polled state.
        /// </summary>
        GamePadState previousState;

        public float timer = 0; //dont allow users to skip for the first two seconds

        public void customUpdate(GameTime gameTime)
        {
            if (fadeOut)
            {
                // The comparison is done in int arithmetic before the byte is changed, so it never
                // wraps past 255. From 0 the fade to black takes 51 updates of 5.
                if (fadeAlpha + 5 >= 255)
                {
                    // On reaching black, every field this screen changes is reset, fadeAlpha
                    // included, and control passes to the credits state.
                    fadeAlpha = 0;
                    fadeOut = false;
                    statsAlpha = 255;
                    unlockAlpha = 0;
                    unlockDone = false;
                    drawUnlock = false;
                    game.titleScreen.FadeIn = true;
                    game.titleScreen.MenuFadeInAlpha = 255;
                    game.GameState = GameState.Credits;
                    game.setMusic("Intro");
                }
                else
                {
                    fadeAlpha += 5;
                }
            }
            else
            {
                // Fade-in from black goes from 255 down by 5, which takes 51 updates. The early
                // return holds back both the cross-fade and input until it finishes.
                if (fadeAlpha != 0)
                {
                    if (fadeAlpha - 5 <= 0)
                    {
                        fadeAlpha = 0;
                    }
                    else
                    {
                        fadeAlpha -= 5;
                    }
                    return;
                }

                // After the notice is dismissed, statsAlpha drops by 8 per update; from 255 that
                // takes 32 updates, the last step clamping 7 to 0. Only then does unlockAlpha rise
                // by 5 to 255.
                if (drawUnlock && unlockDone)
                {
                    if (statsAlpha > 0)
                    {
                        if (statsAlpha - 8 <= 0)
                        {
                            statsAlpha = 0;
                        }
                        else
                        {
                            statsAlpha -= 8;
                        }
                    }
                    else
                    {
                        if (unlockAlpha < 255)
                        {
                            if (unlockAlpha + 5 >= 255)
                            {
                                unlockAlpha = 255;
                            }
                            else
                            {
                                unlockAlpha += 5;
                            }
                        }
                    }
                }

                // Input is ignored until timer passes 2000 ms. Dismissing the notice resets timer
                // to 0, so another wait of just over 2000 ms applies before a press can start the
                // fade-out.
                if (timer <= 2000.0f)
                {
                    timer += gameTime.ElapsedGameTime.Milliseconds;
                }
                else
                {
                    GamePadState currentState = GamePad.GetState(Game1.controllingPlayer);
                    // A, B, X and Y behave the same. Each acts only on the poll where it changes
                    // from released to pressed compared with previousState.
                    if (currentState.Buttons.A == ButtonState.Pressed)
                    {
                        if (previousState.Buttons.A != ButtonState.Pressed)
                        {
                            if (drawUnlock && !unlockDone)
                            {
                                timer = 0.0f;
                                unlockDone = true;
                            }
                            else
                            {
                                fadeOut = true;
                            }
                        }
                    }
                    if (currentState.Buttons.B == ButtonState.Pressed)
                    {
                        if (previousState.Buttons.B != ButtonState.Pressed)
                        {
                            if (drawUnlock && !unlockDone)
                            {
                                timer = 0.0f;
                                unlockDone = true;
                            }
                            else
                            {
                                fadeOut = true;
                            }
                        }
                    }
                    if (currentState.Buttons.X == ButtonState.Pressed)
                    {
                        if (previousState.Buttons.X != ButtonState.Pressed)
                        {
                            if (drawUnlock && !unlockDone)
                            {
                                timer = 0.0f;
                                unlockDone = true;
                            }
                            else
                            {
                                fadeOut = true;
                            }
                        }
                    }
                    if (currentState.Buttons.Y == ButtonState.Pressed)
                    {
                        if (previousState.Buttons.Y != ButtonState.Pressed)
                        {
                            if (drawUnlock && !unlockDone)
                            {
                                timer = 0.0f;
                                unlockDone = true;
                            }
                            else
                            {
                                fadeOut = true;
                            }
                        }
                    }
                    previousState = currentState;
                }
            }
        }

        /// <summary>
        /// Text positions for the stat values, in one column at x 591, about 43 px apart.
        /// </summary>
        Vector2 timeV = new Vector2(591, 139);
        Vector2 deathsV = new Vector2(591, 181);
        Vector2 dodgesV = new Vector2(591, 224);
        Vector2 shotsFiredV = new Vector2(591, 267);
        Vector2 hitPercentageV = new Vector2(591, 311);
        Vector2 energyDrainedV = new Vector2(591, 355);
        Vector2 damageTakenV = new Vector2(591, 397);
        Vector2 killsV = new Vector2(591, 440);
        Vector2 favColourV = new Vector2(591, 483);

        string time = "0";
        string deaths = "0";
        string dodges = "0";
        string shotsFired = "0";
        string hitPercentage = "0";
        string energyDrained = "0";
        string damageTaken = "0";
        string kills = "0";
        string favColour = "0";

        public void customDraw(SpriteBatch spriteBatch)
        {
            // NonPremultiplied blending makes the alpha in each Color act as plain opacity. Draw
            // order sets the layering: the stats and their text fade with statsAlpha, the notice
            // with unlockAlpha, and the full-screen black rectangle, drawn last, covers everything
            // by fadeAlpha.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied, SamplerState.PointClamp, DepthStencilState.None, RasterizerState.CullNone);
            {
                spriteBatch.Draw(Stats_Background, Vector2.Zero, Color.White);
                spriteBatch.Draw(Stats_Stats, Vector2.Zero, new Color(255, 255, 255, (int)statsAlpha));

                spriteBatch.DrawString(testFont, time, timeV, new Color(255, 255, 255, (int)statsAlpha));
                spriteBatch.DrawString(testFont, deaths, deathsV, new Color(255, 255, 255, (int)statsAlpha));
                spriteBatch.DrawString(testFont, dodges, dodgesV, new Color(255, 255, 255, (int)statsAlpha));
                spriteBatch.DrawString(testFont, shotsFired, shotsFiredV, new Color(255, 255, 255, (int)statsAlpha));
                spriteBatch.DrawString(testFont, hitPercentage, hitPercentageV, new Color(255, 255, 255, (int)statsAlpha));
                spriteBatch.DrawString(testFont, energyDrained, energyDrainedV, new Color(255, 255, 255, (int)statsAlpha));
                spriteBatch.DrawString(testFont, damageTaken, damageTakenV, new Color(255, 255, 255, (int)statsAlpha));
                spriteBatch.DrawString(testFont, kills, killsV, new Color(255, 255, 255, (int)statsAlpha));
                spriteBatch.DrawString(testFont, favColour, favColourV, new Color(255, 255, 255, (int)statsAlpha));

                spriteBatch.Draw(Stats_Unlock, Vector2.Zero, new Color(255, 255, 255, (int)unlockAlpha));

                spriteBatch.Draw(Game1.commonTextures.empty, new Rectangle(0, 0, 1280, 720), new Color(0, 0, 0, (int)fadeAlpha));
            }
            spriteBatch.End();
        }

        public void populateStats()
        {
            // Resets the timer, the fade-in and the notice flag. statsAlpha, unlockAlpha and
            // unlockDone are instead reset at the end of the fade-out in customUpdate.
            timer = 0.0f;
            fadeAlpha = 255;
            fadeOut = false;
            drawUnlock = false;
            //Elapsed total Time Played
            int seconds_ = game.TimePlayed % 60;
            // TimePlayed is split as seconds: the seconds are padded to two digits, and hours
            // appear only from 3600 up. For 3725, seconds 5 gives "05", hours 1 gives "1:" and
            // minutes (3725 / 60) % 60 = 2, so the text is "1:2:05"; 125 gives "2:05".
            string seconds;
            if (seconds_ <= 9)
            {
                seconds = "0" + (seconds_);
            }
            else
            {
                seconds = "" + seconds_;
            }

            int minutes;
            string hours;
            if ((game.TimePlayed / 60) / 60 > 0)
            {
                hours = "" + ((game.TimePlayed / 60) / 60) + ":";
                minutes = (game.TimePlayed / 60) % 60;
            }
            else
            {
                hours = "";
                minutes = game.TimePlayed / 60;
            }

            //Total Shots fired
            int shotsFired_ = (game.RShotsFired + game.BShotsFired + game.YShotsFired);

            //Shots hit percentage
            int hitPercent;
            // Integer division truncates, so 7 hits from 9 shots gives 700 / 9 = 77 and "77%".
            // With no shots fired the percentage is 0, avoiding a division by zero.
            if (shotsFired_ != 0)
            {
                hitPercent = (100 * game.ShotsHit) / shotsFired_;
            }
            else
            {
                hitPercent = 0;
            }

            time = hours + minutes + ":" + seconds;
            deaths = "" + game.Deaths;
            dodges = "" + game.DodgeCount;
            shotsFired = "" + shotsFired_;
            hitPercentage = "" + hitPercent + "%";
            energyDrained = "" + game.AmountDrained;
            damageTaken = "" + game.DamageTaken;
            kills = "" + game.EnemiesKilled;

            // A colour must be strictly ahead of both others, so any tie for the lead falls to
            // Yellow; for example red 10, blue 10, yellow 3 shows Yellow.
            if (game.RShotsFired > game.BShotsFired && game.RShotsFired > game.YShotsFired)
            {
                favColour = "Red";
            }
            else if(game.BShotsFired > game.RShotsFired && game.BShotsFired > game.YShotsFired)
            {
                favColour = "Blue";
            }
            else
            {
                favColour = "Yellow";
            }

            // Unlock runs each time this screen is populated while WhiteEarned is false.
            if (!game.WhiteEarned)
            {
                game.SaveGame.Unlock();
                drawUnlock = true;
            }
            else
            {
                drawUnlock = false;
            }
        }
    }
}
