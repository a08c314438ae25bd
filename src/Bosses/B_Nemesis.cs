using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test.Enemies;


namespace XBOX_Platforming_Test.Bosses
{
    public class B_Nemesis : Boss
    {
        private const int MAX_YVEL = 64;
        private const int MAX_XVEL = 400;
        SoundEffect sfxCharge;
        SoundEffect sfxFire;
        SoundEffect sfxTarget;
        bool sfx1Played;
        SpriteFont testFont;
        Texture2D target;
        Texture2D laserBeam;
        int randLaserAttack;
        Texture2D eye;
        private bool floatUp = true;
        public int initialPosition;
        EnemyColour prevColour;
        float shotTimer;
        int targetX = 600;

        bool shot1 = false;
        bool shot2 = false;
        bool shot3 = false;


        public B_Nemesis(Game1 game, EnemyColour colour) : base(game, colour)
        {
            width = 108;
            height = 168;
            weight = 0;
            enemyColour = EnemyColour.Red;

            // Black mode has less health and damage than the other modes, and its own dialogue
            // keys.
            if (game.GameType == GameType.Normal)
            {
                health = 250;
                maxHealth = health;
            }
            else
            {
                health = 350;
                maxHealth = health;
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
                beginConvoKey = "5BPF000";
                endConvoKey = "5BDE000";
            }
            else
            {
                beginConvoKey = "5WPF000";
                endConvoKey = "5WDE000";
            }

        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\Nemesis");
            eye = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\Nemesis_Eye");
            target = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\Nemesis_Target");
            laserBeam = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\Nemesis_Laser");
            sfxCharge = game.levelContent.Load<SoundEffect>("SFX\\Boss\\Laser Charge");
            sfxFire = game.levelContent.Load<SoundEffect>("SFX\\Boss\\Laser Fire 2");
            sfxTarget = game.levelContent.Load<SoundEffect>("SFX\\Boss\\Target");
            testFont = game.Content.Load<SpriteFont>("Arial");
        }

        public override void Update(GameTime gameTime)
        {
            // Outside play only the base update runs, so no attack timers advance.
            if (game.GameState != GameState.Playing)
            {
                base.Update(gameTime);
                return;
            }

            //Nothing happens if the boss is dead.
            if (!Alive)
            {
                // A dead boss skips even the base update.
                return;
            }

            //Players have to enter the boss's box before it does anything.
            if (State == BossState.Defeated)
            {
                yOffset = 0;
                base.Update(gameTime);
                return;
            }

            if (!convoSpoken)
            {
                base.Update(gameTime);
                return;
            }

            //Determines which side of the boss the player is on.
            //Used to determine which way the boss faces.
            if (Game1.Player.Position.X > this.Position.X)
            {
                Right = true;//Boss is to the left of the player
            }
            else
            {
                Right = false; //Boss is to the right of the player
            }

            //Makes the boss float up and down between an acceptable range.  
            //Depending on which way it's moving, it accelerates and decelerates
            //at different rates to give the impression of floating. 
            if (floatUp)
            {
                
                // Speeds are changed per update, not scaled by elapsed time. Rising gains 30 per
                // update and falling 15, once past 64, until the boss crosses initialPosition. It
                // then clamps to 64 and reverses, so it bobs around initialPosition.
                if (Velocity.Y <= -64)
                {
                    if (Position.Y <= initialPosition)
                    {
                        Velocity = new Vector2(Velocity.X, -64);
                        floatUp = false;
                    }
                    else
                    {
                        Velocity = new Vector2(Velocity.X, Velocity.Y - 30);
                    }
                }
                else
                {
                    Velocity = new Vector2(Velocity.X, Velocity.Y - 2);
                }
            }
            else
            {
                
                if (Velocity.Y >= 64)
                {
                    if (Position.Y >= initialPosition)
                    {
                        Velocity = new Vector2(Velocity.X, 64);
                        floatUp = true;
                    }
                    else
                    {
                        Velocity = new Vector2(Velocity.X, Velocity.Y + 15);
                    }
                }
                else
                {
                    Velocity = new Vector2(Velocity.X, Velocity.Y + 2);
                }
            }


            //Makes the boss move left and right between a certain area.  
            //If it passes its target, it drastically slows down until it has a velocity of 0.
            //Then it speeds up in the other direction.
            //If it doesn't pass its target, it speeds up between its current position and its target.
            if (this.Position.X < targetX)
            {
                if (Velocity.X < MAX_XVEL)
                {
                    Velocity = new Vector2(Velocity.X + 6, Velocity.Y);
                }
            }
            else
            {
                if (Velocity.X > -MAX_XVEL)
                Velocity = new Vector2(Velocity.X - 6, Velocity.Y);
            }

            //This boss is too big to be affected by gravity
            if (State == BossState.Idle)
            {   
                yOffset = 0;

                //If it has just done a normal attack, make it wait
                //before going to the next attack.
                if (updateTimer > -200)
                {
                    updateTimer -= gameTime.ElapsedGameTime.Milliseconds;
                }
                else
                {
                    //Will make decisions on the next attack until one of the options is found
                    //that isn't the same one as the previous attack.  For example, if the boss has done attack 1 twice
                    //and its random number is 1 again, it will keep generating until it gets 2 or 3.
                    while (!okToAttack)
                    {
                        if (health > maxHealth/2)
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
                                okToAttack = false;//Searches for a new attack again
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
                            // Clears the repeat record so a fresh attack can be chosen once more
                            // before it counts as a repeat.
                            previousAttack2 = 99; //Random unimportant, but different value.
                            okToAttack = true;
                        }
                    } //Keeps searching for a new attack until it finds one
                      //that's not the same as the previous 2.

                    switch (nextAttack)
                    {
                        case 0: State = BossState.EnergyAttack1;break;
                        case 1: State = BossState.EnergyAttack2;break;
                        case 2: State = BossState.EnergyAttack3; break;
                        case 3: State = BossState.PhysAttack1;break;
                        case 4: State = BossState.EnergyAttack4; break;
                    }

                    okToAttack = false;
                    updateTimer = 0;
                }
            }

            // Laser attack
            else if (State == BossState.EnergyAttack1)
            {
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                yOffset = 0;
                EnemyColour = EnemyColour.Blue;
                Colour = new Color(54, 75, 234);

                //Generates a random number on whether the 
                //normal or wide laser will be fired.
                if (updateTimer < 400 && !shot1)
                {
                    randLaserAttack = rand.Next(1,3);
                    shot1 = true;
                }
                else if(updateTimer > 500 && !shot2)
                {
                    if (randLaserAttack == 1)
                    {
                        EntityFactory.getInstance().makeNemesis_Laser(this, new Vector2(120 , 0), 1, laserBeam);
                        EntityFactory.getInstance().makeNemesis_Laser(this, new Vector2(485, 0), 1, laserBeam);
                        EntityFactory.getInstance().makeNemesis_Laser(this, new Vector2(880 , 0), 1, laserBeam);
                    }
                    else if (randLaserAttack == 2)
                    {
                        EntityFactory.getInstance().makeNemesis_Laser(this, new Vector2(325, 0 + 0), 2, laserBeam);
                        EntityFactory.getInstance().makeNemesis_Laser(this, new Vector2(690, 0 + 0), 2, laserBeam);
                        EntityFactory.getInstance().makeNemesis_Laser(this, new Vector2(1085, 0 + 0), 2, laserBeam);
                    }
                    // sfxVolume is scaled by 0.1, so 10 gives full volume. Play takes a volume
                    // from 0 to 1.
                    sfxCharge.Play(1f * (game.sfxVolume * .1f), 0f, 0);
                    shot2 = true;

                }
                else if (updateTimer > 1200 && !sfx1Played)
                {
                    sfxFire.Play(1f * (game.sfxVolume * .1f), 0f, 0);
                    sfx1Played = true;
                }
                
                else if (updateTimer > 2500)
                {                    
                    shot1 = false;
                    shot2 = false;
                    if (game.GameType == GameType.Normal)
                    {
                        updateTimer = 1000;
                    }
                    else
                    {
                        updateTimer = 100;
                    }
                    sfx1Played = false;
                    State = BossState.Idle;
                }

            }

            //Target Attack
            else if (State == BossState.EnergyAttack2)
            {                
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                yOffset = 0;
                EnemyColour = EnemyColour.Red;
                Colour = new Color(227, 44, 44);

                if (updateTimer > 400 && !shot1)
                {                   
                    EntityFactory.getInstance().makeNemesis_Target(this, target);
                    sfxTarget.Play(.5f * (game.sfxVolume * .1f), -.5f, 0);
                    shot1 = true;
                }
                // Independent of the first if. A second target appears at 1400 ms only when health
                // is below half.
                if (updateTimer > 1400 && !shot2 && health < maxHealth / 2)
                {
                    EntityFactory.getInstance().makeNemesis_Target(this, target);
                    sfxTarget.Play(.5f * (game.sfxVolume * .1f), -.6f, 0);
                    shot2 = true;
                }
                if (updateTimer > 1800)
                {
                    shot1 = false;
                    shot2 = false;
                    if (game.GameType == GameType.Normal)
                    {
                        updateTimer = 1200;                        
                    }
                    else
                    {
                        updateTimer = 600;
                    }
                                        
                    State = BossState.Idle;
                }
            }

            //Whirling Dervish Attack
            else if (State == BossState.EnergyAttack3)
            {
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                yOffset = 0;
                shotTimer += gameTime.ElapsedGameTime.Milliseconds;

                // Fires about every 175 ms. Ending is in the else branch, so the attack can't end
                // on a firing frame; over roughly 900 ms that gives about five bullets.
                if (shotTimer > 175)
                {
                    shotVector = getShotVector();
                    if (game.GameType == GameType.White)
                    {
                        shotVector *= 700;
                    }
                    else
                    {
                        shotVector *= 512;
                    }
                    // Spawns at the centre of the 108 x 168 box, 54 right and 84 down from
                    // Position.
                    EnemyBullet eBullet = EntityFactory.getInstance().makeEnemyBullet(new Vector2(Position.X + width / 2, Position.Y + height / 2), this, true);
                    EntityFactory.getInstance().makeFX_explosion(eBullet);
                    shotTimer = 0;
                }


                else if (updateTimer > 900)
                {
                    shotTimer = 0;
                    if (game.GameType == GameType.Normal)
                    {
                        updateTimer = 1000;
                    }
                    else
                    {
                        updateTimer = 300;
                    }
                    State = BossState.Idle;
                }
            }

            //Splitting Attack
            else if (State == BossState.PhysAttack1)
            {
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                yOffset = 0;
                EnemyColour = EnemyColour.Yellow;
                Colour = new Color(255, 246, 0);
                //The boss alternates moving to the far right or far left sides of the level.
                //When it gets near a certain position on either side, it quickly decelerates before
                //doing it again.  It keeps doing this until all boolean conditions are met.
                if (updateTimer < 200 && !shot1)
                {
                    
                    targetX = 1003;
                    Velocity = new Vector2(MAX_XVEL, Velocity.Y);
                    shot1 = true;
                }
                else if (this.Position.X >= 1003 && !shot2)
                {
                    
                    targetX = 150;
                    floatUp = true;
                    Velocity = new Vector2(-MAX_XVEL, 500);
                    shot2 = true;
                }
                else if (this.Position.X <= 150 && !shot3)
                {
                    
                    targetX = 600;
                    
                    Velocity = new Vector2(MAX_XVEL, Velocity.Y);
                    shot3 = true;
                }
                
                else if (shot1 && shot2 && shot3 && Position.X >= 640)
                {
                    shot1 = false;
                    shot2 = false;
                    shot3 = false;
                    if (game.GameType == GameType.Normal)
                    {
                        updateTimer = 1200;                        
                    }
                    else
                    {
                        updateTimer = 200;
                        // Both set to 3, so the next pick rejects this attack and it cannot run
                        // twice in a row in these modes.
                        previousAttack1 = 3;
                        previousAttack2 = 3;
                    }
                    State = BossState.Idle;
                }
                
            }

            //Thunder Attack
            else if (State == BossState.EnergyAttack4)
            {
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                yOffset = 0;
                updateTimer = 400;
                State = BossState.Idle;

            }

            //Checks if the boss must change colour, if so the boss explodes.
            if(prevColour != EnemyColour)
            {
                EntityFactory.getInstance().makeFX_explosion(this);
            }

            prevColour = EnemyColour;
            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            if (State == BossState.Defeated)
            {
                frame = 1;
            }
            else
            {

                frame = 0;
            }

            //Little adjustment needed to compensate for placement on sprite sheet.
            spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 10, (int)drawPosition.Y - 5,
                130, 180), new Rectangle(frame * 130, 0,
                130, 180), Color.White);

            // The eye is tinted with Colour to show the current attack colour, and is hidden while
            // dormant.
            if (State != BossState.Defeated)
            {
                spriteBatch.Draw(eye,
                new Rectangle((int)drawPosition.X - 7, (int)drawPosition.Y, 128, 179),
                new Rectangle(0, 0, 128, 179), Colour);
            }
            
        }

    }
}
