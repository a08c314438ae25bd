/*
 * Z_Template is an Enemy subclass that gives both colour variants an empty sprite sheet. It stops
 * its per-frame update when play is paused, when it is dead or once it is defeated, and draws one
 * frame from the sheet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace XBOX_Platforming_Test.Enemies
{
    class Z_Template : Enemy
    {
        #region Initialization
        public Z_Template(Game1 game, EnemyColour colour, EnemyType type)
            : base(game, colour, type)
        {

        }

        public override void customLoadContent()
        {
            spriteSheet = Game1.commonTextures.empty;
        }
        public override void blackLoadContent()
        {
            spriteSheet = Game1.commonTextures.empty;
        }
        #endregion

        #region Update
        public override void onCollision(Entity other, Vector2 displacement)
        {
            base.onCollision(other, displacement);
        }
        public override void Update(GameTime gameTime)
        {
            if (game.GameState != GameState.Playing)
                return;

            if (!Alive)
                return;

            // A defeated enemy still gets the base update and then defeatedUpdate, and returns
            // early so specialUpdate never runs for it.
            if (State == EnemyState.Defeated)
            {
                base.Update(gameTime);
                defeatedUpdate(gameTime);
                return;
            }

            // specialUpdate runs before the base update, so its changes apply within the same
            // frame.
            if (Type != EnemyType.Normal)
                specialUpdate(gameTime);

            base.Update(gameTime);
        }
        #endregion

        #region Drawing
        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // The source x steps by frame, and y sits one sprite height down: frame 2 with
            // 32-pixel sprites reads (64, 32, 32, 32).
            spriteBatch.Draw(spriteSheet, drawPosition, new Rectangle(frame * width, height, width, height), Colour);
        }
        #endregion
    }
}
