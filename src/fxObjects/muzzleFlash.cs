/*
 * Positions and draws a short-lived muzzle flash next to the player. Each Update while Alive
 * re-reads the player's vertical aim, facing and velocity, picks a region of
 * Game1.commonTextures.muzzleFlash with the matching size, and moves the flash to a fixed offset
 * from the player, so it follows the player until it expires. A millisecond timer advances frame
 * and clears Alive after two frames. customDraw copies the chosen region at 1:1 scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.fxObjects
{
    public class muzzleFlash : fxObject
    {
        private const int MAX_FRAME = 1;

        private float timer;
        public int frame;
        /// <summary>
        /// Captured once from the static Game1.Player in the constructor; all later reads go
        /// through this reference.
        /// </summary>
        private Player player;

        private int xOffset;
        private int yOffset;

        public muzzleFlash(Game1 game)
            : base(game)
        {
            weight = 0f;
            width = 40;
            height = 80;

            player = Game1.Player;
        }

        public override void Update(GameTime gameTime)
        {
            if (Alive == false)
            {
                return;
            }

            // Adds the milliseconds since the last update until the frame step below resets the
            // timer.
            timer += gameTime.ElapsedGameTime.Milliseconds;

            // Aiming up: 40 by 80 region taken at x 40 of the sheet; the offset depends on
            // facing and on whether the player is moving at all.
            if (player.yDir == YDir.Up)
            {
                BoundingBox.Width = 40;
                BoundingBox.Height = 80;

                xOffset = 40;
                yOffset = 0;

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
                // Aiming down uses the 40 by 80 region at the sheet's origin; the offset depends
                // on vertical velocity only, not on horizontal movement.
                BoundingBox.Width = 40;
                BoundingBox.Height = 80;

                xOffset = 0;
                yOffset = 0;

                if (player.Right)
                {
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
                //Special ones

                BoundingBox.Width = 80;
                BoundingBox.Height = 40;

                // Sideways flashes use 80 by 40 regions at sheet x 80: row 0 when facing right,
                // row 40 when facing left.
                if (player.Right == false)
                {
                    xOffset = 80;
                    yOffset = 40;

                    if (player.Velocity.X == 0 && player.Velocity.Y == 0)
                    {
                        // Facing left, the flash stays 118 pixels left of the player and only its
                        // height changes (28 when idle, 32 when moving); facing right, x also
                        // changes, from +68 to +72.
                        Position = new Vector2(player.Position.X - 118, player.Position.Y + 28);
                    }
                    else
                    {
                        Position = new Vector2(player.Position.X - 118, player.Position.Y + 32);
                    }
                }
                else
                {
                    xOffset = 80;
                    yOffset = 0;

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

            // Advances a frame once more than 45 ms have built up, and zeroing the timer drops any
            // excess. At a steady 16 ms per update the timer reads 16, 32 and 48, so frame 1 is
            // reached on the third update.
            if (timer > 15 * 3f)
            {
                frame++;
                timer = 0;
            }

            // MAX_FRAME of 1 allows frames 0 and 1; reaching 2 resets frame and clears Alive. At
            // 16 ms per update the flash lasts about six updates, roughly 96 ms, and the early
            // return then skips all work.
            if (frame > MAX_FRAME)
            {
                frame = 0;
                Alive = false;
            }

            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // Destination and source use the same BoundingBox size, so the region picked in Update
            // is drawn unscaled at drawPosition and tinted by Colour.
            spriteBatch.Draw(Game1.commonTextures.muzzleFlash, new Rectangle((int)drawPosition.X, (int)drawPosition.Y, (int)BoundingBox.Width, (int)BoundingBox.Height), new Rectangle(xOffset, yOffset, (int)BoundingBox.Width, (int)BoundingBox.Height), Colour);
        }
    }
}
