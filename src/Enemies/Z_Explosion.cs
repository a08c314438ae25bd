/*
 * A short-lived explosion enemy that plays a smoke animation over an area larger than its 256 by
 * 256 hit box and removes itself when the animation ends. While the game is Playing and the
 * explosion is not defeated, Update advances one frame each time more than 45 ms has built up, and
 * it clears Alive after the last frame. Walls are ignored, and collisions only reach the base
 * enemy handler during the first three frames.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Enemies
{
    public class Z_Explosion : Enemy
    {
        private const int MAX_FRAME = 6;

        public int Frame
        {
            get { return frame; }
        }

        public Z_Explosion(Game1 game, EnemyColour colour, EnemyType type) : base(game, colour, type)
        {
            width = 256;
            height = 256;
            health = 2000;

            damage = 25;

            weight = 0;
            defeatedWeight = 0;

            frame = 0;

            ignoreWalls = true;
        }

        public override void customLoadContent()
        {
            spriteSheet = Game1.commonTextures.smoke;
        }

        public override void blackLoadContent()
        {
            spriteSheet = Game1.commonTextures.smoke;
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            // Frames 0 to 2 pass collisions on; from frame 3 onward the explosion keeps drawing
            // but no longer interacts.
            if (frame < 3)
            {
                base.onCollision(other, displacement);
            }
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
                defeatedUpdate(gameTime);

                base.Update(gameTime);
                return;
            }

            updateTimer += gameTime.ElapsedGameTime.Milliseconds;
            // Leftover milliseconds are dropped at the reset. With 16 ms updates the timer reaches
            // 48 on the third update, so each of frames 0 to 6 lasts about 48 ms and the whole
            // explosion about 336 ms.
            if (updateTimer > 45)
            {
                updateTimer = 0;

                if ((frame + 1) > MAX_FRAME)
                {
                    Alive = false;
                }
                else
                {
                    frame += 1;
                }
            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // Each 64-pixel cell is stretched over the hit box grown by 96 on the left and top,
            // giving an area 448 wide and 450 tall.
            spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 96, (int)drawPosition.Y - 96, width + 192, height + 194),
                new Rectangle((frame * 64), 0, 64, 64),
                 Color.White);
        }
    }
}
