/*
 * Builds one room of 1650 by 900 pixels. customLoadContent loads three art layers from
 * worldContent and adds them to roomList as decorations. It then adds the solid walls, an edge
 * blocker and the exit, and ends with base.LoadContent. Each wall names the decoration layer it
 * belongs to as its last argument.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    /// <summary>
    /// Middle room of "L6: Escape 2", laid out like Level61_2 and crossed the other way: in from
    /// Level64_13 at the lower left, out to Level64_15 at the upper right.
    /// </summary>
    public class Level64_14 : World
    {
        public static string TEXTUREBG = "Levels\\Level 6-1\\L6_BG";

        Texture2D TEXTURE1;
        Texture2D TEXTURE2;
        Texture2D TEXTURE3;

        public Level64_14(Game1 game, String wName)
            : base(game, wName)
        {
            // The edges line up with this size: the exit at x 1618 is 32 wide and ends at 1650,
            // and the floor from y 732 is 168 high and ends at 900.
            Length = 1650;
            Height = 900;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S2_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S2_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S2_Ground");
            // Set to null so that this room shows no overlay, whatever an earlier room left there.
            game.Overlay = null;

            Decoration bg = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg);
            Decoration walls = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(walls);
            Decoration walls2 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(walls2);

            // This block ends at y 512 (242 + 270) and the floor starts at 732, so the left-edge
            // entry runs from 513 to 731; the blocking volume below fills exactly that span.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 242), 427, 270, walls));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(385, 58), 156, 182, walls));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(481, 0), 671, 57, walls));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1111, 58), 539, 73, walls));

            // The ceiling piece above ends at y 131 and this wall starts at 458, which leaves the
            // opening that the exit fills from 132 to 456.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1483, 458), 167, 442, walls2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 732), 1482, 168, walls2));

            // The way back is shut, as in the other escape rooms; players from Level64_13 land at
            // (55, 580), just right of it.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 513), 32, 218));

            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1618, 132), 32, 324, "Level64_15", new Vector2(60, 400), true));

            // Runs last, once roomList holds every entity of the room.
            base.LoadContent();
        }
    }
}
