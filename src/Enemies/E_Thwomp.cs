/*
 * Drives a crushing enemy that hangs weightless, drops when the player passes beneath, bounces
 * twice and then floats back up. Update moves through Idle, Melee and Flying in turn, using
 * updateTimer and bounces. It switches weight between 0 and 1.5, so the base physics pulls it down
 * only during the drop.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using XBOX_Platforming_Test;

namespace XBOX_Platforming_Test.Enemies
{
    public class E_Thwomp : Enemy
    {

        /// <summary>
        /// Upward speeds for the two bounces after landing; the second bounce is lower.
        /// </summary>
        private const int INIT_VEL_BOUNCE1 = -512;
        private const int INIT_VEL_BOUNCE2 = -384;

        /// <summary>
        /// The height Flying climbs back to. Nothing in this class assigns it.
        /// </summary>
        public int initialY;
        /// <summary>
        /// Landings counted during the drop: 0 before the first, then 1 and 2 after each bounce.
        /// </summary>
        public int bounces = 0;

        

        public E_Thwomp(Game1 game,
            EnemyColour colour,
            EnemyType type)
            : base(game,colour,type)
        {
            width = 108;
            height = 168;
            health = 100;
            damage = 20;
            weight = 0.0f;
            defeatedWeight = 1.5f;
            ignoreWalls = false;
        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_Thwomp");
        }

        public override void blackLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\b_Thwomp");
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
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

            if (State == EnemyState.Defeated)
            {
                base.Update(gameTime);
                defeatedUpdate(gameTime);
                return;
            }

            if (Type != EnemyType.Normal)
            {
                specialUpdate(gameTime);
            }

            updateTimer += gameTime.ElapsedGameTime.Milliseconds;
            if (State == EnemyState.Idle)
            {
                weight = 0.0f;
                // After returning, it waits 250 ms. It then drops while the player's X lies
                // strictly between Position.X - 32 and Position.X + width.
                if (updateTimer < 250)
                {
                    base.Update(gameTime);
                    return;
                }
                else
                {
                    if ((Game1.Player.Position.X < (Position.X + width)) && (Game1.Player.Position.X + 32 > Position.X))
                    {
                        // A small downward speed makes the landing test below fail on this same
                        // update, so the first bounce waits for a real landing.
                        velocity.Y = 2;
                        bounces = 0;
                        updateTimer = 0;
                        State = EnemyState.Melee;
                    }
                }
            }
            if (State == EnemyState.Melee)
            {
                weight = 1.5f;
                // Zero vertical speed counts as a landing. The first and second landings bounce,
                // and the third hands over to Flying.
                if (Velocity.Y == 0)
                {
                    if (bounces == 0)
                    {
                        velocity.Y = INIT_VEL_BOUNCE1;
                        bounces = 1;
                    }
                    else if (bounces == 1)
                    {
                        velocity.Y = INIT_VEL_BOUNCE2;
                        bounces = 2;
                    }
                    else if (bounces == 2)
                    {
                        bounces = 0;
                        updateTimer = 0;
                        State = EnemyState.Flying;
                    }
                }
            }
            if (State == EnemyState.Flying)
            {
                weight = 0.0f;
                // After 500 ms resting, it rises 4 pixels per update with no gravity, and snaps to
                // initialY once it reaches or passes it.
                if (updateTimer < 500)
                {
                    base.Update(gameTime);
                    return;
                }
                else if (Position.Y <= initialY)
                {
                    Position = new Vector2(Position.X, initialY);
                    updateTimer = 0;
                    State = EnemyState.Idle;
                }
                else
                {
                    Position = new Vector2(Position.X, Position.Y - 4);
                }           
            }
            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            if (State == EnemyState.Defeated)
            {
                frame = 1;
            }
            else
            {
                frame = 0;
            }

            // Frames are 130 by 180, drawn around a 108 by 168 hitbox; frame 1 is the defeated
            // look.
            spriteBatch.Draw(spriteSheet,
                new Rectangle((int)drawPosition.X - 10 + damageOffset, (int)drawPosition.Y - 5, 130, 180),
                new Rectangle(frame * 130, 0, 130, 180),
                Colour);
        }
    }
}
