/*
 * A decoration that animates through four 135 by 180 cells and turns to face the player. Its Draw
 * override only updates state: it picks the facing from the player's X position and advances the
 * frame on a random interval set per instance. customDraw renders the chosen cell, mirrored when
 * facing right.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace XBOX_Platforming_Test
{
    public class FacingDecoration : Decoration
    {
        private bool Right;

        private float timer;
        private int frame;
        public int fps;

        private Random rand = new Random();

        public FacingDecoration(Game1 game, Texture2D texture, Vector2 position, Color color, bool foreGround) : base(game, texture, position, color, foreGround)
        {
            width = 135;
            height = 180;
            // Interval in milliseconds, from 1000 to 1999, so separate instances change frames out
            // of step with each other.
            fps = rand.Next(1000, 2000);
        }

        public override void Draw(GameTime gameTime)
        {
            // Faces right once the player is more than 101.25 pixels (three quarters of the width)
            // past Position.X, and faces left only once the player is left of Position.X. Between
            // the two the facing is kept, so a player standing in front does not cause flicker.
            if (Game1.Player.Position.X > Position.X + (width * 0.75))
            {
                Right = true;
            }
            else if (Game1.Player.Position.X < Position.X)
            {
                Right = false;
            }

            timer += gameTime.ElapsedGameTime.Milliseconds;
            if (timer > fps)
            {
                timer = 0;
                // Cycles 0, 1, 2, 3, then back to 0.
                if ((frame + 1) > 3)
                {
                    frame = 0;
                }
                else
                {
                    frame += 1;
                }
            }
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            if (!Right)
            {
                spriteBatch.Draw(texture, new Rectangle((int)drawPosition.X, (int)drawPosition.Y, width, height), 
                    new Rectangle(width * frame, 0, width, height),
                    Colour);
            }
            else
            {
                spriteBatch.Draw(texture, new Rectangle((int)drawPosition.X, (int)drawPosition.Y, width, height),
                    new Rectangle(width * frame, 0, width, height), Colour, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
            }
        }
    }
}
