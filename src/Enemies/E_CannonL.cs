/*
 * Stationary enemy that sorts the player's offset into one of five aim bands while playing and
 * alive. Every 500 ms it steps its barrel frame one band toward that target, and every 4 seconds
 * it fires an exploding bullet from a muzzle offset tied to the band. Defeated cannons hand off to
 * defeatedUpdate and draw frame 5.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Enemies
{
    ///<summary>
    /// Large Cannon that slowly tracks player position and periodically fires an exploding shot.
    ///</summary>
    public class E_CannonL : Enemy
    {
        /// <summary>
        /// Aim band 0 to 4 picked from the player's offset; frame steps toward it one at a time.
        /// </summary>
        private int targetPos;
        /// <summary>
        /// Cannon position minus player position; a positive X means the player is to the cannon's
        /// left.
        /// </summary>
        private Vector2 result = Vector2.Zero;
        private Vector2 adjVector = Vector2.Zero;
        private float move_delay = 0;
        private float shoot_delay = 0;

        public E_CannonL(Game1 game, EnemyColour colour, EnemyType type)
            : base(game, colour, type)
        {
            width = 104;
            height = 52;
            health = 50;
            damage = 10;

            weight = 0;
            defeatedWeight = 0.5f;
            ignoreWalls = true;
        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_cannonL");
        }

        public override void blackLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\b_cannonL");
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
                defeatedUpdate(gameTime);
                base.Update(gameTime);
                return;
            }
            
            // Both timers count milliseconds only while playing and not defeated, because the
            // returns above skip them.
            move_delay += gameTime.ElapsedGameTime.Milliseconds;
            shoot_delay += gameTime.ElapsedGameTime.Milliseconds;

            result = this.Position - Game1.Player.Position;

            // Bands are tested in order and the first match wins, with band 0 also taking any
            // player to the right. If none match, targetPos and adjVector keep last update's
            // values. Example: result (200, 200) fails band 0 (200 > 96) and band 1 (200 is not
            // under 150), then falls in band 2, since 150 < 200 < 270.
            if (result.X <= 96)
            {
                adjVector = new Vector2(58, 80);
                targetPos = 0;
            }
            else if (result.X > Math.Abs(result.Y) * 0.10 && 
                result.X < Math.Abs(result.Y) * 0.75)
            {
                adjVector = new Vector2(33, 73);
                targetPos = 1;
            }
            else if (result.X > Math.Abs(result.Y) * 0.75 && 
                result.X < Math.Abs(result.Y) * 1.35)
            {
                adjVector = new Vector2(14, 55);
                targetPos = 2;
            }
            else if(Math.Abs(result.Y) > result.X * 0.25 && Math.Abs(result.Y) < result.X * 0.9 )
            {
                adjVector = new Vector2(4, 33);
                targetPos = 3;
            }
            else if (result.Y > 0)
            {
                adjVector = new Vector2(0, 9);
                targetPos = 4;
            }

            // Moving one frame per tick means a full sweep from 0 to 4 takes four ticks, over two
            // seconds; shotVector follows the current frame, not the target.
            if (move_delay > 500)
            {
                move_delay = 0;

                if (frame < targetPos)
                {
                    frame++;
                }
                else if (frame > targetPos)
                {
                    frame--;
                }

                shotVector = getShotVector(frame);
            }

            if (shoot_delay > 4000)
            {
                // adjVector comes from the target band, so while the barrel is still turning the
                // muzzle offset can differ from the drawn frame.
                EntityFactory.getInstance().makeExplodingBullet(this.Position + adjVector, this);
                
                shoot_delay = 0;
            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {

            if (State == EnemyState.Defeated)
            {
                // Frame 5 is the defeated cell; cells are 128 by 88 in one row, drawn 16 pixels
                // left of the 104-wide box.
                frame = 5;
            }

            spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 16 + damageOffset, (int)drawPosition.Y, 128, 88),
                new Rectangle?(new Rectangle(frame * 128, 0, 128, 88)), Colour);

        }

        /// <summary>
        /// Maps frames 0 to 4 to vectors with components of 0, 256 or 512; any other number,
        /// including 5, falls back to frame 0's vector.
        /// </summary>
        private Vector2 getShotVector(int number)
        {
            switch (number)
            {
                case 0:
                    {
                        return new Vector2(0, 512);
                    }
                case 1:
                    {
                        return new Vector2(-256, 512);
                    }
                case 2:
                    {
                        return new Vector2(-512, 512);
                    }
                case 3:
                    {
                        return new Vector2(-512, 256);
                    }
                case 4:
                    {
                        return new Vector2(-512, 0);
                    }
                default:
                    {
                        return new Vector2(0, 512);
                    }

            }

        }

    }
}
