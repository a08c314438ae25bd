using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Bosses
{
    /// <summary>
    /// First fight with Black (Level32_7). It hovers, and from Idle either fires four aimed shots
    /// or slams down onto the floor at one of the room's eight slots. The wood floor shows cracked
    /// at half health; once the defeat conversation is over the floor gives way, so the player
    /// drops to the room changer under it.
    /// </summary>
    public class B_Blackv1 : Boss
    {
        const int MAX_SPEED = 425;
        /// <summary>
        /// Height the boss returns to after a slam; the room places it at y 200.
        /// </summary>
        const int HOVER_Y = 200;

        Decoration woodG;
        Decoration woodM;
        Decoration woodB;
        BlockingVolume bottom;
        Decoration[] slots;

        SoundEffect SFXimpact;

        float targetX;
        int shotsFired = 0;
        bool animForward = true;

        bool shot1 = false;
        bool shot2 = false;

        public B_Blackv1(Game1 game, EnemyColour colour, Decoration woodG, Decoration woodM, Decoration woodB,
            BlockingVolume bottom, Decoration[] slots)
            : base(game, colour)
        {
            width = 125;
            height = 140;
            weight = 0;
            health = 250;
            maxHealth = 250;
            damage = 10;
            if (game.GameType == GameType.Normal)
                beginConvoKey = "3MPF000";
            else
                beginConvoKey = "3XPF000";
            endConvoKey = "3MDE000";
            this.woodG = woodG;
            this.woodM = woodM;
            this.woodB = woodB;
            this.bottom = bottom;
            this.slots = slots;
        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Bosses\\Black");
            SFXimpact = game.levelContent.Load<SoundEffect>("SFX\\Boss\\Black Impact");
        }

        public override void Update(GameTime gameTime)
        {
            if (game.GameState != GameState.Playing)
            {
                base.Update(gameTime);
                return;
            }
            if (!Alive) return;

            if (this.State == BossState.Defeated)
            {
                // dramaOver is set while the end conversation is up, so this runs once it has
                // closed: the broken planks show and the floor volume goes, boss and player fall.
                if (dramaOver && bottom.Alive)
                {
                    showWood(woodB);
                    bottom.Alive = false;
                    weight = 1;
                }
                base.Update(gameTime);
                return;
            }

            if (!convoSpoken)
            {
                base.Update(gameTime);
                return;
            }

            if (health <= maxHealth / 2 && woodM.Colour.A == 0)
                showWood(woodM);

            if (this.State == BossState.Idle)
            {
                if (updateTimer > 0)
                {
                    updateTimer -= gameTime.ElapsedGameTime.Milliseconds;
                }
                else
                {
                    if (rand.Next(0, 2) == 0)
                    {
                        State = BossState.EnergyAttack1;
                    }
                    else
                    {
                        // The slam lands with the boss's left edge on the slot, kept over the
                        // floor volume.
                        targetX = MathHelper.Clamp(slots[rand.Next(0, slots.Length)].Position.X,
                            bottom.Position.X, bottom.Position.X + bottom.BoundingBox.Width - width);
                        State = BossState.PhysAttack1;
                    }
                    updateTimer = 0f;
                }
            }

            else if (this.State == BossState.EnergyAttack1)
            {
                updateTimer += gameTime.ElapsedGameTime.Milliseconds;
                // Four aimed shots 200 ms apart, then a 1 s idle pause.
                if (shotsFired < 4 && updateTimer > 200f * (shotsFired + 1))
                {
                    shotVector = getShotVector() * 500f;
                    EntityFactory.getInstance().makeEnemyBullet(
                        new Vector2(Position.X + width / 2, Position.Y + height / 2), this, true);
                    shotsFired++;
                }
                else if (updateTimer > 1250)
                {
                    shotsFired = 0;
                    this.State = BossState.Idle;
                    updateTimer = 1000;
                }
            }

            else if (this.State == BossState.PhysAttack1)
            {
                // Glide over the slot, dive until the floor stops the boss, fire two bullets
                // along the floor, then rise back to HOVER_Y.
                if (shot1 == false)
                {
                    if (Math.Abs(targetX - Position.X) > 16)
                    {
                        this.Velocity = new Vector2(Math.Sign(targetX - Position.X) * MAX_SPEED, 0f);
                    }
                    else
                    {
                        this.Velocity = new Vector2(0f, 1300f);
                        shot1 = true;
                    }
                }
                else if (shot2 == false)
                {
                    if (this.Velocity.Y == 0)
                    {
                        SFXimpact.Play(1f * (game.sfxVolume * 0.1f), 0f, 0f);
                        shotVector = new Vector2(-32f * 25f, 0f);
                        EntityFactory.getInstance().makeEnemyBullet(
                            new Vector2(Position.X + width / 2, Position.Y + height / 2), this, false);
                        shotVector = new Vector2(32f * 25f, 0f);
                        EntityFactory.getInstance().makeEnemyBullet(
                            new Vector2(Position.X + width / 2, Position.Y + height / 2), this, false);
                        this.Velocity = new Vector2(0f, -800f);
                        shot2 = true;
                    }
                }
                else if (Position.Y <= HOVER_Y)
                {
                    this.Velocity = Vector2.Zero;
                    shot1 = false;
                    shot2 = false;
                    this.State = BossState.Idle;
                    updateTimer = 1000;
                }
            }

            animTimer += gameTime.ElapsedGameTime.Milliseconds;
            // Every 62 ms the frame moves back and forth between 0 and 4, as in B_Blackv2.
            if (animTimer > 62f)
            {
                if (animForward)
                {
                    if (frame <= 2) frame++;
                    else
                    {
                        frame = 4;
                        animForward = false;
                    }
                }
                else
                {
                    if (frame >= 2) frame--;
                    else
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
        /// Shows one of the three wood floor decorations and hides the other two.
        /// </summary>
        void showWood(Decoration wood)
        {
            foreach (Decoration d in new Decoration[] { woodG, woodM, woodB })
            {
                d.Colour = new Color(d.Colour.R, d.Colour.G, d.Colour.B, (byte)(d == wood ? 255 : 0));
                d.targetColour = d.Colour;
            }
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // The 240x240 frames of B_Blackv2's sheet, offset -48, -44 around the 125x140
            // hitbox; grey once defeated.
            Color tint = Color.White;
            if (this.State == BossState.Defeated)
                tint = new Color(128, 128, 128, 255);
            SpriteEffects effects = SpriteEffects.None;
            if (!Right)
                effects = SpriteEffects.FlipHorizontally;
            spriteBatch.Draw(spriteSheet, new Rectangle((int)drawPosition.X - 48, (int)drawPosition.Y - 44, 240, 240),
                new Rectangle(frame * 240, 0, 240, 240), tint, 0, Vector2.Zero, effects, 0);
        }
    }
}
