/*
 * Builds a tall 1472 by 1920 interior room holding a save station, standing character figures with
 * conversation triggers, and an exit back to Level6I_2. Textures are fetched by path from
 * game.TextureDictionary, and walls and ramps each take one of the decorations. game.GameType
 * picks the figures: Normal mode shows apollo as a red-tinted hurt image set apart from the group,
 * while any other mode stands apollo next to illya. base.LoadContent() is called once roomList is
 * filled.
 */
using XBOX_Platforming_Test.Levels;
using XBOX_Platforming_Test;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace XBOX_Platforming_Test.Levels
{
    public class Level6I_3 : World
    {
        /// <summary>
        /// These public static paths serve as TextureDictionary keys; Level6I.loadTextures
        /// registers TEXTUREFX.
        /// </summary>
        public static string TEXTURE3 = "Levels\\Intermission\\II_BG";
        public static string TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static string TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static string TEXTURE6 = "Levels\\Intermission\\II_Walls";
        public static string TEXTUREFX = "Levels\\Intermission\\II_TeleFX";

        public Level6I_3(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1472;
            Height = 1920;
            // (192, 1632) lies just right of the exit strip at x 0 to 32 and above the bottom
            // floor at y 1834.
            loadedVector = new Vector2(192, 1632);
        }

        protected override void customLoadContent()
        {
            // Disable the overlay:
            game.Overlay = null;

            Decoration bg = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg);
            Decoration fg = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(fg);
            Decoration edge1 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(edge1);
            // The last argument is true here and for edge2 below, while the other decorations pass
            // false.
            Decoration significantPerson = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREFX), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(significantPerson);

            // Both branches place illya at (730, 1489), cal at (811, 722) and ian at (1105, 722).
            // Only apollo's image, spot and tint differ.
            switch (game.GameType)
            {
                case GameType.Normal:
                    {
                        Decoration tf1 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya, new Vector2(730, 1489), new Color(128, 128, 128), false);
                        roomList.Add(tf1);
                        Decoration tf2 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(811, 722), new Color(128, 128, 128), false);
                        roomList.Add(tf2);
                        Decoration tf3 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(1105, 722), new Color(128, 128, 128), false);
                        roomList.Add(tf3);
                        // Uses makeDecoration rather than makeFacingDecoration, with the
                        // apolloHurt texture high up at (262, 546) and a red tint.
                        Decoration tf4 = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.apolloHurt, new Vector2(262, 546), new Color(205, 63, 63), false);
                        roomList.Add(tf4);
                        break;
                    }
                // Any GameType other than Normal lands here.
                default:
                    {
                        Decoration tf1 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya, new Vector2(730, 1489), new Color(128, 128, 128), false);
                        roomList.Add(tf1);
                        // Stands 90 pixels right of illya at the same height, with a lighter tint
                        // than the other figures.
                        Decoration tf2 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.apollo, new Vector2(820, 1489), new Color(192, 192, 192), false);
                        roomList.Add(tf2);
                        Decoration tf3 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(811, 722), new Color(128, 128, 128), false);
                        roomList.Add(tf3);
                        Decoration tf4 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(1105, 722), new Color(128, 128, 128), false);
                        roomList.Add(tf4);
                        break;
                    }
            }
            #region Walls

            // Created after the figures, so it follows them in roomList.
            Decoration edge2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(edge2);

            // The outer shell: a full-width top slab down to y 395, the right wall from x 1389 to
            // the edge at 1472, and the left wall from y 395 to 1351.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1472, 395, fg));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1389, 394), 83, 1441, fg));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 394), 94, 64, fg)); //temp internal wall
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(153, 707), 425, 40, fg)); //temp internal wall
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 395), 153, 956, fg));
            // Steps the left side in to x 225 at y 1351 and ends at y 1611, leaving the exit below
            // free from y 1613.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1351), 225, 260, fg));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 1669), 789, 165, fg));
            // The bottom floor runs from x 0 to 614 at y 1834. The ramp at (422, 1669) climbs from
            // it to the raised floor at (592, 1669).
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1834), 614, 86, fg));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1551), 90, 60, fg));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1513), 256, 38, fg)); // internal wall
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(707, 901), 683, 193, fg)); // internal wall
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 1158), 94, 96, fg)); // internal wall
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 998), 116, 159, fg)); // temp internal wall
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(315, 1156), 299, 39, fg));  //  internal wall

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0, 0, fg));

            // Both edge1 walls sit under the teleporter texture. The ramps at x 1074 and 1309 rise
            // to and fall from the top of the second wall, at y 1574.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1103, 1103), 248, 87, edge1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1151, 1574), 161, 95, edge1));

            #endregion

            // Occupies x 1158 to 1318 and y 1203 to 1563, and names Level61_1, the label L6:
            // Airship and the position (840, 353).
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(1158, 1203), 160, 360, false, "Level61_1", "L6: Airship", new Vector2(840, 353)));

            #region Convo

            // The first two triggers share the id 6WSC500 and pass true. Together they cover
            // adjoining areas from x 346 to 702.
            roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(346, 1205), 259, 250, "6WSC500", true));
            roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(609, 1259), 93, 409, "6WSC500", true));
            // Each remaining trigger sits 20 pixels below a figure and is offset a few pixels from
            // it: cal at (811, 722), ian at (1105, 722) and illya at (730, 1489). All three pass
            // false.
            roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(819, 742), 120, 160, "6WCA000", false));
            roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1113, 742), 120, 160, "6WIA000", false));
            roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(728, 1509), 200, 160, "6WIL000", false));

            #endregion

            #region Ramps
            // Each ramp box joins two heights. For example, x 422 to 596 and y 1669 to 1837 links
            // the raised floor at y 1669 with the bottom floor at y 1834.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(422, 1669), 174, 168, true, fg));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(222, 1351), 155, 165, false, fg));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(450, 998), 145, 162, true, fg));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1074, 1574), 80, 100, true, edge1));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1309, 1572), 66, 100, false, edge1));
            #endregion

            // Spans x 0 to 32 and y 1613 to 1834, between the stepped left wall (ends y 1611) and
            // the bottom floor, and leads to Level6I_2 at (3342, 1084).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 1613), 32, 221, "Level6I_2", new Vector2(3342, 1084), true));

            base.LoadContent();
        }
    }
}
