/*
 * Runs a boss fight as a state machine that is stepped once per frame. Update returns early when
 * the game is not playing, when the boss is dead or defeated, or when its opening conversation has
 * not been spoken. Otherwise Idle counts updateTimer down and picks a random attack, and each
 * attack state counts its own clock up until it restores what it changed and goes back to Idle
 * with a new wait. All attacks share updateTimer, the shot1–shot3 flags, the sfx flags, yOffset
 * and weight, so each attack must clear these before it leaves. A separate laser entity is updated
 * on every active frame, and customDraw shows it only while laserOn is set, or shows the charge
 * orb while charging is set.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Bosses
{
    /// <summary>
    /// The hitbox is 24 by 152 and the sprite cells are 140 by 160, so customDraw offsets every
    /// frame by -58, -8 to place it over the hitbox.
    /// </summary>
    public class B_Nemosyne : Boss
    {
        EnemyColour randColour1 = EnemyColour.Blue; //initial value just so it has something in it
        /// <summary>
        /// Colour of the quad burst's second volley, always the colour after randColour1 in the
        /// Red, Blue, Yellow cycle.
        /// </summary>
        EnemyColour randColour2;
        /// <summary>
        /// Separate entity that carries the damaging hitbox. Update calls it on every active frame,
        /// and customDraw draws it only while laserOn is true.
        /// </summary>
        Nemosyne_Laser laser;
        /// <summary>
        /// Read only by the quad burst, where an alteredWeight of 1.5 or more cancels the attack.
        /// </summary>
        GravityZone gZone;
        Texture2D laserCharge;
        /// <summary>
        /// Public, unlike the other textures, so code outside this class can read it.
        /// </summary>
        public Texture2D laserBeam;
        SoundEffect sfxCharge;
        SoundEffect sfxFire;
        /// <summary>
        /// These keep the charge and fire sounds to one play each per laser attack; both laser
        /// attacks clear them on exit.
        /// </summary>
        bool sfx1Played = false;
        bool sfx2Played = false;
        /// <summary>
        /// Millisecond accumulators: smokeTimer spaces the dust clouds during a dash, and
        /// chargeCounter steps the charge orb animation.
        /// </summary>
        float smokeTimer = 0, chargeCounter = 0;
        /// <summary>
        /// chargeFrame cycles 0, 1, 2 and picks a 173-pixel column of laserCharge; randColourThing
        /// holds the quad burst's colour roll.
        /// </summary>
        int chargeFrame = 0, randColourThing;
        /// <summary>
        /// soundPlayed gates the quad burst's colour roll, not a sound. movingRight is fixed when a
        /// dash or jump starts. The shot flags mean "volley fired" or "launch done", and each
        /// attack clears the ones it used before it returns to Idle.
        /// </summary>
        bool soundPlayed = false, movingRight, charging, shot1 = false, shot2 = false, shot3 = false;
        /// <summary>
        /// dashing turns on the dust cloud trail, and laserOn switches customDraw from the charge
        /// orb to the beam.
        /// </summary>
        public bool dashing, laserOn;

        /// <summary>
        /// The colour argument goes to the base class, but enemyColour is then set to Red here.
        /// Normal games get 250 health and 10 damage; any other GameType gets 330 and 15, plus its
        /// own pair of conversation keys.
        /// </summary>
        public B_Nemosyne(Game1 game, EnemyColour colour, GravityZone gZone) :
            base(game, colour)
        {
            this.gZone = gZone;
            width = 24;
            height = 152;
            weight = 1f;
            enemyColour = EnemyColour.Red;
            
            //Health
            if(game.GameType == GameType.Normal)
            {
                health = 250;
                maxHealth = 250;
            }
            else
            {
                health = 330;
                maxHealth = 330;
            }
            
            //Damage
            if(game.GameType == GameType.Normal)
                damage = 10;
            else
                damage = 15;

            //Set conversation keys
            if(game.GameType == GameType.Normal)
            {
                beginConvoKey = "4BPF000";
                endConvoKey = "4BDE000";
            }
            else
            {
                beginConvoKey = "4WPF000";
                endConvoKey = "4WDE000";
            }

            //Create laser entity that has the damaging hitbox
            laser = EntityFactory.getInstance().makeNemosyne_Laser(this);
            // Starting position only; once the fight is active, laser.customUpdate runs every
            // frame with this boss passed in.
            laser.Position = new Vector2(0, -200);
        }

        /// <summary>
        /// Loads from game.levelContent. It must run before Update or customDraw touch spriteSheet,
        /// laserCharge, laserBeam or the two sounds.
        /// </summary>
        public override void customLoadContent()
        {
            //Sprite sheets
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\Nemosyne");
            laserCharge = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\Nemosyne_LaserCharge");
            laserBeam = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\Nemosyne_LaserFire");

            //SFX
            sfxCharge = game.levelContent.Load<SoundEffect>("SFX\\Boss\\Laser Charge");
            sfxFire = game.levelContent.Load<SoundEffect>("SFX\\Boss\\Laser Fire");
        }

        /// <summary>
        /// Order matters here. The facing is set from the player's X near the top, but the dash and
        /// jump states override it later in the same frame. The animation, smoke and hit-flash
        /// steps run after the state logic so they use the yOffset it just chose.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            //If game is paused or is not in the play state, don't do anything (block inputs)
            if (game.GameState != GameState.Playing)
            {
                // While the game is not playing, only the base update runs, so the attack clocks
                // and the animation stay frozen.
                base.Update(gameTime);
                return;
            }

            //If the boss is dead, don't do anything
            if (Alive == false)
                return;

            //If boss is asleep
            if (State == BossState.Defeated)
            {
                // Row 7 is the sleeping and hit row. Clearing charging and laserOn keeps
                // customDraw from drawing the orb or beam over the defeated boss.
                yOffset = 7;
                charging = false;
                laserOn = false;
                base.Update(gameTime);
                return;
            }

            //wait for conversations to initialize before allowing the boss to attack, etc
            if (convoSpoken == false)
            {
                // Until the conversation has run, the boss gets no attack or animation step of its
                // own.
                base.Update(gameTime);
                return;
            }

            //Flip depending on direction facing
            if (Game1.Player.Position.X > Position.X)
                Right = true;
            else
                Right = false;

            //Update laser entity and position
            laser.customUpdate(gameTime, this);

            //Animate charge animation
            chargeCounter += gameTime.ElapsedGameTime.Milliseconds;
            // The orb advances 0, 1, 2 and wraps to 0 once more than 41 ms have built up. The
            // counter restarts from zero, so any time beyond that is dropped.
            if (chargeCounter > 41)
            {
                if ((chargeFrame + 1) > 2)
                    chargeFrame = 0;
                else
                    chargeFrame++;

                chargeCounter = 0;
            }

            //Idle
            if (State == BossState.Idle)
            {
                //Reset boss into normal animation state/colour
                yOffset = 0;
                // Idle clears the beam and restores Blue, which the quad burst changes to its
                // volley colours.
                laserOn = false;
                this.EnemyColour = EnemyColour.Blue;

                //If waiting between attacks, reduce waiting timer
                if (updateTimer > 0)
                    updateTimer -= gameTime.ElapsedGameTime.Milliseconds;
                //Can attack, make decision on next attack to execute
                else
                {
                    // Rerolls until a pick passes the repeat check. A pick that differs from
                    // previousAttack1 is stored there, and previousAttack2 becomes 99, which
                    // matches no attack. A repeat of previousAttack1 is allowed once and stored in
                    // previousAttack2, and a third pick in a row rerolls. For example, with
                    // previousAttack1 = 2 and previousAttack2 = 99, rolling 2 passes and sets
                    // previousAttack2 to 2, and the next roll of 2 is rejected.
                    while (okToAttack == false)
                    {
                        //Black has 5 variations, white has 6
                        if (health > maxHealth / 2 && game.GameType == GameType.Normal)
                            nextAttack = rand.Next(1, 6); //First half of boss (avoid ones that destroy floor)
                        else
                            nextAttack = rand.Next(1, 7); //Check if attack was chosen last time (+2)

                        if (nextAttack == previousAttack1)
                        {
                            if (nextAttack == previousAttack2)
                                okToAttack = false;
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
                    // Rolls come from Next(1, 6) or Next(1, 7). With an exclusive upper bound, as
                    // System.Random.Next has, case 6 (EnergyAttack4) can come up only when the
                    // game is not Normal or health is at or below half of maxHealth, e.g. 125 of
                    // 250.
                    switch (nextAttack)
                    {
                        case (0): { State = BossState.EnergyAttack1; break; } //Energy Attack 1 (4-way blast)
                        case (1): { State = BossState.EnergyAttack1; break; } //Energy Attack 1 but repeated
                        case (2): { State = BossState.EnergyAttack2; break; } //Energy Attack 2 (Horizontal laser)
                        case (3): { State = BossState.EnergyAttack3; break; } //Energy Attack 3 (8-shot ground burst)
                        case (4): { State = BossState.PhysAttack1; break; } //Physical Attack 1 (Dash)
                        case (5): { State = BossState.PhysAttack2; break; } //Physical Attack 2 (Jumping stomp)
                        case (6): { State = BossState.EnergyAttack4; break; } //Energy Attack 4, white exclusive (Vertical Laser)
                    } //Set the next attack
                    // Clearing okToAttack arms the loop for the next pick, and updateTimer 0 is
                    // the clock that each attack counts up from.
                    okToAttack = false;
                    updateTimer = 0;
                }
            }

            //Quad Burst
            else if (State == BossState.EnergyAttack1)
            {
                //Charging phase
                if (updateTimer < 100 && gZone.alteredWeight >= 1.5f)
                {
                    // On the first frame the clock is 0. If the gravity zone's alteredWeight is
                    // 1.5 or more, both volleys are marked fired and the clock jumps to 600, so
                    // the next frame goes straight to the exit branch. The return also skips the
                    // animation step and base.Update for this frame.
                    yOffset = 0;
                    soundPlayed = true;
                    shot1 = true;
                    shot2 = true;

                    if (updateTimer < 600)
                        updateTimer = 600;
                    return;
                }
                else
                {
                    //Speed up animation
                    if (updateTimer < 500 && yOffset != 4)
                        yOffset = 4;

                    // The clock runs from 0: the first volley fires after 250 ms, the second after
                    // 500 ms, and the attack exits after 600 ms.
                    updateTimer += gameTime.ElapsedGameTime.Milliseconds;

                    // soundPlayed only marks that this burst's colours have been rolled, so both
                    // volleys keep the same pair.
                    if (soundPlayed == false)
                    {
                        // A roll of 0, 1 or 2 maps to Red, Blue or Yellow, and the second colour
                        // is the next one in that cycle; e.g. a roll of 2 gives Yellow, then Red.
                        randColourThing = rand.Next(0, 3);
                        switch (randColourThing)
                        {
                            case (0): randColour1 = EnemyColour.Red; break;
                            case (1): randColour1 = EnemyColour.Blue; break;
                            case (2): randColour1 = EnemyColour.Yellow; break;
                        }

                        switch (randColour1)
                        {
                            case (EnemyColour.Red): randColour2 = EnemyColour.Blue; break;
                            case (EnemyColour.Blue): randColour2 = EnemyColour.Yellow; break;
                            case (EnemyColour.Yellow): randColour2 = EnemyColour.Red; break;
                        }

                        soundPlayed = true;
                    }

                    if (updateTimer > 250 && shot1 == false)
                    { 
                        // The boss takes the volley colour and shotVector is set to (0, 640)
                        // before the six factory calls, each of which receives this boss. The
                        // first call passes true and the other five pass false.
                        this.EnemyColour = randColour1;
                        shotVector = new Vector2(0, 640);

                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, true);
                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                        shot1 = true;
                    }
                    else if (updateTimer > 500 && shot2 == false)
                    {
                        // The same six-bullet volley, fired in the second colour.
                        this.EnemyColour = randColour2;
                        shotVector = new Vector2(0, 640);

                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, true);
                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                        EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);
                        shot2 = true;
                    }
                    else if (updateTimer > 600)
                    {
                        // Clearing the flags readies the next burst. updateTimer becomes the Idle
                        // wait: 100 ms for White, 600 ms otherwise.
                        shot1 = false;
                        shot2 = false;
                        soundPlayed = false;
                        //If white, decrease time between attacks
                        if (game.GameType == GameType.White)
                            updateTimer = 100;
                        else
                            updateTimer = 600;
                        State = BossState.Idle;
                    }
                }

            }

            //Horizontal Laser
            else if (State == BossState.EnergyAttack2)
            {
                // Row 5 serves both laser timings, and the clock starts at 0 from Idle.
                yOffset = 5;
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;

                //If white, shortened all the time values
                if (game.GameType == GameType.White)
                {
                    //Charging
                    if (updateTimer < 600)
                    {
                        if (sfx1Played == false)
                        {
                            // The volume scales sfxVolume by 0.1, so a setting of 7 plays at 0.7.
                            sfxCharge.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            sfx1Played = true;
                        }
                        // Between 600 and 750 ms no branch matches, so charging stays true and the
                        // orb keeps drawing until the beam fires.
                        charging = true;
                    }
                    //Fire
                    else if (updateTimer > 750 && shot1 == false)
                    {
                        if (sfx2Played == false)
                        {
                            sfxFire.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            sfx2Played = true;
                        }
                        charging = false;
                        laserOn = true; //Laser entity automatically follows boss, just need to enable it

                        // shot1 makes this branch run once, and laserOn then stays true until the
                        // exit branch.
                        shot1 = true;
                    }

                    //Exit out of this attack and reset appropriate flags
                    else if (updateTimer > 1250)
                    {
                        // Exits after 1250 ms. 1000 becomes the Idle wait, and the sfx flags are
                        // cleared for the next laser attack.
                        laserOn = false;
                        shot1 = false;
                        updateTimer = 1000;
                        sfx1Played = false;
                        sfx2Played = false;
                        State = BossState.Idle;
                    }
                }

                //black and non-modified
                else
                {
                    //Charging
                    if (updateTimer < 1000)
                    {
                        // Normal timing: charge under 1000 ms, fire after 1000, exit after 1500,
                        // with the same flags as the White path.
                        if (sfx1Played == false)
                        {
                            sfxCharge.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            sfx1Played = true;
                        }
                        charging = true;
                    }
                    //Fire
                    else if (updateTimer > 1000 && shot1 == false)
                    {
                        if (sfx2Played == false)
                        {
                            sfxFire.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            sfx2Played = true;
                        }
                        charging = false;
                        laserOn = true; //Laser entity automatically follows boss, just need to enable it

                        shot1 = true;
                    }

                    //Exit out of this attack and reset appropriate flags
                    else if (updateTimer > 1500)
                    {
                        laserOn = false;
                        shot1 = false;
                        updateTimer = 1000;
                        sfx1Played = false;
                        sfx2Played = false;
                        State = BossState.Idle;
                    }
                }
              
            }

            //4-shot ground burst
            else if (State == BossState.EnergyAttack3)
            {
                // Row 5 and Blue are held for the whole attack.
                yOffset = 5;
                this.EnemyColour = EnemyColour.Blue;

                // These are written every frame, so the Idle check rejects attack 3 as the very
                // next pick.
                previousAttack1 = 3; //Avoid this move again too soon
                previousAttack2 = 3;
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;


                // Fires three volleys of two bullets each. White fires at 400, 700 and 1000 ms and
                // exits after 1500; Normal fires at 400, 1000 and 1600 and exits after 2000. Each
                // branch needs its own flag clear, so at most one volley fires per frame.
                if (updateTimer > 400 && shot1 == false)
                {
                    // The direction from getShotVector is scaled to a speed: 800 for White and 640
                    // for Normal.
                    shotVector = getShotVector(); //This gives us the 2D coordinates representing the appropriate 8-way direction to face from the boss to the player

                    //Boss white will fire faster shots
                    if (game.GameType == GameType.White)
                        shotVector *= 800f;
                    else
                        shotVector *= 640f;

                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, true);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);

                    shot1 = true;
                }
                else if ((updateTimer > 700 && shot2 == false && game.GameType == GameType.White) ||
                         (updateTimer > 1000 && shot2 == false && game.GameType == GameType.Normal))
                {
                    shotVector = getShotVector(); //This gives us the 2D coordinates representing the appropriate 8-way direction to face from the boss to the player

                    //Boss white will fire faster shots
                    if (game.GameType == GameType.White)
                        shotVector *= 800f;
                    else
                        shotVector *= 640f;

                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, true);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);

                    shot2 = true;
                }
                else if ((updateTimer > 1000 && shot3 == false && game.GameType == GameType.White) ||
                        (updateTimer > 1600 && shot3 == false && game.GameType == GameType.Normal))
                {
                    shotVector = getShotVector(); //This gives us the 2D coordinates representing the appropriate 8-way direction to face from the boss to the player

                    //Boss white will fire faster shots
                    if (game.GameType == GameType.White)
                        shotVector *= 800f;
                    else
                        shotVector *= 640f;

                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, true);
                    EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + (width / 2), Position.Y + (height / 2)), this, false);

                    shot3 = true;
                }
                else if ((updateTimer > 1500 && game.GameType == GameType.White) ||
                    (updateTimer > 2000 && game.GameType == GameType.Normal))
                {
                    shot1 = false;
                    shot2 = false;
                    shot3 = false;
                    // Sets a 1000 ms Idle wait and clears the shot flags for whichever attack runs
                    // next.
                    updateTimer = 1000;

                    State = BossState.Idle;
                }
            }

            //Dash
            else if (State == BossState.PhysAttack1)
            {
                // Row 6. dashing stays true until an edge is reached, and it drives the dust trail
                // further down.
                yOffset = 6;

                dashing = true;
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;

                // For the first 200 ms only the direction is chosen. Left of draw X 640 the boss
                // dashes right, otherwise left, so it always heads toward the far side.
                if (updateTimer < 200)
                {
                    if (drawPosition.X > 640)
                        movingRight = false;
                    else
                        movingRight = true;
                }
                else if (movingRight == true)
                {
                    Right = true;

                    // 75 is added per frame while the speed is under the cap. From rest, Normal
                    // reaches exactly 750 after 10 frames, while White passes 1000 and reaches
                    // 1050 after 14.
                    if (game.GameType == GameType.White)
                    {
                        //Accelerate until max speed of 1000
                        if (velocity.X < 1000)
                            velocity.X += 75;
                    }
                    else
                    {
                        //Accelerate until max speed of 750
                        if (velocity.X < 750)
                            velocity.X += 75;
                    }

                    //Stop moving at arena corner (dont need individual X velocity for black and white, cuz the
                    //stopping distance is the same)
                    if (drawPosition.X > 1035) //1035 draw point = 205 XML point
                    {
                        // Passing draw X 1035 ends the dash, and 750 ms becomes the Idle wait.
                        Velocity = Vector2.Zero;
                        State = BossState.Idle;
                        dashing = false;
                        updateTimer = 750;
                    }
                }
                else
                {
                    // Mirror of the rightward dash; it stops once draw X falls below 250.
                    Right = false;

                    if (game.GameType == GameType.White)
                    {
                        //Accelerate until max speed of 1000
                        if (velocity.X > -1000)
                            velocity.X -= 75;
                    }
                    else
                    {
                        //Accelerate until max speed of 750
                        if (velocity.X > -750)
                            velocity.X -= 75;
                    }

                    //Stop moving at arena corner (dont need individual X velocity for black and white, cuz the
                    //stopping distance is the same)
                    if (drawPosition.X < 250)
                    {
                        Velocity = Vector2.Zero;
                        State = BossState.Idle;
                        dashing = false;
                        updateTimer = 750;
                    }
                }
            }

            //Stomp
            else if (State == BossState.PhysAttack2)
            {
                // Row 1. The weight of 1.3 is kept until the stomp ends, when it returns to 1.
                yOffset = 1;
                weight = 1.3f;

                // These are written every frame, so the Idle check rejects attack 4, the dash, as
                // the very next pick.
                previousAttack1 = 4; //Avoid this move again too soon
                previousAttack2 = 4; //Avoid this move again too soon
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;

                // Within the first 100 ms, one jump is launched toward the far side of X 640 at
                // 300 sideways and -900 vertically. shot1 stops a relaunch on the later frames of
                // that window.
                if (updateTimer < 100)
                {
                    if (shot1 == false)
                    {
                        if (drawPosition.X > 640)
                            movingRight = false;
                        else
                            movingRight = true;

                        if (movingRight == true)
                            Velocity = new Vector2(300, -900);
                        else
                            Velocity = new Vector2(-300, -900);

                        shot1 = true;
                    }
                }
                else
                {
                    //fixes inconsistancies in frame order
                    if (movingRight == true)
                        Right = false;
                    else
                        Right = true;


                   //stomp like this
                    if (DrawPosition.Y > 400 && Velocity.Y == 0)
                    {
                        // The boss counts as landed once it is below draw Y 400 with no vertical
                        // speed, and its sideways speed is dropped too.
                        Velocity = Vector2.Zero;
                    }
                    // At either arena edge only the sideways speed is zeroed, so the vertical
                    // motion carries on.
                    if (movingRight == true)
                    {
                        if (drawPosition.X > 1035) //1035 draw point = 205 XML point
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

                    // The stomp ends only when both components are zero, and 750 becomes the Idle
                    // wait.
                    if (Velocity == Vector2.Zero)
                    {
                        charging = false;
                        updateTimer = 750;
                        shot1 = false;
                        State = BossState.Idle;
                        weight = 1f;
                    }
                }
            }

            //Laser Stomp
            else if (State == BossState.EnergyAttack4)
            {
                // Row 2, with a lighter weight of 0.75 and a bigger launch of 600 sideways and
                // -1200 vertically.
                yOffset = 2;
                weight = 0.75f;
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;

                // The same one-time launch as the stomp, guarded by shot1 within the first 100 ms.
                if (updateTimer < 100)
                {
                    if (shot1 == false)
                    {
                        if (drawPosition.X > 640)
                            movingRight = false;
                        else
                            movingRight = true;

                        if (movingRight == true)
                            Velocity = new Vector2(600, -1200);
                        else
                            Velocity = new Vector2(-600, -1200);

                        shot1 = true;
                    }
                }
                else
                {
                    //fixes inconsistancies in frame order
                    if (movingRight == true)
                        Right = false;
                    else
                        Right = true;

                    // Keyed to vertical speed, which starts at -1200. Below -500 the orb charges
                    // and above -100 the beam fires. Between those values neither flag changes, so
                    // the orb keeps showing.
                    if (Velocity.Y < -500)
                    {
                        //Laser start charging
                        if (sfx1Played == false)
                        {
                            sfxCharge.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            sfx1Played = true;
                        }
                        charging = true;
                    }
                    else if (Velocity.Y > -100)
                    {
                        //Laser fire
                        if (sfx2Played == false)
                        {
                            sfxFire.Play(1.0f * (game.sfxVolume * 0.1f), 0f, 0f);
                            sfx2Played = true;
                        }
                        charging = false;                 
                        laserOn = true;
                    }

                  
                    // Below draw Y 405 both the beam and the orb are cleared, before the exit
                    // check.
                    if (DrawPosition.Y > 405)
                    {
                        laserOn = false;
                        charging = false;
                    }
                    if (movingRight == true)
                    {
                        if (drawPosition.X > 1035) //1035 draw point = 205 XML point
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

                    // The exit also clears the sfx flags so the next laser attack plays both
                    // sounds, and it sets a 1000 ms Idle wait.
                    if (Velocity == Vector2.Zero)
                    {
                        charging = false;
                        updateTimer = 1000;
                        shot1 = false;
                        State = BossState.Idle;
                        weight = 1f;
                        sfx1Played = false;
                        sfx2Played = false;
                    }
                }
            }

            //Animation handling
            animTimer += gameTime.ElapsedGameTime.Milliseconds;

            // The frame steps from 0 to 4 after more than 83 ms. Past 4 it wraps to 0, except on
            // row 1 (the stomp), which holds frame 4.
            if (animTimer > 83)
            {
                if ((frame + 1) > 4)
                {
                    if (yOffset == 1)
                        frame = 4;
                    else
                        frame = 0;
                }
                else
                    frame++;

                animTimer = 0;
            }

            //Visual smoke animation effects
            if (dashing == false)
                smokeTimer = 0;
            else
            {
                // While dashing, a dust cloud is made after every run of more than 75 ms; leaving
                // the dash resets the timer.
                smokeTimer += gameTime.ElapsedGameTime.Milliseconds;

                if (smokeTimer > 75)
                {
                    EntityFactory.getInstance().makeFX_dustCloud(this, 192);
                    smokeTimer = 0;
                }
            }

            // The hit pose only replaces the idle row 0, so attack rows are not interrupted.
            if (damageTimer > 100 && yOffset == 0) //if damageTimer is > 100 (cooldown of getting hit)
            {
                yOffset = 7;
                frame = 0;
            }       

            // Reached on every active frame except the quad burst's cancel return.
            base.Update(gameTime);
        }

        /// <summary>
        /// Source cells are 140 by 160, taken at frame times 140 and yOffset times 160. The sheet
        /// is drawn unflipped when Right is false and mirrored when Right is true.
        /// </summary>
        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // Once dramaOver is set, a 180-wide region starting at x 140 of row yOffset is drawn
            // instead of a frame cell.
            if (State == BossState.Defeated && dramaOver == true) //Boss Asleep animation
            {
                if (Right == false)
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8, 180, 160), new Rectangle(140, yOffset * 160, 180, 160), Colour);
                else
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8, 180, 160), new Rectangle(140, yOffset * 160, 180, 160), Colour, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
                return;
            }
            else if (State == BossState.Defeated && dramaOver == false)
            {
                // Forces the first sleeping frame whatever the animation state was.
                yOffset = 7;
                frame = 0;
                if (Right == false)
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8, 140, 160), new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour);
                else
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8, 140, 160), new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
            }
            else
            {
                if (Right == false)
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8, 140, 160), new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour);
                else
                    spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 58, (int)drawPosition.Y - 8, 140, 160), new Rectangle(frame * 140, yOffset * 160, 140, 160), Colour, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
            }

            // The beam takes priority over the orb, and both are drawn after the boss so they
            // appear on top.
            if (laserOn == true) //draw laser beam in real time, while its on
                laser.customDraw(spriteBatch);

            else if (charging == true)
            {
                // The orb is drawn at X - 133 when facing left and X - 16 when facing right, which
                // puts it in front of the boss; its 173-pixel cells are indexed by chargeFrame.
                if (Right == false)
                    spriteBatch.Draw(laserCharge, new Rectangle((int)drawPosition.X - 133, (int)drawPosition.Y - 24, 173, 173), new Rectangle(chargeFrame * 173, 0, 173, 173), Color.White);
                else
                //if right == true, its drawn differently, offset by attack_x (distance forward the charging orb is)
                    spriteBatch.Draw(laserCharge, new Rectangle((int)drawPosition.X - 16, (int)drawPosition.Y - 24, 173, 173), new Rectangle(chargeFrame * 173, 0, 173, 173), Color.White);
            }
        }

    }
}
