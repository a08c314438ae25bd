/*
 * Base behaviour for colour-coded enemies: construction sets a tint from the enemy colour,
 * collision handling covers walls, slopes, player bullets and colour draining, and Update drives
 * the hit shudder and the special-type abilities. Special types (anything but Normal and Black)
 * depend on a Helper: about every 83 ms Update moves the helper next to the enemy and calls
 * specialUpdate. specialUpdate asks the helper whether it touches the enemy's colour and then
 * cloaks, doubles power, regenerates or shields. A defeated enemy stays in play until players
 * drain its colour. Subclasses call defeatedUpdate for that, and its check removes the enemy once
 * all three channels are at or below 128.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Enemies
{
    public class Enemy : Entity
    {
        /// <summary>
        /// Contact damage; subclasses override it in their constructors, as the fire jet sets 25.
        /// </summary>
        public int damage = 10;
        /// <summary>
        /// Cap for regeneration healing. It is also the damage a white bullet deals to an enemy
        /// that is neither shielded nor black.
        /// </summary>
        private const int MAX_REGENABLE_HEALTH = 50;

        /// <summary>
        /// A hit starts a shudder of this many milliseconds, during which damageOffset flips
        /// between plus and minus SHUDDER_AMNT_PIXELS every update.
        /// </summary>
        private const int SHUDDER_TIME_MILSEC = 90;
        private const int SHUDDER_AMNT_PIXELS = 8;

        /// <summary>
        /// Direction of the shield pulse: true while overlayGlow rises toward 192, false while it
        /// falls toward 128.
        /// </summary>
        private bool glowIn;
        /// <summary>
        /// Alpha shared by the shield overlay in drawFX and the cloak fade in specialUpdate.
        /// </summary>
        private byte overlayGlow = 64;

        private Texture2D fxOverlay;

        /// <summary>
        /// Side length of the square effect overlay. While it still holds its initial 33, drawFX
        /// replaces it on the first call with the larger of height and width plus 64.
        /// </summary>
        private int overlayHW = (33);

        private EnemyState state = EnemyState.Idle;
        private float smokeTimer;

        protected byte drawAlpha;

        protected Game1 game;

        /// <summary>
        /// When true, wall and slope collisions are skipped unless the enemy is defeated and
        /// falling.
        /// </summary>
        protected bool ignoreWalls;

        protected int frame;
        /// <summary>
        /// Milliseconds accumulated by subclasses for their own timing; this class never reads or
        /// resets it.
        /// </summary>
        protected float updateTimer;
        /// <summary>
        /// Milliseconds since the last special-type tick; it resets to 0 each time it exceeds 83.
        /// </summary>
        protected float specialTimer;

        protected Texture2D spriteSheet;

        public int health;
        public float defeatedWeight;
        /// <summary>
        /// Set when the enemy is defeated by a bullet, and cleared when it lands on a wall or
        /// slope. While it is set, defeatedUpdate emits smoke.
        /// </summary>
        public bool Falling;
        public Vector2 shotVector;

        protected bool Right = true;

        protected EnemyColour enemyColour;
        private EnemyType type;
        private Z_EnemyHelper helper;
        /// <summary>
        /// Result of the last helper colour check, refreshed each special tick.
        /// </summary>
        private bool isTouchingColour;
        /// <summary>
        /// Direction of the cloak flicker: true while overlayGlow climbs back to 24, false while it
        /// sinks to 8.
        /// </summary>
        private bool overlayGlowIn;
        /// <summary>
        /// Marks that the cloak already started its fade from 180. It is cleared when the helper
        /// stops touching the colour, so the next contact restarts the fade.
        /// </summary>
        private bool overlayTriggered;
        /// <summary>
        /// Counts qualifying regen ticks, so that healing happens on every second one.
        /// </summary>
        private int regenTimer;
        /// <summary>
        /// Set while a shielded enemy touches its colour. Normal bullets then make a weak impact,
        /// and white bullets deal only 15.
        /// </summary>
        private bool invulnerable;
        private bool doublePower;

        /// <summary>
        /// Remaining shudder time in milliseconds.
        /// </summary>
        protected float damageTimer;
        /// <summary>
        /// Horizontal shudder offset in pixels, either 0 or plus or minus SHUDDER_AMNT_PIXELS.
        /// </summary>
        protected int damageOffset;

        public Enemy(Game1 game, EnemyColour colour, EnemyType type)
            : base(game)
        {
            this.game = game;
            this.enemyColour = colour;
            this.type = type;
            // Each enemy loads the shared shield effect texture through the level's content
            // manager.
            this.fxOverlay = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\fx_shield");

            // Red, blue and yellow get a matching tint. Black colour gets a white tint and forces
            // the type to Black, and any other colour gets grey.
            if (colour == EnemyColour.Red)
                Colour = new Color(219, 51, 51);
            else if (colour == EnemyColour.Blue)
                Colour = new Color(62, 80, 223);
            else if (colour == EnemyColour.Yellow)
                Colour = new Color(238, 231, 17);
            else if (colour == EnemyColour.Black)
            {
                Colour = new Color(255, 255, 255);
                if (type != EnemyType.Black)
                    this.type = EnemyType.Black;
            }
            else
                this.colour = new Color(128, 128, 128);

            // The reverse rule: a Black type forces the colour to Black, so black colour and black
            // type always end up paired.
            if (type == EnemyType.Black)
            {
                Colour = new Color(255, 255, 255);
                if (colour != EnemyColour.Black)
                    this.EnemyColour = EnemyColour.Black;
            }
            // Virtual content hooks called from the base constructor run before the subclass
            // constructor body. Fields that subclass sets in its constructor body, such as the
            // fire jet's spriteSheet, are not yet assigned inside these hooks.
            if (this.EnemyColour == EnemyColour.Black || this.type == EnemyType.Black)
                blackLoadContent();
            else
                customLoadContent();

        }

        public EnemyColour EnemyColour
        {
            get { return enemyColour; }
            set { enemyColour = value; }
        }

        public EnemyState State
        {
            get { return state; }
            set { state = value; }
        }
        public EnemyType Type
        {
            get { return type; }
            set { type = value; }
        }
        public Z_EnemyHelper Helper
        {
            get { return helper; }
            set { helper = value; }
        }
        public bool DoublePower
        {
            get { return doublePower; }
        }

        public virtual void customLoadContent() { }

        public virtual void blackLoadContent() { }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            // Because && binds tighter than ||, this branch takes non-sloped walls and any
            // BlockingVolume. It ends with a return, so these contacts never reach the bullet
            // handling below.
            if (other is Wall && !(other is SlopedFloor) || other is BlockingVolume)
            {
                if ((State == EnemyState.Defeated && Falling) || ignoreWalls == false)
                {
                    // A pass-through wall only blocks an enemy that is moving down with its bottom
                    // less than 12 px below the wall's top, so enemies can rise through it from
                    // underneath.
                    if (other is PassThruWall)
                    {
                        if (!(Position.Y + height < other.Position.Y + 12 && velocity.Y > 0))
                            return;
                    }
                    // A passable powered beam sets weight to 1 and skips the push-out, so the
                    // enemy falls through it.
                    if (other is PoweredBeam && ((PoweredBeam)other).passable)
                    {
                        weight = 1.0f;
                        return;
                    }
                    Move(displacement);
                    if (displacement.Y != 0)
                    {
                        // The landing effect depends on fall speed. Above 1200 it makes a dust
                        // cloud, plus the impact sound if the enemy is not defeated. Above 200 it
                        // plays only the sound, and a thwomp plays it only while its bounces count
                        // is 0.
                        if (velocity.Y > 1200)
                        {
                            EntityFactory.getInstance().makeFX_dustCloud(this, 128);
                            if (State != EnemyState.Defeated)
                            {
                                Game1.commonTextures.sfx_whiteImpact.Play(1f * (game.sfxVolume * .10f), 0f, 0);
                            }
                        }
                        else if (velocity.Y > 200)
                        {
                            if (this is E_Thwomp && (this as E_Thwomp).bounces == 0)
                                Game1.commonTextures.sfx_whiteImpact.Play(1f * (game.sfxVolume * .10f), 0f, 0);
                            else if (!(this is E_Thwomp))
                                Game1.commonTextures.sfx_whiteImpact.Play(1f * (game.sfxVolume * .10f), 0f, 0);

                        }
                        velocity.Y = 0;
                        // A defeated enemy that was falling lands here: it stops falling, throws
                        // three debris effects, stops horizontally and plays the impact sound.
                        if (State == EnemyState.Defeated && Falling)
                        {
                            Falling = false;
                            EntityFactory.getInstance().makeFX_debris(this);
                            EntityFactory.getInstance().makeFX_debris(this);
                            EntityFactory.getInstance().makeFX_debris(this);
                            velocity.X = 0;
                            Game1.commonTextures.sfx_whiteImpact.Play(1f * (game.sfxVolume * .10f), 0f, 0);
                        }
                    }
                }
                return;
            }
            else if (other is SlopedFloor)
            {
                if ((State == EnemyState.Defeated && Falling) || ignoreWalls == false)
                {
                    // Worked case: a positive slope at X 100 and Y 300, 200 wide and 100 high with
                    // slopeRatio 0.5, and an enemy at X 130 that is 40 wide. Then
                    // distancethroughSlope = 170 - 100 = 70 and corYPos = 400 - 35 = 365. A bottom
                    // at 370 is moved up 5 px. A bottom at 360 also passes the 8 px tolerance and
                    // is moved down 5 px, which keeps walkers stuck to the slope.
                    SlopedFloor floor = (SlopedFloor)other;
                    //Calc the Y position of the entity, using this formula:
                    //For postive Slopes:
                    //Ypos = maxYOfEntity - ((currentXPos - minXOfSlope) * ratio) //ratio = slopePosMaxHeight/slopeWidthTotal
                    float ypos = Position.Y + height; //The position of the bottom of our entity
                    float slopeYpos = floor.Position.Y + floor.BoundingBox.Height; //The slopes current ypos
                    float distancethroughSlope;
                    // A positive slope measures from its left edge using the enemy's right side,
                    // and a negative slope measures from its right edge using the enemy's left
                    // side.
                    if (floor.Positive)
                        distancethroughSlope = (Position.X + width) - floor.Position.X;
                    else
                        distancethroughSlope = (floor.Position.X + floor.BoundingBox.Width) - Position.X;
                    float corYPos = slopeYpos - (distancethroughSlope * floor.slopeRatio);
                    // Past the slope's width the enemy is off the slope, so no adjustment is made.
                    if (distancethroughSlope <= floor.BoundingBox.Width && ypos > corYPos - 8)
                    {
                        float amountToadjust = ypos - corYPos;
                        Move(new Vector2(0, -amountToadjust));
                        velocity.Y = 0;
                        if (State == EnemyState.Defeated && Falling)
                        {
                            Falling = false;
                            // Unlike the flat-wall landing, a slope landing also sets weight and
                            // the whole velocity to zero, so the defeated body does not slide down
                            // the slope.
                            weight = 0;
                            EntityFactory.getInstance().makeFX_debris(this);
                            EntityFactory.getInstance().makeFX_debris(this);
                            EntityFactory.getInstance().makeFX_debris(this);
                            velocity = Vector2.Zero;
                            Game1.commonTextures.sfx_whiteImpact.Play(1f * (game.sfxVolume * .10f), 0f, 0);
                        }
                    }
                }
            }

            //Bullet Hit!
            if (other.Alive)
            {
                // Bullets only hurt enemies that are not defeated. Defeated enemies instead
                // respond to colour draining in the else branch.
                if (State != EnemyState.Defeated)
                {
                    if (other is PlayerBullet)
                    {
                        PlayerBullet bullet = (PlayerBullet)other;
                        // A normal bullet deals 10 unless the enemy is shielded or black, which
                        // only produces a weak impact. The kill test uses <=, so at 50 health the
                        // fifth hit defeats the enemy.
                        if (!invulnerable && this.EnemyColour != EnemyColour.Black)
                        {
                            // On defeat: health is set to 0, the body gets defeatedWeight and full
                            // alpha, the kill is counted, falling starts, an explosion plays and
                            // any helper is removed.
                            if (health - 10 <= 0)
                            {
                                health = 0;
                                velocity.Y = 0;
                                weight = defeatedWeight;
                                colour = new Color(colour.R, colour.G, colour.B, (byte)255);
                                State = EnemyState.Defeated;
                                game.EnemiesKilled += 1;
                                Falling = true;
                                EntityFactory.getInstance().makeFX_explosion(this);
                                if (Helper != null)
                                    Helper.Alive = false;
                            }
                            else
                            {
                                Game1.commonTextures.sfx_enemyHurt.Play(1f * (game.sfxVolume * .10f), 0f, 0);
                                health -= 10;
                                damageTimer = SHUDDER_TIME_MILSEC;
                            }
                            EntityFactory.getInstance().makeFX_playerBulletImpact(bullet);
                        }
                        else
                            EntityFactory.getInstance().makeFX_playerBulletWeakImpact(bullet);
                        // The bullet counts as a hit and is consumed even when it does no damage.
                        game.ShotsHit += 1;
                        other.Alive = false;
                    }

                    if (other is PlayerWhiteBullet)
                    {
                        PlayerWhiteBullet bullet = (PlayerWhiteBullet)other;

                        // Any white bullet contact with a living enemy sets the player's blow-back
                        // flag, whatever the damage outcome.
                        Game1.Player.blowBack = true;

                        if (!invulnerable && this.EnemyColour != EnemyColour.Black)
                        {
                            // An enemy that is neither shielded nor black takes 50, so at 50
                            // health or less one white shot defeats it.
                            if (health - 50 <= 0)
                            {
                                health = 0;
                                velocity.Y = 0;
                                weight = defeatedWeight;
                                colour = new Color(colour.R, colour.G, colour.B, (byte)255);
                                State = EnemyState.Defeated;
                                game.EnemiesKilled += 1;
                                Falling = true;
                                EntityFactory.getInstance().makeFX_explosion(this);
                                if (Helper != null)
                                    Helper.Alive = false;
                            }
                            else
                            {
                                Game1.commonTextures.sfx_enemyHurt.Play(1f * (game.sfxVolume * .10f), 0f, 0);
                                health -= MAX_REGENABLE_HEALTH;
                                damageTimer = SHUDDER_TIME_MILSEC;
                            }
                        }
                        else
                        {
                            // A shielded enemy takes only 15 per white shot. The shield check
                            // comes before the black check, so it decides the damage when both
                            // apply.
                            if (invulnerable)
                            {
                                if (health - 15 <= 0)
                                {
                                    health = 0;
                                    velocity.Y = 0;
                                    weight = defeatedWeight;
                                    colour = new Color(colour.R, colour.G, colour.B, (byte)255);
                                    State = EnemyState.Defeated;
                                    game.EnemiesKilled += 1;
                                    Falling = true;
                                    EntityFactory.getInstance().makeFX_explosion(this);
                                    if (Helper != null)
                                        Helper.Alive = false;
                                }
                                else
                                {
                                    Game1.commonTextures.sfx_enemyHurt.Play(1f * (game.sfxVolume * .10f), 0f, 0);
                                    health -= 15;
                                    damageTimer = SHUDDER_TIME_MILSEC;
                                }
                            }
                            else if (this.EnemyColour == EnemyColour.Black)
                            {
                                // Black enemies can only be hurt by white shots, 50 at a time.
                                // When one is defeated it turns black and Falling stays false, so
                                // it does not smoke or land like other defeated enemies.
                                if (health - 50 <= 0)
                                {
                                    health = 0;
                                    velocity.Y = 0;
                                    weight = defeatedWeight;
                                    colour = new Color(colour.R, colour.G, colour.B, (byte)255);
                                    State = EnemyState.Defeated;
                                    game.EnemiesKilled += 1;
                                    Falling = false;
                                    EntityFactory.getInstance().makeFX_explosion(this);
                                    Colour = Color.Black;
                                    if (Helper != null)
                                        Helper.Alive = false;
                                }
                                else
                                {
                                    Game1.commonTextures.sfx_enemyHurt.Play(1f * (game.sfxVolume * .10f), 0f, 0);
                                    health -= 50;
                                    damageTimer = SHUDDER_TIME_MILSEC;
                                }
                            }
                        }
                        EntityFactory.getInstance().makeFX_explosion(other);
                        // A white shot counts as three hits toward ShotsHit.
                        game.ShotsHit += 3;
                        other.Alive = false;
                    }
                }
                else
                {
                    if (other is ColourSucker) //Drain Collision
                    {
                        ColourSucker sucker = (ColourSucker)other;
                        // Draining happens only on ticks where the sucker's sDelay equals exactly
                        // 275. Each channel that matches the player's colour and is above 112 is
                        // lowered, and that player colour's health gains 2 only while it is 98 or
                        // less, so it never passes 100.
                        if (sucker.sDelay == 275) //When sucker is sucking...
                        {
                            if (sucker.player.playerColour == PlayerColour.Yellow && ColourEngine.getYellow(Colour) > 112)
                            {
                                Colour = ColourEngine.decreaseYellow(Colour);
                                if (sucker.player.healthYellow <= 100 - 2)
                                    sucker.player.healthYellow += 2;
                                sucker.connecting = true;
                                game.AmountDrained += 1;
                            }
                            if (sucker.player.playerColour == PlayerColour.Red && ColourEngine.getRed(Colour) > 112)
                            {
                                Colour = ColourEngine.decreaseRed(Colour);
                                if (sucker.player.healthRed <= 100 - 2)
                                    sucker.player.healthRed += 2;
                                sucker.connecting = true;
                                game.AmountDrained += 1;
                            }
                            if (sucker.player.playerColour == PlayerColour.Blue && ColourEngine.getBlue(Colour) > 112)
                            {
                                Colour = ColourEngine.decreaseBlue(Colour);
                                if (sucker.player.healthBlue <= 100 - 2)
                                    sucker.player.healthBlue += 2;
                                sucker.connecting = true;
                                game.AmountDrained += 1;
                            }
                        }
                    }
                }
            }
        }
        public override void Update(GameTime gameTime)
        {
            if (Alive)
            {
                if (State != EnemyState.Defeated)
                {
                    // A living enemy that falls more than 256 px below the world's height is
                    // removed.
                    if (Position.Y > game.CurrentWorld.Height + 256)
                    {
                        Alive = false;
                    }
                    if (damageTimer > 0)
                    {
                        // When the next subtraction would go below zero, the shudder ends and the
                        // offset resets. At 16 ms per frame, 90 ms gives five updates of shudder.
                        // The first flip starts from 0 and goes to -8.
                        if (damageTimer - gameTime.ElapsedGameTime.Milliseconds < 0)
                        {
                            damageTimer = 0;
                            damageOffset = 0;
                        }
                        else
                        {
                            damageTimer -= gameTime.ElapsedGameTime.Milliseconds;
                            if (damageOffset == -SHUDDER_AMNT_PIXELS)
                                damageOffset = SHUDDER_AMNT_PIXELS;
                            else
                                damageOffset = -SHUDDER_AMNT_PIXELS;
                        }
                    }
                    // Only special types run the timed ability logic. The check at the next tick
                    // repeats this condition.
                    if (Type != EnemyType.Black && Type != EnemyType.Normal)
                    {
                        specialTimer += gameTime.ElapsedGameTime.Milliseconds;

                        if (specialTimer > 83)
                        {
                            specialTimer = 0;
                            if (Type != EnemyType.Normal && Type != EnemyType.Black)
                            {
                                if (Helper != null) //These are special types, need helpers
                                {
                                    // For magnets and thwomps the helper box is enlarged by 32 and
                                    // shifted 16 up and left, so it surrounds the enemy with a 16
                                    // px margin. Other types place the helper at the enemy's
                                    // bottom edge.
                                    if (this is E_Magnet || this is E_Thwomp)
                                    {
                                        Helper.BoundingBox.Width = width + 32;
                                        Helper.BoundingBox.Height = height + 32;
                                        Helper.Teleport(new Vector2(Position.X - 16, Position.Y - 16));
                                    }
                                    else
                                    {
                                        Helper.Teleport(new Vector2((Position.X + width / 2) - (width / 2), Position.Y + height));
                                    }
                                    specialUpdate(gameTime);
                                }
                                else
                                {
                                    base.Update(gameTime);
                                    return;
                                }
                            }
                        }
                    }
                    base.Update(gameTime);
                }
                else
                {
                    base.Update(gameTime);
                }
            }
        }
        protected void defeatedUpdate(GameTime gameTime)
        {
            // A defeated enemy, except a magnet, collides with walls again, so its falling body
            // can land.
            if (!(this is E_Magnet))
                ignoreWalls = false;

            if (damageOffset != 0)
                damageOffset = 0;
            // Defeated enemies are removed 128 px below the world height, earlier than the 256 px
            // limit for living ones.
            if (Position.Y > game.CurrentWorld.Height + 128)
            {
                Alive = false;
            }
            if (Falling)
            {
                smokeTimer += gameTime.ElapsedGameTime.Milliseconds;
                // While falling, the enemy plays the smoking sound and emits smoke every time more
                // than 150 ms has built up.
                if (smokeTimer > 150)
                {
                    Game1.commonTextures.sfx_enemySmoking.Play(0.6f * (game.sfxVolume * .10f), 0f, 0);
                    EntityFactory.getInstance().makeFX_smoke(this);
                    smokeTimer = 0;
                }
            }
            // Once draining has pushed the red, blue and yellow channels to 128 or less, the body
            // is removed with debris, smoke and an explosion. The drain keeps lowering channels
            // down to 112, so it crosses this line.
            if (ColourEngine.getRed(Colour) <= 128 && ColourEngine.getBlue(Colour) <= 128 && ColourEngine.getYellow(Colour) <= 128)
            {
                Game1.commonTextures.sfx_enemyDead.Play(1f * (game.sfxVolume * .10f), 0f, 0);
                Alive = false;
                EntityFactory.getInstance().makeFX_debris(this);
                EntityFactory.getInstance().makeFX_debris(this);
                EntityFactory.getInstance().makeFX_debris(this);
                EntityFactory.getInstance().makeFX_debris(this);
                EntityFactory.getInstance().makeFX_debris(this);
                EntityFactory.getInstance().makeFX_smoke(this);
                EntityFactory.getInstance().makeFX_smoke(this);
                EntityFactory.getInstance().makeFX_smoke(this);
                EntityFactory.getInstance().makeFX_explosion(this);
            }
        }

        public void specialUpdate(GameTime gameTime)
        {
            if (Type != EnemyType.Normal && Type != EnemyType.Black)
            {
                if (Helper != null)
                {
                    // Every ability below depends on this answer, which specialUpdate gets again
                    // on each special tick of about 83 ms.
                    isTouchingColour = Helper.touchingThisColour(this.EnemyColour);

                    switch (Type)
                    {
                        #region CloakEnemy
                        case EnemyType.Cloak://Cloak  
                            if (isTouchingColour)
                            {
                                // Cloak: overlayGlow sinks by 3 to a floor of 8, then rises by 1
                                // to 24, and repeats. It becomes the enemy's alpha, so the cloaked
                                // enemy stays nearly invisible while it touches its colour.
                                if (!overlayGlowIn)
                                {
                                    if (overlayGlow - 3 <= 8)
                                    {
                                        overlayGlow = 8;
                                        overlayGlowIn = true;
                                    }
                                    else
                                        overlayGlow -= 3;
                                }
                                else
                                {
                                    if (overlayGlow + 1 > 24)
                                    {
                                        overlayGlow = 24;
                                        overlayGlowIn = false;
                                    }
                                    else
                                        overlayGlow += 1;
                                }

                                // On first contact the alpha jumps to 180 and the fade starts.
                                // Coming down by 3 per tick, it takes about 58 ticks, roughly 4.8
                                // seconds, to reach the 8 to 24 flicker.
                                if (!overlayTriggered)
                                {
                                    overlayGlowIn = false;
                                    overlayTriggered = true;
                                    overlayGlow = 180;
                                }

                                Colour = new Color(Colour.R, Colour.G, Colour.B, overlayGlow);
                            }
                            else
                            {
                                // Leaving the colour restores full alpha and re-arms the 180
                                // start.
                                overlayTriggered = false;
                                Colour = new Color(Colour.R, Colour.G, Colour.B, (byte)255);
                            }
                            break;
                        #endregion
                        #region PowerEnemy
                        case EnemyType.Power:
                            // Power: doublePower simply mirrors contact with the colour and is
                            // exposed through DoublePower.
                            if (isTouchingColour)
                            {
                                doublePower = true;
                            }
                            else
                            {
                                doublePower = false;
                            }
                            break;
                        #endregion
                        #region RegenEnemy
                        case EnemyType.Regen:
                            // Regen: only at 40 health or less while touching the colour.
                            // regenTimer goes 0 then 1, so healing runs on every second qualifying
                            // tick.
                            if (health <= MAX_REGENABLE_HEALTH - 10 && isTouchingColour)
                            {
                                if (regenTimer + 1 < 2)
                                {
                                    regenTimer += 1;
                                }
                                else
                                {
                                    if (helper.target != null)
                                    {
                                        // Healing feeds on the touched wall's decoration. If that
                                        // decoration's target colour still has more than 128 of
                                        // the enemy's own channel, the channel is lowered and the
                                        // enemy heals 10, capped at 50. At 40 health this reaches
                                        // 50, and from 45 no further regen starts.
                                        if (helper.target is Wall)
                                        {
                                            Decoration parent = ((Wall)helper.target).decoration;
                                            if (EnemyColour == EnemyColour.Yellow)
                                            {
                                                //yellow
                                                if (ColourEngine.getYellow(parent.targetColour) > 128)
                                                {
                                                    parent.targetColour = ColourEngine.decreaseYellow(parent.targetColour);
                                                    if (health + 10 > MAX_REGENABLE_HEALTH)
                                                        health = MAX_REGENABLE_HEALTH;
                                                    else
                                                        health += 10;
                                                }
                                            }
                                            else if (EnemyColour == EnemyColour.Red)
                                            {
                                                if (ColourEngine.getRed(parent.targetColour) > 128)
                                                {
                                                    parent.targetColour = ColourEngine.decreaseRed(parent.targetColour);
                                                    if (health + 10 > MAX_REGENABLE_HEALTH)
                                                        health = MAX_REGENABLE_HEALTH;
                                                    else
                                                        health += 10;
                                                }
                                            }
                                            else if (EnemyColour == EnemyColour.Blue)
                                            {
                                                if (ColourEngine.getBlue(parent.targetColour) > 128)
                                                {
                                                    parent.targetColour = ColourEngine.decreaseBlue(parent.targetColour);
                                                    if (health + 10 > MAX_REGENABLE_HEALTH)
                                                        health = MAX_REGENABLE_HEALTH;
                                                    else
                                                        health += 10;
                                                }
                                            }
                                        }

                                    }
                                    // The counter resets after a heal attempt, whether or not the
                                    // wall had colour to give.
                                    regenTimer = 0;
                                }
                            }
                            else
                            {
                                regenTimer = 0;
                            }
                            break;
                        #endregion
                        #region SheildEnemy
                        case EnemyType.Sheild:
                            // Shield: invulnerable while touching. Below 128 the glow is forced
                            // upward, for example ramping from 0 in steps of 4. It then pulses
                            // between 128 and 192.
                            if (isTouchingColour)
                            {
                                invulnerable = true;
                                if (overlayGlow < 128)
                                    glowIn = true;
                                if (glowIn)
                                {
                                    if (overlayGlow < 192)
                                    {
                                        overlayGlow += 4;
                                    }
                                    else
                                        glowIn = false;
                                }
                                else if (!glowIn)
                                {
                                    if (overlayGlow > 128)
                                    {
                                        overlayGlow -= 4;
                                    }
                                    else glowIn = true;
                                }
                            }
                            else
                            {
                                // Off the colour, the shield drops and the glow fades by 12 per
                                // tick, clamped at 0. glowIn is set so that the next contact ramps
                                // up.
                                invulnerable = false;
                                glowIn = true;
                                if (overlayGlow > 0)
                                {
                                    if (overlayGlow - 12 <= 0)
                                    {
                                        overlayGlow = 0;
                                    }
                                    else
                                        overlayGlow -= 12;
                                }
                                else if (overlayGlow < 0)
                                {
                                    overlayGlow = 0;
                                }
                            }
                            break;

                        #endregion
                        // Any other special type is tinted plain white on every tick.
                        default:
                            Colour = Color.White;
                            break;
                    }
                }
            }
        }

        public virtual void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {           
            base.customDraw(spriteBatch);
        }
        /// <summary>
        /// adj shifts the overlay together with the caller's draw offset. The overlay is drawn 32
        /// px up and left of DrawPosition, so the square extends past the sprite on each side. It
        /// is drawn only for special types that have a helper, tinted with the enemy colour at
        /// overlayGlow alpha.
        /// </summary>
        public virtual void drawFX(SpriteBatch spriteBatch, Vector2 adj)
        {
            if (overlayHW == 33)
            {
                // For a 90 by 492 enemy the overlay becomes 492 + 64 = 556 px square.
                overlayHW = Math.Max(height, width);
                overlayHW += 64;
            }
            if (Type != EnemyType.Normal && Type != EnemyType.Black)
            {
                if (Helper != null)
                {
                    spriteBatch.Draw(fxOverlay, new Rectangle((int)DrawPosition.X - 32 + (int)adj.X, (int)DrawPosition.Y - 32 + (int)adj.Y, overlayHW, overlayHW),
                        new Rectangle(192, 0, 192, 192), new Color(Colour.R, Colour.G, Colour.B, overlayGlow));
                }
            }
        }

        /// <summary>
        /// Returns the unit vector from this enemy's centre toward the player's centre. Both
        /// differences are truncated to whole pixels before normalising, and the enemy's half sizes
        /// use integer division.
        /// </summary>
        protected Vector2 getShotVector()
        {
            float x = (int)((Game1.Player.Position.X + Game1.Player.BoundingBox.Width / 2f) - (Position.X + width / 2));
            float y = (int)((Game1.Player.Position.Y + Game1.Player.BoundingBox.Height / 2f) - (Position.Y + height / 2));
            return Vector2.Normalize(new Vector2(x, y));
        }
	}
}
