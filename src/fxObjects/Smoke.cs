/*
 * Plays a smoke puff from a shared sprite sheet, moving on one frame whenever more than 83
 * milliseconds have built up. After frame 6 it moves itself to (-200, -200) and marks itself dead.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.fxObjects
{
    public class Smoke : fxObject
    {
        const int MAX_FRAME = 6;

        /// <summary>
        /// Read when the object is constructed, so Game1.commonTextures must already be loaded.
        /// </summary>
        Texture2D spriteSheet = Game1.commonTextures.smoke;

        float timer;

        public int frame;

        public Smoke(Game1 game)
            : base(game)
        {
            this.height = 80;
            this.width = 80;
            this.weight = -0.1f;
        }

        public override void Update(GameTime gameTime)
        {
            timer = timer + gameTime.ElapsedGameTime.Milliseconds;

            if (timer > 83)
            {
                frame++;
                // Reset to 0 rather than reduced by 83, so leftover time is lost; at 16 ms ticks
                // each frame lasts 96 ms.
                timer = 0;
            }
            
            if (frame > MAX_FRAME)
            {
                frame = 0;
                Teleport(new Vector2(-200, -200));
                Alive = false;
            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // Frame 0 is not drawn; frames 1 to 6 take 64-pixel squares at x = frame * 64 and
            // stretch them to 80 by 80.
            if (frame != 0)
                spriteBatch.Draw(spriteSheet, new Rectangle((int)this.drawPosition.X, (int)this.drawPosition.Y,
                                                         this.width, this.height), new Rectangle(frame * 64, 0, 64, 64), Color.White);
        }
    }
}
