/*
 * A bullet impact effect drawn at 80x80 from six 64-pixel frames; each frame advances after more
 * than 41 ms, and Alive is set false once the frame passes 5.
 */
namespace XBOX_Platforming_Test.fxObjects
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class playerBulletImpact : fxObject
    {
        private const int MAX_FRAME = 5;
        /// <summary>
        /// Read from commonTextures when the object is created, so those textures must already be
        /// loaded.
        /// </summary>
        private Texture2D spriteSheet = Game1.commonTextures.bulletImpact;
        private float timer;
        public int frame;

        public PlayerColour fxColour;

        public playerBulletImpact(Game1 game) 
            : base(game)
        {
            this.width = 80;
            this.height = 80;
            this.weight = 0f;
        }
        
        public override void Update(GameTime gameTime)
        {
            this.timer += gameTime.ElapsedGameTime.Milliseconds;
            if (this.timer > 41f)
            {
                this.frame++;
                this.timer = 0f;
            }

            if (this.frame > MAX_FRAME)
            {
                this.Alive = false;
            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // A Colour of exactly (255, 255, 255, 192) is kept as set. Any other value is replaced
            // on each draw by a tint for Red, Blue or Yellow from fxColour, while other
            // PlayerColour values leave Colour as it was.
            if (this.Colour != new Color(255, 255, 255, 192))
            {
                switch (this.fxColour)
                {
                    case PlayerColour.Red:
                        this.Colour = new Color(192, 64, 64);
                        break;
                    case PlayerColour.Blue:
                        this.Colour = new Color(96, 96, 160);
                        break;
                    case PlayerColour.Yellow:
                        this.Colour = new Color(192, 192, 64);
                        break;
                }
            }

            spriteBatch.Draw(
                this.spriteSheet, 
                new Rectangle((int)this.drawPosition.X, (int)this.drawPosition.Y, this.width, this.height), 
                new Rectangle(this.frame * 64, 0, 64, 64),
                this.Colour);
        }
    }
}
