/*
 * A homing enemy that lives on a timer. For its first 2250 ms of update time it accelerates toward
 * the player on both axes, then stops steering, and after 2750 ms it spawns an explosion effect
 * and dies. Touching the player also kills it, unless the player is ducking low enough under it.
 * Update advances the inherited updateTimer, which customDraw also reads to pick the tint.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Bosses
{
    public class Nemesis_Target : Enemy
    {
        private float animTimer;
        /// <summary>
        /// This is the steering limit for each axis. The constructor sets it to 256 in the White
        /// game type and to 170 otherwise.
        /// </summary>
        private int MAX_VEL = 256;

        public Nemesis_Target(Game1 game, EnemyColour colour, EnemyType type, Texture2D spriteSheet)
            : base(game, colour, type)
        {
            this.spriteSheet = spriteSheet;
            this.width = 64;
            this.height = 64;
            this.health = 2000;
            this.damage = 25;
			this.weight = 0;
			this.defeatedWeight = 0;
            this.frame = 0;
            this.ignoreWalls = true;
            if (game.GameType == GameType.White)
            {
                MAX_VEL = 256;
            }
            else
            {
                MAX_VEL = 170;
            }
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            if (other is Player)
            {
                if (((Player)other).ducking)
                {
                    // When the player is ducking, the hit is ignored if this target's bottom edge
                    // is at or above the player's Y plus 80. For example, a player at Y 400 and a
                    // target at Y 300 with a 64 box give 364 <= 480, so nothing happens.
                    if (this.Position.Y + this.BoundingBox.Height <= other.Position.Y + 80)
                    {
                        return;
                    }
                }
                Alive = false;
                EntityFactory.getInstance().makeEnemy_Explosion(this);
            }
        }

        public override void Update(GameTime gameTime)
        {
            if (game.GameState != GameState.Playing)
                return;
            if (!this.Alive)
                return;
            // A defeated target runs only the defeat logic and the base update, so its timers stop
            // and it neither steers nor self-destructs.
            if (State == EnemyState.Defeated)
            {
                defeatedUpdate(gameTime);
                base.Update(gameTime);
                return;
            }
            updateTimer += gameTime.ElapsedGameTime.Milliseconds;
            animTimer += gameTime.ElapsedGameTime.Milliseconds;
            if (animTimer > 400)
            {
                if (frame == 0)
                {
                    frame = 1;
                }
                else
                {
                    frame = 0;
                }
                animTimer = 0;
            }
            if (updateTimer < 2250)
            {
                if (this.Position.X > Game1.Player.Position.X)
                {
                    // The limit is checked before the 12 step, so speed can pass it by up to 12.
                    // At 256, -252 becomes -264 and then stops growing.
                    if(Velocity.X > -MAX_VEL)
                        this.Velocity = new Vector2(this.Velocity.X - 12.0f, this.Velocity.Y);
                }
                else if(Velocity.X < MAX_VEL)
                {
                    this.Velocity = new Vector2(this.Velocity.X + 12.0f, this.Velocity.Y);
                }
                // The vertical aim point is half the player's height below its Y, which is the
                // player's middle.
                if (this.Position.Y > Game1.Player.Position.Y + Game1.Player.height / 2)
                {
                    if(Velocity.Y > -MAX_VEL)
                        this.Velocity = new Vector2(this.Velocity.X, this.Velocity.Y - 12.0f);
                }
                else if(Velocity.Y < MAX_VEL)
                {
                    this.Velocity = new Vector2(this.Velocity.X, this.Velocity.Y + 12.0f);
                }
            }
            else if (updateTimer > 2750)
            {
                // Between 2250 and 2750 ms neither branch runs, so the velocity stays as the
                // steering left it.
                EntityFactory.getInstance().makeFX_explosion(this);
                Alive = false;
            }
            // The target is removed once its draw position is more than 200 outside a 1280 by 720
            // area.
            if (drawPosition.X < -200 || drawPosition.X > 1480 || drawPosition.Y < -200 || drawPosition.Y > 920)
            {
                Alive = false;
            }
            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // The 96 square sprite is shifted 16 up and left so it centres on the 64 box, and
            // frame picks source column 0 or 96. From 2500 ms the tint is darker and less
            // transparent.
            if (updateTimer < 2500)
                spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 16, (int)drawPosition.Y - 16, 96, 96), new Rectangle(frame * 96, 0, 96, 96), new Color(255, 255, 255, 192));
            else
                spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 16, (int)drawPosition.Y - 16, 96, 96), new Rectangle(frame * 96, 0, 96, 96), new Color(96, 96, 96, 224));
        }
    }
}
