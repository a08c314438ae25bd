/*
 * Builds one room of a side-scrolling stage. The constructor fixes the room at 1800 by 1024 and
 * sets loadedVector. customLoadContent later loads the room's art through game.extraContent and
 * wraps each texture in a Decoration. It then adds decorations, solid and sloped walls, a
 * breakable wall, a cannon, a conditional Hopper and an exit to Level12_2 to roomList, handing
 * each collision piece the decoration it is built over. The Hopper is added only when the game
 * type is White.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    //Level 1 Chapter 2.1 - Blackbar Ave.
    class Level12_1 : World
    {
        /// <summary>
        /// These texture fields are filled by customLoadContent and used only there, to build the
        /// decorations.
        /// </summary>
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE8;
        private Texture2D TEXTURE9;
        private Texture2D TEXTURE10;

        public static string TEXTURE0 = @"Levels\Level 1-1\L1_BG2";

        public Level12_1(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1800;
            Height = 1024;

            loadedVector = new Vector2(490, 110);
        }

        protected override void customLoadContent()
        {
            // Initialize textures
            TEXTURE3 = game.extraContent.Load<Texture2D>(@"Levels\Level 1-2\L1S7_BG");
            TEXTURE4 = game.extraContent.Load<Texture2D>(@"Levels\Level 1-2\L1S7_BreakWall");
            TEXTURE5 = game.extraContent.Load<Texture2D>(@"Levels\Level 1-2\L1S7_brickR");
            TEXTURE6 = game.extraContent.Load<Texture2D>(@"Levels\Level 1-2\L1S7_Car");
            TEXTURE7 = game.extraContent.Load<Texture2D>(@"Levels\Level 1-2\L1S7_ConcL");
            TEXTURE8 = game.extraContent.Load<Texture2D>(@"Levels\Level 1-2\L1S7_ConcM");
            TEXTURE9 = game.extraContent.Load<Texture2D>(@"Levels\Level 1-2\L1S7_Dirt");
            TEXTURE10 = game.extraContent.Load<Texture2D>(@"Levels\Level 1-2\L1S7_Floor");

            // Add decorations
            Decoration d0 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            // d0 holds the background texture at the origin and is the only decoration not handed
            // to any wall, slope or breakable wall below.
            roomList.Add(d0);

            Decoration d1b = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(900, 0), new Color(128, 128, 128), false);
            roomList.Add(d1b);

            Decoration d1c = EntityFactory.getInstance().makeDecoration(TEXTURE10, new Vector2(0, 800), new Color(128, 128, 128), false);
            roomList.Add(d1c);

            Decoration d2 = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(0, 500), new Color(177, 136, 81), false);
            roomList.Add(d2);

            Decoration d3 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(200, 700), new Color(169, 69, 172), false);
            roomList.Add(d3);

            Decoration d4 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d4);

            Decoration d5 = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(600, 0), new Color(128, 128, 128), false);
            roomList.Add(d5);

            // Build walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 369, 292, d4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 293), 122, 335, d4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(670, 0), 321, 290, d5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(283, 716), 158, 33, d3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(403, 750), 148, 84, d3));
            // The floor runs from x 247 to 247 + 1553 = 1800, the room's Length. Its top at y 834
            // is also where the step above ends (750 + 84 = 834).
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(247, 834), 1553, 50, d1c));
            // This ledge spans y 256 to 332, and the wall under it at (1506, 333) starts one pixel
            // lower and reaches x 1800.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(992, 256), 564, 76, d1b));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1506, 333), 294, 172, d1b));

            Decoration d1 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(900, 300), new Color(128, 128, 128), false);
            roomList.Add(d1);
            // d1 is made only here, just before the exploding wall that uses it. That wall covers
            // x 1012 to 1088 and y 335 to 833, filling the height between the ledge above (ending
            // at 332) and the floor top at 834.
            roomList.Add(EntityFactory.getInstance().makeExplodingWall(new Vector2(1012, 335), 76, 498, d1));

            // The cannon's y of 333 is one pixel below the bottom of the ledge above it (256 + 76
            // = 332).
            roomList.Add(EntityFactory.getInstance().makeEnemy_CannonL(new Vector2(1395, 333), EnemyColour.Red, EnemyType.Normal));

            if (game.GameType == GameType.White)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1247, 767), EnemyColour.Yellow, EnemyType.Normal, null));
            }

            // The first slope spans x 118 to 289 and y 609 to 718, meeting the wall at (283, 716).
            // The second spans x 439 to 483 and y 716 to 752, over the step at (403, 750).
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(118, 609), 171, 109, false, d2));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(439, 716), 44, 36, false, d3));

            // Build room changer
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1767, 507), 33, 325, "Level12_2", new Vector2(81, 534), true));

            base.customLoadContent();
        }
    }
}
