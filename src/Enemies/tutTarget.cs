/*
 * Drives a tutorial target that bobs up and down until it is shot, then falls and turns grey.
 * Update ramps the vertical velocity by 6 per frame between -128 and 128, flipping direction at
 * each limit. Once defeated, it counts fallTimer down and hands movement to the base defeat logic.
 * Only player bullets and walls reach the base collision handling.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using XBOX_Platforming_Test.fxObjects;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Enemies {
    public class tutTarget : Enemy {
        #region FIELDS
        /// <summary>
        /// Doubles as the sprite size, the speed limit and the grey level used after defeat.
        /// </summary>
        const int MAX_VEL = 128;
        float fallTimer;
        bool floatUp;
        #endregion

        public tutTarget(Game1 game, EnemyColour colour, EnemyType type) : base(game, colour, type) {
            width = MAX_VEL;
            height = MAX_VEL;
            health = 30;
            damage = 0;
            weight = 0;
            defeatedWeight = 1;

            // Starting at +128 with floatUp set, the velocity falls by 6 per frame for 43 updates
            // to -130, then climbs for 43 updates back to 128.
            fallTimer = 200;
            floatUp = true;
            Velocity = new Vector2(0, MAX_VEL);
            Colour = new Color(173, 138, 110);
            ignoreWalls = false;

        }

        public override void customLoadContent() {
            spriteSheet = game.levelContent.Load<Texture2D>(@"Sprites\Enemies\tutTarget");
        }
        public override void blackLoadContent() {
            spriteSheet = game.levelContent.Load<Texture2D>(@"Sprites\Enemies\tutTarget");
        }
        public override void onCollision(Entity other, Vector2 displacement) {
            // Every other contact, including the player's body, is ignored.
            if (other is PlayerBullet || other is Wall)
                base.onCollision(other, displacement);
        }
        public override void Update(GameTime gameTime) {
            if (game.GameState != GameState.Playing)
                return;
            if (!Alive)
                return;

            if (State == global::XBOX_Platforming_Test.EnemyState.Defeated) {
                // After the 200 ms delay, the target turns grey (128,128,128) once its vertical
                // velocity is zero or upward.
                if (fallTimer <= 0) {
                    if (Velocity.Y <= 0)
                        Colour = new Color(MAX_VEL, MAX_VEL, MAX_VEL);
                }
                else
                    fallTimer -= gameTime.ElapsedGameTime.Milliseconds;

                base.Update(gameTime);
                defeatedUpdate(gameTime);
                return;
            }
            if (floatUp) {
                if (Velocity.Y > -MAX_VEL)
                    Velocity = new Vector2(0, Velocity.Y - 6);
                else
                    floatUp = false;
            }
            else {
                if (Velocity.Y < MAX_VEL)
                    Velocity = new Vector2(0, Velocity.Y + 6);
                else
                    floatUp = true;
            }

            base.Update(gameTime);
        }
        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime) {
            // Drawn 1 pixel larger on every side (130 by 130) than its 128-pixel hitbox.
            spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 1 + damageOffset, (int)drawPosition.Y - 1, MAX_VEL + 2, MAX_VEL + 2),  Colour);
        }
    } //ENDCLASS 
}
