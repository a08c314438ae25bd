/*
 * Floating enemy that patrols along X or along Y, as hPatrolling selects, reversing at
 * EnemyStoppers and walls, with Right meaning the positive direction on either axis. Each update
 * it accelerates toward plus or minus MAX_VEL, tilts toward its direction of travel when moving
 * horizontally, and plays a back-and-forth animation over five frames. The animation speed depends
 * on axis and direction. Defeated patrollers restore their box size and hand off to base.Update
 * and defeatedUpdate.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Enemies
{
    ///<summary>
    ///Horizontally or Vertically Patrolling Enemy
    ///</summary>
    public class E_Patroller : Enemy
    {
        public bool hPatrolling = true;
        /// <summary>
        /// Public so the patrol speed can be changed per instance; the default takes 15 updates
        /// from rest to full speed at 24 per update.
        /// </summary>
        public int MAX_VEL = 360;
        const int VEL_INCREMENT = 24;

        /// <summary>
        /// Last stopper that turned this enemy; touching the same one again does not reverse it, so
        /// overlapping contacts across updates flip direction only once.
        /// </summary>
        private EnemyStopper lastStopper = null;

        const int MAX_FRAME = 5;
        /// <summary>
        /// Milliseconds left before another wall contact may reverse direction.
        /// </summary>
        private float waitTimer = 0;
        /// <summary>
        /// Tilt in radians used when drawing; it moves 0.05 per update toward +0.5 or -0.5 during
        /// horizontal patrols and holds its last value on vertical ones.
        /// </summary>
        public float rotAngle = 0;
        /// <summary>
        /// Direction of the frame sweep: up to MAX_FRAME - 1, then back down to 0.
        /// </summary>
        bool forward = true;

        /// <summary>
        /// Frames per second of the sweep, set by the vertical branch below.
        /// </summary>
        private int fps = 22;
        private float animTimer = 0;

        public E_Patroller(Game1 game, EnemyColour colour, EnemyType type)
            : base(game, colour, type)
        {
            width = 40;
            height = 67;
            health = 25;
            damage = 10;

            

            velocity = Vector2.Zero;
            weight = 0;
            defeatedWeight = 1;
            ignoreWalls = false;

        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_floater");

        }

        public override void blackLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\b_floater");
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            if (State != EnemyState.Defeated)
            {
                if (other is EnemyStopper)
                {
                    // Reference comparison: any different stopper reverses direction, so shuttling
                    // between two stoppers works.
                    if (this.lastStopper != (EnemyStopper)other)
                    {
                        if (Right)
                        {
                            Right = false;
                        }
                        else
                        {
                            Right = true;
                        }
                        lastStopper = (EnemyStopper)other;
                    }

                }
                else if (other is Wall && waitTimer <= 0)
                {
                    if (Right)
                    {
                        Right = false;
                    }
                    else
                    {
                        Right = true;
                    }
                    // The 1000 ms wait blocks repeated wall reversals while the enemy is still in
                    // contact with the same wall.
                    waitTimer = 1000f;
                }
            }
            base.onCollision(other, displacement);
        }

        public override void Update(GameTime gameTime)
        {
            //Game Is in a Menu 
            if (game.GameState != GameState.Playing)
            {
                return;

            }

            if (!Alive) { return; }

            // If Enemy is defeated, do this... //
            if (State == EnemyState.Defeated)
            {
                // Change back to default Bounding Box
                if (BoundingBox.Width != 40)
                {
                    BoundingBox.Width = 40;
                    BoundingBox.Height = 67;
                }

                base.Update(gameTime);
                defeatedUpdate(gameTime);
                return;
            }

            // If there are emanate objects that go along with this enemy, call specialUpdate(gameTime) //
            if (Type != EnemyType.Normal) { specialUpdate(gameTime); }

            #region Patroller Movement Stuff
            if (waitTimer > 0)
            {
                waitTimer -= gameTime.ElapsedGameTime.Milliseconds;
            }

            animTimer += gameTime.ElapsedGameTime.Milliseconds;
            

            if (hPatrolling)
            {
                if (Right)
                {
                    if (Velocity.X != MAX_VEL)
                    {
                        if (Velocity.X + VEL_INCREMENT >= MAX_VEL)
                        {
                            velocity.X = MAX_VEL;
                        }
                        else
                        {
                            velocity.X += VEL_INCREMENT;
                        }

                        

                    }

                    if (rotAngle < 0.5)
                    {
                        rotAngle += 0.05f;
                    }
                }
                else
                {
                    if (Velocity.X != -MAX_VEL)
                    {
                        if (Velocity.X - VEL_INCREMENT <= -MAX_VEL)
                        {
                            velocity.X = -MAX_VEL;
                        }
                        else
                        {
                            velocity.X -= VEL_INCREMENT;
                        }

                        

                    }

                    if (rotAngle > -0.5)
                    {
                        rotAngle -= 0.05f;
                    }
                }
            }
            else
            {                
                if (Right)
                {
                    if (Velocity.Y != MAX_VEL)
                    {
                        if (Velocity.Y + VEL_INCREMENT >= MAX_VEL)
                        {
                            velocity.Y = MAX_VEL;
                        }
                        else
                        {
                            velocity.Y += VEL_INCREMENT;
                        }

                        

                    }
                    // Moving in positive Y animates at 10 fps and negative Y at 22, while
                    // horizontal patrols keep whatever fps was last set, 22 from the start.
                    fps = 10;
                }
                else
                {
                    if (Velocity.Y != -MAX_VEL)
                    {
                        if (Velocity.Y - VEL_INCREMENT <= -MAX_VEL)
                        {
                            velocity.Y = -MAX_VEL;
                        }
                        else
                        {
                            velocity.Y -= VEL_INCREMENT;
                        }

                       

                    }
                    fps = 22;
                }
            }
            #endregion

            // Animation Control //
            if (animTimer > (1000 / fps))
            {
                if (forward)
                {
                    if (frame + 1 > MAX_FRAME - 1)
                    {
                        frame = MAX_FRAME - 1;
                        forward = false;
                    }
                    else
                    {
                        ++frame;
                    }
                }
                else
                {
                    // In a vertical patrol moving in positive Y, the sweep stops at frame 0 with
                    // forward still false and waits there until Right turns false.
                    if (frame - 1 < 0)
                    {
                        if (hPatrolling)
                        {
                            frame = 0;
                            forward = true;
                        }
                        else if(!hPatrolling && !Right)
                        {
                            frame = 0;
                            forward = true;
                        }
                    }
                    else
                    {
                        --frame;
                    }
                }
                animTimer = 0;
            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            if (State == EnemyState.Defeated)
            {
                // The defeated cell sits at x 576, the seventh 96-pixel cell, drawn without
                // rotation.
                spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 28, (int)drawPosition.Y + 4, 96, 96),
                new Rectangle?(new Rectangle(576, 0, 96, 96)), Colour);
            }
            else
            {
                if (hPatrolling)
                {
                    // With origin (48, 48), the point drawPosition plus (22, 44) becomes where the
                    // cell's centre lands, and rotAngle turns the image about it.
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X + 22 + damageOffset, (int)drawPosition.Y + 44, 96, 96),
                    new Rectangle?(new Rectangle(frame * 96, 0, 96, 96)), Colour, rotAngle, new Vector2(48, 48), SpriteEffects.None, 0);
                }
                else
                {
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X + 22 + damageOffset, (int)drawPosition.Y + 44, 96, 96),
                    new Rectangle?(new Rectangle(frame * 96, 0, 96, 96)), Colour, rotAngle, new Vector2(48, 48), SpriteEffects.None, 0);
                }
                
            }
            
        }
    }
}
