/*
 * Drives a hopping enemy that waits on the ground and then leaps towards the player in fixed arcs
 * while the player is near. Update moves between Idle and Walking through the shared updateTimer.
 * Idle counts grounded time while the player is inside a 640 by 512 box around it. Walking fires
 * one jump as soon as the hopper is grounded and drops straight back to Idle. onCollision supplies
 * two inputs: a bullet hit that skips the wait, and the goingUpSlope flag that picks a steeper,
 * shorter jump. Facing and the idle animation change only while the hopper is fully still.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Enemies
{
    public class E_Hopper : Enemy
    {
        /// <summary>
        /// Milliseconds since the last animation step. It is set to -500 to hold the top idle
        /// frame, so that one step waits about 571 ms instead of 71.
        /// </summary>
        float animTimer;

        /// <summary>
        /// Set by a collision with a slope that rises in the facing direction. The next jump reads
        /// it and clears it, so it affects only one leap.
        /// </summary>
        bool goingUpSlope;
        /// <summary>
        /// Direction of the idle back-and-forth animation over frames 0 to 3.
        /// </summary>
        bool animForward = true;

        SoundEffect jump;

        /// <summary>
        /// The hitbox is 94 by 67, while the drawn frame is 128 by 97; the offsets in customDraw
        /// line the two up.
        /// </summary>
        public E_Hopper(Game1 game,
            EnemyColour colour,
            EnemyType type)
            : base(game,colour,type)
        {
            width = 94;
            height = 67;
            health = 40;
            damage = 20;
            weight = 0.9f;
            defeatedWeight = 1.0f;
            ignoreWalls = false;
        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_hopper");
            jump = game.levelContent.Load<SoundEffect>("SFX\\Enemy\\Hopper Jump");
        }

        /// <summary>
        /// Black colour swaps only the sprite sheet and keeps the same jump sound.
        /// </summary>
        public override void blackLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\b_hopper");
            jump = game.levelContent.Load<SoundEffect>("SFX\\Enemy\\Hopper Jump");
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            // A bullet hit on a grounded idle hopper that has not yet built up any wait time sends
            // it straight to Walking, so it jumps on the next Update.
            if (other is PlayerBullet && State == EnemyState.Idle && Velocity.Y == 0 && updateTimer == 0)
            {
                updateTimer = 0;
                State = EnemyState.Walking;
            }
            if(other is SlopedFloor)
            {
                SlopedFloor s = (SlopedFloor)other;
                // Positive slopes count as uphill when facing right, and the other slopes count as
                // uphill when facing left. A downhill contact leaves the flag as it was.
                if (s.Positive && Right)
                {
                    goingUpSlope = true;
                }
                else if (!s.Positive && !Right)
                {
                    goingUpSlope = true;
                }
            }
            base.onCollision(other, displacement);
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

            // A defeated hopper runs only the base physics and defeatedUpdate. The frame 0 set
            // here is replaced by frame 5 in customDraw.
            if (State == EnemyState.Defeated)
            {
                frame = 0;
                base.Update(gameTime);
                defeatedUpdate(gameTime);
                return;
            }

            if (Type != EnemyType.Normal)
            {
                specialUpdate(gameTime);
            }

            // updateTimer accumulates elapsed milliseconds and is zeroed whenever the wait must
            // start over.
            updateTimer += gameTime.ElapsedGameTime.Milliseconds;
            if (State == EnemyState.Idle)
            {
                // The wait counts only while grounded. Any vertical speed zeroes the timer. A
                // player more than 640 pixels away horizontally or 512 vertically also zeroes it
                // and halts the hopper. After more than 500 ms grounded with the player in range,
                // it switches to Walking.
                if (Velocity.Y != 0)
                {
                    updateTimer = 0;
                }
                else if (Game1.Player.Position.X > (Position.X + 640) || Game1.Player.Position.X < (Position.X - 640)
                        || Game1.Player.Position.Y < (Position.Y - 512) || Game1.Player.Position.Y > (Position.Y + 512))
                {
                    Velocity = new Vector2(0, 0);
                    updateTimer = 0;
                }
                else
                {
                    Velocity = new Vector2(0, 0);
                    if (updateTimer > 500)
                    {
                        updateTimer = 0;
                        State = EnemyState.Walking;
                    }
                }
            }
            // Walking lasts until the hopper is grounded, then launches one jump and returns to
            // Idle, so the 500 ms wait starts again. Example facing right on flat ground: velocity
            // becomes (384, -512). On an uphill slope it becomes (192, -768), which is half the
            // distance on a higher arc.
            if (State == EnemyState.Walking)
            {
                int x = 0;
                int y = -512;
                if (Velocity.Y == 0)
                {
                    if (Right)
                    {
                        if (goingUpSlope)
                        {
                            x = 192;
                            y = -768;
                        }
                        else
                        {
                            x = 384;
                        }
                    }
                    else
                    {
                        if (goingUpSlope)
                        {
                            x = -192;
                            y = -768;
                        }
                        else
                        {
                            x = -384;
                        }
                    }

                    Velocity = new Vector2(x, y);
                    goingUpSlope = false;
                    updateTimer = 0;
                    // The volume is the sfxVolume setting scaled by a tenth, with no pitch or pan
                    // change.
                    jump.Play(1f * (game.sfxVolume * 0.1f), 0, 0);
                    State = EnemyState.Idle;
                }
            }
            animTimer += gameTime.ElapsedGameTime.Milliseconds;

            // Each step comes after more than 71 ms. While still, the frames run 0, 1, 2, 3, hold
            // on 3, then go back 2, 1, 0 and forward again. While moving, frame 4 is shown.
            if (animTimer > 71)
            {
                if (Velocity == Vector2.Zero)
                {
                    if (animForward)
                    {
                        if (frame == 2)
                        {
                            frame++;
                            animTimer = -500;
                            animForward = false;
                        }
                        else
                        {
                            frame++;
                        }
                    }
                    else
                    {
                        if (frame > 1)
                        {
                            frame--;
                        }
                        else
                        {
                            frame--;
                            animForward = true;
                        }
                    }
                }
                else
                {
                    frame = 4;
                    animForward = false;
                }
                // Only a positive timer is reset, so the -500 hold set above survives this step.
                if (animTimer > 0)
                {
                    animTimer = 0;
                }
            }
            // Facing turns towards the player only while the hopper is still, so a jump keeps its
            // direction in the air. Movement also forces frame 4 here, whether or not the 71 ms
            // step ran.
            if (Velocity == Vector2.Zero)
            {
                if (Game1.Player.Position.X > Position.X)
                {
                    Right = true;
                }
                else
                {
                    Right = false;
                }
            }
            else
            {
                frame = 4;
                animForward = false;
            }
            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            if (State == EnemyState.Defeated)
            {
                frame = 5;
            }

            // The strip frames face left. Facing right draws them flipped horizontally, with a
            // different x offset so the sprite stays over the hitbox.
            if (!Right)
            {
                spriteBatch.Draw(spriteSheet,
                    new Rectangle((int)drawPosition.X - 23 + damageOffset, (int)drawPosition.Y - 26, 128, 97),
                        new Rectangle(frame * 128, 0, 128, 97),
                        Colour);
            }
            else
            {
                spriteBatch.Draw(spriteSheet,
                    new Rectangle((int)drawPosition.X - 11 + damageOffset, (int)drawPosition.Y - 26, 128, 97),
                        new Rectangle(frame * 128, 0, 128, 97),
                        Colour,
                        0,
                        new Vector2(0.0f, 0.0f),
                        SpriteEffects.FlipHorizontally,
                        1.0f);
            }

            // Type effects are drawn for special types other than Cloak, and never once defeated.
            if (State != EnemyState.Defeated && Type != EnemyType.Normal && Type != EnemyType.Cloak)
            {
                drawFX(spriteBatch, new Vector2(0, -16));
            }
        }
    }
}
