/*
 * Checks that entering a room builds its entities into the list the world holds, that the room
 * then updates with the player landing on its floor, and that a bullet made during play joins that
 * list, moves and colours the wall it hits. The other test classes reuse enterRoom to put the game
 * in a known room before they act.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using XBOX_Platforming_Test.Enemies;
using Xunit;

namespace XBOX_Platforming_Test.Tests
{
    /// <summary>
    /// The "game" collection shares one GameHost, so the game's state carries over between tests in
    /// every class that joins it.
    /// </summary>
    [Collection("game")]
    public class EntityFactoryTests
    {
        private readonly GameHost host;

        public EntityFactoryTests(GameHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// Enters a room the way a room changer does (Game1's fade-out path) and lets the game run.
        /// </summary>
        internal static void enterRoom(Game1 game, string level, string room, Vector2 at)
        {
            // The level is set before the world, then the player is moved; no frame runs here, so
            // the room only starts updating at the caller's next Frames call.
            game.CurrentLevel = WorldFactory.getInstance().makeLevel(level);
            game.CurrentWorld = WorldFactory.getInstance().makeWorld(room);
            Game1.Player.Teleport(at);
        }

        [Fact]
        public void RoomIsBuiltUpdatedAndTakesEntitiesMadeDuringPlay()
        {
            host.Do(g => enterRoom(g, "L1: Checkpoint", "Level12_4", new Vector2(100, 1200)));
            host.Frames(40);
            host.Do(g =>
            {
                var active = EntityFactory.getActiveEntities();
                // Same, not Equal: the factory's active list must be the world's own roomList
                // object, so entities made later land in the room.
                Assert.Same(g.CurrentWorld.roomList, active);
                // Exact type match, so a subclass of Wall would not satisfy this check.
                Assert.Contains(active, e => e.GetType() == typeof(Wall));
                Assert.Contains(active, e => e is SlopedFloor);
                Assert.Contains(active, e => e is Decoration);
                Assert.Contains(active, e => e is RoomChanger);
                Assert.Contains(active, e => e is Enemy);
                Assert.Equal(GameState.Playing, g.GameState);

                // The player fell onto the floor at y 1346 and stands on it.
                Player p = Game1.Player;
                Assert.InRange(p.Position.Y + p.height, 1340, 1350);
            });

            // The wall is fetched on the game thread, and its decoration is read again after the
            // shot has landed.
            Wall wall = host.Do(g => EntityFactory.getActiveEntities().OfType<Wall>().Single(w => w.Position.X == 382));
            int redBefore = ColourEngine.getRed(wall.decoration.targetColour);
            Vector2 start = host.Do(g =>
            {
                Game1.Player.playerColour = PlayerColour.Red;
                // The bullet starts at x 150 with velocity (1200, 0), heading right toward the
                // wall at x 382, and is made while the player is Red.
                PlayerBullet b = EntityFactory.getInstance().makeBullet(new Vector2(150, 500), new Vector2(1200, 0));
                return b.Position;
            });
            host.Frames(3);
            host.Do(g =>
            {
                PlayerBullet b = EntityFactory.getActiveEntities().OfType<PlayerBullet>().Single();
                Assert.True(b.Position.X > start.X);
            });

            // The red shot reaches the wall at x 382 and puts red into its decoration.
            host.Frames(30);
            Assert.Empty(host.Do(g => EntityFactory.getActiveEntities().OfType<PlayerBullet>().ToList()));
            Assert.Equal(redBefore + 16, ColourEngine.getRed(wall.decoration.targetColour));
        }
    }
}
