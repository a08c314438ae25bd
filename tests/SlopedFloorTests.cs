/*
 * Drives the game through the shared GameHost to check that the player follows a sloped floor. It
 * enters a room, lets the player settle, then holds an arrow key for a set number of frames and
 * compares the player's foot y to the slope line.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace XBOX_Platforming_Test.Tests
{
    [Collection("game")]
    public class SlopedFloorTests
    {
        private readonly GameHost host;

        public SlopedFloorTests(GameHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// Adds the key to the shared key set, holds it for the given frames, then releases it and
        /// waits 10 frames to settle. Returns position y plus height.
        /// </summary>
        private float walk(Keys key, int frames)
        {
            host.Do(g => ScreensTests.keys.Add(key));
            host.Frames(frames);
            host.Do(g => ScreensTests.keys.Remove(key));
            host.Frames(10);
            return host.Do(g => Game1.Player.Position.Y + Game1.Player.height);
        }

        [Fact]
        public void PlayerWalksUpARisingSlopeAndBackDown()
        {
            // Level12_4: floor top at y 1346; a slope from (660, 1350) rising to (1028, 1106).
            host.Do(g => EntityFactoryTests.enterRoom(g, "L1: Checkpoint", "Level12_4", new Vector2(560, 1150)));
            host.Frames(40);
            Assert.InRange(host.Do(g => Game1.Player.Position.Y + Game1.Player.height), 1340, 1350);

            float up = walk(Keys.Right, 45);
            float x = host.Do(g => Game1.Player.Position.X);
            Assert.InRange(x, 700, 1000);
            // The line drops 244 over 368 from (660, 1350), taken at x + 32. For example, x = 800
            // gives 1350 − 172·244/368 ≈ 1236.
            float slopeTop = 1350 - (x + 32 - 660) * 244f / 368f;
            Assert.InRange(up, slopeTop - 10, slopeTop + 10);

            float down = walk(Keys.Left, 45);
            Assert.InRange(down, 1340, 1350);
        }
    }
}
