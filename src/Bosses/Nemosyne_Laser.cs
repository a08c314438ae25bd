/*
 * Drives the beam a Nemosyne boss fires. Each customUpdate copies the boss's facing and laserOn
 * flag. While the beam is off, it is parked above the room. While it is on, it damages an
 * overlapping player, pins the hitbox beside the boss and pulses the transparency that customDraw
 * uses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Bosses
{
    /// <summary>
    /// The laser beam fired by the Nemosyne boss.
    /// </summary>
    public class Nemosyne_Laser : Entity
    {
        public bool laserOn;
        bool Right;
        Texture2D sprite;
        public int damage;
        public EnemyColour enemyColour;

        /// <summary>
        /// Pulses down from 255 in steps of 10 to 135, then jumps back to 255.
        /// </summary>
        byte laserAlpha = 255;

        public Nemosyne_Laser(Game1 game, Texture2D sprite)
            : base(game)
        {
            Alive = true;
            this.sprite = sprite;
            this.Velocity = Vector2.Zero; // Stop.

            weight = 0; // No falling.

            // Hitbox size. The sprite is drawn as a larger 1224 by 184 rectangle offset around it.
            width = 1148;
            height = 86;
            damage = 12;

            enemyColour = EnemyColour.Black;
        }

        public void customUpdate(GameTime gameTime, B_Nemosyne boss)
        {
            Right = boss.Right;
            laserOn = boss.laserOn;

            // While off, the beam sits at y = -200, above the room, so it can't overlap the
            // player.
            if (!laserOn)
            {
                Position = new Vector2(0, -200);
                base.Update(gameTime);
                return;
            }

            //MTD checker.  Coliding collidables
            Vector2 MTD = BoundingBox.CalculateMinimumTranslationDistance(BoundingBox, Game1.Player.BoundingBox);
            // A non-zero translation means the two boxes overlap. A ducking player is spared only
            // when the beam's bottom edge is no lower than 80 pixels below the player's top.
            if (MTD != Vector2.Zero)
            {
                if (!(Game1.Player.ducking && Position.Y + BoundingBox.Height <= Game1.Player.Position.Y + 80))
                    Game1.Player.TakeDamage(enemyColour, damage);
            }

            if (!boss.Right)
            {
                // Facing left, the 1148-wide beam starts 1106 pixels left of the boss, so it
                // stretches out to the boss's left.
                this.Position = new Vector2(boss.Position.X - 1106, boss.Position.Y + 23);
            }
            else
            {
                this.Position = new Vector2(boss.Position.X + 10, boss.Position.Y + 23);
            }

            // This is computed as an int, so the byte can't wrap. From 135 the next step would
            // give 125, which resets the alpha to 255.
            if (laserAlpha - 10 <= 128)
            {
                laserAlpha = 255;
            }
            else
            {
                laserAlpha -= 10;
            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            if (!Right)
            {
                spriteBatch.Draw(sprite, new Rectangle((int)drawPosition.X - 76, (int)DrawPosition.Y - 53,
                    1224, 184),
                    new Color(255, 255, 255, (int)laserAlpha));
            }

            else
            {
                // Facing right, the same texture is mirrored so the beam points the other way.
                spriteBatch.Draw(sprite, new Rectangle((int)drawPosition.X - 52, (int)DrawPosition.Y - 53,
                    1224, 184),
                    new Rectangle(0, 0, 1224, 184),
                    new Color(255, 255, 255, (int)laserAlpha),
                    0f,
                    Vector2.Zero,
                    SpriteEffects.FlipHorizontally,
                    0f);
            }
        }
    }
}
