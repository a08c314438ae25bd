/*
 * Defines a base for boss enemies and one boss, B_Prometheus, built on it. The base class tints
 * the boss by colour and takes player bullets through a short invincibility window. It also runs
 * the shared script: an opening conversation while the player is frozen, then boss music, then on
 * defeat three timed explosions, silence and a closing conversation before the player is released.
 * B_Prometheus adds an attack state machine that rolls a random attack whenever its idle timer
 * runs out, never allowing the same attack three times in a row. Every attack runs on the shared
 * updateTimer and ends by setting it to 1000 ms and returning to Idle. Its drawing code picks
 * 140x160 cells from a sprite sheet by frame (column) and yOffset (row).
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Bosses
{
    /// <summary>
    /// Subclasses set size, health, conversation keys and sprite sheet; this class handles hits,
    /// the intro and defeat sequence, facing and invincibility flashing.
    /// </summary>
    public class Boss : Entity
    {
        /// <summary>
        /// Milliseconds a boss ignores damage after a damaging hit; onCollision loads it into
        /// damageTimer and Update counts it down.
        /// </summary>
        protected const int INVINCIBILITY_TIME_MILSEC = 300;
        /// <summary>
        /// Facing flag; true means the player is to the right, and B_Prometheus then mirrors its
        /// sprite.
        /// </summary>
        private bool right = true;

        protected Game1 game;
        /// <summary>
        /// Animation column into the sprite sheet; assigning State resets it to 0.
        /// </summary>
        protected int frame;
        /// <summary>
        /// Sprite sheet row used by B_Prometheus to pick the pose for the current attack.
        /// </summary>
        protected int yOffset;
        protected int nextAttack;
        /// <summary>
        /// 99 is a sentinel that matches no attack number, so the first roll is always accepted;
        /// previousAttack2 is reset to it whenever a different attack is chosen.
        /// </summary>
        protected int previousAttack1 = 99;
        protected int previousAttack2 = 99;
        /// <summary>
        /// Clock for the defeat sequence: 0-2000 ms plays timed explosions, then the Convo branch
        /// of Update advances it through 2000-2500 and sets dramaOver once it passes 2400.
        /// </summary>
        private float endTimer;
        /// <summary>
        /// Accumulates milliseconds between smoke puffs while defeated.
        /// </summary>
        private float poofTimer;
        protected Random rand = new Random();
        /// <summary>
        /// Each endBoom flag makes its defeat explosion fire only once.
        /// </summary>
        private bool endBoom1;
        private bool endBoom2;
        private bool endBoom3;
        /// <summary>
        /// True once the closing conversation has played long enough; until then a defeated boss
        /// keeps the player frozen.
        /// </summary>
        protected bool dramaOver;
        protected Texture2D spriteSheet;
        /// <summary>
        /// Player freeze time before the intro conversation starts; it drains at normal speed at
        /// first and four times faster after defeat, when it is reset to 1500.
        /// </summary>
        private float convoTimer = 1500;
        protected bool musicSet;
        /// <summary>
        /// Attack-phase clock for subclasses: B_Prometheus counts it down while idle and up during
        /// an attack.
        /// </summary>
        protected float updateTimer;
        protected float animTimer;
        /// <summary>
        /// Remaining invincibility in milliseconds; while above 0, bullet hits do no damage and the
        /// boss is drawn at half alpha.
        /// </summary>
        protected float damageTimer;
        /// <summary>
        /// Loop flag for the attack roll in B_Prometheus; it is set false again after each pick so
        /// the next roll loops.
        /// </summary>
        protected bool okToAttack;
        protected string beginConvoKey;
        protected string endConvoKey;
        /// <summary>
        /// Whether the current conversation (intro, or closing after defeat) has been requested;
        /// onCollision clears it on defeat so the closing one can be triggered.
        /// </summary>
        protected bool convoSpoken;
        private BossState state = BossState.Idle;
        public int damage;
        public int health;
        public int maxHealth;
        public Vector2 shotVector;
        /// <summary>
        /// Black makes ordinary player bullets deal no damage in onCollision; other values only
        /// change the tint chosen in the constructor.
        /// </summary>
        protected EnemyColour enemyColour;

        public bool Right
        {
            get { return right; }
            set { right = value; }
        }

        /// <summary>
        /// Setting State also rewinds the animation to frame 0, so every new state starts its row
        /// from the first frame.
        /// </summary>
        public BossState State
        {
            get { return state; }
            set { frame = 0; state = value; }
        }

        public EnemyColour EnemyColour
        {
            get { return enemyColour; }
            set { enemyColour = value; }
        }

        /// <summary>
        /// Stores the game, then tints Colour from the given EnemyColour. Any value other than Red,
        /// Blue or Yellow leaves Colour as Entity set it.
        /// </summary>
        public Boss(Game1 game, EnemyColour colour)
            : base(game)
        {
            this.game = game;
            this.enemyColour = colour;
            if (colour == EnemyColour.Red)
            {
                this.Colour = new Color(227, 44, 44);
            }
            else if (colour == EnemyColour.Blue)
            {
                this.Colour = new Color(54, 75, 234);
            }
            else if (colour == EnemyColour.Yellow)
            {
                this.Colour = new Color(255, 246, 0);
            }
            // Virtual call from the constructor: a subclass override runs before the subclass
            // constructor body, so it may rely on game (already assigned above) but not on
            // anything the subclass constructor sets.
            customLoadContent();
        }

        /// <summary>
        /// Hook for subclasses to load their textures and sounds; the base version loads nothing.
        /// </summary>
        public virtual void customLoadContent()
       {
       }

        /// <summary>
        /// Resolves wall contact and bullet hits. Dead entities are ignored.
        /// </summary>
        public override void onCollision(Entity other, Vector2 displacement)
        {
            if (!other.Alive)
                return;
            if (other is Wall || other is BlockingVolume)
            {
                // Pushes the boss out of the wall by the overlap; a vertical push means it landed
                // on or hit a surface, so vertical speed is zeroed.
                Move(displacement);
                if (displacement.Y != 0)
                {
                    // Only a hard landing (falling faster than 1200) raises dust.
                    if (Velocity.Y > 1200)
                       EntityFactory.getInstance().makeFX_dustCloud(this, 128);
                    velocity.Y = 0;
                }
            }
            else if (other is PlayerBullet || other is PlayerWhiteBullet)
            {
                // A defeated boss neither takes damage nor removes bullets, so shots pass through
                // it.
                if (State != BossState.Defeated)
                {
                    int damageTaken;
                    // During invincibility hits still count toward ShotsHit (3 for a white bullet,
                    // 1 otherwise) and show impact effects, but do no damage.
                    if (damageTimer > 0)
                    {
                        if (other is PlayerWhiteBullet)
                        {
                            EntityFactory.getInstance().makeFX_explosion(other);
                            game.ShotsHit = game.ShotsHit + 3;
                            damageTaken = 0;
                        }
                        else
                        {
                            EntityFactory.getInstance().makeFX_playerBulletWeakImpact((PlayerBullet)other);
                            game.ShotsHit++;
                            damageTaken = 0;
                        }
                    }
                    else
                    {
                        // A white bullet deals 50 and counts as 3 hits. An ordinary bullet deals
                        // 10, or 0 with a weak impact effect if the boss is Black.
                        if (other is PlayerWhiteBullet)
                        {
                            EntityFactory.getInstance().makeFX_explosion(other);
                            game.ShotsHit = game.ShotsHit + 3;
                            damageTaken = 50;
                        }
                        else
                        {
                            if (this.EnemyColour != EnemyColour.Black)
                            {
                                EntityFactory.getInstance().makeFX_playerBulletImpact((PlayerBullet)other);
                                game.ShotsHit++;
                                damageTaken = 10;
                            }
                            else
                            {
                                EntityFactory.getInstance().makeFX_playerBulletWeakImpact((PlayerBullet)other);
                                game.ShotsHit++;
                                damageTaken = 0;
                            }
                        }
                        // Defeat check. Example: at 225 health, ordinary bullets take it to 5
                        // after 22 damaging hits, and the 23rd gives 5 - 10 <= 0. Health is
                        // clamped to 0, the boss is cleared from game.Boss, greyed out and sent
                        // falling at 600 with explosion, smoke and debris effects.
                        if (health - damageTaken <= 0)
                        {
                            health = 0;
                            game.EnemiesKilled++;
                            // Reset so Update replays the freeze and then requests the closing
                            // conversation.
                            convoSpoken = false;
                            convoTimer = 1500;
                            game.Boss = null;
                            Colour = new Color(128, 128, 128);
                            State = BossState.Defeated;
                            Velocity = new Vector2(Velocity.X, 600f);
                            EntityFactory.getInstance().makeFX_explosion(this);
                            EntityFactory.getInstance().makeFX_smoke(this);
                            EntityFactory.getInstance().makeFX_smoke(this);
                            EntityFactory.getInstance().makeFX_smoke(this);
                            EntityFactory.getInstance().makeFX_debris(this);
                            EntityFactory.getInstance().makeFX_debris(this);
                            EntityFactory.getInstance().makeFX_debris(this);
                            EntityFactory.getInstance().makeFX_debris(this);
                        }
                        else
                        {
                            health -= damageTaken;
                            // Starts invincibility even when damageTaken is 0, as with a Black
                            // boss hit by an ordinary bullet.
                            damageTimer = Boss.INVINCIBILITY_TIME_MILSEC;
                        }
                    }
                    // Every bullet that reaches a living boss is consumed, whether or not it did
                    // damage.
                    other.Alive = false;
                }
            }
        }

        /// <summary>
        /// Drives the conversation, freeze and defeat script, then invincibility flashing and
        /// facing, before Entity's update. Outside Playing and Convo it returns without updating at
        /// all.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (game.GameState != GameState.Playing)
            {
                if (game.GameState == GameState.Convo)
                {
                    // During the closing conversation the defeat clock only advances inside
                    // 2000-2500; once past 2400 dramaOver lets the player move again. If the clock
                    // jumps past 2500 in one step, dramaOver is never set here.
                    if (endTimer >= 2000 && endTimer < 2500)
                    {
                        endTimer = endTimer + gameTime.ElapsedGameTime.Milliseconds;
                        if (endTimer > 2400)
                            dramaOver = true;
                    }
                }
                else
                    return;
            }
            // While the freeze timer runs, the player is held in place; after defeat it drains
            // four times faster, so 1500 lasts about 375 ms instead of 1.5 s.
            if (convoTimer > 0)
            {
                if (State == BossState.Defeated)
                    convoTimer -= gameTime.ElapsedGameTime.Milliseconds * 4;
                else
                    convoTimer -= gameTime.ElapsedGameTime.Milliseconds;
                game.FreezePlayer = true;
            }
            else
            {
                // Defeat sequence after the freeze: a smoke puff roughly every 600 ms, plus
                // explosions and sounds past 200, 700 and 1200 ms.
                if (State == BossState.Defeated)
                {
                    poofTimer += gameTime.ElapsedGameTime.Milliseconds;
                    if (poofTimer > 600)
                    {
                        EntityFactory.getInstance().makeFX_smoke(this);
                        poofTimer = 0;
                    }
                    if (endTimer < 2000)
                    {
                        endTimer = endTimer + gameTime.ElapsedGameTime.Milliseconds;
                        // The else-if chain allows at most one explosion per frame; sound volume
                        // is sfxVolume scaled by 0.1.
                        if (endTimer > 200 && !endBoom1)
                        {
                            EntityFactory.getInstance().makeFX_explosion(this);
                            Game1.commonTextures.sfx_whiteImpact.Play(1f * (game.sfxVolume * .1f), 0f, 0f);
                            endBoom1 = true;
                            dramaOver = false;
                        }
                        else if (endTimer > 700 && !endBoom2)
                        {
                            EntityFactory.getInstance().makeFX_explosion(this);
                            Game1.commonTextures.sfx_whiteImpact.Play(1f * (game.sfxVolume * .1f), 0f, 0f);
                            endBoom2 = true;
                            dramaOver = false;
                        }
                        else if (endTimer > 1200 && !endBoom3)
                        {
                            EntityFactory.getInstance().makeFX_explosion(this);
                            Game1.commonTextures.sfx_whiteImpact.Play(1f * (game.sfxVolume * .1f), 0f, 0f);
                            endBoom3 = true;
                            dramaOver = false;
                        }
                        else if (endTimer > 1700)
                        { }
                    }
                    else if (!convoSpoken)
                    {
                        // Once the explosions are done, requests the closing conversation and
                        // silences the music, only once thanks to convoSpoken.
                        Conversation.getInstance().convoKey = endConvoKey;
                        game.setMusic("Silence");
                        convoSpoken = true;
                    }
                }
                else
                {
                    // First frame after the freeze: request the intro conversation. On a later
                    // frame outside Convo the boss music starts.
                    if (!convoSpoken)
                    {
                        Conversation.getInstance().convoKey = beginConvoKey;
                        convoSpoken = true;
                    }
                    else if (!musicSet)
                    {
                        if (!(game.GameState == GameState.Convo))
                        {
                            // These two boss types keep the current music, but musicSet is still
                            // marked so this check stops repeating.
                            if (!(this is B_Controls) && !(this is B_Apollo_NoFight))
                            {
                                game.setMusic("Boss");
                            }
                            musicSet = true;
                        }
                    }
                }
                // convoTimer is pinned to 0 after the freeze. The player stays frozen only while a
                // defeated boss's closing conversation has not finished.
                if (State == BossState.Defeated)
                {
                    if (dramaOver == false)
                    {
                        convoTimer = 0;
                        game.FreezePlayer = true;
                    }
                    else
                    {
                        convoTimer = 0;
                        game.FreezePlayer = false;
                    }
                }
                else
                {
                    convoTimer = 0;
                    game.FreezePlayer = false;
                }
            }
            // A living boss flashes at half alpha while invincible. A defeated boss keeps its
            // horizontal speed until it lands, when vertical speed is 0 and it stops completely.
            if (State != BossState.Defeated)
            {
                if (damageTimer > 0)
                {
                    damageTimer -= gameTime.ElapsedGameTime.Milliseconds;
                    Colour = new Color(Colour.R, Colour.G, Colour.B, (byte)128);
                }
                else
                    Colour = new Color(Colour.R, Colour.G, Colour.B, (byte)255);

                // Facing has a dead zone: it turns right only once the player is beyond 0.75 of
                // the boss's width, and left only once the player is left of its X. Between the
                // two, as with width 24 and the player 10 px past X, the facing stays as it was.
                if (Game1.Player.Position.X > Position.X + width * 0.75)
                    Right = true;
                else if (Game1.Player.Position.X < Position.X)
                    Right = false;
            }
            else if (this.Velocity.Y == 0)
                Velocity = Vector2.Zero;

            // Entity's own update runs last, after velocity and colour changes for this frame.
            base.Update(gameTime);
        }

        /// <summary>
        /// Default drawing takes cell frame from the row at y = height in a sheet of width x height
        /// cells.
        /// </summary>
        public virtual void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            spriteBatch.Draw(spriteSheet, drawPosition, new Rectangle(frame * width, height, width, height), Colour);
        }

        /// <summary>
        /// Unit direction from the boss's centre to the player's position offset by (16, 90); both
        /// components are truncated to whole pixels before normalising.
        /// </summary>
        protected Vector2 getShotVector()
        {
            float shotVectorX = (int)(Game1.Player.Position.X + 16 - (Position.X + (width / 2)));
            float shotVectorY = (int)(Game1.Player.Position.Y + 90 - (Position.Y + (height / 2)));
            return Vector2.Normalize(new Vector2(shotVectorX, shotVectorY));
        }
    }

    /// <summary>
    /// Tall fire boss: idle pauses between four attacks, which are fireball volleys, a
    /// jump-and-dash and two bullet-and-fire-jet patterns.
    /// </summary>
    public class B_Prometheus : Boss
    {
        private Texture2D fireBall;
        private Texture2D fireJet;
        private SoundEffect fireBallsfx;
        private SoundEffect fireJetsfx;
        /// <summary>
        /// Each attack uses these one-shot flags to fire each timed event once, and resets them
        /// when it returns to Idle.
        /// </summary>
        private bool sfxPlayed;
        /// <summary>
        /// Alternates EnergyAttack2 between its four-jet and five-jet layouts.
        /// </summary>
        private bool lastFire;
        /// <summary>
        /// Dash direction for PhysAttack1, chosen during its first 100 ms.
        /// </summary>
        private bool movingRight = true;
        private bool jump1;
        private bool shot1;
        private bool shot15;
        private bool shot2;
        private bool shot25;
        private bool shot3;
        private bool shot35;
        private bool shot4;

        /// <summary>
        /// Collision box is 24x152. Harder settings than Normal raise health from 225 to 310 and
        /// damage from 10 to 15.
        /// </summary>
        public B_Prometheus(Game1 game, EnemyColour colour)
            : base(game, colour)
        {
            this.width = 24;
            this.height = 152;
            this.weight = 1;
            // Overwrites enemyColour after the base constructor tinted Colour from the colour
            // argument, so the tint still follows the argument.
            this.enemyColour = EnemyColour.Red;
            if (game.GameType == GameType.Normal)
            {
                this.health = 225;
                this.maxHealth = 225;
            }
            else
            {
                this.health = 310;
                this.maxHealth = 310;
            }
            if (game.GameType == GameType.Normal)
            {
                this.damage = 10;
            }
            else
            {
                this.damage = 15;
            }
            // Intro and closing conversation keys are chosen by game type and read by Boss.Update.
            if (game.GameType == GameType.Normal)
            {
                beginConvoKey = "3BPF000";
                endConvoKey = "3BDE000";
            }
            else
            {
                beginConvoKey = "3WPF000";
                endConvoKey = "3WDE000";
            }
        }

        /// <summary>
        /// Called from the Boss constructor; assets come from game.levelContent.
        /// </summary>
        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\Prometheus");
            fireBall = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\fireBall");
            fireJet = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\firePillar");
            fireBallsfx = game.levelContent.Load<SoundEffect>("SFX\\Boss\\Fire Ball");
            fireJetsfx = game.levelContent.Load<SoundEffect>("SFX\\Boss\\Fire Jet");
        }

        /// <summary>
        /// Runs one frame of the boss. Outside Playing, when defeated or before the intro
        /// conversation it only runs the base script; otherwise it advances the current attack, the
        /// animation and the hurt pose. Once no longer Alive it does nothing, not even the base
        /// update.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (game.GameState != GameState.Playing)
            {
                base.Update(gameTime);
                return;
            }
            if (!this.Alive)
                return;

            // Row 5 is the hurt/defeated pose.
            if (this.State == BossState.Defeated)
            {
                this.yOffset = 5;
                base.Update(gameTime);
                return;
            }

            if (!convoSpoken)
            {
                base.Update(gameTime);
                return;
            }

            // Idle: waits out updateTimer (1000 ms after each attack, 0 at the start, so the first
            // attack begins at once) and then rolls the next attack.
            if (this.State == BossState.Idle)
            {
                this.EnemyColour = EnemyColour.Yellow;
                this.yOffset = 0;
                if (updateTimer <= 0)
                {
                    // Reroll rule: an attack equal to the last one is accepted only if it is not
                    // also the one before. Trace from 99/99: roll 1 gives p1=1; roll 1 again gives
                    // p2=1; a third 1 is rejected; roll 2 gives p1=2, p2=99.
                    while (okToAttack == false)
                    {
                        // In Normal mode above half health (225/2 = 112 by integer division, so
                        // health > 112) only attacks 0-2 can be rolled. Otherwise attack 3
                        // (EnergyAttack3) joins the pool.
                        if (this.health > this.maxHealth / 2 && game.GameType == GameType.Normal)
                        {
                            nextAttack = rand.Next(0, 3);
                        }
                        else
                        {
                            nextAttack = rand.Next(0, 4);
                        }
                        if (nextAttack == previousAttack1)
                        {
                            if (nextAttack == previousAttack2)
                            {
                                okToAttack = false;
                            }
                            else
                            {
                                previousAttack2 = nextAttack;
                                okToAttack = true;
                            }
                        }
                        else
                        {
                            previousAttack1 = nextAttack;
                            previousAttack2 = 99;
                            okToAttack = true;
                        }
                    }
                    // Attack numbers map to states; the State setter also resets the frame.
                    switch (nextAttack)
                    {
                        case 0:
                            this.State = BossState.EnergyAttack1;
                            break;
                        case 1:
                            this.State = BossState.PhysAttack1;
                            break;
                        case 2:
                            this.State = BossState.EnergyAttack2;
                            break;
                        case 3:
                            this.State = BossState.EnergyAttack3;
                            break;
                    }
                    okToAttack = false;
                    // Attacks count updateTimer up from 0 for their own timings.
                    updateTimer = 0;
                }
                else
                {
                    updateTimer -= gameTime.ElapsedGameTime.Milliseconds;
                }
            }
            else if (this.State == BossState.EnergyAttack1)
            {
                // EnergyAttack1: four fireballs at 750, 1000, 1250 and 1500 ms. These checks are
                // separate ifs, so a long frame can fire several at once.
                this.yOffset = 2;
                updateTimer = updateTimer + gameTime.ElapsedGameTime.Milliseconds;
                if (updateTimer > 750 && !shot1)
                {
                    EntityFactory.getInstance().makePrometheus_FireBall(this, fireBall);
                    fireBallsfx.Play(1f * (game.sfxVolume * .1f), 0f, 0f);
                    shot1 = true;
                }
                if (updateTimer > 1000 && !shot2)
                {
                    EntityFactory.getInstance().makePrometheus_FireBall(this, fireBall);
                    fireBallsfx.Play(1f * (game.sfxVolume * .1f), 0f, 0f);
                    shot2 = true;
                }
                if (updateTimer > 1250 && !shot3)
                {
                    EntityFactory.getInstance().makePrometheus_FireBall(this, fireBall);
                    fireBallsfx.Play(1f * (game.sfxVolume * .1f), 0f, 0f);
                    shot3 = true;
                }
                if (updateTimer > 1500 && !shot4)
                {
                    EntityFactory.getInstance().makePrometheus_FireBall(this, fireBall);
                    fireBallsfx.Play(1f * (game.sfxVolume * .1f), 0f, 0f);
                    shot4 = true;
                }
                // The volley ends at 2500 ms; updateTimer is set to 1000 so Idle pauses a second
                // before the next roll.
                if (updateTimer > 2500)
                {
                    shot1 = false; shot2 = false; shot3 = false; shot4 = false;
                    updateTimer = 1000;
                    this.State = BossState.Idle;
                }
            }
            else if (this.State == BossState.PhysAttack1)
            {
                // PhysAttack1: pick a direction toward the far side, jump at 400 ms, dash
                // horizontally once the jump is falling, and stop near the far wall.
                updateTimer = updateTimer + gameTime.ElapsedGameTime.Milliseconds;
                if (updateTimer < 100)
                {
                    // drawPosition.X of 640 splits the arena; a boss right of it dashes left.
                    if (drawPosition.X > 640)
                        movingRight = false;
                    else
                        movingRight = true;
                }
                else if (updateTimer > 400 && !jump1)
                {
                    // The jump launches once, upward at 1300 with the shared jump sound.
                    this.Velocity = new Vector2(0, -1300);
                    Game1.commonTextures.sfx_playerJump.Play(1f * (game.sfxVolume * .1f), 0f, 0f);
                    jump1 = true;
                }
                else if (jump1 && !shot1 && Velocity.Y > 0 && Game1.Player.Position.Y + 100 <= Position.Y + 152)
                {
                    // Starts the dash once the boss is falling and the player's Y plus 100 is at
                    // or above the boss's bottom edge (Position.Y + 152). Weight drops to 0 for
                    // the dash and speed is 1000 in White mode, 800 otherwise.
                    if (!movingRight)
                    {
                        this.weight = 0;
                        if (game.GameType == GameType.White)
                            this.Velocity = new Vector2(-1000, 0);
                        else
                            this.Velocity = new Vector2(-800, 0);
                    }
                    else
                    {
                        this.weight = 0;
                        if (game.GameType == GameType.White)
                            this.Velocity = new Vector2(1000, 0);
                        else
                            this.Velocity = new Vector2(800, 0);
                    }
                    shot1 = true;
                }
                if (jump1 && shot1)
                {
                    // The dash stops once drawPosition.X passes 250 going left or 1035 going
                    // right. The boss then halts, weight returns to 1 and Idle waits 1000 ms.
                    if ((!movingRight && drawPosition.X < 250) || (movingRight && drawPosition.X > 1035))
                    {
                        this.Velocity = Vector2.Zero;
                        shot1 = false; jump1 = false;
                        this.weight = 1;
                        updateTimer = 1000;
                        this.State = BossState.Idle;
                    }
                }
                // Rows: 0 before the jump, 1 while rising, 4 while dashing, 1 again if moving only
                // vertically after the dash, else 0.
                if (!jump1) this.yOffset = 0;
                else if (jump1 && !shot1) this.yOffset = 1;
                else if (jump1 && shot1)
                {
                    if (Velocity.X != 0) this.yOffset = 4;
                    else if (Velocity.X == 0 && Velocity.Y != 0) this.yOffset = 1;
                    else this.yOffset = 0;
                }
            }
            else if (this.State == BossState.EnergyAttack2)
            {
                // EnergyAttack2: six bullets 125 ms apart from 250 to 875 ms, alternating the last
                // argument true/false, then a row of fire jets at 1000 ms.
                this.EnemyColour = EnemyColour.Yellow;
                this.yOffset = 3;
                updateTimer = updateTimer + gameTime.ElapsedGameTime.Milliseconds;
                if (updateTimer > 250 && !shot1)
                {
                    // shotVector is set to (0, 640) before each bullet call; the else-if chain
                    // allows at most one bullet per frame.
                    shotVector = new Vector2(0, 640);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, true);
                    shot1 = true;
                }
                else if (updateTimer > 375 && !shot15)
                {
                    shotVector = new Vector2(0, 640);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                    shot15 = true;
                }
                else if (updateTimer > 500 && !shot2)
                {
                    shotVector = new Vector2(0, 640);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, true);
                    shot2 = true;
                }
                else if (updateTimer > 625 && !shot25)
                {
                    shotVector = new Vector2(0, 640);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                    shot25 = true;
                }
                else if (updateTimer > 750 && !shot3)
                {
                    shotVector = new Vector2(0, 640);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, true);
                    shot3 = true;
                }
                else if (updateTimer > 875 && !shot35)
                {
                    shotVector = new Vector2(0, 640);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                    shot35 = true;
                }
                if (updateTimer > 1000 && !shot4)
                {
                    // The jet layouts alternate between calls: four x positions, then five others,
                    // all at y = 117.
                    if (lastFire)
                    {
                        EntityFactory.getInstance().makePrometheus_FireJet(this, fireJet, new Vector2(165,117));
                        EntityFactory.getInstance().makePrometheus_FireJet(this, fireJet, new Vector2(465, 117));
                        EntityFactory.getInstance().makePrometheus_FireJet(this, fireJet, new Vector2(740, 117));
                        EntityFactory.getInstance().makePrometheus_FireJet(this, fireJet, new Vector2(1027, 117));
                        lastFire = false;
                    }
                    else
                    {
                        EntityFactory.getInstance().makePrometheus_FireJet(this, fireJet, new Vector2(114, 117));
                        EntityFactory.getInstance().makePrometheus_FireJet(this, fireJet, new Vector2(344, 117));
                        EntityFactory.getInstance().makePrometheus_FireJet(this, fireJet, new Vector2(586, 117));
                        EntityFactory.getInstance().makePrometheus_FireJet(this, fireJet, new Vector2(834, 117));
                        EntityFactory.getInstance().makePrometheus_FireJet(this, fireJet, new Vector2(1076, 117));
                        lastFire = true;
                    }
                    shot4 = true;
                }
                // The jet sound plays 600 ms after the jets in White mode (1600) or 950 ms after
                // otherwise (1950), and the attack ends 400 ms later.
                if (game.GameType == GameType.White)
                {
                    if (updateTimer > 1600 && !sfxPlayed)
                    {
                        fireJetsfx.Play(1f * (game.sfxVolume * .1f), 0f, 0f);
                        sfxPlayed = true;
                    }
                    if (updateTimer > 2000)
                    {
                        sfxPlayed = false; shot1 = false; shot2 = false; shot3 = false; shot15 = false; shot25 = false; shot35 = false; shot4 = false;
                        updateTimer = 1000;
                        this.State = BossState.Idle;
                    }
                }
                else
                {
                    if (updateTimer > 1950 && !sfxPlayed)
                    {
                        fireJetsfx.Play(1f * (game.sfxVolume * .1f), 0f, 0f);
                        sfxPlayed = true;
                    }
                    if (updateTimer > 2350)
                    {
                        sfxPlayed = false; shot1 = false; shot2 = false; shot3 = false; shot15 = false; shot25 = false; shot35 = false; shot4 = false;
                        updateTimer = 1000;
                        this.State = BossState.Idle;
                    }
                }
            }
            else if (this.State == BossState.EnergyAttack3)
            {
                // EnergyAttack3 repeats the bullet pattern of EnergyAttack2 but switches
                // EnemyColour to Red. Its fire jets are aimed at the player.
                this.EnemyColour = EnemyColour.Red;
                this.yOffset = 3;
                updateTimer = updateTimer + gameTime.ElapsedGameTime.Milliseconds;
                if (updateTimer > 250 && !shot1)
                {
                    shotVector = new Vector2(0, 640);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, true);
                    shot1 = true;
                }
                else if (updateTimer > 375 && !shot15)
                {
                    shotVector = new Vector2(0, 640);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                    shot15 = true;
                }
                else if (updateTimer > 500 && !shot2)
                {
                    shotVector = new Vector2(0, 640);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, true);
                    shot2 = true;
                }
                else if (updateTimer > 625 && !shot25)
                {
                    shotVector = new Vector2(0, 640);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                    shot25 = true;
                }
                else if (updateTimer > 750 && !shot3)
                {
                    shotVector = new Vector2(0, 640);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, true);
                    shot3 = true;
                }
                else if (updateTimer > 875 && !shot35)
                {
                    shotVector = new Vector2(0, 640);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                    shot35 = true;
                }
                if (updateTimer > 1000 && !shot4)
                {
                    // Three jets 97 px apart at the player's X minus 126, minus 29 and plus 68,
                    // fixed when the jets are created.
                    EntityFactory.getInstance().makePrometheus_FireJet(this, fireJet, new Vector2(Game1.Player.Position.X - 126, 117));
                    EntityFactory.getInstance().makePrometheus_FireJet(this, fireJet, new Vector2(Game1.Player.Position.X - 29, 117));
                    EntityFactory.getInstance().makePrometheus_FireJet(this, fireJet, new Vector2(Game1.Player.Position.X + 68, 117));
                    shot4 = true;
                }
                // Same sound and end timings as EnergyAttack2.
                if (game.GameType == GameType.White)
                {
                    if (updateTimer > 1600 && !sfxPlayed)
                    {
                        fireJetsfx.Play(1f * (game.sfxVolume * .1f), 0f, 0f);
                        sfxPlayed = true;
                    }
                    if (updateTimer > 2000)
                    {
                        sfxPlayed = false; shot1 = false; shot2 = false; shot3 = false; shot15 = false; shot25 = false; shot35 = false; shot4 = false;
                        updateTimer = 1000;
                        this.State = BossState.Idle;
                    }
                }
                else
                {
                    if (updateTimer > 1950 && !sfxPlayed)
                    {
                        fireJetsfx.Play(1f * (game.sfxVolume * .1f), 0f, 0f);
                        sfxPlayed = true;
                    }
                    if (updateTimer > 2350)
                    {
                        sfxPlayed = false; shot1 = false; shot2 = false; shot3 = false; shot15 = false; shot25 = false; shot35 = false; shot4 = false;
                        updateTimer = 1000;
                        this.State = BossState.Idle;
                    }
                }
            }

            // Advances one frame each time more than 83 ms has built up, over five frames (0-4).
            // The rising row (yOffset 1) holds on frame 4 instead of looping.
            animTimer = animTimer + gameTime.ElapsedGameTime.Milliseconds;
            if (animTimer > 83)
            {
                if (frame + 1 > 4)
                {
                    if (yOffset == 1)
                    {
                        frame = 4;
                    }
                    else
                    {
                        frame = 0;
                    }
                }
                else
                {
                    frame++;
                }
                animTimer = 0;
            }
            // During the first 200 ms of the 300 ms invincibility, a boss in row 0 shows the hurt
            // pose (row 5, frame 0) instead.
            if (damageTimer > 100 && yOffset == 0)
            {
                yOffset = 5;
                frame = 0;
            }
            base.Update(gameTime);
        }

        /// <summary>
        /// Draws 140x160 cells offset by (-58, -8) so the sprite is centred on the 24-wide box
        /// ((140-24)/2 = 58) and its bottom lines up with the 152-high box (160-152 = 8). The sheet
        /// faces left, so Right mirrors it.
        /// </summary>
        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // After the closing conversation, the defeated boss is drawn from a 180-wide source
            // starting at x = 140 in row yOffset (5), into a 180-wide destination.
            if (this.State == BossState.Defeated && dramaOver)
            {
                if (Right == false)
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8, 180, 160), new Rectangle((140), yOffset * 160, 180, 160), Colour, 0f, new Vector2(0, 0), SpriteEffects.None, 0f);
                else
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8, 180, 160), new Rectangle((140), yOffset * 160, 180, 160), Colour, 0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0f);
            }
            else if (this.State == BossState.Defeated && !dramaOver)
            {
                // While the defeat sequence plays, the hurt pose (row 5, frame 0) is forced here
                // as well as in Update.
                yOffset = 5;
                frame = 0;
                if (Right == false)
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8, 140, 160), new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour);
                else
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8, 140, 160), new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour, 0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0f);

            }
            else
            {
                // Normal drawing picks the cell at column frame and row yOffset.
                if (Right == false)
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8, 140, 160), new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour);
                else
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8, 140, 160), new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour, 0f, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0f);
            }
        }
    }
}
