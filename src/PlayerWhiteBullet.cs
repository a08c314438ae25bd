/*
 * A large white player shot. Each frame it is placed at the player's position plus
 * player.adjVector, with an offset chosen by aim (up, down, right or left). It moves with its own
 * storedVelocity only while player.blowBack is set. It records its last three draw positions for a
 * fading trail, which customDraw shows once otherTimer has run out, and it dies when it leaves the
 * 1280×720 screen by more than a margin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Bosses;

namespace XBOX_Platforming_Test
{
    public class PlayerWhiteBullet : Entity
    {
        private Player player;
        public Vector2 storedVelocity;

        public PlayerWhiteBullet(Game1 game)
            : base(game)
        {
            Alive = true;
            weight = 0.0f;
            width = 80;
            height = 80;
            player = Game1.Player;
            Colour = Color.White;
        }

        private float energyTimer = 0;
        private float deltaTime;
        public float otherTimer = 100;

        /// <summary>
        /// The trail slots start at (0, -200), above the top of the screen.
        /// </summary>
        public Vector2 lastPos1 = new Vector2(0, -200);
        public Vector2 lastPos2 = new Vector2(0, -200);
        public Vector2 lastPos3 = new Vector2(0, -200);

        public override void Update(GameTime gameTime)
        {
            if (!Alive)
            {
                return;
            }

            //Determine how long this existed
            energyTimer += gameTime.ElapsedGameTime.Milliseconds;
            // otherTimer counts down from 100 ms; until it reaches zero, customDraw draws only the
            // shot itself and no trail.
            if (otherTimer > 0)
            {
                otherTimer -= gameTime.ElapsedGameTime.Milliseconds;
            }
            // 1000 / 16 is integer division, so energyTimer wraps to 0 once it passes 62 ms.
            if (energyTimer > (1000 / 16))
            {
                energyTimer = 0;
            }

            //Calc the proper deltatIme
            deltaTime = (float)(gameTime.ElapsedGameTime.Milliseconds / 1000d);

            //Update trail vectors
            lastPos3 = lastPos2;
            // The shift runs oldest first (lastPos3 took lastPos2 just above), so each slot passes
            // its value on before it is overwritten. lastPos1 gets the draw position from the
            // previous frame, since base.Update has not run yet.
            lastPos2 = lastPos1;
            lastPos1 = DrawPosition;

            // During blowBack the shot keeps storedVelocity instead of following the player; the
            // other branches set only Position and leave Velocity as it was.
            if (player.blowBack)
            {
                Velocity = storedVelocity;
            }
            //Up shot
            else if (player.yDir == YDir.Up)
            {
                Position = new Vector2(player.Position.X + player.adjVector.X - 20, player.Position.Y + player.adjVector.Y - 56);
            }
            //Down Shot
            else if (player.yDir == YDir.Down)
            {
                Position = new Vector2(player.Position.X + player.adjVector.X - 20, player.Position.Y + player.adjVector.Y);
            }
            //Right shot
            else if (player.Right)
            {
                Position = new Vector2(player.Position.X + player.adjVector.X, player.Position.Y + player.adjVector.Y - 20);
            }
            //L shot
            else
            {
                Position = new Vector2(player.Position.X + player.adjVector.X - 48, player.Position.Y + player.adjVector.Y - 20);
            }

            base.Update(gameTime);

            //Kill off if offscene
            if (Alive)
            {
                // The allowed area extends past the 1280×720 screen: x from -128 to 1400 and y
                // from -128 to 848.
                if (DrawPosition.X > 1280 + 120 || DrawPosition.X < 0 - 128 || DrawPosition.Y > 720 + 128 || DrawPosition.Y < -128)
                {
                    Alive = false;
                }
            }
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // The 32×32 source is stretched to a square of width+32 (112 px) and shifted 16 up and
            // left, overhanging the 80×80 box on each side. The trail copies use alpha 185, 115
            // and 55 from newest to oldest, and a half-transparent white layer then goes over the
            // current position.
            spriteBatch.Draw(Game1.commonTextures.playerShot, new Rectangle((int)drawPosition.X - 16, (int)drawPosition.Y - 16, width + 32, height + 32), new Rectangle(0, 0, 32, 32), Colour);
            if (otherTimer <= 0)
            {
                spriteBatch.Draw(Game1.commonTextures.playerShotFX, new Rectangle((int)lastPos1.X - 16, (int)lastPos1.Y - 16, width + 32, height + 32), new Rectangle(0, 0, 32, 32), new Color(Colour.R, Colour.G, Colour.B, (byte)185));
                spriteBatch.Draw(Game1.commonTextures.playerShotFX, new Rectangle((int)lastPos2.X - 16, (int)lastPos2.Y - 16, width + 32, height + 32), new Rectangle(0, 0, 32, 32), new Color(Colour.R, Colour.G, Colour.B, (byte)115));
                spriteBatch.Draw(Game1.commonTextures.playerShotFX, new Rectangle((int)lastPos3.X - 16, (int)lastPos3.Y - 16, width + 32, height + 32), new Rectangle(0, 0, 32, 32), new Color(Colour.R, Colour.G, Colour.B, (byte)55));
                spriteBatch.Draw(Game1.commonTextures.playerShotFX, new Rectangle((int)drawPosition.X - 16, (int)drawPosition.Y - 16, width + 32, height + 32), new Rectangle(0, 0, 32, 32), new Color(255, 255, 255, 128));
            }
        }
    }
}
