/*
 * A cloud particle whose timer counts down in milliseconds. It dies once the timer goes below zero
 * or it drops past Y 800, and it draws one 320x96 row of the p_clouds sheet selected by rockNum.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.fxObjects
{
    public class L6ParticleObject : fxObject
    {
        public int rockNum;
        public float timer;
        public byte alpha = 255;

        public L6ParticleObject(Game1 game, int rockNum, int rockDim, int rotation) : base(game)
        {
            this.rockNum = rockNum;
            this.width = rockDim;
            this.height = rockDim;
            this.weight = 0;
            customLoadContent();
        }

        public void customLoadContent()
        {
            texure = game.levelContent.Load<Texture2D>(@"Sprites\VFX\Particles\p_clouds");
        }

        public override void Update(GameTime gameTime)
        {
            // Below 500 ms, alpha becomes half the remaining time; for example, 300 ms gives 150.
            timer -= gameTime.ElapsedGameTime.Milliseconds;

            if (timer < 0) Alive = false;

            // Fade out near the end.
            if (timer < 500) alpha = (byte)(timer / 2);

            if (DrawPosition.Y > 800) Alive = false;

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // The source row starts at rockNum*96, so rockNum 2 reads rows 192-287. The drawn tint
            // alpha is fixed at 128.
            spriteBatch.Draw(texure, new Rectangle((int)DrawPosition.X, (int)DrawPosition.Y, 320, 96),
                new Rectangle(0, rockNum * 96, 320, 96), new Color(255, 255, 255, 128));
        }
    }
}
