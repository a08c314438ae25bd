namespace XBOX_Platforming_Test.Enemies
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// Flying enemy that bobs vertically, tilts toward its heading, chases the player horizontally
    /// and fires every five seconds while near the screen.
    /// </summary>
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
            this.height = 0x43;
            this.health = 25;
            this.damage = 15;
            this.weight = 0f;
            this.defeatedWeight = 1f;
            // Starts at the full downward bob speed, so the first update flips goingDown and
            // begins rising.
            base.velocity.Y = 80f;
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
                // Defeated sprite is the frame at x 0x240 (column 6 of 96-pixel cells), drawn
                // unrotated.
                spriteBatch.Draw(base.spriteSheet, new Rectangle(((int) this.drawPosition.X) - 0x1c, ((int) this.drawPosition.Y) + 4, 0x60, 0x60), new Rectangle(0x240, 0, 0x60, 0x60), base.Colour);
            }
            else
            {
                // Origin (48,48) is the cell centre, so rotAngle tilts the sprite about its
                // middle; the +0x16/+0x2c offsets shift that centre onto the hitbox.
                spriteBatch.Draw(base.spriteSheet, new Rectangle((((int) this.drawPosition.X) + 0x16) + base.damageOffset, ((int) this.drawPosition.Y) + 0x2c, 0x60, 0x60), new Rectangle(this.frame * 0x60, 0, 0x60, 0x60), base.Colour, this.rotAngle, new Vector2(48f, 48f), SpriteEffects.None, 0f);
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
                    this.shotTimer += gameTime.ElapsedGameTime.Milliseconds;
                    // Velocity ramps by 2 per frame between -80 and 80, giving a bounce of 80
                    // frames per half cycle at a fixed frame rate, independent of elapsed time.
                    if (this.goingDown)
                    {
                        if ((base.velocity.Y + 2f) > 80f)
                        {
                            base.velocity.Y = 80f;
                            this.goingDown = false;
                        }
                        else
                        {
                            base.velocity.Y += 2f;
                        }
                    }
                    else if ((base.velocity.Y - 2f) < -80f)
                    {
                        base.velocity.Y = -80f;
                        this.goingDown = true;
                    }
                    else
                    {
                        base.velocity.Y -= 2f;
                    }
                    this.animTimer += gameTime.ElapsedGameTime.Milliseconds;
                    // Frames ping-pong 0..4 every 45 ms; MAX_FRAME is not used here.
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
                    // Tilt eases by 0.05 rad per frame toward ±0.5; it may overshoot by up to one
                    // step because the check happens before the add.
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
                    // A 64-pixel dead zone on each side keeps the enemy from flipping direction
                    // every frame while roughly above the player.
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
                    // Constant 12 per frame acceleration toward the facing side, clamped to ±320
                    // below, so reversing from full speed takes about 54 frames.
                    if (base.Right)
                    {
                        base.velocity.X += 12f;
                    }
                    else
                    {
                        base.velocity.X -= 12f;
                    }
                    if (base.velocity.X > 320f)
                    {
                        base.velocity.X = 320f;
                    }
                    else if (base.velocity.X < -320f)
                    {
                        base.velocity.X = -320f;
                    }
                    if (this.shotTimer > 5000f)
                    {
                        // Shot direction is scaled to 512 and left in shotVector; the bullet
                        // spawns at the enemy's centre.
                        base.shotVector = base.getShotVector();
                        base.shotVector = (Vector2) (base.shotVector * 512f);
                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(this.Position.X + (this.width / 2), this.Position.Y + (this.height / 2)), this);
                        this.shotTimer = 0f;
                    }
                    base.Update(gameTime);
                }
                else
                {
                    base.Update(gameTime);
                }
            }
        }
    }
}
