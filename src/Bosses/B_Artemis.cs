/*
 * Runs a boss fight as a timer-driven state machine. The boss waits in Idle, picks a random
 * attack, plays it out against elapsed milliseconds, and drops back to Idle with a preset timer
 * that sets the length of the next pause. Attacks spawn horizontal and vertical AI shots or enemy
 * bullets through EntityFactory, or launch the boss into jumps whose velocity base Update carries
 * on from. The shared updateTimer, the jump and shot flags, and yOffset/frame carry state between
 * frames, and each attack clears its flags when it ends. customDraw reads yOffset as the sprite
 * sheet row and frame as the column of 140×160 cells.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Bosses
{
    public class B_Artemis : Boss
    {
        //Textures
        private Texture2D AI_Hor;
        private Texture2D AI_Ver;

        //SFX
        private SoundEffect launchAI;

        //Logic
        private bool jump1 = false; //Has done the first jump?
        /// <summary>
        /// The shot flags and jump1 are reused by every attack state, so each state must clear the
        /// ones it set before returning to Idle; otherwise the next attack would skip its shots or
        /// its takeoff.
        /// </summary>
        private bool shot1 = false; //Has shot first bullet?
        private bool shot2 = false; //Has shot another bullet?
        private bool shot3 = false; //Shot again?
        /// <summary>
        /// Set during the first 100 ms of each jump attack and read for the rest of it; it is
        /// separate from the Right flag that firing and drawing use.
        /// </summary>
        private bool movingRight = true; //Used for movement

        public B_Artemis(Game1 game, EnemyColour colour) : base(game, colour)
        {
            // The 24×152 collision box is narrower than the 140×160 sprite cell, and customDraw
            // shifts the cell 58 left and 8 up to place the art around it. Health, contact damage
            // and conversation keys differ between the Normal game type and any other.
            width = 24;
            height = 152;
            weight = 1.0f;
            enemyColour = EnemyColour.Yellow;
            if (game.GameType == GameType.Normal)
            {
                health = 200;
                maxHealth = 200;
            }
            else
            {
                health = INVINCIBILITY_TIME_MILSEC;
                maxHealth = INVINCIBILITY_TIME_MILSEC;
            }
            if (game.GameType == GameType.Normal)
            {
                damage = 10;
            }
            else
            {
                damage = 15;
            }
            if (game.GameType == GameType.Normal)
            {
                beginConvoKey = "2BPF000";
                endConvoKey = "2BDE000";
            }
            else
            {
                beginConvoKey = "2BWF000";
                endConvoKey = "2BWE000";
            }
        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\Artemis");
            AI_Hor = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\AI_Hor");
            AI_Ver = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\AI_Ver");

            launchAI = game.levelContent.Load<SoundEffect>("SFX\\Boss\\Launch AI");
        }

        /// <summary>
        /// The early exits run in a fixed order. Outside Playing only the base update runs, and a
        /// dead boss does nothing, not even the base update. A defeated boss shows row 6 and still
        /// gets the base update. Until the opening conversation has been spoken only the base
        /// update runs, so no attack can start.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            //Don't update if not in game
            if(game.GameState != GameState.Playing)
            {
                base.Update(gameTime);
                return;
            }
            //Don't update if dead
            if (!Alive)
            {
                return;
            }
            //Don't update if titling
            if (State == BossState.Defeated)
            {
                yOffset = 6;
                base.Update(gameTime);
                return;
            }
            //Wait until drama sequence is done
            if (!convoSpoken)
            {
                base.Update(gameTime);
                return;
            }
            //Proper updating starts here
            //Handle Idle
            if (State == BossState.Idle)
            {
                yOffset = 0;
                // Idle counts updateTimer down to -350 before choosing, so the pause is the value
                // the last attack left plus 350. An attack ending with 750 gives about 1100 ms,
                // and a jump ending with 350 gives about 700 ms.
                if (updateTimer > -350)
                {
                    updateTimer -= gameTime.ElapsedGameTime.Milliseconds;
                }
                //Choose move
                else
                {
                    // Rerolls until the pick is allowed. A pick equal to previousAttack1 is
                    // allowed once more by copying it into previousAttack2. A third identical pick
                    // matches both and is rerolled, so no number comes up three times running. A
                    // different pick resets previousAttack2 to 99, which no roll can produce.
                    while (!okToAttack)
                    {
                        //Choose next attack
                        if (health > maxHealth / 2 && game.GameType == GameType.Normal)
                        {
                            // Above half health in the Normal game type the roll is 0–4; otherwise
                            // it is 0–5, which adds case 5. Numbers 0 and 4 both map to the jump,
                            // so the jump gets 2 of 5 or 2 of 6 chances.
                            nextAttack = rand.Next(0, 5);
                        }
                        else
                        {
                            nextAttack = rand.Next(0, 6);
                        }
                      
                        //Ensures attacks are ok to do
                        //1st oldAttack is empty, 2nd oldAttack is empty
                        if (nextAttack == previousAttack1)
                        {
                            //1st oldAttack is new, 2nd oldAttack is old attack
                            if (nextAttack == previousAttack2)
                            {
                                okToAttack = false;
                            }
                            //1st oldAttack is new, 2nd oldAttack is empty
                            else
                            {
                                previousAttack2 = nextAttack;
                                okToAttack = true;
                            }
                        }
                        //1st oldAttack is empty, 2nd oldAttack is empty
                        else
                        {
                            previousAttack1 = nextAttack;
                            previousAttack2 = 99;
                            okToAttack = true;
                        }
                    }
                    //Set boss to do new attack
                    //Switch in random number
                    switch (nextAttack)
                    {
                        case 0:

                            State = BossState.PhysAttack1;
                            break;

                        case 1:

                            State = BossState.EnergyAttack1;
                            break;

                        case 2:

                            State = BossState.EnergyAttack2;
                            break;

                        case 3:

                            State = BossState.EnergyAttack3;
                            break;

                        case 4:

                            State = BossState.PhysAttack1;
                            break;


                        case 5:

                            State = BossState.EnergyAttack4;
                            break;
                    }
                    // okToAttack is cleared so the next Idle pick rolls again. updateTimer
                    // restarts at 0 because every attack state counts up from it.
                    okToAttack = false;
                    updateTimer = 0;
                }
            }

            //Handle Jump & Land
            else if (State == BossState.PhysAttack1)
            {
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                // Both attack memories are set to 0 during the jump. The next roll therefore
                // treats 0 as picked twice and rerolls it, while 4, which also maps to the jump,
                // stays allowed.
                previousAttack1 = 0;
                previousAttack2 = 0;
                //Choose jump direction
                if (updateTimer < 100)
                {
                    //Choose direction
                    if (Position.X >= 1035) //Far Right
                    {
                        // The direction is re-evaluated on every frame of the first 100 ms. Past x
                        // 1035 or below x 250 the boss always jumps back inward; otherwise Right
                        // decides.
                        movingRight = false;
                    }
                    else if (Position.X <= 250) //Far Left
                    {
                        movingRight = true;
                    }
                    else if (Right) //Head towards player
                    {
                        movingRight = true;
                    }
                    else
                    {
                        movingRight = false;
                    }
                }
                //init jump
                else if (updateTimer > 150 && !jump1)
                {
                    // Takeoff happens once, on the first frame past 150 ms, and jump1 blocks a
                    // second launch. Between 100 and 150 ms no branch runs and the boss waits.
                    if (movingRight)
                    {
                        Velocity = new Vector2(384.0f, -512.0f);
                    }
                    else
                    {
                        Velocity = new Vector2(-384.0f, -512.0f);
                    }
                    Game1.commonTextures.sfx_playerJump.Play((1.0f * (game.sfxVolume * 0.1f)), 0.0f, 0.0f);
                    jump1 = true;
                }
                //handle mid air
                else if (jump1 && Velocity.Y != 0)
                {
                    // While airborne, the horizontal speed is zeroed once the draw position passes
                    // the same edge limits, so the boss drops straight down inside the arena; the
                    // vertical speed is kept.
                    if (!movingRight)
                    {
                        if (DrawPosition.X < 250)
                        {
                            Velocity = new Vector2(0, Velocity.Y);
                        }
                    }
                    else
                    {
                        if (DrawPosition.X > 1035)
                        {
                            Velocity = new Vector2(0, Velocity.Y);
                        }
                    }
                }
                //handle landing
                else if (jump1 && Velocity.Y == 0)
                {
                    // A vertical speed of zero after takeoff is treated as landing. updateTimer
                    // 350 gives an Idle pause of about 700 ms.
                    jump1 = false;
                    Velocity = Vector2.Zero;

                    updateTimer = 350;
                    State = BossState.Idle;
                }

                if (jump1)
                {
                    // Row 1 is the jump pose; the animation code below holds it on frame 4 instead
                    // of wrapping.
                    yOffset = 1;
                }
                else
                {
                    yOffset = 0;
                }
            }

            //Handle LazerGun
            else if (State == BossState.EnergyAttack1)
            {
                // Row 3 is shown for the whole attack. Horizontal AI shots fire once past 400 ms
                // and once past 1200 ms. Each spawns 48 px beyond the facing side of the collision
                // box, a quarter of the height down, and travels in the direction given by Right.
                // The state ends after 1700 ms with an Idle pause of about 1100 ms.
                yOffset = 3;
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                //Spawn First AI
                if (updateTimer > 400 && !shot1)
                {
                    Vector2 tempPos = new Vector2();
                    if (Right)
                    {
                        tempPos = new Vector2(Position.X + width + 48, Position.Y + height / 4);
                    }
                    else
                    {
                        tempPos = new Vector2(Position.X - 48, Position.Y + height / 4);
                    }
                    EntityFactory.getInstance().makeAI_Hor(tempPos, game, AI_Hor, Right, this);
                    launchAI.Play((1.0f * (game.sfxVolume * 0.1f)), 0.0f, 0.0f);
                    shot1 = true;
                }
                //Spawn Second AI
                else if (updateTimer > 1200 && !shot2)
                {
                    Vector2 tempPos = new Vector2();
                    if (Right)
                    {
                        tempPos = new Vector2(Position.X + width + 48, Position.Y + height / 4);
                    }
                    else
                    {
                        tempPos = new Vector2(Position.X - 48, Position.Y + height / 4);
                    }
                    EntityFactory.getInstance().makeAI_Hor(tempPos, game, AI_Hor, Right, this);
                    launchAI.Play((1.0f * (game.sfxVolume * 0.1f)), 0.0f, 0.0f);
                    shot2 = true;
                }
                //Update time
                if (updateTimer > 1700)
                {
                    shot1 = false;
                    shot2 = false;
                    State = BossState.Idle;
                    updateTimer = 750;
                }
            }

            //Handle Fire first half
            else if (State == BossState.EnergyAttack2)
            {
                // Row 4 throughout. One vertical AI shot launches past 300 ms from one body height
                // above Position, and the state ends after 1000 ms, leaving a pause of about 1100
                // ms.
                yOffset = 4;
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                //Spawn First AI
                if (updateTimer > 300 && !shot1)
                {
                    EntityFactory.getInstance().makeAI_Ver(new Vector2(Position.X, Position.Y - height), game, AI_Ver, this);
                    launchAI.Play((1.0f * (game.sfxVolume * 0.1f)), 0.0f, 0.0f);
                    shot1 = true;
                }
                //Update timer
                if (updateTimer > 1000)
                {
                    shot1 = false;
                    State = BossState.Idle;
                    updateTimer = 750;
                }
            }

            //Handle Fire second half
            else if (State == BossState.EnergyAttack3)
            {
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (updateTimer < 100)
                {
                    // For the first 100 ms the jump is aimed toward the screen's horizontal middle
                    // at x 640.
                    if (DrawPosition.X > 640)
                    {
                        movingRight = false;
                    }
                    else
                    {
                        movingRight = true;
                    }
                }
                else if (!jump1)
                {
                    // This jump is faster and higher than the plain one (±768, -1250). updateTimer
                    // is moved to 200 at takeoff, so the volleys at 450 and 600 come about 250 and
                    // 400 ms after leaving the ground.
                    if (movingRight)
                    {
                        Velocity = new Vector2(768.0f, -1250.0f);
                    }
                    else
                    {
                        Velocity = new Vector2(-768.0f, -1250.0f);
                    }
                    Game1.commonTextures.sfx_playerJump.Play((1.0f * (game.sfxVolume * 0.1f)), 0.0f, 0.0f);
                    updateTimer = 200;
                    jump1 = true;
                }

                //handle mid air
                if (jump1 && Velocity.Y != 0)
                {
                    // Same edge limits as the plain jump, read here from the drawPosition field.
                    if (movingRight)
                    {
                        if (drawPosition.X > 1035)
                        {
                            Velocity = new Vector2(0, Velocity.Y);
                        }
                    }
                    else
                    {
                        if (drawPosition.X < 250)
                        {
                            Velocity = new Vector2(0, Velocity.Y);
                        }
                    }
                }

                // Each volley stores getShotVector, scaled to 512 in Normal or 640 otherwise, in
                // shotVector. It then makes two enemy bullets that receive the boss itself, one
                // with true and one with false, both spawned 28 px left of and 3 px below
                // Position.
                if (jump1 && !shot1 && updateTimer > 450)
                {
                    shotVector = getShotVector();
                    if (game.GameType == GameType.Normal)
                    {
                        shotVector *= 512;
                    }
                    else
                    {
                        shotVector *= 640;
                    }
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, true);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, false);
                    shot1 = true;
                }

                if (jump1 && !shot2 && updateTimer > 600)
                {
                    shotVector = getShotVector();
                    if (game.GameType == GameType.Normal)
                    {
                        shotVector *= 512;
                    }
                    else
                    {
                        shotVector *= 640;
                    }
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, true);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X - 28, Position.Y + 3), this, false);
                    shot2 = true;
                }

                // Row 1 before the first volley and row 2 after it; back on the ground, row 0 is
                // pinned to frame 0.
                if (jump1)
                {
                    if (!shot1)
                    {
                        yOffset = 1;
                    }
                    else
                    {
                        yOffset = 2;
                    }
                }
                else
                {
                    yOffset = 0;
                    frame = 0;
                }

                //handle landing
                if (jump1 && Velocity.Y == 0)
                {
                    // Landing clears jump1 and both shot flags. updateTimer 1000 gives an Idle
                    // pause of about 1350 ms.
                    jump1 = false;
                    shot1 = false;
                    shot2 = false;
                    Velocity = Vector2.Zero;

                    updateTimer = 1000;
                    State = BossState.Idle;
                }
            }

            //Handle AI Nuke plus second half (1 near, 2 far, 1 drop)
            else if (State == BossState.EnergyAttack4)
            {
                // Fires on a fixed schedule: a vertical AI past 500 ms, a horizontal AI past 900
                // ms and another vertical past 1300 ms. It returns to Idle after 1500 ms with a
                // pause of about 1350 ms. The 900 and 1300 checks are independent ifs, so one long
                // frame can fire several shots. Between 400 and 500 ms the row is left as it was.
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;

                //Chargeup
                if (updateTimer < 400)
                {
                    yOffset = 4;
                }
                //Shoot near
                else if (updateTimer > 500 && !shot1)
                {
                    EntityFactory.getInstance().makeAI_Ver(new Vector2(Position.X, Position.Y - height), game, AI_Ver, this);
                    yOffset = 3;
                    launchAI.Play((1.0f * (game.sfxVolume * 0.1f)), 0.0f, 0.0f);
                    shot1 = true;
                }

                //Shoot far
                if (updateTimer > 900 && !shot2)
                {
                    Vector2 tempPos = new Vector2();
                    if (Right)
                    {
                        tempPos = new Vector2(Position.X + width + 48, Position.Y + height / 4);
                    }
                    else
                    {
                        tempPos = new Vector2(Position.X - 48, Position.Y + height / 4);
                    }
                    EntityFactory.getInstance().makeAI_Hor(tempPos, game, AI_Hor, Right, this);
                    yOffset = 4;
                    launchAI.Play((1.0f * (game.sfxVolume * 0.1f)), 0.0f, 0.0f);
                    shot2 = true;
                }

                //Launch far droppers
                if (updateTimer > 1300 && !shot3)
                {
                    EntityFactory.getInstance().makeAI_Ver(new Vector2(Position.X, Position.Y - height), game, AI_Ver, this);
                    launchAI.Play((1.0f * (game.sfxVolume * 0.1f)), 0.0f, 0.0f);
                    shot3 = true;
                }

                if (updateTimer > 1400)
                {
                    yOffset = 0;
                }

                //Enter cooldown
                if (updateTimer > 1500)
                {
                    shot1 = false;
                    shot2 = false;
                    shot3 = false;
                    State = BossState.Idle;
                    updateTimer = 1000;
                }
            }

            else if (State == BossState.PhysAttack2)
            {
                // Returns straight to Idle; updateTimer 100 makes the following pause about 450
                // ms.
                State = BossState.Idle;
                updateTimer = 100;
            }

            //Update animation timer
            animTimer += gameTime.ElapsedGameTime.Milliseconds;
            // The frame advances once more than 83 ms have passed, through columns 0–4. Past
            // column 4 it wraps to 0, except on jump row 1, where it stays at 4. For example,
            // frame 4 on row 1 stays 4, while on row 3 it becomes 0.
            if (animTimer > 83)
            {
                if (frame + 1 > 4)
                {
                    //Check for jump anim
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
                    frame += 1;
                }
                animTimer = 0;
            }
            // If damageTimer is above 100 while row 0 is showing, the sprite switches to row 6,
            // frame 0. When damageTimer is 100 or less, a row 6 already showing is held at frame
            // 0.
            if (damageTimer > 100)
            {
                if (yOffset == 0)
                {
                    yOffset = 6;
                    frame = 0;
                }
            }
            //Emergency check to ensure no invalid animations
            else
            {
                if (yOffset == 6)
                {
                    frame = 0;
                }
            }
            // The base update runs last, after this frame's state, velocity and animation have
            // been set.
            base.Update(gameTime);
        }

        /// <summary>
        /// Every branch draws at drawPosition shifted 58 left and 8 up, and flips horizontally when
        /// Right is set. Once the defeat drama is over, the cell is widened to 180 px and taken
        /// from x 140 of row yOffset, a fixed pose instead of the animated frame.
        /// </summary>
        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            if (State == BossState.Defeated && dramaOver)
            {
                if (!Right)
                {
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 20 - 38, (int)drawPosition.Y - 8, 140 + 40, 160), new Rectangle(140, yOffset * 160, 140 + 40, 160), Colour);
                }
                else
                {
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 20 - 38, (int)drawPosition.Y - 8, 140 + 40, 160), new Rectangle(140, yOffset * 160, 140 + 40, 160), Colour, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
                }
            }
            else if (State == BossState.Defeated && !dramaOver)
            {
                // Before the defeat drama ends, the pose is forced to row 6, frame 0 here too,
                // whatever Update left.
                yOffset = 6;
                frame = 0;

                if (!Right)
                {
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 20 - 38, (int)drawPosition.Y - 8, 140, 160), new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour);
                }
                else
                {
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 20 - 38, (int)drawPosition.Y - 8, 140, 160), new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
                }
            }
            else
            {
                if (!Right)
                {
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 20 - 38, (int)drawPosition.Y - 8, 140, 160), new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour);
                }
                else
                {
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 20 - 38, (int)drawPosition.Y - 8, 140, 160), new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
                }
            }
        }
    }
}
