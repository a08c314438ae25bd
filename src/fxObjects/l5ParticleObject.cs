/*
 * Draws one square particle from a 64-pixel strip of the p_square texture and fades it out before
 * removing it. Update counts timer down in milliseconds and scales the alpha from it during the
 * last 500 ms. It kills the particle when the timer expires or the particle drops below y 800.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using XBOX_Platforming_Test.Enemies;
using XBOX_Platforming_Test;

namespace XBOX_Platforming_Test.fxObjects {
    public class L5ParticleObject : fxObject {
        #region FIELDS
        public int rockNum;
        /// <summary>
        /// Remaining life in milliseconds. The constructor leaves it at 0, so unless a caller sets
        /// it, the first Update ends the particle.
        /// </summary>
        public float timer;
        public byte alpha = 255;
        #endregion

        public L5ParticleObject(Game1 game, int rockNum, int rockDim, int rotation)
            : base(game) {
            this.rockNum = rockNum;
            width = rockDim;
            height = rockDim;
            weight = 0;
            customLoadContent();
        }
        public void customLoadContent() {
            texure = game.levelContent.Load<Texture2D>(@"Sprites\VFX\Particles\p_square");
        }
        public override void Update(GameTime gameTime) {
            timer -= gameTime.ElapsedGameTime.Milliseconds;
            if (timer < 0)
                Alive = false;
            // Alpha is half the remaining time; for example, 300 ms left gives alpha 150.
            if (timer < 500) 
                alpha = (byte)(timer/2);

            if (DrawPosition.Y > 800)
                Alive = false;

            base.Update(gameTime);
        }
        public override void customDraw(SpriteBatch spriteBatch) {
            // rockNum selects which 64-pixel cell of the strip is drawn, stretched to the
            // particle's size.
            spriteBatch.Draw(texure, new Rectangle((int)DrawPosition.X, (int)DrawPosition.Y, width, height), new Rectangle(rockNum * 64, 0, 64, 64), new Color(Colour.R, Colour.G, Colour.B, alpha));
        }
    } //ENDCLASS
}
