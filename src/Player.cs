/*
 * Runs the player character. Each frame customUpdate reads the gamepad and keyboard and turns them
 * into velocity, jumps, dashes, shots and colour changes. onCollision settles contact with walls,
 * slopes, gravity zones and hostile things, and customDraw picks the sprite cell to draw. Three
 * health bars, one per colour, are shared by takeDamage and customUpdate: takeDamage lowers them
 * and spreads any overflow, and customUpdate ends the game once the owned bars drop below zero.
 * Damage stun, freeze, white-shot recoil and dash are millisecond counters that customUpdate
 * checks in that order, and each can end the frame early. setAbilities stores which colours and
 * moves are unlocked, and both the update code and the damage code read that.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XBOX_Platforming_Test.Bosses;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test
{
    public class Player : Entity
    {
        /// <summary>
        /// Amount taken off sDelay on every normal update, whatever the frame time was. A delay of
        /// 400 therefore clears after eight updates.
        /// </summary>
        public const int SHOT_DELAY = 50;
        public const int MINIMUM_HEALTH = 0;
        /// <summary>
        /// Length of a damage episode in milliseconds, measured by damageTimer. Once damageTimer
        /// passes this value the player can be hit again and is drawn fully opaque.
        /// </summary>
        public const int INVULNERABILTY_MILSEC = 800;
        /// <summary>
        /// Horizontal walking speed. Each normal update clamps any larger horizontal velocity to
        /// this value.
        /// </summary>
        public const int PLAYER_SPEED = 350;

        /// <summary>
        /// The current and previous keyboard snapshots are compared to detect key presses and
        /// releases, such as Enter for pause and V for jump.
        /// </summary>
        KeyboardState kbState;
        KeyboardState previousKBState;

        public PlayerColour playerColour = PlayerColour.Blue;
        public EnemyColour enemyColour = EnemyColour.Blue;
        /// <summary>
        /// customUpdate overwrites this every normal frame from GetShotVector, so the starting
        /// value lasts only until the first such frame.
        /// </summary>
        public Vector2 shotVector = new Vector2(1024, 0);

        public bool ducking;
        /// <summary>
        /// Muzzle offset added to position when a bullet spawns. GetAdjVector recomputes it every
        /// update from facing, aim and motion.
        /// </summary>
        public Vector2 adjVector = Vector2.Zero;
        /// <summary>
        /// Jumps left. GetState refills it to 2 on the ground, a ground jump sets it to 1, and a
        /// double jump sets it to 0.
        /// </summary>
        public int Jumps = 2;
        public bool Right = true;
        public PlayerState State;
        public YDir yDir = YDir.Center;
        private YDir previousyDir = YDir.Center;
        /// <summary>
        /// GetYDir sets this back to true whenever up is not held, so anything that clears it stays
        /// cleared only while up is held.
        /// </summary>
        public bool readyToInteract = true;
        /// <summary>
        /// Alpha used by customDraw. It drops to 192 while damaged and returns to 255 when
        /// damageTimer passes INVULNERABILTY_MILSEC.
        /// </summary>
        private byte playerAlpha = 255;
        /// <summary>
        /// Each bar starts at 100. takeDamage uses -1 to mark a depleted bar, and customUpdate
        /// treats any value below zero as empty.
        /// </summary>
        public int healthRed = 100;
        public int healthBlue = 100;
        public int healthYellow = 100;
        /// <summary>
        /// Sprite-sheet row to draw. It normally comes from (int)State, but shooting, recoil, dash
        /// and damage override it.
        /// </summary>
        private int offsetY = 0;

        /// <summary>
        /// Vertical speed from the previous frame. The landing check compares it with the current
        /// speed to choose how hard to rumble.
        /// </summary>
        Vector2 previousVelocity = Vector2.Zero;

        Game1 game;
        public GamePadState previousState;
        GamePadState gamePadState;
        PlayerState previousPlayerState;
        PlayerColour previousPlayerColour;
        Texture2D texture;
        /// <summary>
        /// Shot cooldown. Shots fire only when it is 0, and an empty-bar click sets it to 400.
        /// </summary>
        public int sDelay = 0;

        private bool hasBlue;
        private bool hasYellow;
        private bool hasWhite;
        private bool hasDoubleJump;

        public bool HasBlue
        {
            get { return hasBlue; }
        }

        public bool HasYellow
        {
            get { return hasYellow; }
        }

        private bool damaged;
        private float dashCounter = 0f; // milliseconds remaining
        private float tempThingy = 0f;
        private float smokeTimer = 0f;

        public bool Damaged
        {
            get { return damaged; }
            set { damaged = value; }
        }

        public float DashCounter
        {
            get { return dashCounter; }
        }

        private bool alteredWeight;

        /// <summary>
        /// Milliseconds left of the white-shot recoil. While it is above zero customUpdate runs
        /// only the recoil branch and skips all other input.
        /// </summary>
        private float whiteCounter = 0f;

        /// <summary>
        /// Cleared just before makeWhiteBullet is called. fireWhiteBullet starts the recoil only if
        /// the flag is true after that call returns.
        /// </summary>
        public bool whiteFiredOkay = false;

        /// <summary>
        /// Makes sure the recoil push happens once per white shot. fireWhiteBullet clears it, and
        /// the recoil branch sets it after pushing.
        /// </summary>
        public bool blowBack = false;

        /// <summary>
        /// damageTimer counts up while damaged. delay counts milliseconds since the last animation
        /// frame step, and a step happens after more than 45.
        /// </summary>
        private float damageTimer = 0f;
        private float delay = 0f;
        private int frame;
        public float DamageTimer
        {
            get { return damageTimer; }
        }

        public int Frame
        {
            get { return frame; }
        }

        private Texture2D DJumpFX;
        /// <summary>
        /// Column index into the DJumpFX strip, which is 120 pixels per cell. It resets to 0
        /// whenever the player state changes.
        /// </summary>
        private int DJumpFrame = 0;

        private Texture2D ColourFX;
        /// <summary>
        /// Column of the colour-change effect. It runs from 0 to 9 and then changedColour turns
        /// off.
        /// </summary>
        private int ColourFrame = 0;
        private bool changedColour = false;

        // Rumbling
        float rumbleDelay = 0f;
        /// <summary>
        /// rumbling marks that a vibration is active. rumbleDelay counts milliseconds since it
        /// started, and customUpdate stops the motor after more than 125.
        /// </summary>
        bool rumbling = false;

        public string lastForcedConvo = null;

        /// <summary>
        /// Sets a 120 by 160 body. The sloped-floor code relies on the 160 height when it computes
        /// the feet position. Starting weight is 1 and the tint is red.
        /// </summary>
        public Player(Game1 game)
            : base(game)
        {
            width = 120;
            height = 160;

            weight = 1f;
            colour = new Color((float)227 / 255, (float)44 / 255, (float)44 / 255);

            this.game = game;
        }

        /// <summary>
        /// Called once per contact with the overlapping entity and the displacement that separates
        /// the two. It handles solids, gravity zones, slopes and hostile contact in that order of
        /// checks.
        /// </summary>
        public override void onCollision(Entity other, Vector2 displacement)
        {
            // Cleared on every call. If a later call with a non-gravity entity reaches the end of
            // this method, weight goes back to 1. A gravity zone's weight therefore holds only
            // while no other contact runs to the end after it.
            alteredWeight = false;
            // If the other thing is a wall and not a sloped floor...
            if (other is Wall && !(other is SlopedFloor) || other is BlockingVolume)
            {
                // A passable beam counts as no contact at all. The player is not pushed out and
                // weight is reset.
                if (other is PoweredBeam && ((PoweredBeam)other).passable == true)
                {
                    weight = 1;
                    return;
                }
                if (other is PassThruWall)
                {
                    // A one-way platform only blocks while the player is falling or level and the
                    // feet are above the platform top plus 24. Example: with the top at 500, feet
                    // at 510 land on it, while feet at 530 pass through.
                    if (Velocity.Y >= 0 && Position.Y + height < other.Position.Y + 24)
                    {
                        Move(displacement);
                        if (Velocity.Y >= 0 && displacement.Y != 0)
                        {
                            this.velocity.Y = 0;
                        }
                        weight = 1;
                        return;
                    }
                    else
                    {
                        weight = 1;
                        return;
                    }
                }
                else
                {
                    // Solid walls and blocking volumes push the player out. Vertical speed is
                    // zeroed only when the push is vertical and the player was not rising, so a
                    // head bump keeps its upward speed.
                    Move(displacement);
                    if (Velocity.Y >= 0 && displacement.Y != 0)
                    {
                        this.velocity.Y = 0;
                    }
                }
            }
            else if (other is GravityZone)
            {
                // Takes the zone's weight and flags it, so the reset at the end of this call
                // leaves the weight alone.
                weight = ((GravityZone)other).alteredWeight;
                alteredWeight = true;
            }
            else if (other is SlopedFloor)
            {
                SlopedFloor slope = (SlopedFloor)other;

                // Get the player's feet
                float feetHeight = this.Position.Y + 160;

                // Get the height of the right side of the triangle
                float floorRightSideHeight = slope.Position.Y + slope.BoundingBox.Height;

                // Get the distance from current position (onto floor) to the right side of floor
                float distance;
                // For a rising slope the distance is measured from the slope's left edge to X+32.
                // For a falling slope it is measured from the right edge back to X. Both are then
                // scaled by slopeRatio.
                if (slope.Positive)
                {
                    distance = (this.Position.X + 32) - slope.Position.X;
                }
                else
                {
                    distance = (slope.Position.X + slope.BoundingBox.Width) - this.Position.X;
                }

                // Get the height on the floor
                float floorLevel = floorRightSideHeight - (distance * slope.slopeRatio);

                // Example: a slope box at (0,200) of 256 by 128 with ratio 0.5, rising, and the
                // player at X=96. Distance is 128 and floorLevel is 328-64=264. Feet at 270 move
                // up by 6. Feet at 258 are within the tolerance, so itr is -6 and the player is
                // pulled down 6 onto the surface.
                if (distance <= slope.BoundingBox.Width)
                {
                    // While dashing the snap reaches 24 pixels above the surface instead of 8, so
                    // a fast dash keeps contact with the slope.
                    if (dashCounter > 0)
                    {
                        if (feetHeight > floorLevel - 24) // arbitrary tolerance
                        {
                            float itr = feetHeight - floorLevel;
                            this.Move(new Vector2(0, -itr));
                            this.velocity.Y = 0;
                        }
                    }
                    else
                    {
                        if (feetHeight > floorLevel - 8) // Arbitrary tolerance
                        {
                            float itr = feetHeight - floorLevel;
                            this.Move(new Vector2(0, -itr));
                            this.velocity.Y = 0;
                        }
                    }
                }
            }
            else if (other is EnemyBullet || other is Enemies.Enemy || other is Boss)
            {
                // Dead hostiles are ignored. Every damage path below also stops once damaged is
                // set, which gives the invulnerability window.
                if (other.Alive)
                {
                    // While ducking, anything whose bottom edge is at or above Position.Y+80, half
                    // the body height, passes overhead without damage.
                    if (ducking && other.Position.Y + other.BoundingBox.Height <= Position.Y + 80) { return; }
                    else
                    {
                        if (!damaged)
                        {
                            if (other is EnemyBullet)
                            {
                                // Bullets of these two Artemis types leave an explosion effect.
                                // Every enemy bullet that hits is then killed and deals its own
                                // colour and damage.
                                if (other is Artemis_AI_Ver || other is Artemis_AI_Hor)
                                {
                                    EntityFactory.getInstance().makeFX_explosion(other);
                                }

                                other.Alive = false;

                                EnemyBullet enemyBullet = (EnemyBullet)other;

                                takeDamage(enemyBullet.BulletColour, enemyBullet.damage);
                            }
                            else if (other is Enemy || other is Boss)
                            {
                                // These hostiles touch without hurting: magnets, targets,
                                // explosions past frame 2, and lasers, fireballs and firejets that
                                // are not active.
                                if (other is E_Magnet || other is tutTarget) { return; }
                                else if (other is Z_Explosion && ((Z_Explosion)other).Frame > 2) { return; }
                                else if (other is Nemesis_Laser && ((Nemesis_Laser)other).laserOn == false) { return; }
                                else if (other is Prometheus_Fireball && ((Prometheus_Fireball)other).active == false) { return; }
                                else if (other is Prometheus_Firejet && ((Prometheus_Firejet)other).active == false) { return; }
                                else
                                {
                                    if (other is Enemy)
                                    {
                                        Enemy enemy = (Enemy)other;

                                        if (enemy.State != EnemyState.Defeated)
                                        {
                                            takeDamage(enemy.EnemyColour, enemy.damage);
                                        }
                                    }
                                    else if (other is Boss)
                                    {
                                        if (other is B_Apollo)
                                        {
                                            B_Apollo apollo = (B_Apollo)other;

                                            if (apollo.State != BossState.Defeated)
                                            {
                                                // A dashing Apollo does not hurt a player whose feet
                                                // are above its top plus 48, so the player can stand
                                                // on it. Any other contact during its dash costs 10
                                                // more than its base damage.
                                                if (apollo.dashing)
                                                {
                                                    if (Position.Y + height < apollo.Position.Y + 48) { return; }
                                                    else { takeDamage(apollo.EnemyColour, apollo.damage + 10); }
                                                }
                                                else { takeDamage(apollo.EnemyColour, apollo.damage); }
                                            }
                                        }
                                        if (other is B_Nemosyne)
                                        {
                                            B_Nemosyne nemosyne = (B_Nemosyne)other;

                                            if (nemosyne.State != BossState.Defeated)
                                            {
                                                if (nemosyne.dashing == true)
                                                {
                                                    if (Position.Y + height < nemosyne.Position.Y + 48) { return; }
                                                    else { takeDamage(nemosyne.EnemyColour, nemosyne.damage + 10); }
                                                }
                                                else { takeDamage(nemosyne.EnemyColour, nemosyne.damage); }
                                            }
                                        }
                                        else
                                        {
                                            Boss boss = (Boss)other;

                                            if (boss.State != BossState.Defeated)
                                            {
                                                takeDamage(boss.EnemyColour, boss.damage);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Every path that gets here without a gravity zone sets weight back to 1, so the
            // zone's pull ends when the player leaves it.
            if (alteredWeight == false)
            {
                weight = 1;
            }
        }

        /// <summary>
        /// Works out the state from velocity alone. Any vertical speed counts as airborne, and the
        /// state passed in decides only whether Jumps is refilled.
        /// </summary>
        public PlayerState GetState(PlayerState previousPlayerState)
        {
            if (Velocity.X == 0 && Velocity.Y == 0)
            {
                // On the ground Jumps refills to 2, except on the first zero-velocity frame after
                // a jump state, which keeps a jump from refilling at its own apex.
                if (previousPlayerState != PlayerState.Jumping && previousPlayerState != PlayerState.DoubleJumping) { Jumps = 2; }
                return PlayerState.Idle;
            }
            else if (Velocity.X != 0 && Velocity.Y == 0)
            {
                if (previousPlayerState != PlayerState.Jumping && previousPlayerState != PlayerState.DoubleJumping) { Jumps = 2; }
                return PlayerState.Walking;
            }
            else if (Velocity.Y != 0)
            {
                // Holding either trigger in the air gives AirShooting, whichever way the player is
                // moving vertically.
                if (gamePadState.Triggers.Left >= 0.25 || gamePadState.Triggers.Right >= 0.25)
                {
                    return PlayerState.AirShooting;
                }
                else
                {
                    if (Velocity.Y > 0)
                    {
                        // A descent slower than 512 is PreFalling and a faster one is Falling.
                        // Rising with a jump left is Jumping, and rising with none left is
                        // DoubleJumping.
                        if (Velocity.Y < 512) { return PlayerState.PreFalling; }
                        else { return PlayerState.Falling; }
                    }
                    else if (Velocity.Y < 0 && Jumps >= 1) { return PlayerState.Jumping; }
                    else { return PlayerState.DoubleJumping; }
                }
            }
            else
            {
                return PlayerState.Dead;
            }
        }

        /// <summary>
        /// Stick Y of 0.55 or more, or the Up key, aims up. Stick Y of -0.55 or less, or the Down
        /// key, aims down. Anything else is centre.
        /// </summary>
        public YDir GetYDir(GamePadState gamePadState)
        {
            if (gamePadState.ThumbSticks.Left.Y >= 0.55 || kbState.IsKeyDown(Keys.Up))
            {
                return YDir.Up;
            }
            else if (gamePadState.ThumbSticks.Left.Y <= -0.55 || kbState.IsKeyDown(Keys.Down))
            {
                if (readyToInteract == false) { readyToInteract = true; }
                return YDir.Down;
            }
            else
            {
                if (readyToInteract == false) { readyToInteract = true; }
                return YDir.Center;
            }
        }

        /// <summary>
        /// Bullets move at 1280 along the aim. A centred aim uses the facing side, so there is no
        /// diagonal shot.
        /// </summary>
        public Vector2 GetShotVector()
        {
            if (yDir == YDir.Up)
            {
                return new Vector2(0, -1280f);
            }
            else if (yDir == YDir.Down)
            {
                return new Vector2(0, 1280f);
            }
            else
            {
                if (Right) { return new Vector2(1280f, 0); }
                else { return new Vector2(-1280f, 0); }
            }
        }

        /// <summary>
        /// Spawn offsets from position for each facing, aim and motion combination. When the sprite
        /// is moving the offset shifts a few pixels, vertically for up and down aims and
        /// horizontally for centre aims. Example: facing right and standing still with a centre aim
        /// gives (72,28).
        /// </summary>
        public Vector2 GetAdjVector()
        {
            if (Right)
            {
                if (yDir == YDir.Up)
                {
                    if (velocity.Y != 0) { return new Vector2(-12, -32); }
                    else { return new Vector2(-20, -32); }
                }
                else if (yDir == YDir.Down)
                {
                    if (velocity.Y != 0) { return new Vector2(-04, 112); }
                    else { return new Vector2(-12, 112); }
                }
                else
                {
                    if (velocity.X != 0) { return new Vector2(68, 32); }
                    else { return new Vector2(72, 28); }
                }
            }
            else
            {
                if (yDir == YDir.Up)
                {
                    if (velocity.Y != 0) { return new Vector2(00, -32); }
                    else { return new Vector2(8, -32); }
                }
                else if (yDir == YDir.Down)
                {
                    if (velocity.Y != 0) { return new Vector2(-8, 112); }
                    else { return new Vector2(0, 112); }
                }
                else
                {
                    if (velocity.X != 0) { return new Vector2(-80, 32); }
                    else { return new Vector2(-84, 28); }
                }
            }
        }

        /// <summary>
        /// Loads the main sheet and the two effect strips that customDraw slices by frame index.
        /// </summary>
        protected override void LoadContent()
        {
            texture = game.Content.Load<Texture2D>(@"Sprites\Player\spriteSheet");
            DJumpFX = game.Content.Load<Texture2D>(@"Sprites\Player\DJumpFX");
            ColourFX = game.Content.Load<Texture2D>(@"Sprites\Player\ColourFX");
            base.LoadContent();
        }

        /// <summary>
        /// Runs one frame of player logic, only while the game is Playing. The order is: death
        /// check, damage timer, input, pause, state, freeze, white recoil, dash, normal movement,
        /// animation, rumble, then the stored previous values. Early returns skip everything after
        /// them.
        /// </summary>
        public void customUpdate(GameTime gameTime)
        {
            if (game.GameState == GameState.Playing)
            {
                // Ducking is recomputed near the end of each full frame, so any early-returning
                // frame leaves it false.
                ducking = false;

                // The death rule depends on which colours are owned. With blue all three bars must
                // be below zero, with yellow but not blue the red and yellow bars must be, and
                // otherwise only red. Example: with only yellow owned, red -1 and yellow -1 ends
                // the game even if blue is 100.
                if (hasBlue == true)
                {
                    if (healthRed < 0 && healthBlue < 0 && healthYellow < 0)
                    {
                        Game1.commonTextures.sfx_playerKilled.Play(1 * (game.sfxVolume * 0.1f), 0f, 0f);
                        game.GameState = GameState.GameOver;
                        game.Deaths++;
                    }
                }
                else if (hasYellow == true)
                {
                    if (healthRed < 0 && healthYellow < 0)
                    {
                        Game1.commonTextures.sfx_playerKilled.Play(1 * (game.sfxVolume * 0.1f), 0f, 0f);
                        game.GameState = GameState.GameOver;
                        game.Deaths++;
                    }
                }
                else
                {
                    if (healthRed < 0)
                    {
                        Game1.commonTextures.sfx_playerKilled.Play(1 * (game.sfxVolume * 0.1f), 0f, 0f);
                        game.GameState = GameState.GameOver;
                        game.Deaths++;
                    }
                }

                // takeDamage sets damaged. This block ages it, dims the sprite to 192 and clears
                // the colour-change effect.
                if (damaged == true)
                {
                    changedColour = false;
                    playerAlpha = 192;
                    damageTimer += gameTime.ElapsedGameTime.Milliseconds;

                    // For the first 250 ms the method returns before reading input or calling
                    // base.Update, which makes the hit stun. Between 250 ms and
                    // INVULNERABILTY_MILSEC the freeze lifts, while the player still cannot be
                    // hurt again.
                    if (damageTimer < 250)
                    {
                        ducking = false;
                        return;
                    }
                    else
                    {
                        if (damageTimer > 250 && game.FreezePlayer == true)
                        {
                            game.FreezePlayer = false;
                        }

                        if (damageTimer > INVULNERABILTY_MILSEC)
                        {
                            damageTimer = 0;
                            playerAlpha = 255;
                            damaged = false;
                        }
                    }

                }
                else { if (damageTimer != 0) { damageTimer = 0; } }

                // Both devices are polled here, after the stun check, so a stunned frame neither
                // reads input nor updates the previous snapshots.
                gamePadState = GamePad.GetState(Game1.controllingPlayer);
                kbState = Keyboard.GetState();

                // Start or Enter, on the press edge only, pauses the game. The pad snapshot is
                // handed to the pause screen and the game so the same press is not read again as a
                // menu input.
                if ((gamePadState.Buttons.Start == ButtonState.Pressed && previousState.Buttons.Start != ButtonState.Pressed) || (kbState.IsKeyDown(Keys.Enter) && previousKBState.IsKeyUp(Keys.Enter)))
                {
                    if (game.GameState == GameState.Playing)
                    {
                        Game1.commonTextures.sfx_menuPause.Play(1 * (game.sfxVolume * 0.1f), 0f, 0f);
                        game.pauseScreen.itemSelected = 1;
                        game.pauseScreen.previousState = gamePadState;
                        game.GameState = GameState.Pause;
                        game.previousState = gamePadState;
                    }
                }

                // The state uses last frame's state for the jump-refill rule. The muzzle offset
                // depends on this frame's velocity and last frame's aim.
                State = GetState(previousPlayerState);
                adjVector = GetAdjVector();

                // While frozen the player keeps falling but cannot move sideways. The animation
                // resets once fully at rest.
                if (game.FreezePlayer == true)
                {
                    previousPlayerState = State;
                    previousState = gamePadState;

                    velocity.X = 0;
                    if (velocity == Vector2.Zero)
                    {
                        offsetY = 0;
                        frame = 0;
                    }
                    base.Update(gameTime);
                    return;
                }

                Camera2D camera = Game1.Camera;

                // White-shot recoil takes over all input for 450 ms. The final frame clears the
                // counter and frame and returns.
                if (whiteCounter > 0)
                {
                    changedColour = false;
                    ducking = false;

                    if (whiteCounter - gameTime.ElapsedGameTime.Milliseconds < 0)
                    {
                        whiteCounter = 0;
                        frame = 0;
                        previousState = gamePadState;
                        base.Update(gameTime);
                        return;
                    }
                    else
                    {
                        whiteCounter -= gameTime.ElapsedGameTime.Milliseconds;

                        // The first 50 ms, from 450 down to 400, pin horizontal speed to 0 so the
                        // shot fires from a standstill.
                        if (whiteCounter >= 400 && velocity.X != 0) { velocity.X = 0; }

                        // Once 300 ms or less remain the push happens once. Aiming down pushes up
                        // by 512, aiming centre throws the player 512 away from the facing side,
                        // and aiming up gives no push but still sets the flag.
                        if (whiteCounter <= 300 && !blowBack)
                        {
                            if (yDir == YDir.Down)
                            {
                                velocity.Y -= 512f;
                            }
                            else if (yDir == YDir.Center)
                            {
                                if (Right) { velocity.X = -512f; }
                                else { velocity.X = 512f; }
                            }
                            blowBack = true;
                        }

                        // The recoil pose uses row 10 in the air and row 1 on the ground, with
                        // frame 9, 2 or 1, or 5 for down, centre or up.
                        if (State == PlayerState.DoubleJumping || State == PlayerState.Jumping || State == PlayerState.PreFalling || State == PlayerState.Falling || State == PlayerState.AirShooting)
                        {
                            if (yDir == YDir.Down) { offsetY = 10; frame = 9; }
                            else if (yDir == YDir.Center) { offsetY = 10; frame = 2; }
                            else { offsetY = 10; frame = 5; }
                        }
                        else
                        {
                            if (yDir == YDir.Down) { offsetY = 1; frame = 9; }
                            else if (yDir == YDir.Center) { offsetY = 1; frame = 1; }
                            else { offsetY = 1; frame = 5; }
                        }

                        previousState = gamePadState;
                        base.Update(gameTime);
                        return;
                    }
                }

                // The aim is read only on frames that get this far, so during stun, freeze, recoil
                // and dash the aim from before stays fixed.
                yDir = GetYDir(gamePadState);
                shotVector = GetShotVector();

                // A dash lasts up to 500 ms and blocks other input. tempThingy holds this frame's
                // milliseconds.
                if (dashCounter > 0)
                {
                    changedColour = false;
                    tempThingy = gameTime.ElapsedGameTime.Milliseconds;
                    smokeTimer += gameTime.ElapsedGameTime.Milliseconds;

                    // Dust puffs come every 40 ms or more, but only in the first 200 ms, while
                    // more than 300 of the 500 remain.
                    if (smokeTimer > 40 && dashCounter > 300)
                    {
                        EntityFactory.getInstance().makeFX_dustCloud(this, 128);
                        smokeTimer = 0;
                    }

                    // On the ground the dash speed drops by 35 per frame toward zero without
                    // crossing it. Example: from 1050 it takes 30 frames to stop. Leaving the
                    // ground, or running out of time, ends the dash at once.
                    if (dashCounter - tempThingy > 0 && this.Velocity.Y == 0)
                    {
                        if (this.Velocity.X > 0)
                        {
                            if (velocity.X - 35 <= 0) { velocity.X = 0; }
                            else { velocity.X -= 35; }
                        }
                        else if (this.Velocity.X < 0)
                        {
                            if (velocity.X + 35 >= 0) { velocity.X = 0; }
                            else { velocity.X += 35; }
                        }

                        dashCounter -= tempThingy;
                    }
                    else { dashCounter = 0; }

                    previousState = gamePadState;
                    base.Update(gameTime);
                    return;
                }

                // Counts the cooldown down by SHOT_DELAY and clamps it at zero, so the == 0 checks
                // below can pass.
                if (sDelay > 0)
                {
                    if (sDelay - SHOT_DELAY < 0) { sDelay = 0; }
                    else { sDelay -= SHOT_DELAY; }

                }

                // Horizontal speed at or under walking speed drops to 0, and anything faster is
                // clamped to ±350. The player therefore stops unless a direction is held this
                // frame. Example: a dash's 1050 left over becomes 350.
                if (velocity.X != 0)
                {
                    if (velocity.X > PLAYER_SPEED) { velocity.X = PLAYER_SPEED; }
                    else if (velocity.X < -PLAYER_SPEED) { velocity.X = -PLAYER_SPEED; }
                    else { velocity.X = 0; }
                }

                // A jump fires on the press edge of A or V. Airborne it needs hasDoubleJump and
                // uses the last jump. On the ground it sets Jumps to 1 so one air jump stays
                // available.
                if ((gamePadState.Buttons.A == ButtonState.Pressed && previousState.Buttons.A != gamePadState.Buttons.A)
                    || (kbState.IsKeyDown(Keys.V) && previousKBState.IsKeyUp(Keys.V)))
                {
                    if (this.Jumps >= 1)
                    {
                        if (this.State == PlayerState.Falling || this.State == PlayerState.Jumping || this.State == PlayerState.PreFalling || this.State == PlayerState.AirShooting)
                        {
                            if (hasDoubleJump == true)
                            {
                                velocity.Y = -960f;
                                this.Jumps = 0;
                                Game1.commonTextures.sfx_playerDJump.Play(1f * (game.sfxVolume * 0.1f), 0f, 0f);
                            }
                        }
                        else
                        {
                            velocity.Y = -960f;
                            this.Jumps = 1;
                            Game1.commonTextures.sfx_playerJump.Play(0.8f * (game.sfxVolume * 0.1f), 0f, 0f);
                        }
                    }
                }
                // Letting go of jump while still rising at 16 or more cuts upward speed to 64.
                // That gives short hops on a tap.
                if ((previousState.Buttons.A == ButtonState.Pressed && gamePadState.Buttons.A != ButtonState.Pressed)
                    || (previousKBState.IsKeyDown(Keys.V) && kbState.IsKeyUp(Keys.V)))
                {
                    if (velocity.Y <= -16)
                    {
                        if (State == PlayerState.Jumping || State == PlayerState.DoubleJumping || State == PlayerState.AirShooting)
                        {
                            velocity.Y = -64;
                        }
                    }
                }

                // Right is checked after left, so when both are held the player moves right and
                // faces right.
                if (gamePadState.DPad.Left == ButtonState.Pressed ||
                    gamePadState.ThumbSticks.Left.X < -0.3f || kbState.IsKeyDown(Keys.Left))
                {
                    velocity.X = -PLAYER_SPEED;
                    Right = false;
                }

                if (gamePadState.DPad.Right == ButtonState.Pressed ||
                    gamePadState.ThumbSticks.Left.X > 0.3f || kbState.IsKeyDown(Keys.Right))
                {
                    velocity.X = PLAYER_SPEED;
                    Right = true;
                }

                // A white shot fires on a shoulder press edge, when it is unlocked, the cooldown
                // is clear and every bar has at least 7.
                if ((gamePadState.Buttons.LeftShoulder == ButtonState.Pressed && previousState.Buttons.LeftShoulder != ButtonState.Pressed)
                    || (gamePadState.Buttons.RightShoulder == ButtonState.Pressed && previousState.Buttons.RightShoulder != ButtonState.Pressed))
                {
                    if (hasWhite == true && sDelay == 0 && healthRed >= 7 && healthBlue >= 7 && healthYellow >= 7)
                    {
                        this.whiteFiredOkay = false;
                        fireWhiteBullet();
                    }
                }

                // The right trigger or C fires the current colour and needs 4 in that bar. With
                // less than 4 an empty click plays and the cooldown is set to 400.
                if (gamePadState.Triggers.Right >= 0.25 || kbState.IsKeyDown(Keys.C))
                {
                    if (sDelay == 0)
                    {
                        if (playerColour == PlayerColour.Red)
                        {
                            if (healthRed >= 4) { fireBullet(); game.RShotsFired++; }
                            else { Game1.commonTextures.sfx_bulletEmpty.Play(1 * (game.sfxVolume * 0.1f), 0f, 0f); sDelay = 400; }
                        }
                        else if (playerColour == PlayerColour.Blue)
                        {
                            if (healthBlue >= 4) { fireBullet(); game.BShotsFired++; }
                            else { Game1.commonTextures.sfx_bulletEmpty.Play(1 * (game.sfxVolume * 0.1f), 0f, 0f); sDelay = 400; }
                        }
                        else
                        {
                            if (healthYellow >= 4) { fireBullet(); game.YShotsFired++; }
                            else { Game1.commonTextures.sfx_bulletEmpty.Play(1 * (game.sfxVolume * 0.1f), 0f, 0f); sDelay = 400; }
                        }
                    }
                }
                else if (gamePadState.Triggers.Left >= 0.25 || kbState.IsKeyDown(Keys.X))
                {
                    // The colour sucker runs only while the right trigger is not firing. It is
                    // made every frame the left trigger or X is held, with a light rumble that the
                    // 125 ms timeout below stops.
                    EntityFactory.getInstance().makeColourSucker(this);
                    GamePad.SetVibration(Game1.controllingPlayer, 0.0f, 0.15f);
                    rumbling = true;
                    rumbleDelay = 0;
                }

                // Colour switches work only on the pad's press edges. Red is always available,
                // while yellow and blue need their unlock flags. The matching change sound and
                // effect come later, when the colour differs from the previous frame.
                if (gamePadState.Buttons.B == ButtonState.Pressed)
                {
                    if (previousState.Buttons.B != ButtonState.Pressed)
                    {
                        playerColour = PlayerColour.Red;
                        enemyColour = EnemyColour.Red;
                        colour = new Color((float)227 / 255, (float)44 / 255, (float)44 / 255);
                    }
                }
                if (gamePadState.Buttons.Y == ButtonState.Pressed)
                {
                    if (previousState.Buttons.Y != ButtonState.Pressed && hasYellow == true)
                    {
                        playerColour = PlayerColour.Yellow;
                        enemyColour = EnemyColour.Yellow;
                        colour = new Color((float)255 / 255, (float)174 / 255, (float)0 / 255);
                    }
                }
                if (gamePadState.Buttons.X == ButtonState.Pressed)
                {
                    if (previousState.Buttons.X != ButtonState.Pressed && hasBlue == true)
                    {
                        playerColour = PlayerColour.Blue;
                        enemyColour = EnemyColour.Blue;
                        colour = new Color((float)54 / 255, (float)75 / 255, (float)234 / 255);
                    }
                }

                // A dodge starts from the ground when the right stick crosses 0.5 either way.
                // Speed becomes ±1050 for 500 ms, and the dash branch above slows it down.
                if (State == PlayerState.Idle || State == PlayerState.Walking)
                {
                    if (gamePadState.ThumbSticks.Right.X <= -0.5f && previousState.ThumbSticks.Right.X >= -0.5f)
                    {
                        velocity.X = -1050f;
                        dashCounter = 500f;
                        game.DodgeCount++;
                        Game1.commonTextures.sfx_playerDodge.Play(0.6f * (game.sfxVolume * 0.1f), 0f, 0f);
                    }
                    if (gamePadState.ThumbSticks.Right.X >= 0.5f && previousState.ThumbSticks.Right.X <= 0.5f)
                    {
                        velocity.X = 1050f;
                        dashCounter = 500f;
                        game.DodgeCount++;
                        Game1.commonTextures.sfx_playerDodge.Play(0.6f * (game.sfxVolume * 0.1f), 0f, 0f);
                    }
                }
                this.Velocity = velocity;

                // The row comes from the state's underlying enum value unless a shooting pose
                // replaces it. Walking while shooting uses rows 3, 4 and 5 for up, centre and down
                // aims.
                offsetY = (int)State;

                if (State == PlayerState.Walking)
                {
                    if (gamePadState.Triggers.Left >= 0.25 || gamePadState.Triggers.Right >= 0.25)
                    {
                        offsetY = 4;
                        if (yDir == YDir.Up) { offsetY = 3; }
                        else if (yDir == YDir.Down) { offsetY = 5; }
                    }
                }
                else if (State == PlayerState.Idle)
                {
                    if (gamePadState.Triggers.Left >= 0.25 || gamePadState.Triggers.Right >= 0.25)
                    {
                        offsetY = 1;
                    }
                }

                // Frames step when delay goes over 45 ms. The colour-change effect steps on the
                // same clock.
                delay += gameTime.ElapsedGameTime.Milliseconds;
                // Rows 1 and 10 split their columns by aim. Centre uses 0 to 3, up 4 to 7 and down
                // 8 to 11, and each group wraps to its first column.
                if (offsetY == 1 || offsetY == 10)
                {
                    if (yDir == YDir.Center)
                    {
                        if (delay > 45)
                        {
                            if (changedColour == true)
                            {
                                if (ColourFrame + 1 > 9) { changedColour = false; }
                                else { ColourFrame++; }
                            }

                            frame++;
                            delay = 0;
                            // Because the wrap is checked after the increment, the visible centre
                            // cycle is 0, 1, 2: reaching 3 resets to 0 in the same step. Up runs 4
                            // to 6 and down runs 8 to 10 the same way.
                            if (frame + 1 > 3) { frame = 0; }
                        }
                    }
                    else if (yDir == YDir.Up)
                    {
                        if (delay > 45)
                        {
                            if (changedColour == true)
                            {
                                if (ColourFrame + 1 > 9) { changedColour = false; }
                                else { ColourFrame++; }
                            }

                            frame++;
                            delay = 0;
                            if (frame + 1 > 7) { frame = 4; }
                        }
                    }
                    else
                    {
                        if (delay > 45)
                        {
                            if (changedColour == true)
                            {
                                if (ColourFrame + 1 > 9) { changedColour = false; }
                                else { ColourFrame++; }
                            }

                            frame++;
                            delay = 0;
                            if (frame + 1 > 11) { frame = 8; }
                        }
                    }
                }
                else
                {
                    // Other rows loop over the whole sheet width. Double-jump dust appears on
                    // every other step, when DJumpFrame is even.
                    if (delay > 45)
                    {
                        if (State == PlayerState.DoubleJumping)
                        {
                            if (DJumpFrame % 2 == 0)
                            {
                                EntityFactory.getInstance().makeFX_dustCloud(this, 192);
                            }
                            DJumpFrame++;
                        }

                        if (changedColour == true)
                        {
                            if (ColourFrame + 1 > 9) { changedColour = false; }
                            else { ColourFrame++; }
                        }

                        this.frame++;
                        delay = 0;
                        // The frame wraps when the next index would pass the column count.
                        // Example: a sheet 1800 wide with 120-pixel cells has 15 columns, and
                        // frames 0 to 13 are shown.
                        if (this.frame + 1 > texture.Width / width) { this.frame = 0; }
                    }
                }

                // Any state change restarts both the body animation and the double-jump effect
                // from column 0.
                if (previousPlayerState != State)
                {
                    DJumpFrame = 0;
                    this.frame = 0;
                }

                // When not walking, holding a trigger forces the frame into the column group for
                // the current aim, even if a state change just reset it to 0.
                if (State != PlayerState.Walking)
                {
                    if (yDir == YDir.Center)
                    {
                        if ((gamePadState.Triggers.Left >= 0.25 || gamePadState.Triggers.Right >= 0.25)
                            && (frame < 0 || frame > 3)) { frame = 0; }
                    }

                    if (yDir == YDir.Up)
                    {
                        if ((gamePadState.Triggers.Left >= 0.25 || gamePadState.Triggers.Right >= 0.25)
                            && (frame < 4 || frame > 7)) { frame = 4; }
                    }

                    if (yDir == YDir.Down)
                    {
                        if ((gamePadState.Triggers.Left >= 0.25 || gamePadState.Triggers.Right >= 0.25)
                            && (frame < 8 || frame > 11)) { frame = 8; }
                    }
                }

                // A dust cloud marks the first frame of walking after standing still.
                if (previousPlayerState == PlayerState.Idle && State == PlayerState.Walking)
                {
                    EntityFactory.getInstance().makeFX_dustCloud(this, 48);
                }// SMOKES

                // RUMBLES 

                rumbleDelay += gameTime.ElapsedGameTime.Milliseconds;

                // The landing strength comes from last frame's fall speed, once vertical speed is
                // back in the range 0 to under 64. At 1400 or more the landing gets a heavy
                // rumble, dust and a loud sound. At 700 it gets a light rumble and a medium sound.
                // At 200 it gets only a quiet sound. Example: landing from 900 gives the middle
                // case.
                if (State == PlayerState.Idle || State == PlayerState.Walking)
                {
                    if (previousVelocity.Y >= 1400f && Velocity.Y < 64 && Velocity.Y >= 0)
                    {
                        GamePad.SetVibration(Game1.controllingPlayer, 0.5f, 0.0f);
                        rumbling = true;
                        rumbleDelay = 0;
                        EntityFactory.getInstance().makeFX_dustCloud(this, 128);
                        Game1.commonTextures.sfx_playerLand.Play(0.9f * (game.sfxVolume * 0.1f), 0f, 0f);
                    }
                    else if (previousVelocity.Y >= 700f && Velocity.Y < 64 && Velocity.Y >= 0)
                    {
                        GamePad.SetVibration(Game1.controllingPlayer, 0.23f, 0.0f);
                        rumbling = true;
                        rumbleDelay = 0;
                        Game1.commonTextures.sfx_playerLand.Play(0.5f * (game.sfxVolume * 0.1f), 0f, 0f);
                    }
                    else if (previousVelocity.Y >= 200f && Velocity.Y < 64 && Velocity.Y >= 0)
                    {
                        Game1.commonTextures.sfx_playerLand.Play(0.25f * (game.sfxVolume * 0.1f), 0f, 0f);
                    }
                }

                // Holding A during a double jump keeps the rumble going until upward speed drops
                // below 500.
                if (State == PlayerState.DoubleJumping)
                {
                    if (gamePadState.Buttons.A == ButtonState.Pressed && Velocity.Y >= -500f)
                    {
                        GamePad.SetVibration(Game1.controllingPlayer, 0.1f, 0.17f);
                        rumbling = true;
                        rumbleDelay = 0;
                    }
                }

                // Every rumble started in this class is cut after more than 125 ms without a
                // restart.
                if (rumbling == true && rumbleDelay > 125f)
                {
                    GamePad.SetVibration(Game1.controllingPlayer, 0.0f, 0.0f);
                    rumbling = false;
                    rumbleDelay = 0;
                }

                // SOUND EFFECTS

                if (playerColour != previousPlayerColour)
                {
                    // Comparing with last frame's colour catches every switch made this frame. The
                    // effect then plays from column 0 with its sound.
                    ColourFrame = 0;
                    changedColour = true;
                    Game1.commonTextures.sfx_playerChange.Play(1 * (game.sfxVolume * 0.1f), 0f, 0f);
                }

                // The screen position is computed only on full frames. customDraw uses it.
                this.drawPosition = camera.ApplyTransformations(Position);

                // Ducking needs standing still, no stun in its first 250 ms, no dash, no trigger,
                // and the right stick pushed down 0.55 or more.
                if (State == PlayerState.Idle)
                {
                    if (damageTimer <= 0 || damageTimer > 250)
                    {
                        if (dashCounter <= 0)
                        {
                            if (gamePadState.Triggers.Left < 0.25 && gamePadState.Triggers.Right < 0.25)
                            {
                                if (gamePadState.ThumbSticks.Right.Y <= -0.55)
                                {
                                    ducking = true;
                                }
                            }
                        }
                    }
                }

                // These snapshots feed next frame's edge checks. They are saved only on full
                // frames.
                previousState = gamePadState;
                previousKBState = kbState;
                previousyDir = yDir;
                previousVelocity = Velocity;
                previousPlayerState = State;
                previousPlayerColour = playerColour;

                //FALLING OUT OF THE WORLD

                if (game.CurrentWorld != null && position.Y > game.CurrentWorld.Height + 128)
                {
                    // Falling more than 128 below the world's height sets every bar to 0 and ends
                    // the game directly, without the below-zero check.
                    healthRed = 0;
                    healthBlue = 0;
                    healthYellow = 0;
                    game.GameState = GameState.GameOver;
                    game.Deaths++;
                }
            }

            // Also reached when the game is not Playing, so the base update still runs on those
            // frames.
            base.Update(gameTime);
        }

        /// <summary>
        /// Draws the double-jump effect, the body and the colour-change effect. Right-facing and
        /// left-facing sprites use different offsets.
        /// </summary>
        public void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // The dash pose, row 11 frame 4, is set here at draw time. It stays in offsetY and
            // frame until the next update replaces them.
            if (dashCounter != 0)
            {
                offsetY = 11;
                frame = 4;
            }

            if (Right)
            {
                // The double-jump effect is drawn below the feet only outside white-shot recoil.
                if (whiteCounter == 0 && State == PlayerState.DoubleJumping)
                {
                    spriteBatch.Draw(DJumpFX, new Vector2(drawPosition.X - 64, drawPosition.Y + 128), new Rectangle(DJumpFrame * 120, 0, 120, 64), Color.White);
                }

                if (ducking == false)
                {
                    // The source starts at the right edge of the frame's cell, (frame+1)*width,
                    // and has a negative width, so the cell is read right to left. Example: frame
                    // 2 covers x 360 down to 240.
                    spriteBatch.Draw(texture, new Rectangle((int)drawPosition.X - 40, (int)drawPosition.Y, width, height),
                    new Rectangle((frame + 1) * width, offsetY * height, -width, height), new Color((int)Colour.R, (int)Colour.G, (int)Colour.B, (int)playerAlpha));
                    if (changedColour == true) { spriteBatch.Draw(ColourFX, new Vector2(drawPosition.X - 48, drawPosition.Y), new Rectangle(ColourFrame * width, 0, width, height), Colour); }
                }
                else
                {
                    // Ducking always uses column 13 of row 1, read the same mirrored way. The
                    // colour effect moves down 40 to match.
                    spriteBatch.Draw(texture, new Rectangle((int)drawPosition.X - 40, (int)drawPosition.Y, width, height),
                    new Rectangle((13 + 1) * width, 1 * height, -width, height), new Color((int)Colour.R, (int)Colour.G, (int)Colour.B, (int)playerAlpha));
                    if (changedColour == true) { spriteBatch.Draw(ColourFX, new Vector2(drawPosition.X - 48, drawPosition.Y + 40), new Rectangle(ColourFrame * width, 0, width, height), Colour); }
                }
            }
            else
            {
                if (whiteCounter == 0 && State == PlayerState.DoubleJumping)
                {
                    spriteBatch.Draw(DJumpFX, new Vector2(drawPosition.X - 56, drawPosition.Y + 128), new Rectangle(DJumpFrame * 120, 0, 120, 64), Color.White);
                }

                if (ducking == false)
                {
                    // Facing left reads cells in their stored direction and is shifted 8 pixels
                    // further left than facing right.
                    spriteBatch.Draw(texture, new Rectangle((int)drawPosition.X - 48, (int)drawPosition.Y, width, height),
                    new Rectangle(frame * width, offsetY * height, width, height), new Color((int)Colour.R, (int)Colour.G, (int)Colour.B, (int)playerAlpha));
                    if (changedColour == true) { spriteBatch.Draw(ColourFX, new Vector2(drawPosition.X - 60, drawPosition.Y), new Rectangle(ColourFrame * width, 0, width, height), Colour); }
                }
                else
                {
                    spriteBatch.Draw(texture, new Rectangle((int)drawPosition.X - 48, (int)drawPosition.Y, width, height),
                    new Rectangle(13 * width, 1 * height, width, height), new Color((int)Colour.R, (int)Colour.G, (int)Colour.B, (int)playerAlpha));
                    if (changedColour == true) { spriteBatch.Draw(ColourFX, new Vector2(drawPosition.X - 60, drawPosition.Y + 40), new Rectangle(ColourFrame * width, 0, width, height), Colour); }
                }
            }
        }

        /// <summary>
        /// Caches which colours and moves are unlocked from the game type and level name. Call it
        /// again after either changes, because the cached flags are only read and never updated
        /// elsewhere.
        /// </summary>
        public void setAbilities()
        {
            // The White game type unlocks everything, including the white shot, whatever the
            // level.
            if (game.GameType == GameType.White)
            {
                this.hasBlue = true;
                this.hasYellow = true;
                this.hasDoubleJump = true;

                this.hasWhite = true;
                return;
            }
            this.hasWhite = false;

            // With no level loaded, only red is available.
            if (game.CurrentLevel == null)
            {
                hasBlue = false;
                hasYellow = false;
                hasDoubleJump = false;
            }
            else
            {
                String levelName = game.CurrentLevel.LevelName;

                // Level 1 names allow red only. Level 2 adds yellow, level 3 adds double jump, and
                // the tutorial allows blue and yellow without double jump.
                if (levelName.Equals("L1: Pre-Mission"))
                {
                    hasBlue = false;
                    hasYellow = false;
                    hasDoubleJump = false;
                }
                else if (levelName.Equals("L1: City"))
                {
                    hasBlue = false;
                    hasYellow = false;
                    hasDoubleJump = false;
                }
                else if (levelName.Equals("L1: Checkpoint"))
                {
                    hasBlue = false;
                    hasYellow = false;
                    hasDoubleJump = false;
                }
                else if (levelName.Equals("L1: Apollo"))
                {
                    hasBlue = false;
                    hasYellow = false;
                    hasDoubleJump = false;
                }
                else if (levelName.Equals("L2: Pre-Mission"))
                {
                    hasBlue = false;
                    hasYellow = true;
                    hasDoubleJump = false;
                }
                else if (levelName.Equals("L2: Arboretum"))
                {
                    hasBlue = false;
                    hasYellow = true;
                    hasDoubleJump = false;
                }
                else if (levelName.Equals("L2: Checkpoint"))
                {
                    hasBlue = false;
                    hasYellow = true;
                    hasDoubleJump = false;
                }
                else if (levelName.Equals("L2: Artemis"))
                {
                    hasBlue = false;
                    hasYellow = true;
                    hasDoubleJump = false;
                }
                else if (levelName.Equals("L3: Pre-Mission"))
                {
                    hasBlue = false;
                    hasYellow = true;
                    hasDoubleJump = true;
                }
                else if (levelName.Equals("L3: Caves"))
                {
                    hasBlue = false;
                    hasYellow = true;
                    hasDoubleJump = true;
                }
                else if (levelName.Equals("L3: Black"))
                {
                    hasBlue = false;
                    hasYellow = true;
                    hasDoubleJump = true;
                }
                else if (levelName.Equals("L3: Cave-In"))
                {
                    hasBlue = false;
                    hasYellow = true;
                    hasDoubleJump = true;
                }
                else if (levelName.Equals("L3: Checkpoint"))
                {
                    hasBlue = false;
                    hasYellow = true;
                    hasDoubleJump = true;
                }
                else if (levelName.Equals("L3: Prometheus"))
                {
                    hasBlue = false;
                    hasYellow = true;
                    hasDoubleJump = true;
                }
                else if (levelName.Equals("Tutorial Level"))
                {
                    hasBlue = true;
                    hasYellow = true;
                    hasDoubleJump = false;
                }
                else
                {
                    // Any other level name unlocks blue, yellow and double jump, but not the white
                    // shot.
                    hasBlue = true;
                    hasYellow = true;
                    hasDoubleJump = true;
                }
            }
        }

        /// <summary>
        /// The bullet is always requested. Recoil, shot counts, rumble and sound follow only if
        /// whiteFiredOkay is true when the request returns.
        /// </summary>
        private void fireWhiteBullet()
        {
            EntityFactory.getInstance().makeWhiteBullet(this.position + adjVector, shotVector);
            // One white shot counts as a shot of each colour in the game's stats.
            if (whiteFiredOkay == true)
            {
                whiteCounter = 450f;
                blowBack = false;

                game.RShotsFired++;
                game.BShotsFired++;
                game.YShotsFired++;

                GamePad.SetVibration(Game1.controllingPlayer, 0.0f, 0.22f);
                rumbling = true;
                rumbleDelay = 0;

                Game1.commonTextures.sfx_whiteShot.Play(1 * (game.sfxVolume * 0.1f), 0f, 0f);
            }
        }

        /// <summary>
        /// Spawns a bullet at the muzzle with the current aim vector and starts a short rumble.
        /// Cooldown and health are left unchanged here.
        /// </summary>
        private void fireBullet()
        {
            EntityFactory.getInstance().makeBullet(this.position + adjVector, shotVector);

            GamePad.SetVibration(Game1.controllingPlayer, 0.0f, 0.22f);
            rumbling = true;
            rumbleDelay = 0;
        }

        /// <summary>
        /// Public entry point so other classes can hurt the player under the same invulnerability
        /// rule.
        /// </summary>
        public void TakeDamage(EnemyColour enemyColour, int damage)
        {
            takeDamage(enemyColour, damage);
        }

        /// <summary>
        /// Ignored while damaged. Otherwise it starts the stun, freezes the player, cancels any
        /// dash, applies knockback and lowers health by the attacker's colour.
        /// </summary>
        private void takeDamage(EnemyColour enemyColour, int damage)
        {
            if (damaged == false)
            {
                // The freeze and damaged flag start the stun that customUpdate times. The damage
                // total is added before the colour rules.
                game.FreezePlayer = true;
                damaged = true;

                game.DamageTaken += damage;

                dashCounter = 0;
                offsetY = 11;
                frame = 1;
                int itr = 0;

                // Knocks the player back 96 against the facing side and 512 upward.
                if (Right) { this.velocity.X = -96; }
                else { this.velocity.X = 96; }

                velocity.Y = -512;

                if (enemyColour == EnemyColour.Red)
                {
                    // Red damage larger than the red bar sets red to -1. The excess is taken from
                    // each owned yellow and blue bar. Example: red 10 hit for 25 leaves 15 over,
                    // so yellow 100 becomes 85. Damage equal to the bar leaves it at 0.
                    if (healthRed - damage <= -1)
                    {
                        itr = (int)MathHelper.Distance(damage, healthRed);

                        if (hasYellow == true)
                        {
                            if (healthYellow - itr <= -1) { healthYellow = -1; }
                            else { healthYellow -= itr; }
                        }
                        if (hasBlue == true)
                        {
                            if (healthBlue - itr <= -1) { healthBlue = -1; }
                            else { healthBlue -= itr; }
                        }

                        healthRed = -1;
                    }
                    else
                    {
                        healthRed -= damage;
                    }
                }
                else if (enemyColour == EnemyColour.Blue)
                {
                    // With blue owned, blue damage spills its excess into both yellow and red,
                    // even if yellow is not owned.
                    if(hasBlue == true)
                    {
                        if (healthBlue - damage <= -1)
                        {
                            itr = (int)MathHelper.Distance(damage, healthBlue);

                            if (healthYellow - itr <= -1) { healthYellow = -1; }
                            else { healthYellow -= itr; }

                            if (healthRed - itr <= -1) { healthRed = -1; }
                            else { healthRed -= itr; }

                            healthBlue = -1;
                        }
                        else
                        {
                            healthBlue -= damage;
                        }
                    }
                    else
                    {
                        // Without blue, blue damage is taken in full from both the yellow and red
                        // bars.
                        if (healthYellow - damage <= -1)
                        {
                            healthYellow = -1;
                        }
                        else
                        {
                            healthYellow -= damage;
                        }

                        if (healthRed - damage <= -1)
                        {
                            healthRed = -1;
                        }
                        else
                        {
                            healthRed -= damage;
                        }
                    }
                }
                else if (enemyColour == EnemyColour.Yellow)
                {
                    // With yellow owned, its overflow spills into red and blue. Without yellow,
                    // the full amount falls on red.
                    if (hasYellow == true)
                    {
                        if (healthYellow - damage <= -1)
                        {
                            itr = (int)MathHelper.Distance(damage, healthYellow);

                            if (healthRed - itr <= -1) { healthRed = -1; }
                            else { healthRed -= itr; }

                            if (healthBlue - itr <= -1) { healthBlue = -1; }
                            else { healthBlue -= itr; }

                            healthYellow = -1;
                        }
                        else
                        {
                            healthYellow -= damage;
                        }
                    }
                    else
                    {
                        if (healthRed - damage <= -1)
                        {
                            healthRed = -1;
                        }
                        else
                        {
                            healthRed -= damage;
                        }
                    }
                }
                else if (enemyColour == EnemyColour.Black)
                {
                    // Black damage hits all three bars in full. Unlike the other colours, reaching
                    // exactly 0 also sets a bar to -1.
                    if (healthBlue - damage <= 0)
                    {
                        healthBlue = -1;
                    }
                    else
                    {
                        healthBlue -= damage;
                    }

                    if (healthRed - damage <= 0)
                    {
                        healthRed = -1;
                    }
                    else
                    {
                        healthRed -= damage;
                    }

                    if (healthYellow - damage <= 0)
                    {
                        healthYellow = -1;
                    }
                    else
                    {
                        healthYellow -= damage;
                    }
                }

                // The hurt sound plays unless all three bars are exactly -1.
                if (healthBlue > -1 && healthRed > -1 && healthYellow > -1)
                {
                    Game1.commonTextures.sfx_playerHurt.Play(1 * (game.sfxVolume * 0.1f), 0f, 0f);
                }
                else if (healthBlue == -1 && healthRed == -1 && healthYellow == -1) { }
                else
                {
                    Game1.commonTextures.sfx_playerHurt.Play(1 * (game.sfxVolume * 0.1f), 0f, 0f);
                }
            }
        }

        /// <summary>
        /// Restores full health, red colour and a clean state, and releases the freeze and the boss
        /// reference. Unlocked abilities stay as they are.
        /// </summary>
        public void resetPlayer()
        {
            lastForcedConvo = null;

            this.healthBlue = 100;
            this.healthRed = 100;
            this.healthYellow = 100;
            this.velocity = Vector2.Zero;
            this.State = PlayerState.Idle;
            this.playerAlpha = 255;
            this.damaged = false;
            this.dashCounter = 0f;
            this.damageTimer = 0f;
            this.playerColour = PlayerColour.Red;
            // Matching the previous colour to red stops the next frame from treating the reset as
            // a colour change with its effect and sound.
            this.previousPlayerColour = PlayerColour.Red;
            this.enemyColour = EnemyColour.Red;
            this.colour = new Color((float)227 / 255, (float)44 / 255, (float)44 / 255);
            this.game.FreezePlayer = false;
            this.game.Boss = null;
        }
    }
}
