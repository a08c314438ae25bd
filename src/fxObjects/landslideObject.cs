/*
 * Draws one falling rock from the landSlide strip, sized and weighted by rockDim and tilted by a
 * fixed angle. The object is removed once it drops below y 800.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using XBOX_Platforming_Test.Enemies;
using XBOX_Platforming_Test;

namespace XBOX_Platforming_Test.fxObjects {
    public class landSlideObject : fxObject {
        #region FIELDS
        public int rockNum;
        public float rotation;
        #endregion
        public landSlideObject(Game1 game, int rockNum, int rockDim, int rotation)
            : base(game) {
            this.rockNum = rockNum;
            width = rockDim;
            height = rockDim;
            // Integer division, so a 112-pixel rock weighs 2 and anything under 56 weighs 0.
            weight = rockDim / 56;
            // The argument is a divisor of π, so 4 gives a fixed tilt of about 0.785 radians.
            this.rotation = (float)Math.PI / rotation;
            customLoadContent();
        }
        public void customLoadContent() {
            texure = game.levelContent.Load<Texture2D>(@"Sprites\VFX\landSlide");
        }
        public override void Update(GameTime gameTime) {
            if (DrawPosition.Y > 800)
                Alive = false;

            base.Update(gameTime);
        }
        public override void customDraw(SpriteBatch spriteBatch) {
            // rockNum selects a 128-pixel cell of the strip. The rotation and origin are applied
            // on every draw, but rotation itself never changes.
            spriteBatch.Draw(texure, new Rectangle((int)DrawPosition.X, (int)DrawPosition.Y, width, height), new Rectangle(rockNum * 128, 0, 128, 128), Color.White, rotation, new Vector2(width / 2, height / 2), SpriteEffects.None, 0);
        }
    } //ENDCLASS
}
