/*
 * A short-lived hit area that follows an E_Melee parent. Each Update first skips work when the
 * game is not Playing or the object is not Alive, and hands Defeated objects to defeatedUpdate.
 * Otherwise it moves beside the parent on the side given by Right and steps a three-frame
 * animation every 125 ms. After the last frame it sets Alive to false. Only collisions with a
 * Player reach the Enemy handling, and ignoreWalls plus zero weight let it sit wherever the parent
 * puts it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Enemies
{
    public class Z_MeleeAttack : Enemy
    {
        private const int MAX_FRAME = 2;
        private E_Melee parent;

        /// <summary>
        /// The hitbox is 91x229, while customDraw renders a larger 177x262 frame offset around it,
        /// so the visible swing extends past the collision area.
        /// </summary>
        public Z_MeleeAttack(Game1 game, EnemyColour colour, EnemyType type, E_Melee parent, Texture2D spriteSheet, bool Right) 
            : base(game, colour, type)
        {
            width = 91;
            height = 229;
            health = 2000;
            damage = 25;
            weight = 0f;
            defeatedWeight = 0f;
            frame = 0;
            this.ignoreWalls = true;
            this.spriteSheet = spriteSheet;
            this.parent = parent;
            this.Right = Right;
        }

        /// <summary>
        /// Both load hooks replace the sprite sheet passed to the constructor with
        /// Game1.commonTextures.empty.
        /// </summary>
        public override void customLoadContent()
        {
            spriteSheet = Game1.commonTextures.empty;
        }

        public override void blackLoadContent()
        {
            spriteSheet = Game1.commonTextures.empty;
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            if (other is Player)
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
                return;
            if (State == EnemyState.Defeated)
            {
                defeatedUpdate(gameTime);
                base.Update(gameTime);
                return;
            }
            // For example, with the parent at X=500 the box sits at 550 when facing right, or at
            // 500-91-13=396 when facing left. In both cases it is 88 px above the parent's Y.
            if (Right)
                Position = new Vector2(parent.Position.X + 50, parent.Position.Y - 88);
            else
                Position = new Vector2(parent.Position.X - this.width - 13, parent.Position.Y - 88);

            updateTimer += gameTime.ElapsedGameTime.Milliseconds;
            // The timer resets after each step. Frame 0 goes to 1 after the first interval over
            // 125 ms and to 2 after the second, and the third interval clears Alive, so the box
            // lasts roughly 375 ms.
            if (updateTimer > 125)
            {
                updateTimer = 0;
                if (frame + 1 > 2)
                    Alive = false;
                else
                    frame++;
            }
            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
                // The source rectangle takes column frame*177 of a 177x262 strip. Facing right it
                // draws 50 px left of drawPosition; facing left it draws 36 px left and mirrored.
                // Both are 32 px up.
                if (Right)
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 50,
                    (int)drawPosition.Y - 32, 177, 262), new Rectangle(frame * 177, 0, 177, 262), Color.White);
                else
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 36,
                    (int)drawPosition.Y - 32, 177, 262), new Rectangle(frame * 177, 0, 177, 262), Color.White,
                    0, Vector2.Zero, Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipHorizontally, 0);
        }
    }
}
