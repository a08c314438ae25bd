/*
 * A short dust puff that steps through the 64-pixel frames of a shared sheet at a partial alpha
 * and clears Alive once frame passes 5. Unlike Debris, it animates whatever the game state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using XBOX_Platforming_Test;

namespace XBOX_Platforming_Test.fxObjects
{
    public class dustCloud : fxObject
    {
         private Texture2D spriteSheet = Game1.commonTextures.dustCloud;

        private const int MAX_FRAME = 5;

        private float timer;
        public int frame;

        /// <summary>
        /// Default alpha of 128; the field is public, so other code can change it before drawing.
        /// </summary>
        public byte dustAlpha = 128;

        public dustCloud(Game1 game) : base(game)
        {
            width = 64;
            height = 64;
            weight = 0;
        }

        /// <summary>
        /// Left empty; the sheet is set by the field initializer.
        /// </summary>
        protected override void LoadContent()
        {
            
        }

        public override void Update(GameTime gameTime)
        {
            timer += gameTime.ElapsedGameTime.Milliseconds;
            // Frames 0 to 5 each show for one interval; reaching frame 6 sets Alive to false in
            // the same update.
            if (timer > 45)
            { 
                frame++;
                timer = 0;
            }

            if (frame > MAX_FRAME)
            {
                Alive = false;
            }
            
            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(spriteSheet, drawPosition, new Rectangle(frame * width, 0, width, height),
           new Color(255, 255, 255, (int)dustAlpha));
        }
    }
}
