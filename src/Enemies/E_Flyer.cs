/*
 * Drives a flying enemy through a timer-based state machine. Idle waits 400 ms, then either floats
 * or attacks: two floats are followed by one randomly chosen attack. The float and the melee dash
 * both set a velocity and brake it linearly to zero, using per-axis steps stored in deltaX and
 * deltaY. Shooting fires two bullets on a timeline. updateTimer, floatCount and gotNewVector carry
 * each phase across updates, and every phase ends by returning to Idle with updateTimer reset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace XBOX_Platforming_Test.Enemies
{
    public class E_Flyer : Enemy
    {
        /// <summary>
        /// Scales the direction from getShotVector: 1× for a float, 2× for the melee dash and 1.25×
        /// when shooting.
        /// </summary>
        private const int MOVEMENT_SPEED = 512;
        /// <summary>
        /// Per-update braking steps, each a fixed fraction of the starting velocity component.
        /// Because of this, X and Y reach zero after the same number of updates.
        /// </summary>
        private float deltaX, deltaY;
        private float animTimer;
        /// <summary>
        /// Completed floats since the last attack; at 2 the next Idle timeout picks an attack
        /// instead.
        /// </summary>
        private int floatCount;
        /// <summary>
        /// False means the current float or dash still needs its starting velocity computed.
        /// </summary>
        private bool gotNewVector;
        private float turnDelay;
        private int nextAttack;
        
        private Random attackRand = new Random();
        /// <summary>
        /// True while the dash moves toward the target, false while it retraces back.
        /// </summary>
        private bool zoomingForward;
        /// <summary>
        /// Mark which of the two bullets in a shooting phase have already been fired.
        /// </summary>
        private bool shot1;
        private bool shot2;

        public E_Flyer(Game1 game, EnemyColour colour, EnemyType type)
            : base(game, colour, type)
        {
            width = 86;
            height = 86;
            health = 50;
            weight = 0;
            defeatedWeight = 1;
            ignoreWalls = true;
        }

        // Load textures for the drone
        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_flyer");
        }
        public override void blackLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\b_flyer");
        }
        public override void onCollision(Entity other, Vector2 displacement)
        {
            base.onCollision(other, displacement);
        }

        public override void Update(GameTime gameTime)
        {
            // Unlike the defeated case, a non-playing state returns without calling base.Update.
            if (game.GameState != GameState.Playing) return;

            if (!Alive) return;
            
            if (State == EnemyState.Defeated)
            {
                base.Update(gameTime);
                defeatedUpdate(gameTime);
                return;
            }

            updateTimer += gameTime.ElapsedGameTime.Milliseconds;

            turnDelay += gameTime.ElapsedGameTime.Milliseconds;
            // Facing is re-evaluated at most every 100 ms and not during a dash, so the sprite
            // keeps its direction while zooming.
            if (State != EnemyState.Melee && turnDelay > 100)
            {
                if (Game1.Player.Position.X < Position.X && Right)
                {
                    Right = false;
                }
                else if (Game1.Player.Position.X > Position.X && !Right)
                {
                    Right = true;
                }

                turnDelay = 0;
            }

            if (State == EnemyState.Idle)
            {
                // While the player is more than 1000 px away horizontally the timer keeps
                // resetting, so the flyer stays idle until they come within range.
                if (Game1.Player.Position.X > Position.X + 1000
                    || Game1.Player.Position.X < Position.X - 1000)
                {
                    updateTimer = 0;
                }
                
                if (updateTimer > 400)
                {
                    if (floatCount < 2)
                    {
                        State = EnemyState.Flying;
                    }
                    else
                    {
                        // Next(2) returns 0 or 1, giving an even chance of melee or shooting.
                        nextAttack = attackRand.Next(2);
                        if (nextAttack == 1)
                            State = EnemyState.Melee;
                        else
                            State = EnemyState.Shooting;
                    }
                    updateTimer = 0;
                    gotNewVector = false;
                }
            }
            else if (State == EnemyState.Flying)
            {
                if (gotNewVector == false)
                {
                    shotVector = getShotVector();

                    // The vertical part of the direction is replaced. Past the 64–500 draw band it
                    // steers back inside. Otherwise it takes the side opposite the player: a
                    // player lower on screen gives -0.8 (upward). If the player is level,
                    // getShotVector's Y is kept.
                    if (drawPosition.Y > 500)
                    {
                        shotVector.Y = -0.8f;
                    }
                    else if (drawPosition.Y < 64)
                    {
                        shotVector.Y = 0.8f;
                    }
                    else if (Game1.Player.Position.Y > Position.Y)
                    {
                        shotVector.Y = -0.8f;
                    }
                    else if (Game1.Player.Position.Y < Position.Y)
                    {
                        shotVector.Y = 0.8f;
                    }

                    // For example, Y = -0.8 becomes -409.6 after scaling by 512.
                    shotVector *= MOVEMENT_SPEED;

                    // Each axis sheds 1/56 of its starting speed per update, so a float brakes to
                    // rest in about 56 updates. For example, X = 512 gives deltaX ≈ 9.14.
                    deltaX = (float)Math.Abs(shotVector.X / 56);
                    deltaY = (float)Math.Abs(shotVector.Y / 56);
                    velocity = shotVector;
                    gotNewVector = true;
                }
                else
                {

                    if (velocity.X > 0)
                    {
                        // Clamping to exactly 0 absorbs float rounding, so the zero test below can
                        // succeed.
                        if (velocity.X - deltaX <= 0)
                            velocity.X = 0;
                        else
                            velocity.X -= deltaX;
                    }
                    else if (velocity.X < 0)
                    {
                        if (velocity.X + deltaX >= 0)
                            velocity.X = 0;
                        else
                            velocity.X += deltaX;
                    }

                    if (velocity.Y > 0)
                    {
                        if (velocity.Y - deltaY <= 0)
                            velocity.Y = 0;
                        else
                            velocity.Y -= deltaY;
                    }
                    else if (velocity.Y < 0)
                    {
                        if (velocity.Y + deltaY >= 0)
                            velocity.Y = 0;
                        else
                            velocity.Y += deltaY;
                    }
                }

                // The float ends only when both axes have reached zero; it counts toward
                // floatCount and returns to Idle.
                if (velocity.Y == 0 && velocity.X == 0)
                {
                    gotNewVector = false;
                    floatCount++;
                    State = EnemyState.Idle;
                    velocity = Vector2.Zero;
                    updateTimer = 0; 

                }
            }
            else if (State == EnemyState.Melee)
            {
                // Pause for a little bit when zooming happens
                if (updateTimer < 400)
                {
                    // Returning here also skips the animation code below, so the frame-4 override
                    // is not applied during the pause.
                    updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                    base.Update(gameTime);
                    return;
                }

                if (gotNewVector == false)
                {
                    // Get direction vector to player location
                    shotVector = getShotVector();
                    // Speed up the Enemy to make it difficult
                    shotVector *= (MOVEMENT_SPEED * 2);

                    // At 1/48 per update, the doubled-speed dash brakes to a halt in 48 updates.
                    deltaX = (float)Math.Abs(shotVector.X / 48);
                    deltaY = (float)Math.Abs(shotVector.Y / 48);
                    velocity = shotVector;
                    zoomingForward = true;
                    gotNewVector = true;
                }
                else if (zoomingForward)
                {
                    // Zooming at the player (slow down to stop)
                    if (velocity.X > 0)
                    {
                        if (velocity.X - deltaX <= 0)
                            velocity.X = 0;
                        else
                            velocity.X -= deltaX;
                    }
                    else if (velocity.X < 0)
                    {
                        if (velocity.X + deltaX >= 0)
                            velocity.X = 0;
                        else
                            velocity.X += deltaX;
                    }

                    if (velocity.Y > 0)
                    {
                        if (velocity.Y - deltaY <= 0)
                            velocity.Y = 0;
                        else
                            velocity.Y -= deltaY;
                    }
                    else if (velocity.Y < 0)
                    {
                        if (velocity.Y + deltaY >= 0)
                            velocity.Y = 0;
                        else
                            velocity.Y += deltaY;
                    }

                    // Go the opposite way on same path
                    if (velocity.X == 0 && velocity.Y == 0)
                    {
                        zoomingForward = false;
                        // Reversing the original dash vector and reusing the same deltas retraces
                        // the outbound path over another 48 updates.
                        velocity = -shotVector;
                    }
                }
                else
                {
                    // Zooming back to original positon (slow down to stop)
                    if (velocity.X > 0)
                    {
                        if (velocity.X - deltaX <= 0)
                            velocity.X = 0;
                        else
                            velocity.X -= deltaX;
                    }
                    else if (velocity.X < 0)
                    {
                        if (velocity.X + deltaX >= 0)
                            velocity.X = 0;
                        else
                            velocity.X += deltaX;
                    }

                    if (velocity.Y > 0)
                    {
                        if (velocity.Y - deltaY <= 0)
                            velocity.Y = 0;
                        else
                            velocity.Y -= deltaY;
                    }
                    else if (velocity.Y < 0)
                    {
                        if (velocity.Y + deltaY >= 0)
                            velocity.Y = 0;
                        else
                            velocity.Y += deltaY;
                    }


                    // The return leg is finished; the float count starts over and Idle waits a
                    // fresh 400 ms.
                    if (velocity.X == 0 && velocity.Y == 0)
                    {
                        gotNewVector = false;
                        floatCount = 0;
                        State = EnemyState.Idle;
                        velocity = Vector2.Zero;
                        updateTimer = 0; 
                    }
                }
            }
            else if (State == EnemyState.Shooting)
            {
                // Timeline: first bullet after 500 ms, second after 750 ms, back to Idle after
                // 1200 ms. The else-if chain fires at most one bullet per update.
                if (updateTimer > 500 && !shot1)
                {
                    shotVector = getShotVector();
                    shotVector *= (MOVEMENT_SPEED * 1.25f);
                    // shotVector is set just before this call, and the factory receives the enemy
                    // itself rather than a direction.
                    EntityFactory.getInstance().makeEnemyBullet(
                        centerOf(this),
                        this
                        );
                    shot1 = true;
                }
                else if (updateTimer > 750 && !shot2)
                {
                    shotVector = getShotVector();
                    shotVector *= (MOVEMENT_SPEED * 1.25f);
                    EntityFactory.getInstance().makeEnemyBullet(
                        centerOf(this),
                        this
                        );
                    shot2 = true;
                }
                else if (updateTimer > 1200)
                {
                    floatCount = 0;
                    State = EnemyState.Idle;
                    velocity = Vector2.Zero;
                    shot1 = false;
                    shot2 = false;
                    updateTimer = 0;
                }
            }

            
        
            animTimer += gameTime.ElapsedGameTime.Milliseconds;
            // Frames 0–2 cycle every 83+ ms. The >= 2 test also wraps a forced frame 3 or 4 back
            // to 0 once the attack ends.
            if (animTimer > 83)
            {
                if (frame >= 2)
                {
                    frame = 0; 
                }
                else
                {
                    frame++; 
                }

                animTimer = 0; 
            }

            // Attack states override the cycled frame: 4 for melee, 3 for shooting.
            if (State == EnemyState.Melee)
            {
                frame = 4; 
            }
            if (State == EnemyState.Shooting)
            {
                frame = 3;
            }

            base.Update(gameTime);

            
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // Defeated enemies always draw cell 5, whatever Update left in frame.
            if (State == EnemyState.Defeated)
            {
                frame = 5;
            }
            // The sheet's 130×130 cells are drawn unflipped when facing left and mirrored when
            // facing right. damageOffset shifts the sprite horizontally.
            if (Right == false)
                spriteBatch.Draw(
                spriteSheet,
                new Rectangle((int)drawPosition.X - 17 + damageOffset, (int)DrawPosition.Y - 16, 130, 130),
                new Rectangle(
                    frame * 130,
                    0, 130, 130),
                Colour);
            else
                spriteBatch.Draw(
                spriteSheet,
                new Rectangle((int)drawPosition.X - 17 + damageOffset, (int)DrawPosition.Y - 16, 130, 130),
                new Rectangle(
                    frame * 130,
                    0, 130, 130),
                Colour,
                0,
                Vector2.Zero,
                SpriteEffects.FlipHorizontally,
                0);
        }
    }
}
