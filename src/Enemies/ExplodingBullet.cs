/*
 * Moves an animated enemy projectile that explodes on contact with the player or level geometry,
 * and dies on leaving a fixed screen margin. Each update pushes the previous draw position into a
 * three-slot history, which customDraw renders as a fading trail behind the shot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace XBOX_Platforming_Test.Enemies
{
    public class ExplodingBullet : Entity
    {
        public Texture2D sprite;
        private Game1 game;

        private int frame;
        private float timer;
        private float energyTimer;
        private float deltaTime;

        /// <summary>
        /// Start above the visible area, so the trail shows nothing until real positions have
        /// shifted in.
        /// </summary>
        public Vector2 lastPos1 = new Vector2(0, -200);
        public Vector2 lastPos2 = new Vector2(0, -200);
        public Vector2 lastPos3 = new Vector2(0, -200);
        
        public ExplodingBullet(Game1 game)
            : base(game)
        {
            width = 32;
            height = 32;
            weight = 0;
            this.game = game;

            customLoadContent();
        }

        /// <summary>
        /// Virtual so a subclass can pick another texture; it runs from the constructor.
        /// </summary>
        public virtual void customLoadContent()
        {
            sprite = Game1.commonTextures.enemyShot2; 
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            if (other.Alive)
            {
                if (other is Player || other is Wall || other is BlockingVolume)
                {
                    // A ducking player is missed when the shot's bottom edge is at or above the
                    // player's Y + 80. Every other hit kills the shot and spawns an explosion.
                    if ((other is Player) && ((other as Player).ducking))
                        if ( Position.Y + BoundingBox.Height <= other.Position.Y + 80)
                            return;


                        Alive = false;
                        EntityFactory.getInstance().makeEnemy_Explosion(this);
                }
            }
        }

        public override void Update(GameTime gameTime)
        {
            if (Alive)
            {
                energyTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (energyTimer > 62f)
                {

                    energyTimer = 0;
                }

                deltaTime = (float)(gameTime.ElapsedGameTime.Milliseconds / 1000.0);

                // Oldest first, so each slot takes the value of the newer one before DrawPosition
                // is stored.
                lastPos3 = lastPos2;
                lastPos2 = lastPos1;
                lastPos1 = DrawPosition;

                // 1000 / 22 is integer division (45), so the three frames advance every 45+ ms.
                timer += gameTime.ElapsedGameTime.Milliseconds;

                // Animate
                if (timer > (1000 / 22))
                {
                    if (frame + 1 > 2)
                    {
                        frame = 0;
                    }
                    else
                    {
                        frame++;
                    }

                    timer = 0;
                }

                
                // Leaving these bounds, which extend past the screen on every side, kills the
                // shot.
                if (DrawPosition.X > 1536 || DrawPosition.X < -256 ||
                    DrawPosition.Y > 1104 || DrawPosition.Y < -512)
                {
                    Alive = false; 
                }

            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // The 32×32 cell is scaled to 48×48 and shifted by 8, which centres it on the 32-wide
            // box. The trail copies then fade with age at alpha 128, 64 and 16.
            spriteBatch.Draw(
                sprite,
                new Rectangle((int)drawPosition.X - 8, (int)DrawPosition.Y - 8, 48, 48),
                new Rectangle(
                    frame * 32,
                    0, 32, 32),
                new Color(160, 160, 160));

            //  Debris Trail
            spriteBatch.Draw(
                Game1.commonTextures.playerShotFX,
                new Rectangle((int)lastPos1.X - 4, (int)lastPos1.Y - 8, 48, 48),
                new Rectangle(
                    0,
                    0, 32, 32),
                new Color(128, 128, 128, 128));

            spriteBatch.Draw(
                Game1.commonTextures.playerShotFX,
                new Rectangle((int)lastPos2.X - 4, (int)lastPos2.Y - 8, 48, 48),
                new Rectangle(
                    0,
                    0, 32, 32),
                new Color(128, 128, 128, 64));

            spriteBatch.Draw(
                Game1.commonTextures.playerShotFX,
                new Rectangle((int)lastPos3.X - 4, (int)lastPos3.Y - 8, 48, 48),
                new Rectangle(
                    0,
                    0, 32, 32),
                new Color(128, 128, 128, 16));

            // A final faint glow is drawn at the current position, unscaled.
            spriteBatch.Draw(
                Game1.commonTextures.playerShotFX,
                new Rectangle((int)drawPosition.X, (int)drawPosition.Y, 32, 32),
                new Rectangle(
                    0,
                    0, 32, 32),
                new Color(255, 255, 255, 100));
        }
    }

}
