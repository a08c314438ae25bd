/*
 * Drives a huge falling rock mass, 320 by 680 with 5000 health and damage, that descends at a
 * fixed speed through walls. Update resets the velocity to straight down at FALL_SPEED every
 * frame, overriding any knockback. Once defeated, it switches to the base defeat logic. It is
 * drawn untransformed with a fixed tint.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using XBOX_Platforming_Test.fxObjects;

namespace XBOX_Platforming_Test.Enemies {
    public class Z_Landslide : Enemy {
        #region FIELDS
        const int FALL_SPEED = 200;
        #endregion

        public Z_Landslide(Game1 game, EnemyColour colour, EnemyType type) : base(game, colour, type) {
            width = 320;
            height = 680;
            health = 5000;
            damage = 5000;
            weight = 0;
            defeatedWeight = 0;
            ignoreWalls = true;
        }

        public override void customLoadContent() {
            spriteSheet = game.levelContent.Load<Texture2D>(@"Sprites\Enemies\e_landslide");
        }
        public override void blackLoadContent() {
            spriteSheet = game.levelContent.Load<Texture2D>(@"Sprites\Enemies\e_landslide");
        }
        public override void Update(GameTime gameTime) {
            if (game.GameState != GameState.Playing)
                return;
            if (!Alive)
                return;

            if (State == EnemyState.Defeated) {
                base.Update(gameTime);
                defeatedUpdate(gameTime);
                return;
            }
            if (Type != global::XBOX_Platforming_Test.EnemyType.Normal)
                specialUpdate(gameTime);
            // Horizontal velocity is also zeroed whenever the vertical speed has drifted.
            if (Velocity.Y != FALL_SPEED)
                Velocity = new Vector2(0, FALL_SPEED);
            base.Update(gameTime);
        }
        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime) {
            spriteBatch.Draw(spriteSheet, drawPosition, new Color(177, 136, 81));
        }
    } //ENDCLASS
}
