/*
 * Square particle that draws one 64-pixel cell of a particle strip, chosen by rockNum and scaled
 * to its size. It counts timer down each update and fades over its last 500 ms.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.fxObjects
{
    public class L4ParticleObject : fxObject
    {
        public int rockNum;
        /// <summary>
        /// Milliseconds left; the creator must set it, since at 0 the particle dies on its first
        /// update.
        /// </summary>
        public float timer;
        public byte alpha = 255;

        public L4ParticleObject(Game1 game, int rockNum, int rockDim)
            : base(game)
        {
            this.rockNum = rockNum;
            this.width = rockDim;
            this.height = rockDim;
            weight = 0;
            customLoadContent();
        }
        public void customLoadContent()
        {
            texure = game.levelContent.Load<Texture2D>("Sprites\\VFX\\Particles\\p_square");
        }
        public override void Update(GameTime gameTime)
        {
            timer -= gameTime.ElapsedGameTime.Milliseconds;
            if (timer < 0)
            {
                Alive = false;
            }
            if (timer < 500)
            {
                // Alpha is half the remaining time, e.g. 400 ms gives 200, falling toward 0 with
                // timer.
                alpha = (byte)(timer / 2);
            }

            // Also dies once drawn below Y 800, whatever time remains.
            if (DrawPosition.Y > 800)
            {
                Alive = false;
            }
            

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texure, new Rectangle((int)DrawPosition.X, (int)DrawPosition.Y, width, height),
                new Rectangle?(new Rectangle((rockNum * 64), 0, 64, 64)), new Color(Colour.R, Colour.G, Colour.B, alpha));
        }
    }
}
