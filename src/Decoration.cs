/*
 * Draws a textured sprite in the room. Once outside code sets the public targetColour to something
 * other than the current tint, each Update fades the tint toward it by up to 4 per red, green and
 * blue channel, then runs the base entity update. The constructor starts tint and target equal, so
 * nothing fades until targetColour changes, and alpha is never stepped. foreGround is only stored
 * here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace XBOX_Platforming_Test
{
    public class Decoration : Entity
    {
        /// <summary>
        /// Step size per channel per Update: a gap of 12 closes in three updates, and a gap of 13
        /// takes four, with the last update snapping the remaining 1.
        /// </summary>
        private const int INCREMENT = 4;

        public Texture2D texture;
        public Color targetColour = new Color(128, 128, 128);
        public bool foreGround;

        public Decoration(Game1 game,Texture2D texture, Vector2 position, Color color,bool foreGround): base(game)
        {
            this.texture = texture;
            this.position = position;
            targetColour = color;
            Colour = color;
            weight = 0;

            this.foreGround = foreGround;
        }

        public override void Update(GameTime gameTime)
        {
            // Color equality also compares alpha, so a difference in alpha alone lets this block
            // run, but the block only ever moves R, G and B.
            if (Colour != targetColour)
            {
                if (Colour.R > targetColour.R)
                {
                    // The comparison is done in int, so the byte cannot wrap: R 130 moving toward
                    // 128 gives 126 <= 128 and snaps to 128 instead of overshooting. The decrement
                    // below only runs when R is more than target + 4, so R stays above 4 and
                    // cannot underflow.
                    if (Colour.R - INCREMENT <= targetColour.R)
                    {
                        colour.R = targetColour.R;
                    }
                    else
                    {
                        colour.R -= INCREMENT;
                    }
                }

                else if (Colour.R < targetColour.R)
                {
                    // The increment below only runs when R + 4 is still under a target of at most
                    // 255, so it cannot overflow; 128 moving toward 140 goes 132, 136, then snaps
                    // to 140.
                    if (Colour.R + INCREMENT >= targetColour.R)
                    {
                        colour.R = targetColour.R;
                    }
                    else
                    {
                       colour.R += INCREMENT;
                    }
                }

                if (Colour.G > targetColour.G)
                {
                    if (Colour.G - INCREMENT <= targetColour.G)
                    {
                        colour.G = targetColour.G;
                    }
                    else
                    {
                        colour.G -= INCREMENT;
                    }
                }

                else if (Colour.G < targetColour.G)
                {
                    if (Colour.G + INCREMENT >= targetColour.G)
                    {
                        colour.G = targetColour.G;
                    }
                    else
                    {
                        colour.G += INCREMENT;
                    }
                }

                if (Colour.B > targetColour.B)
                {
                    if (Colour.B - INCREMENT <= targetColour.B)
                    {
                        colour.B = targetColour.B;
                    }
                    else
                    {
                        colour.B -= INCREMENT;
                    }
                }

                else if (Colour.B < targetColour.B)
                {
                    if (Colour.B + INCREMENT >= targetColour.B)
                    {
                        colour.B = targetColour.B;
                    }
                    else
                    {
                        colour.B += INCREMENT;
                    }
                }

            }

            base.Update(gameTime);
        }

        /// <summary>
        /// Draws at the texture's own size at drawPosition, tinted with the current colour, which
        /// may be partway through a fade.
        /// </summary>
        public override void customDraw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, drawPosition, null, colour);
        }
    }
}
