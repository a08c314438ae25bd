using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Bosses
{
    /// <summary>
    /// A boss that is meant to be implemented later.
    /// </summary>
    public class B_Template: Boss
    {
        /// <summary>
        /// The colour argument is passed to the base class but then overridden to Red.
        /// </summary>
        public B_Template(Game1 game, EnemyColour colour)
            : base(game, colour)
        {
            //Dimensions
            width = 100;
            height = 100;
            weight = 1;

            enemyColour = EnemyColour.Red;

            health = 60;
            maxHealth = 60;

            damage = 10;

            beginConvoKey = "1ICA000";
            endConvoKey = "1IIA000";
        }

        public override void customLoadContent()
        {
            // We use the empty baddie texture.
            spriteSheet = Game1.commonTextures.empty;
        }

        /// <summary>
        /// Updates the position of the boss per frame.
        /// </summary>
        /// <param name="gameTime">The current GameTime's information.</param>
        public override void Update(GameTime gameTime)
        {
            // Outside Playing, only the base update runs.
            if (game.GameState != GameState.Playing)
            {
                base.Update(gameTime);
                return;
            }
            else
            {
                // A dead boss skips the base update entirely.
                if (!Alive)
                    return;

                // The Charge and pre-conversation branches all fall through to the base update for
                // now. They are kept as the hooks where boss-specific behaviour will go.
                if (this.State == BossState.Defeated)
                {
                    base.Update(gameTime);
                    return;
                }

                if (!convoSpoken)
                {
                    base.Update(gameTime);
                    return;
                }

                base.Update(gameTime);
            }
        }

        /// <summary>
        /// Draws the boss to the screen.
        /// </summary>
        /// <param name="spriteBatch">The primary SpriteBatch instance to be drawn upon.</param>
        /// <param name="gameTime">The instance of GameTime.</param>
        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // The source row is offset by one frame height (y = height), and the column comes from
            // frame.
            spriteBatch.Draw(spriteSheet, drawPosition,
                 new Rectangle(frame * width, height, width, height),
                 Colour);
        }
    }
}
