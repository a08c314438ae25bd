using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Enemies
{
    ///<summary>
    /// Mirror of E_CannonL: aims down and to the right, using E_CannonL's sprites flipped.
    ///</summary>
    public class E_CannonR : Enemy
    {
        /// <summary>
        /// Sprite frame the barrel turns toward, 0 straight down to 4 facing right, one step per
        /// 500 ms.
        /// </summary>
        private int targetPos;
        private Vector2 result = Vector2.Zero;
        private Vector2 adjVector = Vector2.Zero;
        private float move_delay = 0;
        private float shoot_delay = 0;

        public E_CannonR(Game1 game, EnemyColour colour, EnemyType type)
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

            move_delay += gameTime.ElapsedGameTime.Milliseconds;
            shoot_delay += gameTime.ElapsedGameTime.Milliseconds;

            // E_CannonL's sectors measured from the other side: positive X means the player's
            // right edge is past the cannon's right edge, positive Y means above.
            result = new Vector2((Game1.Player.Position.X + Game1.Player.width) - (Position.X + width),
                Position.Y - Game1.Player.Position.Y);

            // Player under or left of the cannon, within 96: aim straight down.
            if (result.X <= 96)
            {
                adjVector = new Vector2(14, 80);
                targetPos = 0;
            }
            else if (result.X > Math.Abs(result.Y) * 0.10 &&
                result.X < Math.Abs(result.Y) * 0.75)
            {
                adjVector = new Vector2(39, 73);
                targetPos = 1;
            }
            else if (result.X > Math.Abs(result.Y) * 0.75 &&
                result.X < Math.Abs(result.Y) * 1.35)
            {
                adjVector = new Vector2(58, 55);
                targetPos = 2;
            }
            else if (Math.Abs(result.Y) > result.X * 0.25 && Math.Abs(result.Y) < result.X * 0.9)
            {
                adjVector = new Vector2(68, 33);
                targetPos = 3;
            }
            else if (result.Y > 0)
            {
                adjVector = new Vector2(72, 9);
                targetPos = 4;
            }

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
                EntityFactory.getInstance().makeExplodingBullet(this.Position + adjVector, this);

                shoot_delay = 0;
            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            if (State == EnemyState.Defeated)
            {
                frame = 5;
            }

            // E_CannonL's picture flipped about the middle of the hitbox, hence -8 where it uses -16.
            spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 8 + damageOffset, (int)drawPosition.Y, 128, 88),
                new Rectangle(frame * 128, 0, 128, 88), Colour, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
        }

        /// <summary>
        /// Shot velocity for each frame, from straight down (0, 512) to straight right (512, 0);
        /// any other frame shoots down.
        /// </summary>
        private Vector2 getShotVector(int number)
        {
            switch (number)
            {
                case 1: return new Vector2(256, 512);
                case 2: return new Vector2(512, 512);
                case 3: return new Vector2(512, 256);
                case 4: return new Vector2(512, 0);
                default: return new Vector2(0, 512);
            }
        }
    }
}
