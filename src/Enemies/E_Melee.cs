/*
 * Drives a ground enemy that charges at the player and swings a blade when close. In Idle, once
 * stopped, it counts down updateTimer as a cooldown. It then starts a charge at MAX_VEL in its
 * facing direction if the player is inside a vertical band and within 512 pixels ahead; a bullet
 * hit starts the same charge at once. In Melee it keeps that speed until the player is within 80
 * pixels of its front edge. It then spawns an attack entity, starts the blade swing and returns to
 * Idle, where speed bleeds off by VEL_INCREMENT per update. Drawing stacks legs, torso and a
 * rotating blade, chosen by frame, frameT and rotationAngle.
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
    public class E_Melee : Enemy
    {

        /// <summary>
        /// Charge speed in either direction. A charge starts at full speed rather than ramping up.
        /// </summary>
        private const int  MAX_VEL = 512;
        /// <summary>
        /// Serves both as the per-update speed loss after a charge and as the blade's turn rate in
        /// radians per second. From 512, a charge takes 64 updates to stop.
        /// </summary>
        private const int VEL_INCREMENT = 8;

        Texture2D spriteSheetB;
        Texture2D spriteSheetT;
        Texture2D spriteSheetBlade;

        /// <summary>
        /// Blade angle in radians. Zero is the resting pose, and any other value keeps the swing
        /// turning until it passes a full turn.
        /// </summary>
        float rotationAngle = 0;

        /// <summary>
        /// Milliseconds towards the next leg frame. It is zeroed on every Idle update, so the legs
        /// animate only during a charge.
        /// </summary>
        float aTimer = 0.0f;

        /// <summary>
        /// Column for the torso and blade: 0 when facing left, 1 when facing right, 2 once
        /// defeated.
        /// </summary>
        private int frameT = 0;

        /// <summary>
        /// Facing from the previous update, compared with the current facing to set the sign of the
        /// swing angle.
        /// </summary>
        private Boolean previousRight;

        public E_Melee(Game1 game,
            EnemyColour colour,
            EnemyType type)
            : base(game, colour, type)
        {
            width = 37;
            height = 141;
            health = 40;
            damage = 15;
            weight = 1;
            defeatedWeight = 1;
            ignoreWalls = false;
            // A newly created melee enemy starts with a 1250 ms cooldown before it can charge on
            // its own.
            updateTimer = 1250;
        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_meleeAttack");
            spriteSheetB = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_meleeB");
            spriteSheetT = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_meleeT");
            spriteSheetBlade = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_meleeBlades");
        }

        public override void blackLoadContent()
        {
            // Black colour uses the shared empty texture for every sheet, including the one handed
            // to the attack entity.
            spriteSheet = Game1.commonTextures.empty;
            spriteSheetB = Game1.commonTextures.empty;
            spriteSheetT = Game1.commonTextures.empty;
            spriteSheetBlade = Game1.commonTextures.empty;
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            // A bullet hit on a living enemy charges in the current facing, regardless of cooldown
            // or current speed.
            if (State != EnemyState.Defeated && Alive && other is PlayerBullet)
            {
                if (Right)
                {
                    updateTimer = 0;
                    Velocity = (new Vector2(MAX_VEL, 0));
                    State = EnemyState.Melee;
                }
                else
                {
                    updateTimer = 0;
                    Velocity = (new Vector2(-MAX_VEL, 0));
                    State = EnemyState.Melee;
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

            // Facing is re-aimed at the player only while horizontally stopped, measured from the
            // enemy's centre, Position.X plus width / 2.
            if (Velocity.X == 0)
            {
                if (Game1.Player.Position.X > (Position.X + width / 2))
                {
                    Right = true;
                    frameT = 1;
                }
                else
                {
                    Right = false;
                    frameT = 0;
                }
            }

            // Each update, the swing angle moves in the facing direction. The compound assignment
            // inside the test moves it once and the else branch moves it again, so it turns 2 ×
            // VEL_INCREMENT radians per second, about 0.27 radians per update at 1/60 s. From ±π/2
            // it passes ±2π after roughly 18 updates and snaps back to 0.
            if (rotationAngle != 0)
            {
                if (Right)
                {
                    // After turning right, the angle is made negative so it keeps decreasing
                    // towards -2π.
                    if (!previousRight)
                    {
                        rotationAngle = -System.Math.Abs(rotationAngle);
                    }
                    if ((rotationAngle -= (float)gameTime.ElapsedGameTime.TotalSeconds * VEL_INCREMENT) < -2 * MathHelper.Pi)
                    {
                        rotationAngle = 0;
                    }
                    else
                    {
                        rotationAngle -= (float)gameTime.ElapsedGameTime.TotalSeconds * VEL_INCREMENT;
                    }
                }
                else
                {
                    // While facing left on consecutive updates, the angle is kept positive so it
                    // keeps increasing towards 2π.
                    if (!previousRight)
                    {
                        rotationAngle = System.Math.Abs(rotationAngle);
                    }
                    if ((rotationAngle += (float)gameTime.ElapsedGameTime.TotalSeconds * VEL_INCREMENT) > 2 * MathHelper.Pi)
                    {
                        rotationAngle = 0;
                    }
                    else
                    {
                        rotationAngle += (float)gameTime.ElapsedGameTime.TotalSeconds * VEL_INCREMENT;
                    }
                }
            }
            previousRight = Right;

            // Idle has two phases. While still sliding from a charge, it only decelerates and
            // returns, so facing and leg frames stay fixed. Once stopped, updateTimer must run
            // down to zero or below before the player is checked.
            if (State == EnemyState.Idle)
            {
                aTimer = 0;
                if (Velocity.X != 0)
                {
                    //CREATE DECCELLERATION
                    if (Velocity.X > 0)
                    {
                        // The speed is clamped at zero rather than allowed to cross it, so the
                        // slide never reverses.
                        if (Velocity.X - VEL_INCREMENT <= 0)
                        {
                            velocity.X = 0;
                        }
                        else
                        {
                            velocity.X -= VEL_INCREMENT;
                        }
                    }
                    else
                    {
                        if (Velocity.X + VEL_INCREMENT >= 0)
                        {
                            velocity.X = 0;
                        }
                        else
                        {
                            velocity.X += VEL_INCREMENT;
                        }
                    }
                    //END CREATE DECCELLERATION
                    base.Update(gameTime);
                    return;
                }
                else
                {
                    // The trigger band needs the player's Y to lie strictly between Position.Y -
                    // 288 and Position.Y + 128.
                    if (updateTimer > 0)
                    {
                        updateTimer -= gameTime.ElapsedGameTime.Milliseconds;
                        base.Update(gameTime);
                        return;
                    }
                    else if ((Game1.Player.Position.Y + 160 > Position.Y - 128)
                        && (Game1.Player.Position.Y < Position.Y + 128))
                    {
                        // Facing right, reach is measured from the right edge, so the range ends
                        // 512 + width = 549 pixels right of Position.X. Facing left, it ends 512
                        // pixels left of Position.X. No lower bound is checked, because facing was
                        // already aimed at the player while stopped.
                        if (Right)
                        {
                            if (Game1.Player.Position.X < (Position.X + 512 + width))
                            {
                                updateTimer = 0;
                                Velocity = (new Vector2(MAX_VEL, 0));
                                State = EnemyState.Melee;
                            }
                        }
                        else
                        {
                            if (Game1.Player.Position.X > (Position.X - 512))
                            {
                                updateTimer = 0;
                                Velocity = (new Vector2(-MAX_VEL, 0));
                                State = EnemyState.Melee;
                            }
                        }
                    }
                }
            }
            // The charge ends once the player is within 80 pixels of the front edge. The attack
            // entity receives this enemy, its facing and the attack sheet, the blade is set a
            // quarter turn forward, and the 1250 ms cooldown restarts.
            if (State == EnemyState.Melee)
            {
                if (Right)
                {
                    if (Game1.Player.Position.X < (Position.X + width + 80))
                    {
                        //spawn projectile
                        EntityFactory.getInstance().makeEnemy_MeleeAttack(this, Right, spriteSheet);
                        rotationAngle = -MathHelper.PiOver2;
                        updateTimer = 1250;
                        State = EnemyState.Idle;
                    }
                }
                else
                {
                    if (Game1.Player.Position.X > (Position.X - 80))
                    {
                        //spawn projectile
                        EntityFactory.getInstance().makeEnemy_MeleeAttack(this, Right, spriteSheet);
                        rotationAngle = MathHelper.PiOver2;
                        updateTimer = 1250;
                        State = EnemyState.Idle;
                    }
                }
            }
            // Leg frames alternate between 0 and 1 every 62 ms while moving.
            aTimer += gameTime.ElapsedGameTime.Milliseconds;
            if (aTimer > 62)
            {
                if (Velocity.X != 0)
                {
                    if (frame == 1)
                    {
                        frame = 0;
                    }
                    else
                    {
                        frame = 1;
                    }
                }
                aTimer = 0;
            }
            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // Legs, torso and blade are drawn in that order from 120-pixel-wide columns. The legs
            // use frame, while the torso and blade use frameT.
            spriteBatch.Draw(spriteSheetB,
                new Rectangle((int)drawPosition.X - 42 + damageOffset, (int)this.DrawPosition.Y + 62, 120, 80),
                    new Rectangle(frame * 120, 0, 120, 80),
                    Colour);

            // Defeat changes only frameT here, so the torso switches to column 2 and the blade is
            // no longer drawn.
            if (State == EnemyState.Defeated)
            {
                frameT = 2;
            }

            spriteBatch.Draw(spriteSheetT,
                new Rectangle((int)drawPosition.X - 42 + damageOffset, (int)this.DrawPosition.Y - 18, 120, 80),
                    new Rectangle(frameT * 120, 0, 120, 80),
                   Colour);

            if (State != EnemyState.Defeated) 
            {
                // The blade rotates about (62, 25) in its source frame and is drawn with
                // Color.White instead of the enemy's Colour.
                spriteBatch.Draw(spriteSheetBlade,
                new Rectangle((int)drawPosition.X + 20 + damageOffset, (int)this.DrawPosition.Y + 7, 120, 160),
                    new Rectangle(frameT * 120, 0, 120, 160),
                    Color.White,
                    rotationAngle,
                    new Vector2(62, 25),
                    SpriteEffects.None,
                    0);
            }

            if (State != EnemyState.Defeated && Type != EnemyType.Normal && Type != EnemyType.Cloak)
            {
                // The type effect is offset 56 pixels to the left of the draw position.
                drawFX(spriteBatch, new Vector2(-56,0));
            }
        }
    }
}
