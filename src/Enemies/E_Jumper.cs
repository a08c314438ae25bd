/*
 * An enemy that loops through three phases while the player is within 640 pixels horizontally: it
 * waits 600 ms in Idle, makes two short hops in alternating directions while Walking, then makes
 * one Flying leap and lands back in Idle. Each phase change waits for Velocity.Y to be zero, which
 * serves as the grounded test. The phases share updateTimer, jumps and lastRight as running state.
 * A player bullet that hits it while it is idle and grounded skips straight to the leap. Drawing
 * picks a sprite-sheet column from the frame chosen in Update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Enemies
{
    public class E_Jumper : Enemy
    {
        /// <summary>
        /// Hops made in the current phase: Walking counts from 0 to 2, and Flying's leap needs 2
        /// and sets it back to 0.
        /// </summary>
        private int jumps;
        /// <summary>
        /// Direction of the last jump; each jump goes the other way and flips this flag.
        /// </summary>
        private bool lastRight = false;
        /// <summary>
        /// Set only for the tall leap; shot1 and shot2 record which of its two timed bullets have
        /// fired.
        /// </summary>
        private bool shooting = false;
        private bool shot1 = false;
        private bool shot2 = false;

        public E_Jumper(Game1 game, EnemyColour colour, EnemyType type) : base(game, colour, type)
        {
            width = 54;
            height = 120;
            health = 50;
            damage = 20;
            weight = 0.9f;
            defeatedWeight = 1;
            ignoreWalls = false;
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            // The timer is zero here only while the Idle branch keeps resetting it, for example
            // just after landing or while the player is out of range.
            if (other is PlayerBullet && State == EnemyState.Idle && Velocity.Y == 0 && updateTimer == 0)
            {
                // lastRight is set opposite to the player's side so that the Flying branch picks
                // the long leap toward the player. With the player on the right, lastRight becomes
                // false, and then Right being true selects (640, -680).
                if (Right)
                {
                    lastRight = false;
                }
                else
                {
                    lastRight = true;
                }
                shot1 = false;
                shot2 = false;
                shooting = false;
                jumps = 2;
                updateTimer = 0;
                State = EnemyState.Flying;
            }
            base.onCollision(other, displacement);
        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_jumper");
        }

        public override void blackLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\b_jumper");
        }

        public override void Update(GameTime gameTime)
        {
            // Returning before base.Update leaves the enemy frozen while the game is not playing
            // or the enemy is not alive.
            if (game.GameState != GameState.Playing)
            {
                return;
            }
            if (!Alive)
            {
                return;
            }

            if(State == EnemyState.Defeated)
            {
                base.Update(gameTime);
                defeatedUpdate(gameTime);
                return;
            }

            // Special types run their extra behaviour and then continue with the normal phases
            // below.
            if(Type != EnemyType.Normal)
            {
                specialUpdate(gameTime);
            }

            if (Game1.Player.Position.X > Position.X)
            {
                Right = true;
            }
            else
            {
                Right = false;
            }

            updateTimer += gameTime.ElapsedGameTime.Milliseconds;

            if (State == EnemyState.Idle)
            {
                frame = 0;
                // While falling the timer stays at zero, so the 600 ms wait only starts on the
                // ground.
                if (Velocity.Y != 0)
                {
                    updateTimer = 0;
                    base.Update(gameTime);
                    return;
                }
                if(Game1.Player.Position.X > Position.X + 640 || Game1.Player.Position.X < Position.X - 640)
                {
                    Velocity = Vector2.Zero;
                    updateTimer = 0;
                    base.Update(gameTime);
                    return;
                }
                Velocity = Vector2.Zero;
                if (updateTimer > 600)
                {
                    updateTimer = 0;
                    jumps = 0;
                    State = EnemyState.Walking;
                }
            }

            if (State == EnemyState.Walking)
            {
                // Crouch frame before the first hop. The timer advances a second time here, so at
                // a steady frame rate the 250 mark is reached after about 125 ms.
                if(updateTimer < 250)
                {
                    frame = 1;
                    updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                    base.Update(gameTime);
                    return;
                }
                int speed = 0; // 256 horizontal speed
                // Each hop needs Velocity.Y back at zero, so after an upward -384 is set, the next
                // check cannot fire in the same frame. Hops alternate between +256 and -256
                // according to lastRight.
                if(jumps == 0 && Velocity.Y == 0)
                {
                    if (!lastRight)
                    {
                        speed = 256;
                        lastRight = true;
                    }
                    else
                    {
                        speed = -256;
                        lastRight = false;
                    }
                    Velocity = new Vector2(speed, -384);
                    jumps = 1;
                }
                if(jumps == 1 && Velocity.Y == 0)
                {
                    if (!lastRight)
                    {
                        speed = 256;
                        lastRight = true;
                    }
                    else
                    {
                        speed = -256;
                        lastRight = false;
                    }
                    Velocity = new Vector2(speed, -384);
                    jumps = 2;
                }
                // Once the second hop has landed, the shot flags and timer are reset and the enemy
                // switches to the leap.
                if (jumps >= 2 && Velocity.Y == 0)
                {
                    shot1 = false;
                    shot2 = false;
                    shooting = false;
                    updateTimer = 0;
                    State = EnemyState.Flying;
                }
                // Frame 3 is used when moving away from the side the enemy faces (the player's
                // side), frame 2 otherwise.
                if((Right && Velocity.X < 0) || (!Right && Velocity.X > 0))
                {
                    frame = 3;
                }
                else
                {
                    frame = 2;
                }
            }

            if (State == EnemyState.Flying)
            {
                if(jumps == 2 && Velocity.Y == 0)
                {
                    // The leap goes the opposite way to the last hop. If that direction is toward
                    // the player it is long, with horizontal speed 640. Otherwise it is tall, with
                    // horizontal speed 256 and upward 960, and it turns on shooting and restarts
                    // the timer.
                    if (!lastRight)
                    {
                        if (Right)
                        {
                            Velocity = new Vector2(640, -680);
                        }
                        else
                        {
                            shooting = true;
                            updateTimer = 0;
                            Velocity = new Vector2(256, -960);
                        }
                        lastRight = true;
                    }
                    else
                    {
                        if(Right)
                        {
                            shooting = true;
                            updateTimer = 0;
                            Velocity = new Vector2(-256, -960);
                        }
                        else
                        {
                            Velocity = new Vector2(-640, -680);
                        }
                        lastRight = false;
                    }
                    jumps = 0;
                }
                // Two bullets per tall leap, one after 400 ms and one after 550 ms of the leap;
                // getShotVector's result is scaled by 640 before each bullet is made.
                if (shooting)
                {
                    if (!shot1 && updateTimer > 400)
                    {
                        shotVector = getShotVector();
                        shotVector *= 640;
                        EntityFactory.getInstance().makeEnemyBullet(centerOf(this), this);
                        shot1 = true;
                    }
                    if (!shot2 && updateTimer > 550)
                    {
                        shotVector = getShotVector();
                        shotVector *= 640;
                        EntityFactory.getInstance().makeEnemyBullet(centerOf(this), this);
                        shot2 = true;
                    }
                }
                // jumps is 0 only after the leap starts, and the upward velocity set just above
                // makes Velocity.Y nonzero, so landing is detected on a later frame.
                if(jumps == 0 && Velocity.Y == 0)
                {
                    shooting = false;
                    shot1 = false;
                    shot2 = false;
                    updateTimer = 0;
                    State = EnemyState.Idle;
                }
                if ((Right && Velocity.X < 0) || (!Right && Velocity.X > 0))
                {
                    frame = 3;
                }
                else
                {
                    frame = 2;
                }
            }
            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // Defeated uses column 4 whatever frame Update left.
            if (State == EnemyState.Defeated)
            {
                frame = 4;
            }
            // The 110x160 cell is drawn 31 px left of and 40 px above the 54x120 hitbox, shifted
            // sideways by damageOffset. The sheet faces left, so facing right flips it.
            if (!Right)
            {
                spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 31 + damageOffset, (int)DrawPosition.Y - 40, 110, 160),
                    new Rectangle(frame * 110, 0, 110, 160), Colour);
            }
            else
            {
                spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 31 + damageOffset, (int)DrawPosition.Y - 40, 110, 160),
                    new Rectangle(frame * 110, 0, 110, 160), Colour, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
            }
        }

    }
}
