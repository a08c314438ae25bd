/*
 * A base enemy projectile: a weightless 32x32 Entity dealing BASE_DAMAGE. While alive it
 * periodically emits energy effects, records its last three draw positions as a trail, and dies
 * once it leaves a fixed band around the screen. Subclasses change the sprite through
 * customLoadContent, which the constructor calls after its own fields are set, and may override
 * Update and customDraw; the Artemis horizontal shot calls this Update first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Enemies
{
    public class EnemyBullet : Entity
    {
        public const int BASE_DAMAGE = 10;

        /// <summary>
        /// Milliseconds since the last pair of energy effects. At 16 ms per frame it reads 16, 32,
        /// 48, 64, so a pair spawns on every fourth frame before the reset.
        /// </summary>
        private float energyTimer;
        private float deltaTime;

        protected Game1 game;
        protected EnemyColour bulletColour;

        public int damage;
        public Texture2D sprite;

        // Trail positions.
        public Vector2 lastPos1 = new Vector2(0, -200);
        public Vector2 lastPos2 = new Vector2(0, -200);
        public Vector2 lastPos3 = new Vector2(0, -200);

        public bool makingSounds = true;

        public EnemyBullet(Game1 game, EnemyColour bulletColour) : base(game)
        {
            this.Alive = true;
            this.width = 32;
            this.height = 32;
            this.damage = BASE_DAMAGE;
            this.weight = 0;
            this.game = game;
            this.bulletColour = bulletColour;
            // Called last so an override already sees game and bulletColour set.
            customLoadContent();
        }

        public EnemyColour BulletColour
        {
            get { return bulletColour; }
            set { bulletColour = value; }
        }

        public virtual void customLoadContent()
        {
            sprite = Game1.commonTextures.enemyShot;
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
        }

        public override void Update(GameTime gameTime)
        {
            if (Alive)
            {
                energyTimer += gameTime.ElapsedGameTime.Milliseconds;

                if (energyTimer > 62)
                {
                    EntityFactory.getInstance().makeFX_bulletEnergy(this, Colour);
                    EntityFactory.getInstance().makeFX_bulletEnergy(this, Colour);
                    energyTimer = 0;
                }

                deltaTime = (float)(gameTime.ElapsedGameTime.Milliseconds / 1000.0);

                // The shift runs oldest first so each slot takes its neighbour's previous value.
                // lastPos1 then holds this frame's position. The slots start at (0, -200) until
                // three updates have filled them.
                lastPos3 = lastPos2;
                lastPos2 = lastPos1;
                lastPos1 = DrawPosition;

                // Dies once X leaves -256..1536 or Y leaves -320..1040.
                if (DrawPosition.X > 1536 || DrawPosition.X < -256 || DrawPosition.Y > 1040 || DrawPosition.Y < -320)
                {
                    Alive = false;
                }
            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // Draws the 40x40 main sprite 4 px up and left of the position. Then it draws the
            // three trail points at alpha 185, 115 and 55, oldest faintest, and finally a dark
            // overlay at alpha 160 on the current position.
            spriteBatch.Draw(sprite, new Rectangle((int)drawPosition.X - 4, (int)DrawPosition.Y - 4, 40, 40), Colour);
            spriteBatch.Draw(Game1.commonTextures.playerShotFX, new Rectangle((int)lastPos1.X - 4, (int)lastPos1.Y - 8, 48, 48),
                new Rectangle(0, 0, 32, 32), new Color(Colour.R, Colour.G, Colour.B, (byte)185));
            spriteBatch.Draw(Game1.commonTextures.playerShotFX, new Rectangle((int)lastPos2.X - 4, (int)lastPos2.Y - 8, 48, 48),
                new Rectangle(0, 0, 32, 32), new Color(Colour.R, Colour.G, Colour.B, (byte)115));
            spriteBatch.Draw(Game1.commonTextures.playerShotFX, new Rectangle((int)lastPos3.X - 4, (int)lastPos3.Y - 8, 48, 48),
                new Rectangle(0, 0, 32, 32), new Color(Colour.R, Colour.G, Colour.B, (byte)55));
            spriteBatch.Draw(Game1.commonTextures.playerShotFX, new Rectangle((int)drawPosition.X, (int)drawPosition.Y, 32, 32),
                new Rectangle(0, 0, 32, 32), new Color(0, 0, 0, 160));
        }
    }
}
