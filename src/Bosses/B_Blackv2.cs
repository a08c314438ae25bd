/*
 * Runs a boss fight. Once the opening conversation has been spoken, the boss alternates between an
 * idle phase and one of four timed attacks picked at random. In the idle phase it roams between
 * eight fixed screen points. Update is a state machine on updateTimer: the timer counts down in
 * Idle and up during attacks, and the shot1–shot4 flags make each step of an attack fire once. The
 * colour-zone attack recolours the three Decoration objects passed in at construction. After the
 * state branch, a shared block steers the roaming and advances a ping-pong animation, and
 * customDraw renders the current frame with a shake offset.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Bosses
{
    public class B_Blackv2 : Boss
    {
        /// <summary>
        /// Roaming speed set on each new target; the charge attack uses twice this, 850.
        /// </summary>
        const int MAX_SPEED = 425;
        /// <summary>
        /// Deceleration step applied on each Update call while roaming; it is not scaled by frame
        /// time.
        /// </summary>
        const int SPEED_INCREMENT = 16;

        /// <summary>
        /// Eight roaming destinations filled in customLoadContent; findNewTargetVector indexes them
        /// 0–7.
        /// </summary>
        List<Vector2> targetVectorList = new List<Vector2>();
        /// <summary>
        /// When false, the roaming block at the end of Update is skipped, so an attack fully
        /// controls velocity.
        /// </summary>
        bool idleMovement = true;
        /// <summary>
        /// True while heading for targetVector; false means slow to a stop and then pick a new
        /// target.
        /// </summary>
        bool foundTargetVector = false;
        Vector2 targetVector = Vector2.Zero;
        /// <summary>
        /// Index of the last chosen target; it starts outside 0–7, so the first pick is always
        /// accepted.
        /// </summary>
        int lastRand = -10;
        /// <summary>
        /// Direction of the ping-pong frame animation.
        /// </summary>
        bool animForward = true;
        /// <summary>
        /// Shake offset added to both draw coordinates; PhysAttack2 toggles it between 4 and -4
        /// while winding up.
        /// </summary>
        int damageOffset = 0;

        SoundEffect SFXcharge;
        SoundEffect SFXdZone;
        SoundEffect SFXimpact;
        SoundEffect SFXwarning;

        /// <summary>
        /// Colour picked at the start of EnergyAttack2; the player takes damage unless their colour
        /// matches it.
        /// </summary>
        EnemyColour dZoneAttackColour;
        Decoration dZone;
        /// <summary>
        /// Explosion tint derived from dZoneAttackColour, kept so the second warning can reuse it.
        /// </summary>
        Color newColour;

        Decoration dTop;
        Decoration dBottom;

        /// <summary>
        /// Step flags shared by every attack. Each attack clears the flags it set before returning
        /// to Idle, because the next attack reads the same fields.
        /// </summary>
        bool shot1 = false;
        bool shot2 = false;
        bool shot3 = false;
        bool shot4 = false;

        /// <summary>
        /// Sets fixed stats. The colour argument goes to the base, but enemyColour is then
        /// overwritten with Black. The three decorations are kept for EnergyAttack2 to recolour, so
        /// they must be non-null if that attack runs.
        /// </summary>
        public B_Blackv2(Game1 game, EnemyColour colour, Decoration dZone, Decoration top, Decoration bottom)
            : base(game, colour)
        {
            width = 125;
            height = 140;
            weight = 0;
            enemyColour = EnemyColour.Black;
            health = 500;
            maxHealth = 500;
            damage = 8;
            beginConvoKey = "6WPF000";
            endConvoKey = "6WDE000";
            this.dZone = dZone;
            this.dTop = top;
            this.dBottom = bottom;
        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\Black");

            // Top row, bottom row and two middle points; the roaming code aims the boss's centre
            // at these.
            targetVectorList.Add(new Vector2(130, 50));
            targetVectorList.Add(new Vector2(1020, 50));
            targetVectorList.Add(new Vector2(585, 50));
            targetVectorList.Add(new Vector2(130, 430));
            targetVectorList.Add(new Vector2(1020, 430));
            targetVectorList.Add(new Vector2(585, 430));
            targetVectorList.Add(new Vector2(350, 255));
            targetVectorList.Add(new Vector2(815, 255));

            SFXcharge = game.levelContent.Load<SoundEffect>("SFX\\Boss\\Black Charge");
            SFXdZone = game.levelContent.Load<SoundEffect>("SFX\\Boss\\Black dZone");
            SFXimpact = game.levelContent.Load<SoundEffect>("SFX\\Boss\\Black Impact");
            SFXwarning = game.levelContent.Load<SoundEffect>("SFX\\Boss\\Black Warning");

        }

        public override void Update(GameTime gameTime)
        {
            // Outside play the base update still runs, but none of this boss's timers advance.
            if (game.GameState != GameState.Playing)
            {
                base.Update(gameTime);
                return;
            }
            if (!Alive) return;

            if (this.State == BossState.Defeated)
            {
                // Defeated skips attacks, roaming and animation; only the vertical offset is set
                // before handing over to the base.
                yOffset = 6;
                base.Update(gameTime);
                return;
            }

            // Until the conversation has been spoken, the boss stays inert apart from the base
            // update.
            if (!convoSpoken)
            {
                base.Update(gameTime);
                return;
            }

            if (this.State == BossState.Idle)
            {
                // Clears any shake or offset left over from the attack that just ended.
                damageOffset = 0;
                yOffset = 0;

                // Idle counts updateTimer down. Attacks set it to 1000 or 100 on exit, and that
                // value becomes the pause before the next attack.
                if (updateTimer > 0)
                {
                    updateTimer -= gameTime.ElapsedGameTime.Milliseconds;
                }
                else
                {
                    // Rolls until a value is allowed. An attack may repeat once, but a third time
                    // in a row is rejected; previousAttack2 = 99 means no repeat yet. Example:
                    // with previous1 = 2 and previous2 = 99, rolling 2 stores previous2 = 2 and is
                    // accepted; rolling 2 again next time matches both and is rerolled. okToAttack
                    // must be false on entry, which is why it is cleared after the switch.
                    while (!okToAttack)
                    {
                        // Both health branches roll the same range, 0–3.
                        if (health > maxHealth / 2)
                        {
                            nextAttack = rand.Next(0, 4);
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

                    switch (nextAttack)
                    {
                        case 0:
                            State = BossState.EnergyAttack1;
                            break;
                        case 1:
                            State = BossState.PhysAttack1;
                            break;
                        case 2:
                            State = BossState.PhysAttack2;
                            break;
                        case 3:
                            State = BossState.EnergyAttack2;
                            break;
                        default:
                            break;
                    }
                    okToAttack = false;
                    // Attacks count updateTimer up from zero.
                    updateTimer = 0f;
                }
            }

            else if (this.State == BossState.EnergyAttack1)
            {
                // At most one branch runs per Update, so the four shots come at 200, 400, 600 and
                // 800 ms, or on successive frames if one frame jumps past several thresholds. The
                // reset branch is reached only after all four flags are set, because an unfired
                // shot's branch matches first. idleMovement is left as it is, so the boss keeps
                // roaming while it fires.
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (updateTimer > 200f && shot1 == false)
                {
                    // shotVector is set just before each bullet is made, with this boss passed to
                    // the factory.
                    shotVector = getShotVector();
                    shotVector *= 500f;
                    EntityFactory.getInstance().makeEnemyBullet(Position, this, true);
                    shot1 = true;
                }
                else if (updateTimer > 400f && shot2 == false)
                {
                    shotVector = getShotVector();
                    shotVector *= 500f;
                    EntityFactory.getInstance().makeEnemyBullet(Position, this, true);
                    shot2 = true;
                }
                else if (updateTimer > 600f && shot3 == false)
                {
                    shotVector = getShotVector();
                    shotVector *= 500f;
                    EntityFactory.getInstance().makeEnemyBullet(Position, this, true);
                    shot3 = true;
                }
                else if (updateTimer > 800f && shot4 == false)
                {
                    shotVector = getShotVector();
                    shotVector *= 500f;
                    EntityFactory.getInstance().makeEnemyBullet(Position, this, true);
                    shot4 = true;
                }
                else if (updateTimer > 1250)
                {
                    shot1 = false;
                    shot2 = false;
                    shot3 = false;
                    shot4 = false;
                    this.State = BossState.Idle;
                    // Leaves a one-second idle countdown before the next attack.
                    updateTimer = 1000;
                }
            }

            else if (this.State == BossState.PhysAttack1)
            {
                // Writing attack 1 into both history slots makes the picker reject it on the next
                // roll, so this slam never runs twice in a row.
                previousAttack1 = 1;
                previousAttack2 = 1;

                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                idleMovement = false;

                // Slam sequence. After 250 ms it launches upward at 800 (32 × 25). From 300 ms,
                // once DrawPosition.Y is above 50, it drives down at 1300. From 500 ms, once
                // vertical velocity is zero, it fires the shockwave. A branch whose time has
                // passed but whose condition is not yet met still takes the frame, so the chain
                // waits there.
                if (updateTimer > 250f && shot1 == false)
                {
                    this.Velocity = new Vector2(0f, -32f * 25f);
                    shot1 = true;
                }
                else if (updateTimer > (250 + 50f) && shot2 == false)
                {
                    if (this.DrawPosition.Y < 50)
                    {
                        this.Velocity = new Vector2(0f, 1300f);
                        shot2 = true;
                    }
                }
                else if (updateTimer > (250 + 250f) && shot3 == false)
                {
                    if (this.Velocity.Y == 0)
                    {
                        // Volume is sfxVolume × 0.1, so an sfxVolume of 10 plays at 1.0.
                        SFXimpact.Play(1f * (game.sfxVolume * 0.1f), 0f, 0f);
                        // Two bullets at 800 leave the integer centre of the hit box, one to the
                        // left and one to the right; with width 125 the X offset is 62.
                        shotVector = new Vector2(-32f * 25f, 0f);
                        EntityFactory.getInstance().makeEnemyBullet(
                            new Vector2((int)Position.X + width / 2, (int)Position.Y + height / 2), this, false);

                        shotVector = new Vector2(32f * 25f, 0f);
                        EntityFactory.getInstance().makeEnemyBullet(
                            new Vector2((int)Position.X + width / 2, (int)Position.Y + height / 2), this, false);

                        // Small upward hop after the impact.
                        this.Velocity = new Vector2(0f, -32f * 8f);
                        shot3 = true;
                    }
                }
                else if (shot1 == true && shot2 == true && shot3 == true)
                {
                    this.shot1 = false;
                    this.shot2 = false;
                    this.shot3 = false;
                    idleMovement = true;
                    foundTargetVector = false;
                    this.State = BossState.Idle;
                    updateTimer = 1000;
                }
            }

            else if (this.State == BossState.PhysAttack2)
            {
                idleMovement = false;
                foundTargetVector = true;
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                // animTimer also advances at the end of Update, so in this state the animation
                // steps about twice as fast.
                animTimer += gameTime.ElapsedGameTime.Milliseconds;
                // Bounds are X 120–1030 and Y 50–470. While the boss is outside them in the first
                // 400 ms, updateTimer is pinned at 250 and velocity is nudged 32 per frame toward
                // the inside on each edge it crosses. The wind-up therefore begins only once the
                // boss is back in bounds.
                if (updateTimer < 400f &&
                    (this.DrawPosition.X < 120 ||
                    this.DrawPosition.X > 1030 ||
                    this.DrawPosition.Y > 470 ||
                    this.DrawPosition.Y < 50))
                {
                    updateTimer = 250;
                    if (this.DrawPosition.X < 120) velocity.X += 32;
                    if (this.DrawPosition.X > 1030) velocity.X -= 32;
                    if (this.DrawPosition.Y > 470) velocity.Y -= 32;
                    if (this.DrawPosition.Y < 50) velocity.Y += 32;
                }
                else if (updateTimer < 500f)
                {
                    // From re-entry until 500 ms the boss stands still and shakes; damageOffset
                    // runs 0, 4, -4, 4, -4 … one step per frame.
                    this.Velocity = Vector2.Zero;
                    if (damageOffset == 0)
                    {
                        damageOffset = 4;
                    }
                    else if (damageOffset == 4)
                    {
                        damageOffset = -4;
                    }
                    else if (damageOffset == -4)
                    {
                        damageOffset = 4;
                    }
                }
                else if (updateTimer > 500f && shot1 == false)
                {
                    // Charges along getShotVector scaled by 850. A frame where updateTimer is
                    // exactly 500 matches neither this branch nor the wind-up and falls through to
                    // the bounds check.
                    damageOffset = 0;
                    this.Velocity = getShotVector();
                    this.Velocity = this.Velocity * (MAX_SPEED) * 2;
                    SFXcharge.Play(1f * (game.sfxVolume * 0.1f), 0f, 0f);
                    shot1 = true;
                }
                else if (this.DrawPosition.X < 120 ||
                        this.DrawPosition.X > 1030 ||
                        this.DrawPosition.Y > 470 ||
                        this.DrawPosition.Y < 50)
                {
                    shot1 = false;
                    idleMovement = true;
                    foundTargetVector = false;
                    this.State = BossState.Idle;
                    updateTimer = 1000f;
                }
            }

            else if (this.State == BossState.EnergyAttack2)
            {
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                animTimer += gameTime.ElapsedGameTime.Milliseconds;
                idleMovement = false;
                // Held still for the whole attack.
                this.Velocity = Vector2.Zero;

                // Picks one of three zone colours once, at the start.
                if (updateTimer < 400 && shot1 == false)
                {
                    int attackColour = rand.Next(0, 3);
                    if (attackColour == 0)
                    {
                        this.dZoneAttackColour = EnemyColour.Red;
                    }
                    else if (attackColour == 1)
                    {
                        this.dZoneAttackColour = EnemyColour.Blue;
                    }
                    else
                    {
                        dZoneAttackColour = EnemyColour.Yellow;
                    }
                    shot1 = true;
                }
                else if (updateTimer > 400 && shot2 == false)
                {
                    // From 400 ms: first warning, a coloured explosion plus a sound.
                    if (this.dZoneAttackColour == EnemyColour.Red)
                    {
                        newColour = Color.Red;
                    }
                    else if (this.dZoneAttackColour == EnemyColour.Blue)
                    {
                        newColour = Color.Blue;
                    }
                    else
                    {
                        this.newColour = Color.Yellow;
                    }

                    EntityFactory.getInstance().makeFX_colouredExplosion(this, this.newColour);
                    SFXwarning.Play(1f * (game.sfxVolume * 0.1f), 0f, 0f);
                    shot2 = true;
                }
                else if (updateTimer > (400 + 500) && shot3 == false)
                {
                    // From 900 ms: second warning; the zone's target colour becomes the attack
                    // colour with alpha 0.
                    if (this.dZoneAttackColour == EnemyColour.Red)
                    {
                        this.dZone.targetColour = new Color(219, 51, 51, 0);
                    }
                    else if (this.dZoneAttackColour == EnemyColour.Blue)
                    {
                        this.dZone.targetColour = new Color(62, 80, 223, 0);
                    }
                    else
                    {
                        this.dZone.targetColour = new Color(238, 231, 17, 0);
                    }

                    EntityFactory.getInstance().makeFX_colouredExplosion(this, this.newColour);
                    SFXwarning.Play(1f * (game.sfxVolume * 0.1f), 0f, 0f);
                    shot3 = true;
                }
                else if (updateTimer > (400 + 0 + 500 + 500) && shot4 == false)
                {
                    // From 1400 ms the zone turns fully opaque at once, since Colour is set along
                    // with the target. The top and bottom decorations' target colours are each
                    // passed through the matching ColourEngine increase three times.
                    if (this.dZoneAttackColour == EnemyColour.Red)
                    {
                        this.dZone.targetColour = new Color(219, 51, 51, 255);
                        this.dZone.Colour = new Color(219, 51, 51, 255);
                        this.dTop.targetColour = ColourEngine.increaseRed(this.dTop.targetColour);
                        this.dTop.targetColour = ColourEngine.increaseRed(this.dTop.targetColour);
                        this.dTop.targetColour = ColourEngine.increaseRed(this.dTop.targetColour);
                        this.dBottom.targetColour = ColourEngine.increaseRed(this.dBottom.targetColour);
                        this.dBottom.targetColour = ColourEngine.increaseRed(this.dBottom.targetColour);
                        this.dBottom.targetColour = ColourEngine.increaseRed(this.dBottom.targetColour);
                    }
                    else if (this.dZoneAttackColour == EnemyColour.Blue)
                    {
                        this.dZone.targetColour = new Color(62, 80, 223, 255);
                        this.dZone.Colour = new Color(62, 80, 223, 255);
                        this.dTop.targetColour = ColourEngine.increaseBlue(this.dTop.targetColour);
                        this.dTop.targetColour = ColourEngine.increaseBlue(this.dTop.targetColour);
                        this.dTop.targetColour = ColourEngine.increaseBlue(this.dTop.targetColour);
                        this.dBottom.targetColour = ColourEngine.increaseBlue(this.dBottom.targetColour);
                        this.dBottom.targetColour = ColourEngine.increaseBlue(this.dBottom.targetColour);
                        this.dBottom.targetColour = ColourEngine.increaseBlue(this.dBottom.targetColour);
                    }
                    else
                    {
                        this.dZone.targetColour = new Color(238, 231, 17, 255);
                        this.dZone.Colour = new Color(238, 231, 17, 255);
                        this.dTop.targetColour = ColourEngine.increaseYellow(this.dTop.targetColour);
                        this.dTop.targetColour = ColourEngine.increaseYellow(this.dTop.targetColour);
                        this.dTop.targetColour = ColourEngine.increaseYellow(this.dTop.targetColour);
                        this.dBottom.targetColour = ColourEngine.increaseYellow(this.dBottom.targetColour);
                        this.dBottom.targetColour = ColourEngine.increaseYellow(this.dBottom.targetColour);
                        this.dBottom.targetColour = ColourEngine.increaseYellow(this.dBottom.targetColour);
                    }

                    SFXdZone.Play(1f * (game.sfxVolume * 0.1f), 0f, 0f);
                    shot4 = true;
                }
                else if (updateTimer < (400 + 0 + 500 + 500 + 600) && shot4 == true)
                {
                    if (this.dZoneAttackColour == EnemyColour.Red)
                    {
                        if (Game1.Player.playerColour != PlayerColour.Red)
                        {
                            Game1.Player.TakeDamage(EnemyColour.Red, 10);
                        }
                    }
                    else if (this.dZoneAttackColour == EnemyColour.Blue)
                    {
                        if (Game1.Player.playerColour != PlayerColour.Blue)
                        {
                            Game1.Player.TakeDamage(EnemyColour.Blue, 10);
                        }
                    }
                    else
                    {
                        if (Game1.Player.playerColour != PlayerColour.Yellow)
                        {
                            Game1.Player.TakeDamage(EnemyColour.Yellow, 10);
                        }
                    }
                }
                else if (updateTimer > (400 + 0 + 500 + 500 + 300))
                {
                    // Sets the zone's current colour to transparent black; a short 100 ms
                    // countdown follows.
                    this.dZone.Colour = new Color(0, 0, 0, 0);
                    shot1 = false;
                    shot2 = false;
                    shot3 = false;
                    shot4 = false;
                    idleMovement = true;
                    foundTargetVector = false;
                    this.State = BossState.Idle;
                    updateTimer = 100;
                }
            }

            // Roaming, for any state that leaves idleMovement on: slow to a stop, choose a new
            // point, fly toward it, and start slowing again once near it.
            if (idleMovement)
            {
                if (!foundTargetVector)
                {
                    // Each axis moves 16 toward zero per frame and clamps at zero rather than
                    // overshooting; for example, X goes 40, 24, 8, then 0.
                    if (this.Velocity != Vector2.Zero)
                    {
                        if (this.Velocity.X > 0)
                        {
                            if (this.Velocity.X - SPEED_INCREMENT <= 0)
                            {
                                this.Velocity = new Vector2(0, this.Velocity.Y);
                            }
                            else
                            {
                                this.Velocity = new Vector2(this.Velocity.X - SPEED_INCREMENT, this.Velocity.Y);
                            }
                        }
                        else if (this.Velocity.X < 0)
                        {
                            if (this.Velocity.X + SPEED_INCREMENT >= 0)
                            {
                                this.Velocity = new Vector2(0, this.Velocity.Y);
                            }
                            else
                            {
                                this.Velocity = new Vector2(this.Velocity.X + SPEED_INCREMENT, this.Velocity.Y);
                            }
                        }



                        if (this.Velocity.Y > 0)
                        {
                            if (this.Velocity.Y - SPEED_INCREMENT <= 0)
                            {
                                this.Velocity = new Vector2(this.Velocity.X, 0);
                            }
                            else
                            {
                                this.Velocity = new Vector2(this.Velocity.X, this.Velocity.Y - SPEED_INCREMENT);
                            }
                        }
                        else if (this.Velocity.Y < 0)
                        {
                            if (this.Velocity.Y + SPEED_INCREMENT >= 0)
                            {
                                this.Velocity = new Vector2(this.Velocity.X, 0);
                            }
                            else
                            {
                                this.Velocity = new Vector2(this.Velocity.X, this.Velocity.Y + SPEED_INCREMENT);
                            }
                        }
                    }

                    else
                    {
                        // A new target is chosen only once velocity is exactly zero on both axes.
                        findNewTargetVector();
                        foundTargetVector = true;
                    }
                }

                else
                {
                    // Arrival compares only Position.X with the target, within 32 on either side.
                    // Y is ignored, and Position.X is used rather than the centre used when
                    // aiming.
                    if (((this.Position.X < (targetVector.X + 32)) && (this.Position.X > (targetVector.X - 32))))
                    {
                        foundTargetVector = false;
                    }
                }
            }

            // Ping-pongs through frames 0–4 every 62 ms. Forward runs 0, 1, 2, 3 and then jumps to
            // 4 and reverses; backward runs 4, 3, 2, 1 and then jumps to 0. The full cycle is 0,
            // 1, 2, 3, 4, 3, 2, 1, 0, 1 ….
            animTimer += gameTime.ElapsedGameTime.Milliseconds;
            if (animTimer > 62f)
            {
                if (animForward)
                {
                    if (frame <= 2) frame++;
                    else if (frame >= 3)
                    {
                        frame = 4;
                        animForward = false;
                    }
                }
                else
                {
                    if (frame >= 2) frame--;
                    else if (frame <= 1)
                    {
                        frame = 0;
                        animForward = true;
                    }
                }
                animTimer = 0;
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// Picks a target index in 0–7 that differs from the last one; r starts at lastRand, so at
        /// least one draw always happens. It then sets Velocity to MAX_SPEED toward that target
        /// from the hit-box centre, truncating the offsets to whole numbers before normalising.
        /// Example: a centre of (192, 255) and a target of (585, 50) give (393, -205), which is
        /// scaled to length 425.
        /// </summary>
        void findNewTargetVector()
        {
            int r = lastRand;
            while (true)
            {
                if (r != lastRand) break;
                r = rand.Next(0, 8);
            }
            lastRand = r;
            targetVector = targetVectorList[r];

            float x = (int)(targetVector.X - (Position.X + width / 2));
            float y = (int)(targetVector.Y - (Position.Y + height / 2));
            Velocity = Vector2.Normalize(new Vector2(x, y));
            Velocity *= (MAX_SPEED);
        }

        /// <summary>
        /// Draws a 240-pixel frame from a horizontal strip, placed 48 left of and 44 above
        /// drawPosition so that it encloses the 125 × 140 hit box. When Right is true the sprite is
        /// drawn as is; otherwise it is mirrored.
        /// </summary>
        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // After the defeat sequence has finished, the frame is drawn tinted mid-grey and
            // without shake.
            if (this.State == BossState.Defeated && dramaOver == true)
            {
                if (Right)
                {
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 48, (int)drawPosition.Y - 44 + 0, 240, 240), new Rectangle(frame * 240, 0, 240, 240), new Color(128, 128, 128, 255));
                }
                else
                {
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 48, (int)drawPosition.Y - 44 + 0, 240, 240), new Rectangle(frame * 240, 0, 240, 240), new Color(128, 128, 128, 255), 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
                }
            }
            else
            {
                // While the defeat sequence is still running, each draw resets frame and yOffset
                // to 0.
                if (this.State == BossState.Defeated)
                {
                    this.yOffset = 0;
                    this.frame = 0;
                }

                if (Right)
                {
                    // damageOffset is added to both X and Y, so the shake moves diagonally.
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 48 + damageOffset, (int)drawPosition.Y + damageOffset - 44, 240, 240), new Rectangle(frame * 240, 0, 240, 240), Color.White);
                }
                else
                {
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 48 + damageOffset, (int)drawPosition.Y + damageOffset - 44, 240, 240), new Rectangle(frame * 240, 0, 240, 240), Color.White, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
                }
            }
        }
    }
}
