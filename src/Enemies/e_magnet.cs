/*
 * Drives a floating enemy that homes in on the nearest wall, sloped floor or player whose colour
 * matches its own, and explodes on touching a player or when defeated. Every 500 ms Update rescans
 * the active entities through checkForNewTarget. That scan ranks candidates with getDistance,
 * which gives players a 512-unit head start. Each frame, moveToTarget steps the velocity toward
 * the current target, or stopMoving bleeds it off when there is no target. onCollision sets
 * tryingToStop when the magnet touches its target, and only a change of target clears that flag
 * again.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using XBOX_Platforming_Test.fxObjects;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Enemies {
    public class E_Magnet : Enemy {
        #region FIELDS
        /// <summary>
        /// Caps on the velocity components; moveToTarget clamps each axis to plus or minus these
        /// values.
        /// </summary>
        const int MAXVEL_X = 100, MAXVEL_Y = 100;
        /// <summary>
        /// Subtracted from a player's computed distance in getDistance, so a player 600 units away
        /// ranks like a wall 88 units away.
        /// </summary>
        const int PLAYER_ATTATCH_DISTANCE = 512;
        Entity target;
        /// <summary>
        /// Replaced wholesale by the factory's active list on every target scan.
        /// </summary>
        List<Entity> entities = new List<Entity>();
        /// <summary>
        /// targetTimer and animTimer accumulate milliseconds; rotationAngle is the sprite's
        /// rotation in radians, wrapped to 0 after 2π.
        /// </summary>
        float targetTimer, rotationAngle,animTimer;
        /// <summary>
        /// Set when the magnet hits its target; it suppresses steering until checkForNewTarget
        /// picks or drops a target.
        /// </summary>
        bool tryingToStop;
        #endregion
        public E_Magnet(Game1 game, EnemyColour colour, EnemyType type) : base(game, colour, type) {
            width = 56;
            height = 56;
            weight = 0;
            damage = 20;
            health = 20;
            defeatedWeight = 0;
            ignoreWalls = true;
        }

        public override void customLoadContent() {
            spriteSheet = game.levelContent.Load<Texture2D>(@"Sprites\Enemies\e_magnet");
        }
        public override void blackLoadContent() {
            spriteSheet = Game1.commonTextures.empty;
        }
        /// <summary>
        /// A player contact destroys the magnet outright, while hitting the current target brakes
        /// once and latches tryingToStop; every collision is still forwarded to the base class.
        /// </summary>
        public override void onCollision(Entity other, Vector2 displacement) {
            if (other is Player)
                explode();
            else if(other == target){
                stopMoving();
                tryingToStop = true;
            }
            
            base.onCollision(other, displacement);
        }
        public override void Update(GameTime gameTime) {
            if (game.GameState != GameState.Playing)
                return;
            if (!Alive)
                return;
            // A defeated magnet explodes immediately instead of running a defeat animation.
            if (State == EnemyState.Defeated) {
                explode();
                return;
            }
            if (Type != global::XBOX_Platforming_Test.EnemyType.Normal)
                specialUpdate(gameTime);
            targetTimer += gameTime.ElapsedGameTime.Milliseconds;
            if (targetTimer > 500) {
                targetTimer = 0;
                checkForNewTarget();
            }
            // With no target, the magnet spins at 2 rad/s and decelerates. While chasing, it spins
            // at 4 rad/s. Once latched onto its target, it spins at 2 rad/s and no longer steers.
            if (target == null) {
                rotationAngle += (float)gameTime.ElapsedGameTime.TotalSeconds * 2;
                stopMoving();
            }
            else {
                if (!tryingToStop) {
                    rotationAngle += (float)gameTime.ElapsedGameTime.TotalSeconds * 4;
                    moveToTarget();   
                }
                else{
                    rotationAngle += (float)gameTime.ElapsedGameTime.TotalSeconds * 2;
                }
            }
            if (rotationAngle > MathHelper.TwoPi)
                rotationAngle = 0;
            animTimer += gameTime.ElapsedGameTime.Milliseconds;

            // Frame 1 shows only between 1350 and 1500 ms of each 1500 ms cycle, so it flashes for
            // about 150 ms per cycle.
            frame = 0;
            if (animTimer > 1350)
                frame = 1;
            if (animTimer > 1500)
                animTimer = 0;
                // Runs every frame that gets past the early returns, not only when the animation
                // timer wraps.
                base.Update(gameTime);
        }
        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime) {
            // The destination is offset by half the size because the origin (64,64) is the centre
            // of the 128-pixel source frame; the sprite is drawn 32 pixels larger than the hitbox,
            // at 88 by 88.
            spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X + width / 2 + damageOffset, (int)drawPosition.Y + height / 2, width + 32, height + 32), new Rectangle(frame * 128, 0, 128, 128), Colour, rotationAngle, new Vector2(64, 64), SpriteEffects.None, 0);
            if(State != EnemyState.Defeated && Type != XBOX_Platforming_Test.EnemyType.Normal && Type != EnemyType.Cloak)
                drawFX(spriteBatch, Vector2.Zero);
        }
        void explode() {
            EntityFactory.getInstance().makeEnemy_Explosion(this);
            Alive = false;
        }
        /// <summary>
        /// Moves each axis 4 toward zero per call and snaps to zero rather than overshooting. For
        /// example, an X velocity of 10 goes to 6, then 2, then 0.
        /// </summary>
        void stopMoving() {
            if (velocity == Vector2.Zero)
                return;
            if (velocity.X > 0) {
                if (velocity.X - 4 < 0)
                    velocity.X = 0;
                else
                    velocity.X -= 4;
            }
            else if (velocity.X < 0) {
                if (velocity.X + 4 > 0)
                    velocity.X = 0;
                else
                    velocity.X += 4;
            }
            if (velocity.Y > 0) {
                if (velocity.Y - 4 < 0)
                    velocity.Y = 0;
                else
                    velocity.Y -= 4;
            }
            else if (velocity.Y < 0) {
                if (velocity.Y + 4 > 0)
                    velocity.Y = 0;
                else
                    velocity.Y += 4;
            }
        }
        void moveToTarget() {
            // If the magnet lies within the target's horizontal span, it accelerates vertically
            // toward the target's top. If instead it lies within the vertical span, it accelerates
            // horizontally. Otherwise it steers X toward the target's centre.
            if (Position.X > target.Position.X && Position.X < target.Position.X + target.BoundingBox.Width - width) {
                if (Position.Y > target.Position.Y) {
                    if (velocity.Y - 4 <= -MAXVEL_Y)
                        velocity.Y = -MAXVEL_Y;
                    else
                        velocity.Y -= 4;
                }
                else {
                    if (velocity.Y + 4 >= MAXVEL_Y)
                        velocity.Y = MAXVEL_Y;
                    else
                        velocity.Y += 4;
                }

            }
            else if (Position.Y > target.Position.Y && Position.Y < target.Position.Y + target.BoundingBox.Height - height) {
                if (Position.X > target.Position.X) {
                    if (velocity.X - 4 <= -MAXVEL_X)
                        velocity.X = -MAXVEL_X;
                    else
                        velocity.X -= 4;
                }
                else {
                    if (velocity.X + 4 >= MAXVEL_X)
                        velocity.X = MAXVEL_X;
                    else
                        velocity.X += 4;
                }
            }
            else {
                if (Position.X + width / 2 > target.Position.X + target.BoundingBox.Width / 2f) {
                    if (velocity.X - 4 <= -MAXVEL_X)
                        velocity.X = -MAXVEL_X;
                    else
                        velocity.X -= 4;
                }
                else if (Position.X + width / 2 < target.Position.X + target.BoundingBox.Width / 2f) {
                    if (velocity.X + 4 >= MAXVEL_X)
                        velocity.X = MAXVEL_X;
                    else
                        velocity.X += 4;
                }
            }
            // Always applied as well, so in the first branch Y can change by up to 8 in one call.
            if (Position.Y + height / 2 > target.Position.Y + target.BoundingBox.Height / 2f) {
                if (velocity.Y - 4 <= -MAXVEL_Y)
                    velocity.Y = -MAXVEL_Y;
                else
                    velocity.Y -= 4;
            }
            else if (Position.Y + height / 2 < target.Position.Y + target.BoundingBox.Height / 2f) {
                if (velocity.Y + 4 >= MAXVEL_Y)
                    velocity.Y = MAXVEL_Y;
                else
                    velocity.Y += 4;
            }
        }
        void checkForNewTarget() {
            // A target whose colour no longer matches is dropped before the rescan.
            if (target != null)
                if (!ColourEngine.isCorrectColour(target, this.EnemyColour)) {
                    tryingToStop = false;
                    target = null;
                }
            entities = EntityFactory.getActiveEntities();
            for (int i = 0; i < entities.Count; i++) {
                if (entities[i] is Wall || entities[i] is SlopedFloor || entities[i] is Player) {
                    // The comparison uses the current target, so the loop keeps a running nearest.
                    // With no target, getDistance returns 8000, so any matching candidate closer
                    // than that is taken, and ties keep the earlier entity.
                    if (getDistance(this, target) > getDistance(this, entities[i]) && ColourEngine.isCorrectColour(entities[i], this.EnemyColour)) {
                        tryingToStop = false;
                        target = entities[i];
                    }
                }
            }
        }
        int getDistance(Entity z_entity, Entity z_possibleTarget) {
            if (z_possibleTarget == null)
                return 8000;
            // Measured from this entity's centre to the candidate's position, then half the
            // candidate's size is added per axis. Example: this at (0,0) with size 56 and a wall
            // at (100,0) sized 200 by 40 gives X = 72 + 100 = 172 and Y = 28 + 20 = 48, so
            // sqrt(172² + 48²) truncates to 178.
            int returnNum = (int)Math.Sqrt(Math.Pow((MathHelper.Distance(z_entity.Position.X + z_entity.width / 2, z_possibleTarget.Position.X) + z_possibleTarget.BoundingBox.Width / 2f),2) + Math.Pow((MathHelper.Distance(z_entity.Position.Y + z_entity.height / 2, z_possibleTarget.Position.Y) + z_possibleTarget.BoundingBox.Height / 2f),2));
            if (z_possibleTarget is Player)
                returnNum -= PLAYER_ATTATCH_DISTANCE;
            return returnNum;
        }
    } //ENDCLASS
}
