/*
 * A horizontal boss projectile that reuses EnemyBullet's energy effects and trail bookkeeping. It
 * then replaces the movement with a fixed sideways speed, chosen by game type and direction, and
 * draws one wide sprite that is mirrored for rightward shots.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Bosses
{
    public class Artemis_AI_Hor : EnemyBullet
    {
        private bool Right;
        /// <summary>
        /// Horizontal speed magnitude: 800 in Normal games and 1400 in any other game type. The
        /// sign comes from Right.
        /// </summary>
        private int SPEED;

        public Artemis_AI_Hor(Game1 game, EnemyColour bulletColour, Texture2D sprite, bool Right) : 
            base(game, bulletColour)
        {
            this.sprite = sprite;
            this.Right = Right;

            this.width = 150;
            this.height = 64;

            if (this.game.GameType == GameType.Normal) SPEED = 800;
            else SPEED = 1400;
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Velocity is reassigned on every update after base.Update, so any other change to it
            // is overwritten on the next frame.
            if (this.Right) this.Velocity = new Vector2(SPEED, 0);
            else this.Velocity = new Vector2(-SPEED, 0);

            if (Alive)
            {
                if (DrawPosition.X > 1536 || DrawPosition.X < -256 || DrawPosition.Y > 1040 || DrawPosition.Y < -320)
                {
                    Alive = false;
                }
            }
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            if (!Right)
            {
                // Both branches draw a 160x140 box shifted 5 left and 38 up from the 150x64
                // hitbox. Rightward shots use the whole 160x140 source, flipped horizontally, with
                // alpha forced to 192.
                spriteBatch.Draw(sprite, new Rectangle((int)drawPosition.X - 5, (int)DrawPosition.Y - 38,
                                150 + 10, 150 - 10), Colour);
            }
            else
            {
                spriteBatch.Draw(sprite, new Rectangle((int)drawPosition.X - 5, (int)DrawPosition.Y - 38,
                    150 + 10, 150 - 10), new Rectangle(0, 0, 160, 140), new Color(Colour.R, Colour.G, Colour.B, (byte)192),
                    0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
            }
        }
    }
}
