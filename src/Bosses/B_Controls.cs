/*
 * Sets up a boss with 50 health and no contact damage, and adds no behaviour of its own to the
 * shared boss update. Its drawing shows one of two sprite-sheet cells, depending on whether it is
 * defeated.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XBOX_Platforming_Test.Enemies;


namespace XBOX_Platforming_Test.Bosses
{
    public class B_Controls : Boss
    {
        /// <summary>
        /// The colour argument goes to the base constructor, but enemyColour is then set to Red
        /// regardless.
        /// </summary>
        public B_Controls(Game1 game, EnemyColour colour) : base(game, colour)
        {
            width = 64;
            height = 204;
    
            weight = 1;
            enemyColour = EnemyColour.Red;

            health = 50;
            maxHealth = health;

            damage = 0;

            beginConvoKey = "6XPF000";
            endConvoKey = "6ZZF000";
            Colour = new Color(128, 128, 128);
            
        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\Controls");
        }

        public override void Update(GameTime gameTime)
        {
            // Outside the Playing state, the base update still runs.
            if (game.GameState != GameState.Playing)
            {
                base.Update(gameTime);
                return;
            }

            // A dead boss returns before base.Update, so nothing is updated.
            if (!Alive)
            {
                return;
            }

            //Players have to enter the boss's box before it does anything.
            if (State == BossState.Defeated)
            {
                base.Update(gameTime);
                return;
            }

            if (!convoSpoken)
            {
                base.Update(gameTime);
                return;
            }

            // The defeated, pre-conversation and active paths all reach the same base update.
            base.Update(gameTime);

        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            if (State == BossState.Defeated)
            {
                // The defeated look uses the second 142x232 cell, starting at x=142, tinted grey.
                // It is drawn 21 pixels left and 2 up from drawPosition.
                spriteBatch.Draw(spriteSheet,
                new Rectangle((int)drawPosition.X - 21, (int)drawPosition.Y - 2, 142, 232),
                new Rectangle(142, 0, 142, 232), new Color(128, 128, 128, 255));
            }
            else
            {
                // Alive, it draws the first cell untinted, at the same offset.
                spriteBatch.Draw(spriteSheet,
                new Rectangle((int)drawPosition.X - 21, (int)drawPosition.Y - 2, 142, 232),
                new Rectangle(0, 0, 142, 232), Color.White);

            }
         }

    }
}
