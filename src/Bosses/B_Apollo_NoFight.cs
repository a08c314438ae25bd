/*
 * Runs a boss encounter that ends without combat. Until the boss's conversation has been spoken,
 * Update only defers to the base class. After that it clears game.Boss, waits 750 ms, then fades a
 * shared black Decoration to full opacity with the player frozen. It then hides the boss, moves it
 * off-screen and fades the overlay back out. fadeTimer and fadeAlpha carry the sequence across
 * frames, and fadeToBlack selects which half runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Bosses
{
    public class B_Apollo_NoFight : Boss
    {
        private Decoration fade;
        /// <summary>
        /// Milliseconds counted before a fade half may run; the fades only advance once it reaches
        /// 750.
        /// </summary>
        private float fadeTimer;
        public byte fadeAlpha;
        public bool fadeToBlack = true;

        public B_Apollo_NoFight(Game1 game, EnemyColour colour, Decoration fade)
            :base(game, colour)
        {
            width = 24;
            height = 152;
            weight = 1;


            enemyColour = EnemyColour.Red;
            health = 140;
            maxHealth = health;
            damage = 10;
            beginConvoKey = "1BWF000";
            endConvoKey = "1BWF000";

            this.fade = fade;
        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load <Texture2D>("Sprites\\Bosses\\Apollo");
        }

        public override void Update(GameTime gameTime)
        {
            if (game.GameState != GameState.Playing)
            {
                base.Update(gameTime);
                return;
            }

            // A dead boss returns before base.Update, so nothing further runs for it.
            if (!Alive) return;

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

            // Cleared on the first update after the conversation, before the 750 ms delay begins.
            if (game.Boss != null)
            {
                game.Boss = null; 
            }

            if (fadeTimer < 750)
            {
                fadeTimer += gameTime.ElapsedGameTime.Milliseconds;
                base.Update(gameTime);
                return;
            }

            if (fadeToBlack == true)
            {
                game.FreezePlayer = true;
 
                // The sum is tested as an int before adding, so the byte cannot wrap past 255. At
                // 7 per update the fade in takes 37 updates: 36 × 7 = 252, then the next step is
                // clamped to 255.
                if (fadeAlpha + 7 >= 255)
                {
                    fadeAlpha = 255;
                    // Resetting to 250 rather than 0 makes the 750 ms gate above hold the full
                    // black for about 500 ms before the fade out starts.
                    fadeTimer = 250;
                    fadeToBlack = false;
                }
                else
                {
                    fadeAlpha += 7;
                }

                fade.Colour = new Color(
                                0,
                                0,
                                0,
                                (int)fadeAlpha);

                fade.targetColour = new Color(
                                0,
                                0,
                                0,
                                (int)fadeAlpha);
            }
            else
            {
                // With the screen black, the boss turns fully transparent and is teleported to
                // (640, -256); both repeat on every update of the fade out.
                Colour = new Color(
                    (int)Colour.R,
                    (int)Colour.G,
                    (int)Colour.B,
                    0);
                Teleport(new Vector2(640, -256));
                // The test uses the opacity before this update's step. From 255 the freeze lifts
                // on the 14th fade-out update, when opacity has dropped to 125.
                if (fadeAlpha >= 128)
                {
                    game.FreezePlayer = true;
                }
                else
                {
                    game.FreezePlayer = false;
                }

                // The same int check stops the byte wrapping below zero; from 255 the 26th step
                // takes 5 to 0.
                if (fadeAlpha - 10 <= 0)
                {
                    fadeAlpha = 0;
                }
                else
                {
                    fadeAlpha -= 10;
                }

                fade.Colour = new Color(
                                0,
                                0,
                                0,
                                (int)fadeAlpha);

                fade.targetColour = new Color(
                                0,
                                0,
                                0,
                                (int)fadeAlpha);
            }

            base.Update(gameTime); 
        }


        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // Draws a 140×160 cell chosen by frame (column) and yOffset (row). The -58 offset
            // centres it on the 24-wide body, since (140 - 24) / 2 = 58. The -8 offset lines its
            // bottom up with the 152-high box, since 152 + 8 = 160.
            spriteBatch.Draw(
                spriteSheet,
                new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8, 140, 160),
                new Rectangle(
                    frame * 140,
                    yOffset * 160,
                    140,
                    160),
                Colour);
        }
    }
}
