/*
 * Models a boss's fire jet that lives for a fixed time. It counts milliseconds only while the game
 * is in the Playing state. It stays harmless during an opening warm-up, then turns active so that
 * collisions reach the base Enemy response, and finally sets itself not Alive. Update sets both
 * the active flag and the sprite frame from the inherited updateTimer and a local animTimer, and
 * customDraw draws the 128 by 512 sheet cell chosen by frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using XBOX_Platforming_Test.Enemies;
using XBOX_Platforming_Test;

namespace XBOX_Platforming_Test.Bosses
{
    public class Prometheus_Firejet : Enemy
    {
        /// <summary>
        /// Highest frame of the active loop: the active animation climbs to this frame and then
        /// wraps back to frame 2.
        /// </summary>
        private const int MAX_FRAME = 4;

        /// <summary>
        /// True only between the end of the warm-up and expiry, and onCollision ignores every
        /// contact while it is false.
        /// </summary>
        public bool active;

        /// <summary>
        /// Milliseconds since the last frame change; it is reset to 0 each time it passes 50.
        /// </summary>
        private float animTimer;

        public Prometheus_Firejet(Game1 game, EnemyColour colour, EnemyType type, Texture2D spriteSheet)
            : base(game, colour, type)
        {
            this.spriteSheet = spriteSheet;
            this.width = 90;
            this.height = 492;
            this.health = 5000;
            this.damage = 25;
            this.weight = 0;
            this.defeatedWeight = 0;
            this.frame = 0;
            // Skips the base wall and slope response, so level geometry never pushes the jet while
            // it is alive and not falling defeated.
            ignoreWalls = true;
        }

        // Collision Response
        public override void onCollision(Entity other, Vector2 displacement)
        {
            if (!active)
            {
                return;
            }
            base.onCollision(other, displacement);
        }


        // Update
        public override void Update(GameTime gameTime)
        {
            // Returning before the timers advance means that time spent outside the Playing state
            // counts toward neither activation nor expiry.
            if (game.GameState != GameState.Playing)
            {
                return;
            }
            if (Alive == false)
                return;
            // A defeated jet skips the timed cycle and runs only the shared defeated handling.
            if (this.State == EnemyState.Defeated)
            {
                this.defeatedUpdate(gameTime);
                base.Update(gameTime);
                return;
            }
            
            animTimer += gameTime.ElapsedGameTime.Milliseconds;
            updateTimer += gameTime.ElapsedGameTime.Milliseconds;

            // White game type: the jet becomes active after 600 ms and expires after 1100 ms. Any
            // other type uses 950 ms and 1450 ms. updateTimer is never reset here, so each jet
            // goes through this cycle once.
            if (game.GameType == GameType.White)
            {
                if (updateTimer > 600)
                {
                    active = true;
                }
                else
                {
                    active = false;
                }
            }

            else
            {
                if (updateTimer > 950)
                {
                    active = true;
                }
                else
                {
                    active = false;
                }
            }

            if (!active)
            {
                // While warming up, the frame toggles between 0 and 1 each time more than 50 ms
                // has built up.
                if (animTimer > 50)
                {
                    animTimer = 0;
                    if (frame == 1)
                    {
                        frame = 0;
                    }
                    else
                    {
                        frame = 1;
                    }
                }
            }
            else
            {
                if (animTimer > 50)
                {
                    animTimer = 0;
                    // While active, the frame advances one step per 50 ms tick, and after frame 4
                    // comes frame 2. From frame 1 this gives 2, 3, 4, 2, 3 and so on.
                    if (frame + 1 > MAX_FRAME)
                    {
                        frame = 2;
                    }
                    else
                    {
                        frame += 1;
                    }
                }
            }
            if (game.GameType == GameType.White)
            {
                if (updateTimer > 1100)
                {
                    Alive = false;
                }
            }
            else
            {
                if (updateTimer > 1450)
                {
                    Alive = false;
                }
            }
            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // The 128 by 512 destination is offset 21 px left and 20 px up from drawPosition, so
            // it is larger than the 90 by 492 hitbox. The source cell sits at x = frame * 128 in a
            // single row.
            spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 21, (int)drawPosition.Y - 20, 128, 512),
                new Rectangle(frame * 128, 0, 128, 512), Color.White);
        }
    }
}
