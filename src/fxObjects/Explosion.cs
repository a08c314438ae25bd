/*
 * A one-shot explosion effect that steps through four 192-pixel frames of a horizontal sprite
 * sheet and then removes itself by clearing Alive.
 */
namespace XBOX_Platforming_Test.fxObjects
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class Explosion : fxObject
    {
        private const int MAX_FRAME = 3;
        private Texture2D spriteSheet = Game1.commonTextures.explosion;

        public int frame;
        float timer;

        public Explosion(Game1 game) 
            : base(game)
        {
            this.weight = 0f;
            this.Colour = Color.White;
        }

        public override void Update(GameTime gameTime)
        {
            // A frame advances once more than 45 ms have built up, and the timer resets to 0,
            // dropping any excess. At 16 ms per update that is every third update, so frame 4
            // arrives on the 12th update and the effect dies with frame reset to 0.
            this.timer += gameTime.ElapsedGameTime.Milliseconds;
            if (this.timer > 45f)
            {
                this.frame++;
                this.timer = 0f;
            }

            if (this.frame > MAX_FRAME)
            {
                this.frame = 0;
                this.timer = 0f;
                this.Alive = false;
            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(this.spriteSheet, new Rectangle((int)this.drawPosition.X, (int)this.drawPosition.Y, this.width, this.height), new Rectangle(this.frame * 192, 0, 192, 192), this.Colour);
        }
    }
}
