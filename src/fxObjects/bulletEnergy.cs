/*
 * Drives a small fading particle. Every update adds the elapsed time, and each time that passes 45
 * ms the alpha drops by 12 until it reaches 0. At 0 the object moves to y = -200 and marks itself
 * dead.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.fxObjects
{
    public class bulletEnergy : fxObject
    {
        // Animation Information
        private float timer;
        private Texture2D spriteSheet = Game1.commonTextures.playerShotFX;
        /// <summary>
        /// Starts at 132, above the 128 draw cutoff, so the particle is hidden until the first fade
        /// step. Going from 132 to 0 takes 11 steps of 12.
        /// </summary>
        public byte fxAlpha = 132;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="game">Instance of Game1</param>
        /// <param name="Colour">Colour of the fxObject.</param>
        public bulletEnergy(Game1 game, Color Colour)
            : base(game)
        {
            width = 10;
            height = 10;

            weight = 0f; // Air friction

            this.Colour = Colour;
        }

        /// <summary>
        /// Fades the bullet energy out per frame.
        /// </summary>
        /// <param name="gameTime">The current GameTime's information.</param>
        public override void Update(GameTime gameTime)
        {
            timer += gameTime.ElapsedGameTime.Milliseconds;

            if (timer > 45)
            {
                if (fxAlpha > 0)
                {
                    // The subtraction is done as an int, so the byte can't wrap below 0.
                    if (fxAlpha - 12 <= 0)
                    {
                        fxAlpha = 0;
                    }

                    else
                    {
                        fxAlpha -= 12;
                    }
                }
                // The timer is reset rather than reduced by 45, so leftover milliseconds are
                // dropped.
                timer = 0;
            }

            // Removes ourselves when we're done
            if (fxAlpha == 0)
            {
                Position = new Vector2(0, -200);
                this.Alive = false;
            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // Nothing is drawn above 128, so only alpha 120 and below ever shows.
            if (fxAlpha > 128)
            {
                return;
            }

            // The 32 by 32 source area is scaled down into the 10 by 10 size.
            spriteBatch.Draw(spriteSheet,
                new Rectangle((int)drawPosition.X, (int)drawPosition.Y, width, height),
                new Rectangle(0, 0, 32, 32),
                new Color(Colour.R, Colour.G, Colour.B, fxAlpha));
        }
    }
}
