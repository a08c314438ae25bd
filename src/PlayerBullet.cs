/*
 * A player shot drawn as a tinted orb with a three-step fading trail. The constructor picks the
 * tint from the player colour. Update spawns energy effects on a timer, shifts recent positions
 * into lastPos1 to lastPos3, and kills the shot once it leaves a fixed box. customDraw renders the
 * orb, the trail from those saved positions, and a white core.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace XBOX_Platforming_Test
{
    public class PlayerBullet : Entity
    {
        public PlayerColour bulletColour;
        private float energyTimer = 0;
        private float deltaTime;
        /// <summary>
        /// Trail slots start at (0, -200) until enough updates have filled them.
        /// </summary>
        public Vector2 lastPos1 = new Vector2(0, -200);
        public Vector2 lastPos2 = new Vector2(0, -200);
        public Vector2 lastPos3 = new Vector2(0, -200);

        public PlayerBullet(Game1 game, PlayerColour bulletColour)
            : base(game)
        {
            Alive = true;
            weight = 0.0f;
            width = 48;
            height = 48;

            // Any colour other than red, blue or yellow gets a neutral grey tint.
            if (bulletColour == PlayerColour.Red)
            {
                Colour = new Color(192, 64, 64);
            }
            else if (bulletColour == PlayerColour.Blue)
            {
                Colour = new Color(64, 64, 192);
            }
            else if (bulletColour == PlayerColour.Yellow)
            {
                Colour = new Color(192, 192, 64);
            }
            else
            {
                Colour = new Color(128, 128, 128);
            }

            this.bulletColour = bulletColour;
        }

        public override void Update(GameTime gameTime)
        {
            if (Alive)
            {
                energyTimer += gameTime.ElapsedGameTime.Milliseconds;
                // Each time more than 62 ms have built up, two effects spawn and the timer resets
                // to 0, dropping any surplus.
                if (energyTimer > 62)
                {
                    EntityFactory.getInstance().makeFX_bulletEnergy(this, Colour);
                    EntityFactory.getInstance().makeFX_bulletEnergy(this, Colour);
                        energyTimer = 0;
                }

                deltaTime = gameTime.ElapsedGameTime.Milliseconds / 1000.0f;

                // Shifting oldest first lets each slot take its neighbour's value before that
                // value is overwritten. lastPos1 gets the position from before base.Update runs.
                lastPos3 = lastPos2;
                lastPos2 = lastPos1;
                lastPos1 = DrawPosition;

                // Leaving X -640 to 1920 or Y -1000 to 1720 marks the shot dead. The effects and
                // trail then stop updating, but base.Update still runs.
                if ((DrawPosition.X > 1920f) || (DrawPosition.X < -640f)
                    || (DrawPosition.Y > 1720f) || (DrawPosition.Y < -1000f))
                {
                    Alive = false;
                }
            }
            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Game1.commonTextures.playerShot, new Rectangle((int)drawPosition.X, (int)drawPosition.Y,
                40, 40), new Rectangle(0, 0, 32, 32), Colour);

            

            // Trail images are 48 square and offset by -4, with alpha 185, 115 and 55 from newest
            // to oldest. That puts their centre at +20, the same as the 40-pixel orb and the
            // 32-pixel core drawn from +4.
            spriteBatch.Draw(Game1.commonTextures.playerShotFX, new Rectangle((int)lastPos1.X - 4, (int)lastPos1.Y - 4,
                48, 48), new Rectangle(0, 0, 32, 32), new Color((int)(this.Colour.R), (int)(this.Colour.G), (int)(this.Colour.B), 185));
            
            spriteBatch.Draw(Game1.commonTextures.playerShotFX, new Rectangle((int)lastPos2.X -4 , (int)lastPos2.Y - 4,
                48, 48), new Rectangle(0, 0, 32, 32), new Color((int)(this.Colour.R), (int)(this.Colour.G), (int)(this.Colour.B), 115));
            spriteBatch.Draw(Game1.commonTextures.playerShotFX, new Rectangle((int)lastPos3.X- 4, (int)lastPos3.Y - 4,
                48, 48), new Rectangle(0, 0, 32, 32), new Color((int)(this.Colour.R), (int)(this.Colour.G), (int)(this.Colour.B), 55));

            spriteBatch.Draw(Game1.commonTextures.playerShotFX, new Rectangle((int)drawPosition.X + 4, (int)drawPosition.Y + 4,
                32, 32), new Rectangle(0, 0, 32, 32), new Color(255,255,255, 192));
        }
    }
}
