/*
 * Draws a fading suction effect beside a player. Each update while alive, it lowers sDelay by
 * INCREMENT and, once sDelay is 200 or less, plays a strong or weak suction sound one time. It
 * ties the sprite's alpha to sDelay and dies when sDelay reaches zero. It also sizes its box,
 * moves itself by the player's aim (yDir), facing (Right) and velocity, and picks the matching
 * cell of the shared playerSuck sheet, which customDraw copies at one to one scale. The player
 * field must be set before the first Update while alive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test
{
    public class ColourSucker : Entity
    {
        /// <summary>
        /// Kept for the sfxVolume setting read when the sound plays.
        /// </summary>
        Game1 game;
        public Player player;

        /// <summary>
        /// Remaining lifetime counter that also drives alpha; starting at MAX_SDELAY, 300 / 25
        /// gives 12 updates before it reaches zero.
        /// </summary>
        public int sDelay;
        public const int INCREMENT = 25;
        public const int MAX_SDELAY = 300;
        /// <summary>
        /// Selects the strong sound at 0.75 of the volume factor instead of the weak one at 0.5.
        /// </summary>
        public bool connecting = false;
        /// <summary>
        /// Set once a sound has played so it plays only once; nothing in this class clears it.
        /// </summary>
        public bool sounded;

        /// <summary>
        /// Top-left corner of the source cell in playerSuck, set together with the box size below.
        /// </summary>
        int yOffset;
        int xOffset;

        public ColourSucker(Game1 game) : base(game)
        {
            weight = 0;
            this.game = game;
            colour = new Color(224, 224, 224);
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            
            base.onCollision(other, displacement);
        }

        public override void Update(GameTime gameTime)
        {
            if (Alive)
            {
               

                if (sDelay > 0)
                {
                    // Clamps at zero so a small remainder, say 10, ends at 0 rather than -15; on
                    // that clamping step the sound check is skipped.
                    if (sDelay - INCREMENT < 0)
                    {
                        sDelay = 0;
                    }
                    else
                    {
                        sDelay -= INCREMENT;
                        if (sDelay <= 200)
                        {
                            if (!sounded)
                            {
                                if (connecting)
                                {
                                    // Volume scales with game.sfxVolume times 0.1, so an sfxVolume
                                    // of 10 plays this at 0.75 and the weak one at 0.5.
                                    Game1.commonTextures.sfx_suckStrong.Play(0.75f * (game.sfxVolume * 0.1f), 0, 0);
                                }
                                else
                                {
                                    Game1.commonTextures.sfx_suckWeak.Play(0.5f * (game.sfxVolume * 0.1f), 0, 0);
                                }
                                sounded = true;
                            }
                        }
                    }
                }
                // Taken from Position before this update moves it below, so drawing uses the
                // position left by the previous update.
                drawPosition = Game1.Camera.ApplyTransformations(Position);
                // Alpha runs from 205 at sDelay 300 down to 55 at 0; for sDelay 275 it is 275 / 2
                // = 137 in integer division, plus 55, giving 192.
                Colour = new Color(255, 255, 255, (int)(byte)((sDelay / 2) + 55));

                if (sDelay == 0)
                {
                    // The rest of this update still runs after the flag is cleared, including
                    // base.Update.
                    Alive = false;
                }

                // The box and sheet cell follow where the player aims: up or down use a tall 40
                // by 80 cell, ahead uses a wide 80 by 40 cell.
                if (player.yDir == YDir.Up)
                {
                    this.BoundingBox.Width = 40;
                    this.BoundingBox.Height = 80;
                    yOffset = 0;
                    xOffset = 40;
                    // Offsets from the player's position differ by facing and by whether the
                    // player's velocity is zero.
                    if (player.Right)
                    {
                        if (player.Velocity == Vector2.Zero)
                        {
                            Position = new Vector2(player.Position.X - 16, player.Position.Y - 72);
                        }
                        else
                        {
                            Position = new Vector2(player.Position.X - 8, player.Position.Y - 72);
                        }
                        
                    }
                    else
                    {
                        if (player.Velocity == Vector2.Zero)
                        {
                            Position = new Vector2(player.Position.X + 10, player.Position.Y - 72);
                        }
                        else
                        {
                            Position = new Vector2(player.Position.X - 2, player.Position.Y - 72);
                        }

                    }
                }
                else if (player.yDir == YDir.Down)
                {
                    this.BoundingBox.Width = 40;
                    this.BoundingBox.Height = 80;
                    yOffset = 0;
                    xOffset = 0;
                    if (player.Right)
                    {
                        // Downward placement checks vertical velocity only, so a player walking on
                        // flat ground counts as still and gets the lower offset of +112.
                        if (player.Velocity.Y != 0)
                        {
                            Position = new Vector2(player.Position.X, player.Position.Y + 96);
                        }
                        else
                        {
                            Position = new Vector2(player.Position.X - 8, player.Position.Y + 112);
                        }

                    }
                    else
                    {
                        if (player.Velocity.Y != 0)
                        {
                            Position = new Vector2(player.Position.X - 6, player.Position.Y + 96);
                        }
                        else
                        {
                            Position = new Vector2(player.Position.X - 2, player.Position.Y + 112);
                        }

                    }
                }
                else
                {
                    this.BoundingBox.Width = 80;
                    this.BoundingBox.Height = 40;
                    // Facing left uses the sheet row at y 40 and sits 118 left of the player;
                    // facing right uses row 0 and sits 68 or 72 to the right.
                    if (!player.Right)
                    {
                        yOffset = 40;
                        xOffset = 80;
                        if (player.Velocity.X == 0 && player.Velocity.Y == 0)
                        {
                            Position = new Vector2(player.Position.X - 118, player.Position.Y + 28);
                        }
                        else
                        {
                            Position = new Vector2(player.Position.X - 118, player.Position.Y + 32);
                        }

                    }
                    else
                    {
                        yOffset = 0;
                        xOffset = 80;
                        if (player.Velocity.X == 0 && player.Velocity.Y == 0)
                        {
                            Position = new Vector2(player.Position.X + 68, player.Position.Y + 28);
                        }
                        else
                        {
                            Position = new Vector2(player.Position.X + 72, player.Position.Y + 32);
                        }

                    }
                }

                base.Update(gameTime);
            }
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // Destination and source rectangles share BoundingBox's size, so the cell chosen in
            // Update is copied without scaling and tinted by Colour, whose alpha fades the effect.
            spriteBatch.Draw(Game1.commonTextures.playerSuck, new Rectangle((int)drawPosition.X, (int)drawPosition.Y, (int)this.BoundingBox.Width, (int)this.BoundingBox.Height),
              new Rectangle?(new Rectangle(xOffset, yOffset, (int)this.BoundingBox.Width, (int)this.BoundingBox.Height)), Colour);
        }
    }
}
