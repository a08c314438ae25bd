/*
 * A flying enemy that ignores walls and has no weight. While it is active it bobs up and down,
 * rocks its sprite, steers toward the player along X, and fires every five seconds. Update only
 * acts while the game is Playing. Defeated enemies hand off to the base defeated logic. Enemies
 * whose draw position is far outside the view only run the base update, so their timers and
 * steering pause.
 */
namespace XBOX_Platforming_Test.Enemies
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class E_Filler : Enemy
    {
        private const int YVEL_MAX = 80;
        private const int YVEL_MIN = -80;
        private const int XVEL_MAX = 320;
        private const int XVEL_MIN = -320;
        private const int MAX_FRAME = 5;
        private float shotTimer;
        private float animTimer;
        private float rotAngle;
        private bool goingDown = true;
        private bool forward = true;

        public E_Filler(Game1 game, EnemyColour colour, EnemyType type) : base(game, colour, type)
        {
            this.width = 40;
            this.height = 67;
            this.health = 25;
            this.damage = 15;
            this.weight = 0f;
            this.defeatedWeight = 1f;
            // The enemy starts at the downward limit with goingDown set. Its first bob step (80 +
            // 2 > 80) clamps the speed and turns it upward.
            base.velocity.Y = YVEL_MAX;
            this.ignoreWalls = true;
        }

        public override void blackLoadContent()
        {
            base.spriteSheet = base.game.levelContent.Load<Texture2D>(@"Sprites\Enemies\b_floater");
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            if (base.State == EnemyState.Defeated)
            {
                // Defeated sprite is the frame at x 576 (column 6 of 96-pixel cells), drawn
                // unrotated.
                spriteBatch.Draw(base.spriteSheet, new Rectangle(((int) this.drawPosition.X) - 28, ((int) this.drawPosition.Y) + 4, 96, 96), new Rectangle(576, 0, 96, 96), base.Colour);
            }
            else
            {
                // Origin (48,48) is the cell centre, so rotAngle tilts the sprite about its
                // middle; the +22/+44 offsets shift that centre onto the hitbox.
                spriteBatch.Draw(base.spriteSheet, new Rectangle((((int) this.drawPosition.X) + 22) + base.damageOffset, ((int) this.drawPosition.Y) + 44, 96, 96), new Rectangle(this.frame * 96, 0, 96, 96), base.Colour, this.rotAngle, new Vector2(48f, 48f), SpriteEffects.None, 0f);
            }
        }

        public override void customLoadContent()
        {
            base.spriteSheet = base.game.levelContent.Load<Texture2D>(@"Sprites\Enemies\e_floater");
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            base.onCollision(other, displacement);
        }

        public override void Update(GameTime gameTime)
        {
            // Outside the Playing state the enemy is frozen, including base.Update.
            if (base.game.GameState != GameState.Playing)
            {
                return;
            }
            if (base.Alive)
            {
                if (base.State == EnemyState.Defeated)
                {
                    base.Update(gameTime);
                    base.defeatedUpdate(gameTime);
                }
                else if ((((this.DrawPosition.X < 1536f) && (this.DrawPosition.X >= -256f)) && (this.DrawPosition.Y <= 2000f)) && (this.DrawPosition.Y >= -2000f))
                {
                    // This branch runs only while DrawPosition lies within X -256 to 1536 and Y
                    // -2000 to 2000. Outside that window only base.Update runs, so bobbing,
                    // steering and the shot timer all pause.
                    this.shotTimer += gameTime.ElapsedGameTime.Milliseconds;
                    // Vertical speed ramps by 2 per update between -80 and 80, reversing at each
                    // limit. Going from +80 to -80 takes 80 updates, so one full bob takes about
                    // 160 updates.
                    if (this.goingDown)
                    {
                        if ((base.velocity.Y + 2f) > YVEL_MAX)
                        {
                            base.velocity.Y = YVEL_MAX;
                            this.goingDown = false;
                        }
                        else
                        {
                            base.velocity.Y += 2f;
                        }
                    }
                    else if ((base.velocity.Y - 2f) < YVEL_MIN)
                    {
                        base.velocity.Y = YVEL_MIN;
                        this.goingDown = true;
                    }
                    else
                    {
                        base.velocity.Y -= 2f;
                    }
                    this.animTimer += gameTime.ElapsedGameTime.Milliseconds;
                    // A ping-pong animation through frames 0 to 4, stepping every 45 ms or more.
                    // The end frames are held for two steps: 0,1,2,3,4,4,3,2,1,0,0,1.
                    if (this.animTimer > 45f)
                    {
                        if (this.forward)
                        {
                            if ((this.frame + 1) > 4)
                            {
                                this.frame = 4;
                                this.forward = false;
                            }
                            else
                            {
                                this.frame++;
                            }
                        }
                        else if ((this.frame - 1) < 0)
                        {
                            this.frame = 0;
                            this.forward = true;
                        }
                        else
                        {
                            this.frame--;
                        }
                        this.animTimer = 0f;
                    }
                    // Tilt eases by 0.05 per update toward about +0.5 when facing right and -0.5
                    // when facing left. It takes roughly ten updates to swing to one side.
                    if (!base.Right)
                    {
                        if (this.rotAngle > -0.5)
                        {
                            this.rotAngle -= 0.05f;
                        }
                    }
                    else if (0.5 > this.rotAngle)
                    {
                        this.rotAngle += 0.05f;
                    }
                    // Facing changes only when the player is more than 64 pixels past either edge
                    // (right edge = Position.X + width). This dead zone keeps the enemy from
                    // flipping back and forth when the player is near.
                    if (Game1.Player.Position.X > (this.Position.X + 64f) + this.width)
                    {
                        if (!base.Right)
                        {
                            base.Right = true;
                        }
                    }
                    else if ((Game1.Player.Position.X < (this.Position.X - 64f)) && base.Right)
                    {
                        base.Right = false;
                    }
                    // Horizontal speed builds by 12 per update in the facing direction and is
                    // clamped to ±320. Going from -320 to +320 takes about 54 updates, so turns
                    // swing wide.
                    if (base.Right)
                    {
                        base.velocity.X += 12f;
                    }
                    else
                    {
                        base.velocity.X -= 12f;
                    }
                    if (base.velocity.X > XVEL_MAX)
                    {
                        base.velocity.X = XVEL_MAX;
                    }
                    else if (base.velocity.X < XVEL_MIN)
                    {
                        base.velocity.X = XVEL_MIN;
                    }
                    // After more than 5000 ms of active time, shotVector is set to the base aim
                    // direction times 512. A bullet is then requested from the enemy's centre;
                    // with width 40 and height 67, integer division gives an offset of (20, 33).
                    if (this.shotTimer > 5000f)
                    {
                        base.shotVector = base.getShotVector();
                        base.shotVector = base.shotVector * 512f;
                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(this.Position.X + (this.width / 2), this.Position.Y + (this.height / 2)), this);
                        this.shotTimer = 0f;
                    }
                    base.Update(gameTime);
                }
                else
                {
                    // Off-view enemies still run the base update, but their own movement logic is
                    // skipped.
                    base.Update(gameTime);
                }
            }
        }
    }
}
