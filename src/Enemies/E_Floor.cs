/*
 * Ground enemy that turns toward the player and accelerates horizontally to a capped speed, making
 * a dust cloud every 700 ms while moving. EnemyStopper collisions push it back out and can stop
 * its vertical motion. Once defeated, control passes to base.Update and then defeatedUpdate.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Enemies
{
    public class E_Floor : Enemy
    {
        /// <summary>
        /// Speed cap in either direction; each update adds or subtracts VEL_INCREMENT until the cap
        /// is reached.
        /// </summary>
        const int MAX_VEL = 512;
        const int VEL_INCREMENT = 24;

        public E_Floor(Game1 game, EnemyColour colour, EnemyType type)
            : base(game, colour, type)
        {
            width = 111;
            height =31;
            health = 25;
            damage = 10;

            weight = 1;
            defeatedWeight = 1;
            ignoreWalls = false;
        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_floor");
        }

        public override void blackLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\b_floor");
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
           
            // Moving by the displacement pushes it out of the stopper; vertical speed is cleared
            // only when it was falling or still and the push had a vertical part, so an upward
            // velocity is kept.
            if (other is EnemyStopper)
            {
                Move(displacement);
                if (Velocity.Y >= 0 && displacement.Y != 0)
                {
                    velocity.Y = 0;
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
                base.Update(gameTime);
                defeatedUpdate(gameTime);
                return;
            }

            // If there are emanate objects that go along with this enemy, call specialUpdate(gameTime) //
            if (Type != EnemyType.Normal) { specialUpdate(gameTime); }

            // The band from Position.X to Position.X + 64 changes nothing, so the enemy keeps its
            // last facing and frame while the player is within it.
            if (Game1.Player.Position.X > this.Position.X + 64)
            {
                Right = true;
                frame = 0;
            }
            else if(Game1.Player.Position.X < this.Position.X)
            {
                Right = false;
                frame = 1;
            }

            updateTimer += gameTime.ElapsedGameTime.Milliseconds;

            // The timer resets every 700 ms whether or not dust is made, so a cloud appears only
            // if the enemy is moving at that moment.
            if (updateTimer >= 700)
            {
                if (Velocity.X != 0)
                {
                    EntityFactory.getInstance().makeFX_dustCloud(this, 128);
                }

                updateTimer = 0;

            }

            if (Right)
            {
                if (Velocity.X != MAX_VEL)
                {
                    // Example: at 500, adding 24 would give 524, so speed is clamped to 512; from
                    // -512 after a turn it takes 43 updates to reach +512.
                    if (Velocity.X + VEL_INCREMENT >= MAX_VEL)
                    {
                        velocity.X = MAX_VEL;
                    }
                    else
                    {
                        velocity.X += VEL_INCREMENT;
                    }

                    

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
            }
           
            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            if (State == EnemyState.Defeated)
            {
                // Defeated frames come from the second 64-pixel row; frame 0 faces right and 1
                // left, drawn 8 left of and 30 above the 111 by 31 box.
                spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 8 + damageOffset, (int)drawPosition.Y - 30, 128, 64),
                new Rectangle?(new Rectangle(frame * 128, 64, 128, 64)), Colour);
            }
            else
            {
                spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 8 + damageOffset, (int)drawPosition.Y - 30, 128, 64),
                new Rectangle?(new Rectangle(frame * 128, 0, 128, 64)), Colour);
            }

        }


    }
}
