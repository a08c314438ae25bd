using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Bosses
{
    /// <summary>
    /// Vertical twin of Artemis_AI_Hor: flies up off the top of the screen, then drops straight
    /// down over the player. Walls let it through while Up.
    /// </summary>
    public class Artemis_AI_Ver : EnemyBullet
    {
        private bool up;
        private int SPEED;

        /// <summary>
        /// Up selects the starting direction, as Right does for Artemis_AI_Hor.
        /// </summary>
        public Artemis_AI_Ver(Game1 game, EnemyColour bulletColour, Texture2D sprite, bool Up) :
            base(game, bulletColour)
        {
            this.sprite = sprite;
            this.up = Up;

            this.width = 64;
            this.height = 150;

            // The same speeds as Artemis_AI_Hor: 800 px/s in the Normal game type, 1400 otherwise.
            if (this.game.GameType == GameType.Normal) SPEED = 800;
            else SPEED = 1400;
        }

        /// <summary>
        /// True while rising, false once it has turned to drop.
        /// </summary>
        public bool Up
        {
            get { return up; }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // It turns above the screen but before y -320, where the base bullet is removed, and
            // moves over the player's centre to fall.
            if (Alive && up && DrawPosition.Y < -256)
            {
                up = false;
                Teleport(new Vector2(Game1.Player.Position.X + Game1.Player.width / 2 - width / 2, Position.Y));
            }

            if (up) this.Velocity = new Vector2(0, -SPEED);
            else this.Velocity = new Vector2(0, SPEED);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // Drawn as is while rising and flipped vertically while falling, in a 140x160 box
            // offset by (-38, -5).
            spriteBatch.Draw(sprite, new Rectangle((int)drawPosition.X - 38, (int)DrawPosition.Y - 5, 150 - 10, 150 + 10),
                null, Colour, 0, Vector2.Zero, up ? SpriteEffects.None : SpriteEffects.FlipVertically, 0);
        }
    }
}
