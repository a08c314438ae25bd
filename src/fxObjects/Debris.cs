/*
 * A spinning debris chunk drawn from one 40-pixel column of a shared sheet, with the column chosen
 * by debrisNumber. While the game is Playing and the chunk is alive, it rotates at 4 radians per
 * second and clears Alive once it falls more than 128 pixels below the room's bottom, then runs
 * the base update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using XBOX_Platforming_Test;

namespace XBOX_Platforming_Test.fxObjects
{
    public class Debris : fxObject
    {
        private Texture2D spriteSheet = Game1.commonTextures.debris;

        private const int MAX_FRAME = 5;

        private float rotationAngle;
        public int debrisNumber;

        public Debris(Game1 game) : base(game)
        {
            width = 40;
            height = 40;
            weight = 1;
        }

        public override void Update(GameTime gameTime)
        {
            if (!Alive || game.GameState != GameState.Playing)
            {
                return;
            }
            
            rotationAngle += (float)gameTime.ElapsedGameTime.TotalSeconds * 4f;
            if (rotationAngle > 1000)
            {
                rotationAngle = 0;
            }
            // Keeps the angle in [0, π), so the rotation restarts every half turn.
            rotationAngle %= (float)Math.PI;

            if (game.CurrentWorld != null && Position.Y > game.CurrentWorld.Height + 128)
            {
                Alive = false;
            }
        
            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // The centre origin rotates the chunk about its middle, and because the 40 by 40 cell
            // is drawn unscaled, that middle lands on drawPosition.
            spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X, 
                (int)drawPosition.Y, width, height),
            new Rectangle(debrisNumber * width, 0, width, height),
            Colour, rotationAngle,
           new Vector2(width / 2, height / 2), SpriteEffects.None, 0);
        }
    }
}
