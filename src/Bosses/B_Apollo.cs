/*
 * Runs a boss as a timer-driven state machine. While idle it counts a cooldown down, then picks
 * one of four attacks (five once health is at or below half) without allowing the same attack
 * three times in a row. Each attack state counts elapsed milliseconds up in updateTimer and uses
 * the jump and shot flags to fire each step once, then returns to Idle with a 750 ms cooldown.
 * shotVector is assigned ahead of each bullet spawn made through EntityFactory. The end of Update
 * derives the sprite row (yOffset), animation frame and dust effects, and customDraw uses frame
 * and yOffset to cut a 140 by 160 cell from the sheet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Bosses
{
    public class B_Apollo : Boss
    {
        /// <summary>
        /// True only for the whole of PhysAttack1. While it is set, the end of Update spawns a dust
        /// cloud every 75 ms; it is cleared when the dash reaches an arena edge.
        /// </summary>
        public bool dashing;

        /// <summary>
        /// Chosen in the opening window of each moving attack from whether drawPosition.X is past
        /// 640, so the boss heads toward the other side.
        /// </summary>
        bool movingRight = true;

        /// <summary>
        /// Milliseconds since the last dust cloud; held at zero whenever dashing is false.
        /// </summary>
        float smokeTimer = 0;

        /// <summary>
        /// Step flags shared by every attack state. Each attack clears the flags it set before
        /// returning to Idle, so the next attack starts with them false.
        /// </summary>
        bool jump1, jump2, jump3;
        bool shot1, shot2, shot3;

        /// <summary>
        /// Sets a 24 by 152 hitbox and 150 health. maxHealth must match health because Idle
        /// compares health with maxHealth / 2 (75) to unlock the fifth attack.
        /// </summary>
        public B_Apollo(Game1 game, EnemyColour colour)
            : base(game, colour)
        {
            width = 24;
            height = 152;

            weight = 1;

            enemyColour = EnemyColour.Red;
            health = 150;
            maxHealth = 150;
            damage = 10;

            beginConvoKey = "1BPF000";
            endConvoKey = "1BDE000";
        }

        public override void customLoadContent()
        {
            // The sheet is laid out in 140 by 160 cells, with frame as the column and yOffset as
            // the row.
            spriteSheet = game.levelContent.Load<Texture2D>(@"Sprites\Bosses\Apollo");
        }

        public override void Update(GameTime gameTime)
        {
            // Outside the Playing state only the base update runs, so the attack timers and state
            // stay frozen.
            if (game.GameState != GameState.Playing)
            {
                base.Update(gameTime);
                return;
            }

            // A dead boss returns before the base update.
            if (!Alive)
                return;

            // Once defeated, the sprite row is pinned to 5 and no attack logic runs.
            if (State == BossState.Defeated)
            {
                yOffset = 5;
                base.Update(gameTime);
                return;
            }

            // The boss stays passive until the opening conversation has been spoken.
            if (!convoSpoken)
            {
                base.Update(gameTime);
                return;
            }

            if (State == BossState.Idle)
            {
                yOffset = 0;
                // In Idle the timer counts down. Attacks leave it at 750 when they finish, so the
                // boss waits about 750 ms between attacks.
                if (updateTimer > 0)
                    updateTimer -= gameTime.ElapsedGameTime.Milliseconds;
                else
                {
                    // Rolls again until a roll is accepted. Example: previousAttack1 = 2 and
                    // previousAttack2 = 99. A roll of 2 is accepted and stored in previousAttack2.
                    // A later roll of 2 matches both and is rejected. A roll of 3 is stored in
                    // previousAttack1 and previousAttack2 goes back to 99.
                    while (okToAttack == false)
                    {
                        // rand.Next(0, 4) yields 0 to 3; at health 75 or less, Next(0, 5) adds 4,
                        // which selects EnergyAttack4.
                        if (health > maxHealth / 2)
                            nextAttack = rand.Next(0, 4);
                        else
                            nextAttack = rand.Next(0, 5);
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
                            // 99 never matches a roll, so after a new attack one repeat is allowed
                            // again.
                            previousAttack2 = 99;
                            okToAttack = true;
                        }
                    }
                    switch (nextAttack)
                    {
                        case 0: State = BossState.EnergyAttack1;
                            break;
                        case 1: State = BossState.EnergyAttack2;
                            break;
                        case 2: State = BossState.EnergyAttack3;
                            break;
                        case 3: State = BossState.PhysAttack1;
                            break;
                        case 4: State = BossState.EnergyAttack4;
                            break;
                    }
                    // Clearing okToAttack makes the next Idle pass roll again. The timer is reset
                    // because every attack state counts up from zero.
                    okToAttack = false;
                    updateTimer = 0;
                }
            }
            else if (State == BossState.EnergyAttack1)
            {
                // EnergyAttack1 makes three arcing jumps in turn, each followed by an aimed shot.
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                // While grounded, horizontal drift is removed. Landing with the timer past 700
                // rewinds it to 150, so the next jump waits again until the timer passes 500.
                if (Velocity.Y == 0)
                {
                    Velocity = Vector2.Zero;
                    if (updateTimer > 700)
                        updateTimer = 150;
                }

                // The direction is decided only in the first 100 ms. Later rewinds go to 150, so
                // the choice is not repeated.
                if (updateTimer < 100)
                {
                    if (drawPosition.X > 640)
                        movingRight = false;
                    else
                        movingRight = true;
                }
                else
                {
                    // The else-if chain keeps one stage active per frame. Stage two starts only
                    // when both jump1 and shot1 are set.
                    if (updateTimer > 500 &&
                        (jump1 == false || shot1 == false))
                    {
                        if (jump1 == false && Velocity.Y == 0)
                        {
                            // Same launch for every stage: 256 sideways in the chosen direction
                            // and 1200 vertically.
                            if (movingRight == false)
                                Velocity = new Vector2(-256, -1200);
                            else
                                Velocity = new Vector2(256, -1200);
                            // Volume is sfxVolume scaled by 0.1, so an sfxVolume of 5 plays at
                            // 0.5. The other arguments leave pitch and pan at zero.
                            Game1.commonTextures.sfx_playerJump.Play(1 * (game.sfxVolume * (float)0.1), 0, 0);
                            jump1 = true;
                        }
                        // The jump fires just past 500, so the aim comes about 250 ms later, at
                        // 750.
                        if (jump1 == true && shot1 == false && updateTimer > 750)
                        {
                            // getShotVector's result is scaled to bullet speed here.
                            shotVector = getShotVector();
                            shotVector *= 512;
                            shot1 = true;
                        }
                    }
                    else if (updateTimer > 500 &&
                        (jump2 == false || shot2 == false))
                    {
                        if (jump2 == false && Velocity.Y == 0)
                        {
                            if (movingRight == false)
                                Velocity = new Vector2(-256, -1200);
                            else
                                Velocity = new Vector2(256, -1200);
                            Game1.commonTextures.sfx_playerJump.Play(1 * (game.sfxVolume * (float)0.1), 0, 0);
                            jump2 = true;
                        }
                        if (jump2 == true && shot2 == false && updateTimer > 750)
                        {
                            shotVector = getShotVector();
                            shotVector *= 512;
                            shot2 = true;
                        }
                    }
                    else if (updateTimer > 500 &&
                        (jump3 == false || shot3 == false))
                    {
                        if (jump3 == false && Velocity.Y == 0)
                        {
                            if (movingRight == false)
                                Velocity = new Vector2(-256, -1200);
                            else
                                Velocity = new Vector2(256, -1200);
                            Game1.commonTextures.sfx_playerJump.Play(1 * (game.sfxVolume * (float)0.1), 0, 0);
                            jump3 = true;
                        }
                        if (jump3 == true && shot3 == false && updateTimer > 750)
                        {
                            shotVector = getShotVector();
                            shotVector *= 450;
                            // The third stage fires four bullets from the same point. The first
                            // call passes true and the rest pass false.
                            EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, true);
                            EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, false);
                            EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, false);
                            EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, false);
                            shot3 = true;
                        }
                    }
                }

                // The attack ends only after all three jumps are done and the boss is back on the
                // ground.
                if (jump1 == true && jump2 == true && jump3 == true && Velocity.Y == 0)
                {
                    jump1 = false;
                    jump2 = false;
                    jump3 = false;
                    shot1 = false;
                    shot2 = false;
                    shot3 = false;
                    State = BossState.Idle;
                    updateTimer = 750;
                }

                // Sprite rows: 0 when standing still early in a hop, 2 while airborne, and 3 while
                // airborne between 700 and 1100 ms, which covers the shot at 750.
                if (Velocity == Vector2.Zero && updateTimer < 500)
                {
                    yOffset = 0;
                }
                else if (Velocity.Y != 0)
                {
                    if (updateTimer > 700 && updateTimer < 1100)
                        yOffset = 3;
                    else
                        yOffset = 2;
                }
            }
            else if (State == BossState.EnergyAttack2)
            {
                // EnergyAttack2 stands in place (row 1) and fires a pair of bullets at 500, 600
                // and 700 ms. shotVector points horizontally at 600 toward the facing side.
                yOffset = 1;
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (Right)
                    shotVector = new Vector2(600, 0);
                else
                    shotVector = new Vector2(-600, 0);
                if (updateTimer > 500 && shot1 == false)
                {
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, true);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, false);
                    shot1 = true;
                }
                if (updateTimer > 600 && shot2 == false)
                {
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, true);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, false);
                    shot2 = true;
                }
                if (updateTimer > 700 && shot3 == false)
                {
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, true);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, false);
                    shot3 = true;
                }
                // Ending at 1200 leaves 500 ms after the last pair before Idle.
                if (updateTimer > 1200)
                {
                    shot1 = false;
                    shot2 = false;
                    shot3 = false;
                    State = BossState.Idle;
                    updateTimer = 750;
                }
            }
            else if (State == BossState.EnergyAttack3)
            {
                // EnergyAttack3 makes two low hops and then one high hop that fires during its
                // flight. Landing with the timer past 900 rewinds it to 150.
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (Velocity.Y == 0)
                {
                    Velocity = Vector2.Zero;
                    if (updateTimer > 900)
                        updateTimer = 150;
                }

                if (updateTimer < 100)
                {
                    if (drawPosition.X > 640)
                        movingRight = false;
                    else
                        movingRight = true;
                }
                else
                {
                    // First low hop: 512 sideways and 512 up, once the timer passes 500 and the
                    // boss is grounded.
                    if (updateTimer > 500 && jump1 == false
                        && Velocity.Y == 0)
                    {
                        if (movingRight)
                            Velocity = new Vector2(512, -512);
                        else
                            Velocity = new Vector2(-512, -512);
                        Game1.commonTextures.sfx_playerJump.Play(1 * (game.sfxVolume * (float)0.1), 0, 0);
                        jump1 = true;
                    }
                    else if (jump1 == true && (jump2 == false || jump3 == false) && Velocity.Y == 0)
                    {
                        nextAttack = 0;
                        if (nextAttack == 0)
                        {
                            // Each landing starts the next hop. The second hop is low and the
                            // third is the high 384, -1200 arc.
                            if (jump2 == false)
                            {
                                if (movingRight)
                                    Velocity = new Vector2(512, -512);
                                else
                                    Velocity = new Vector2(-512, -512);
                                Game1.commonTextures.sfx_playerJump.Play(1 * (game.sfxVolume * (float)0.1), 0, 0);
                                jump2 = true;
                            }
                            else
                            {
                                if (movingRight)
                                    Velocity = new Vector2(384, -1200);
                                else
                                    Velocity = new Vector2(-384, -1200);
                                Game1.commonTextures.sfx_playerJump.Play(1 * (game.sfxVolume * (float)0.1), 0, 0);
                                // Setting the timer to 500 at launch measures the shot thresholds
                                // from the jump: the aim comes 200 ms later (700) and the volley
                                // 350 ms later (850).
                                updateTimer = 500;
                                jump3 = true;
                            }
                        }
                        else
                        {
                            if (jump3 == false)
                            {
                                if (movingRight)
                                    Velocity = new Vector2(384, -1200);
                                else
                                    Velocity = new Vector2(-384, -1200);
                                Game1.commonTextures.sfx_playerJump.Play(1 * (game.sfxVolume * (float)0.1), 0, 0);
                                updateTimer = 500;
                                jump3 = true;
                            }
                            else
                            {
                                if (movingRight)
                                    Velocity = new Vector2(512, -512);
                                else
                                    Velocity = new Vector2(-512, -512);
                                Game1.commonTextures.sfx_playerJump.Play(1 * (game.sfxVolume * (float)0.1), 0, 0);
                                jump2 = true;
                            }
                        }
                    }
                    else if (jump1 == true && jump2 == true && jump3 == true && Velocity.Y == 0)
                    {
                        jump1 = false;
                        jump2 = false;
                        jump3 = false;
                        shot1 = false;
                        shot2 = false;
                        State = BossState.Idle;
                        updateTimer = 750;
                    }

                    // Once hopping has begun, horizontal speed is cut at the arena bounds (250 and
                    // 1035) so the hops cannot carry the boss past them.
                    if (jump1 == true)
                    {
                        if (movingRight)
                        {
                            if (drawPosition.X > 1035)
                                velocity.X = 0;
                        }
                        else
                        {
                            if (drawPosition.X < 250)
                                velocity.X = 0;
                        }
                    }

                    if (jump3 == true)
                    {
                        // The else-if spreads the two steps over separate frames. At 700 the boss
                        // only aims; at 850 it aims again and fires four bullets.
                        if (updateTimer > 700 && shot1 == false)
                        {
                            shotVector = getShotVector();
                            shotVector *= 512;
                            shot1 = true;
                        }
                        else if (updateTimer > 850 && shot2 == false)
                        {
                            shotVector = getShotVector();
                            shotVector *= 512;
                            EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, true);
                            EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, false);
                            EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, false);
                            EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, false);
                            shot2 = true;
                        }
                    }
                }

                if (Velocity == Vector2.Zero && updateTimer < 500)
                {
                    yOffset = 0;
                }
                else if (Velocity.Y != 0)
                {
                    if (updateTimer > 700 && updateTimer < 1100)
                        yOffset = 3;
                    else
                        yOffset = 2;
                }
            }
            else if (State == BossState.PhysAttack1)
            {
                // PhysAttack1 is a dash on row 4. Horizontal speed grows by 75 per frame toward a
                // cap, so the acceleration depends on the frame rate.
                yOffset = 4;
                dashing = true;
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                // For the first 200 ms the boss only picks a direction.
                if (updateTimer < 200)
                {
                    if (drawPosition.X > 640)
                        movingRight = false;
                    else
                        movingRight = true;
                }
                else if (movingRight)
                {
                    Right = true;
                    // The White game type dashes faster. From rest, 14 steps of 75 reach 1050,
                    // since 975 is still below the 1000 cap; the 600 cap is reached exactly after
                    // 8 steps.
                    if (game.GameType == GameType.White)
                    {
                        if (velocity.X < 1000)
                            velocity.X += 75;
                    }
                    else
                    {
                        if (velocity.X < 600)
                            velocity.X += 75;
                    }
                    // Reaching the far bound stops the dash and sets the 750 ms Idle cooldown.
                    if (drawPosition.X > 1035)
                    {
                        Velocity = Vector2.Zero;
                        State = BossState.Idle;
                        dashing = false;
                        updateTimer = 750;
                    }
                }
                else
                {
                    // Mirror of the right dash, ending at the 250 bound.
                    Right = false;
                    if (game.GameType == GameType.White)
                    {
                        if (velocity.X > -1000)
                            velocity.X -= 75;
                    }
                    else
                    {
                        if (velocity.X > -600)
                            velocity.X -= 75;
                    }
                    if (drawPosition.X < 250)
                    {
                        Velocity = Vector2.Zero;
                        State = BossState.Idle;
                        dashing = false;
                        updateTimer = 750;
                    }
                }
            }
            else if (State == BossState.EnergyAttack4)
            {
                // EnergyAttack4 makes a short hop toward the other side, a high jump back, and one
                // exploding bullet near the top of that jump.
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (updateTimer < 150)
                {
                    if (drawPosition.X > 640)
                        movingRight = false;
                    else
                        movingRight = true;
                }
                else if (movingRight)
                {
                    // First hop: 400 sideways and 400 up, once 500 ms have passed.
                    if (updateTimer > 500 && jump1 == false)
                    {
                        Velocity = new Vector2(400, -400);
                        Game1.commonTextures.sfx_playerJump.Play(1 * (game.sfxVolume * (float)0.1), 0, 0);
                        jump1 = true;
                    }
                    // After landing from the first hop, the boss jumps back at -250 horizontally
                    // with a 1200 vertical launch.
                    if (jump1 == true && jump2 == false && Velocity.Y == 0)
                    {
                        Velocity = new Vector2(-250, -1200);
                        Game1.commonTextures.sfx_playerJump.Play(1 * (game.sfxVolume * (float)0.1), 0, 0);
                        jump2 = true;
                    }
                    if (jump2 == true)
                    {
                        // Horizontal motion stops at the left bound or on landing; vertical speed
                        // is kept.
                        if ((drawPosition.X < 250) || Velocity.Y == 0)
                        {
                            Velocity = new Vector2(0, Velocity.Y);
                        }
                    }
                    // Fires once vertical velocity has moved past -200 from the -1200 launch,
                    // which places the shot late in the rise.
                    if (jump2 == true && shot1 == false && Velocity.Y > -200)
                    {
                        shotVector = getShotVector();
                        shotVector *= 512;
                        EntityFactory.getInstance().makeExplodingBullet(new Vector2(Position.X - 28, Position.Y + 3), this);
                        shot1 = true;
                    }
                    // Landing after the shot ends the attack.
                    if (shot1 == true && Velocity.Y == 0)
                    {
                        State = BossState.Idle;
                        updateTimer = 750;
                        jump1 = false;
                        jump2 = false;
                        shot1 = false; 
                    }
                }
                else
                {
                    // Mirror of the right-moving branch, with the bound at 1035.
                    if (updateTimer > 500 && jump1 == false)
                    {
                        Velocity = new Vector2(-400, -400);
                        jump1 = true;
                    }
                    if (jump1 == true && jump2 == false && Velocity.Y == 0)
                    {
                        Velocity = new Vector2(250, -1200);
                        jump2 = true;
                    }
                    if (jump2 == true)
                    {
                        if ((drawPosition.X > 1035) || Velocity.Y == 0)
                        {
                            Velocity = new Vector2(0, Velocity.Y);
                        }
                    }
                    if (jump2 == true && shot1 == false && Velocity.Y > -200)
                    {
                        shotVector = getShotVector();
                        shotVector *= 512;
                        EntityFactory.getInstance().makeExplodingBullet(new Vector2(Position.X - 28, Position.Y + 3), this);
                        shot1 = true;
                    }
                    if (shot1 == true && Velocity.Y == 0)
                    {
                        State = BossState.Idle;
                        updateTimer = 750;
                        jump1 = false;
                        jump2 = false;
                        shot1 = false;
                    }
                }
                // Row 3 is used once vertical velocity is above -200, and row 2 while the boss is
                // still rising faster.
                if (Velocity == Vector2.Zero && updateTimer < 500)
                {
                    yOffset = 0;
                }
                else if (Velocity.Y != 0)
                {
                    if (Velocity.Y > -200)
                        yOffset = 3;
                    else
                        yOffset = 2;
                }
            }

            // The animation runs at about 12 frames a second: 1000 / 12 is 83 in integer math.
            // Frames run from 0 to 4, then wrap to 0.
            animTimer += gameTime.ElapsedGameTime.Milliseconds;
            if (animTimer > 1000 / 12)
            {
                if (frame + 1 > 4)
                {
                    // On the jump row (2) the frame holds at 4 instead of wrapping.
                    if (yOffset == 2)
                        frame = 4;
                    else
                        frame = 0;
                }
                else
                    frame++;

                animTimer = 0;
            }

            // Resetting the timer while not dashing makes the first cloud of a dash appear after
            // 75 ms.
            if (dashing == false)
            {
                smokeTimer = 0;
            }
            else
            {
                smokeTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (smokeTimer > 75)
                {
                    EntityFactory.getInstance().makeFX_dustCloud(this, 192);
                    smokeTimer = 0;
                }
            }

            // When damageTimer is above 100, the standing row is replaced by the hit pose (row 5,
            // frame 0). Other rows are left alone.
            if (damageTimer > 100 && yOffset == 0)
            {
                yOffset = 5;
                frame = 0;
            }

            // The base update runs last on this path as well, after the attack state has set
            // Velocity.
            base.Update(gameTime);
        }

        /// <summary>
        /// Draws the 140 by 160 cell offset by (-58, -8) from drawPosition. 58 is (140 - 24) / 2,
        /// which centres the cell on the 24-wide hitbox, and 8 is 160 - 152, which lines up the
        /// bottoms.
        /// </summary>
        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            if (State == BossState.Defeated && dramaOver == true)
            {
                // After the defeat sequence, the cell is widened to 180 pixels from x 140 on row
                // yOffset, and the destination is 180 wide too, so nothing is scaled.
                if (Right == false)
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8,
                        140 + 2 * 20, 160 + 0 * 20),
                        new Rectangle(1 * 140, yOffset * 160, 140 + 2 * 20, 160), Colour);
                else
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8,
                        140 + 2 * 20, 160 + 0 * 20),
                        new Rectangle(1 * 140, yOffset * 160, 140 + 2 * 20, 160), Colour, 0, Vector2.Zero,
                        SpriteEffects.FlipHorizontally, 0);
            }
            else
            {
                // During the defeat sequence, row 5 frame 0 is forced here as well as in Update.
                if (State == BossState.Defeated && dramaOver == false)
                {
                    yOffset = 5;
                    frame = 0;
                }
                // The sheet is drawn as stored when Right is false and flipped horizontally when
                // Right is true.
                if (Right == false)
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8,
                    140, 160),
                    new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour);
                else
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8,
                    140, 160),
                    new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour, 0, Vector2.Zero,
                    SpriteEffects.FlipHorizontally, 0);
            }
        }
    }
}
