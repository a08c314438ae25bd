/*
 * Runs one timed beam of the Nemesis boss, with updateTimer (in milliseconds) driving a fixed
 * sequence from each Update call. The beam warms up on frames 0 and 1 for 700 ms and fires in
 * place until 1500 ms. It then fires while sliding sideways until 2500 ms, and finally stops and
 * marks itself not Alive. A separate animTimer alternates frames 2 and 3 while the beam is on, and
 * customDraw cuts the current frame from a horizontal strip of 145-pixel cells.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Bosses
{
    public class Nemesis_Laser : Enemy 
    {
        /// <summary>
        /// Milliseconds since the last frame step; a step happens once this passes 41, so about 24
        /// steps per second while the beam is on.
        /// </summary>
        private float animTimer;

        public bool laserOn;
        /// <summary>
        /// 1 slides the beam right and 2 slides it left during the sweep phase; any other value
        /// keeps it in place.
        /// </summary>
        private int laserType;

        public Nemesis_Laser(Game1 game, EnemyColour colour, EnemyType type, int laserType, Texture2D spriteSheet) : base(game,colour,type)
        {
            this.spriteSheet = spriteSheet;
            this.laserType = laserType;
            // 79x618 is the hit size, smaller than the 145x674 cell that customDraw paints.
            base.width = 79;
            base.height = 618;
            
            health = 2000;
            base.damage = 25;

            base.weight = 0;
            base.defeatedWeight = 0;
            base.frame = 0;
            base.ignoreWalls = true;
        }

        public override void Update(GameTime gameTime)
        {
            if (game.GameState != GameState.Playing)
            {
                return;
            }

            if (!Alive)
            {
                return;
            }

            // A defeated beam skips the timeline below and only runs the defeated update plus the
            // base update.
            if (State == EnemyState.Defeated)
            {
                defeatedUpdate(gameTime);
                base.Update(gameTime);
                return;
            }

            // Both timers add the Milliseconds part of the elapsed time, so they count in whole
            // milliseconds.
            updateTimer += gameTime.ElapsedGameTime.Milliseconds;
            animTimer += gameTime.ElapsedGameTime.Milliseconds;

            // On the first tick after the beam turns on, frame is still 1 from the warm-up and
            // steps to 2. After that it goes 3, 2, 3, and so on, because 3 wraps back to 2.
            if (animTimer > 41)
            {
                if (laserOn)
                {
                    if (frame >= 3)
                    {
                        frame = 2;
                    }
                    else
                    {
                        frame++;
                    }
                }
                animTimer = 0;
            }

            // The timeline from 0 ms: below 350 is frame 0, below 700 is frame 1, below 1500 is
            // firing in place, and below 2500 is firing while moving. Anything later ends the
            // beam.
            if (updateTimer < 350)
            {
                frame = 0;
                laserOn = false;
            }
            else if (updateTimer < 700)
            {
                frame = 1;
                laserOn = false;
            }
            else if (updateTimer < 1500)
            {
                laserOn = true;
            }
            else if (updateTimer < 2500)
            {
                if (laserType == 1)
                {
                    // The sweep speed is 315 in the White game type and 274 otherwise.
                    if (game.GameType == GameType.White)
                    {
                        Velocity = new Vector2(315, 0);
                    }
                    else
                    {
                        Velocity = new Vector2(274, 0);
                    }
                }
                else if (laserType == 2)
                {
                    if (game.GameType == GameType.White)
                    {
                        Velocity = new Vector2(-315, 0);
                    }
                    else
                    {
                        Velocity = new Vector2(-274, 0);
                    }
                }
                laserOn = true;
            }
            else
            {
                // The timer is reset and the beam is stopped before Alive is cleared, so a beam
                // later made Alive again would start from the warm-up.
                updateTimer = 0;
                laserOn = false;
                Velocity = Vector2.Zero;
                Alive = false;
            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // The draw starts 32 pixels left of drawPosition to roughly centre the 145-wide cell
            // over the 79-wide body. Alpha 192 draws it at about three quarters opacity.
            spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 32, (int)drawPosition.Y, 145, 674), new Rectangle(frame * 145, 0, 145, 674), new Color(255,255,255,192));            
        }

    }
}
