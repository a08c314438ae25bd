/*
 * Shows the credits: a fixed background with seven slides that cross-fade in turn, under a
 * full-screen black-tinted overlay. customLoadContent must run before customDraw, which draws the
 * loaded textures. Each customUpdate first handles the overlay. It fades in from black; then a
 * fresh press of Start, A, B, X or Y, or the end of the seventh slide, fades it back to black and
 * hands control to the title menu. The slide timer and slide changes run only once the overlay has
 * cleared.
 */
namespace XBOX_Platforming_Test
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    public class CreditsScreen
    {
        Game1 game;

        /// <summary>
        /// Buttons are compared with previousState, the last poll, so a button counts only on the
        /// update where it goes from released to pressed; polling happens only while the overlay is
        /// clear.
        /// </summary>
        GamePadState gamePadState;
        GamePadState previousState;

        Texture2D BG;
        Texture2D Screen1;
        Texture2D Screen2;
        Texture2D Screen3;
        Texture2D Screen4;
        Texture2D Screen5;
        Texture2D Screen6;
        Texture2D Screen7;
        /// <summary>
        /// The slide now shown; it is null before Screen1 and after Screen7, and then only the
        /// background is drawn.
        /// </summary>
        Texture2D Current;

        /// <summary>Transition alpha.</summary>
        byte transitionAlpha;

        /// <summary>Indicates whether the game is fading.</summary>
        public bool fadeOut;
        /// <summary>Fade alpha.</summary>
        public byte fadeAlpha = 255;

        /// <summary>
        /// Starting true makes the first credits update pick Screen1; afterwards it is set when a
        /// slide has fully faded out and cleared once Current has advanced.
        /// </summary>
        private bool changeCurrent = true;

        /// <summary>Credits timer.</summary>
        float creditsTimer = -400f;

        public CreditsScreen(Game1 game)
        {
            this.game = game;
        }

        public void customLoadContent()
        {
            this.BG = this.game.screenContent.Load<Texture2D>("Menus\\Credits\\Credits_BG");
            this.Screen1 = this.game.screenContent.Load<Texture2D>("Menus\\Credits\\Credits_1");
            this.Screen2 = this.game.screenContent.Load<Texture2D>("Menus\\Credits\\Credits_2");
            this.Screen3 = this.game.screenContent.Load<Texture2D>("Menus\\Credits\\Credits_3");
            this.Screen4 = this.game.screenContent.Load<Texture2D>("Menus\\Credits\\Credits_4");
            this.Screen5 = this.game.screenContent.Load<Texture2D>("Menus\\Credits\\Credits_5");
            this.Screen6 = this.game.screenContent.Load<Texture2D>("Menus\\Credits\\Credits_6");
            this.Screen7 = this.game.screenContent.Load<Texture2D>("Menus\\Credits\\Credits_7");
        }

        public void customUpdate(GameTime gameTime)
        {
            #region LOGIC

                #region FADING
                // Exit fade: fadeAlpha rises by 3 per update and the early return freezes the
                // slides and input. From 0, 84 steps reach 252, and the 85th update, where 252 + 3
                // reaches 255, finishes.
                if (this.fadeOut)
                {
                    if (this.fadeAlpha + 3 >= 255)
                    {
                        // Resets this screen's slide state and the game's world and level, then
                        // starts the title screen's fade-in in the menu state with the intro
                        // music. fadeAlpha and creditsTimer are both left at 0 here, unlike their
                        // starting values of 255 and -400.
                        this.fadeAlpha = 0;
                        this.fadeOut = false;
                        this.game.CurrentWorld = null;
                        this.game.CurrentLevel = null;
                        this.creditsTimer = 0;

                        this.changeCurrent = false;
                        this.Current = null;

                        this.game.titleScreen.FadeIn = true;
                        this.game.titleScreen.MenuFadeInAlpha = 255;
                        this.game.GameState = GameState.Menu;
                        this.game.setMusic("Intro");
                    }
                    else
                    {
                        this.fadeAlpha += 3;
                    }

                    return;
                }
                else
                {
                    if (this.fadeAlpha == 0)
                    {
                        this.gamePadState = GamePad.GetState(Game1.controllingPlayer);
                        if (this.gamePadState.Buttons.Start == ButtonState.Pressed && this.previousState.Buttons.Start != ButtonState.Pressed)
                        {
                            this.fadeOut = true;
                        }
                        if (this.gamePadState.Buttons.A == ButtonState.Pressed && this.previousState.Buttons.A != ButtonState.Pressed)
                        {
                            this.fadeOut = true;
                        }
                        if (this.gamePadState.Buttons.B == ButtonState.Pressed && this.previousState.Buttons.B != ButtonState.Pressed)
                        {
                            this.fadeOut = true;
                        }
                        if (this.gamePadState.Buttons.X == ButtonState.Pressed && this.previousState.Buttons.X != ButtonState.Pressed)
                        {
                            this.fadeOut = true;
                        }
                        if (this.gamePadState.Buttons.Y == ButtonState.Pressed && this.previousState.Buttons.Y != ButtonState.Pressed)
                        {
                            this.fadeOut = true;
                        }

                        this.previousState = this.gamePadState;
                    }
                    else
                    {
                        // Fade-in from black at 4 per update, clamped at 0: from 255, 63 steps
                        // reach 3 and the 64th sets 0.
                        if (this.fadeAlpha - 4 <= 0)
                        {
                            this.fadeAlpha = 0;
                        }
                        else
                        {
                            this.fadeAlpha -= 4;
                        }

                        return;
                    }
                }
                #endregion

                #region Credits
                // creditsTimer counts milliseconds for the current slide from a negative start:
                // -400 for the first slide and -250 after each change. Up to 3250 the slide fades
                // in by 3 per update and holds at 255; past it, the slide fades out by 3, and the
                // timer keeps running meanwhile. At 16 ms per update a full fade in or out takes
                // 85 updates, and the first slide starts fading out after 3650 ms.
                this.creditsTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (this.creditsTimer > 3250)
                {
                    // Alpha 0 ends the slide: changeCurrent makes the block below advance Current
                    // in this same update, and the new slide fades in from 0.
                    if (this.transitionAlpha - 3 <= 0)
                    {
                        this.transitionAlpha = 0;
                        this.changeCurrent = true;
                        this.creditsTimer = -250f;
                    }
                    else
                    {
                        this.transitionAlpha -= 3;
                    }
                }
                else
                {
                    if (this.transitionAlpha + 3 >= 255)
                    {
                        this.transitionAlpha = 255;
                    }
                    else
                    {
                        this.transitionAlpha += 3;
                    }
                }

                // Steps from Screen1 through Screen7 by reference comparison; after Screen7,
                // Current becomes null and fadeOut starts the exit to the menu.
                if (this.changeCurrent)
                {
                    if (this.Current == null)
                    {
                        this.Current = this.Screen1;
                    }
                    else
                    {
                        if (this.Current == this.Screen1)
                        {
                            this.Current = this.Screen2;
                        }
                        else
                        {
                            if (this.Current == this.Screen2)
                            {
                                this.Current = this.Screen3;
                            }
                            else
                            {
                                if (this.Current == this.Screen3)
                                {
                                    this.Current = this.Screen4;
                                }
                                else
                                {
                                    if (this.Current == this.Screen4)
                                    {
                                        this.Current = this.Screen5;
                                    }
                                    else
                                    {
                                        if (this.Current == this.Screen5)
                                        {
                                            this.Current = this.Screen6;
                                        }
                                        else
                                        {
                                            if (this.Current == this.Screen6)
                                            {
                                                this.Current = this.Screen7;
                                            }
                                            else
                                            {
                                                if (this.Current == this.Screen7)
                                                {
                                                    this.Current = null;
                                                    this.fadeOut = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    this.changeCurrent = false;
                }
                #endregion
            #endregion

        }

        /// <summary>
        /// Draws back to front so the overlay covers everything: the background, then the slide at
        /// transitionAlpha, then the 1280x720 rectangle at fadeAlpha. NonPremultiplied blending
        /// lets these colours keep full RGB, with only the alpha setting how much shows.
        /// </summary>
        public void customDraw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin(
                SpriteSortMode.Immediate,
                BlendState.NonPremultiplied,
                SamplerState.PointClamp,
                DepthStencilState.None,
                RasterizerState.CullNone);

            spriteBatch.Draw(this.BG, Vector2.Zero, Color.White);

            if (this.Current != null)
            {
                spriteBatch.Draw(this.Current, Vector2.Zero, new Color(255, 255, 255, (int)this.transitionAlpha));
            }

            spriteBatch.Draw(Game1.commonTextures.empty, new Rectangle(0, 0, 1280, 720), new Color(0, 0, 0, (int)fadeAlpha));

            spriteBatch.End();
        }
    }
}
