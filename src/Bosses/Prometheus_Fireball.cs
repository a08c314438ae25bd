/*
 * A timed boss projectile. It winds up for 250 ms in the White game type or 600 ms otherwise, with
 * active false during that time. After that it plays an active animation until 1800 ms, when it
 * spawns two smoke effects and marks itself dead. Update counts updateTimer up and drives the
 * frames, and customDraw shows a 96-pixel frame from a strip.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Bosses
{
    public class Prometheus_Fireball : Enemy
    {
        /// <summary>
        /// Last frame of the active loop, which runs 3–5.
        /// </summary>
        const int MAX_FRAME = 5;
        /// <summary>
        /// Set on every Update from the elapsed time; false during the wind-up.
        /// </summary>
        public bool active;
        float animTimer = 0;

        /// <summary>
        /// Fixed 80 × 80 body with 2000 health and 25 damage; weight and defeatedWeight are 0 and
        /// ignoreWalls is set.
        /// </summary>
        public Prometheus_Fireball(Game1 game, EnemyColour colour, EnemyType type, Texture2D spriteSheet)
            : base(game, colour, type)
        {
            this.spriteSheet = spriteSheet;
            this.width = 80;
            this.height = 80;
            this.health = 2000;
            this.damage = 25;
            weight = 0;
            defeatedWeight = 0;
            frame = 0;
            ignoreWalls = true;
        }


        public override void Update(GameTime gameTime)
        {
            // Outside play nothing runs, not even the base update.
            if (game.GameState != GameState.Playing) return;
            if (!this.Alive) return;

            if (State == EnemyState.Defeated)
            {
                defeatedUpdate(gameTime);
                base.Update(gameTime);
                return;
            }

            animTimer += (float)gameTime.ElapsedGameTime.Milliseconds;
            updateTimer += gameTime.ElapsedGameTime.Milliseconds;
            if (game.GameType == GameType.White)
            {
                if (updateTimer > 250f)
                {
                    active = true;
                }
                else
                {
                    active = false;
                }
            }
            else
            {
                if (updateTimer > 600f)
                {
                    active = true;
                }
                else
                {
                    active = false;
                }
            }

            // Every 50 ms the wind-up loops frames 0, 1, 2 and the active state loops 3, 4, 5. On
            // becoming active, a frame below 3 keeps counting up into the active loop; for
            // example, 2 + 1 is not over 5, so it goes to 3.
            if (active == false)
            {
                if (animTimer > 50f)
                {
                    animTimer = 0;
                    if (frame + 1 > 2)
                    {
                        frame = 0;
                    }
                    else
                    {
                        frame++;
                    }
                }
            }
            else
            {
                if (animTimer > 50f)
                {
                    animTimer = 0;
                    if (frame + 1 > MAX_FRAME)
                    {
                        frame = 3;
                    }
                    else
                    {
                        frame++;
                    }
                }
            }
            // After 1800 ms it dies; base.Update still runs in that same frame.
            if(updateTimer > 1800f)
            {
                EntityFactory.getInstance().makeFX_smoke(this, 128);
                EntityFactory.getInstance().makeFX_smoke(this, 128);
                Alive = false;
            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // Offset 8 pixels up and left, so the 96-pixel frame is centred on the 80 × 80 box.
            spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 8, (int)drawPosition.Y - 8, 96, 96), new Rectangle(frame * 96, 0, 96, 96), Color.White);
        }
    }
}
