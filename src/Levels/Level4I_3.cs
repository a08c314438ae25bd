/*
 * Builds an intermission room with no HUD: customLoadContent clears game.Overlay, then lays out
 * decorations, walls, a save station, conversation triggers, sloped floors and one room changer
 * back to Level4I_2. All textures come from the static path strings via game.TextureDictionary.
 * The decorations bgW and teleporter are created first because every wall and sloped floor is
 * built against one of them. game.GameType picks between two sets of character decorations and two
 * sets of conversation ids, while the geometry is the same for both.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    class Level4I_3 : World
    {
        /// <summary>
        /// Asset paths in the Intermission folder, looked up through game.TextureDictionary rather
        /// than loaded from worldContent; the numbers in the field names only tie each path to the
        /// decoration that uses it.
        /// </summary>
        public static string TEXTURE3 = "Levels\\Intermission\\II_BG";
        public static string TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static string TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static string TEXTURE6 = "Levels\\Intermission\\II_Walls";
        public static string TEXTUREFX = "Levels\\Intermission\\II_TeleFX";

        public Level4I_3(Game1 game, string wName)
            : base(game, wName)
        {
            // The map is 1472 wide and 1920 tall; the top wall at y 0 spans the full 1472 width
            // and the right wall ends exactly at x 1472.
            Length = 1472;
            Height = 1920;
            loadedVector = new Vector2(192, 1632);
        }

        protected override void customLoadContent()
        {
            // Remove HUD
            game.Overlay = null;

            // Backgrounds
            Decoration bgB = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bgB);
            Decoration bgW = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bgW);
            Decoration teleporter = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(teleporter);
            // teleFX and the foreground fg are the only decorations here created with the final
            // flag set to true.
            Decoration teleFX = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREFX), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(teleFX);
            // Both branches place the same textures at the same positions, (730,1489), (811,722),
            // (1105,722) and (262,546); they differ only in the order of adds, with the tinted
            // apolloHurt decoration last in the Normal branch and second in the other.
            if (game.GameType == GameType.Normal)
            {
                Decoration cal = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya, new Vector2(730, 1489), new Color(128, 128, 128), false);
                roomList.Add(cal);
                Decoration jimmy = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(811, 722), new Color(128, 128, 128), false);
                roomList.Add(jimmy);
                Decoration sam = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(1105, 722), new Color(128, 128, 128), false);
                roomList.Add(sam);
                Decoration cameraChan = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.apolloHurt, new Vector2(262, 546), new Color(205, 63, 63), false);
                roomList.Add(cameraChan);
            }
            else
            {
                Decoration bill = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya, new Vector2(730, 1489), new Color(128, 128, 128), false);
                roomList.Add(bill);
                Decoration cameraChan = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.apolloHurt, new Vector2(262, 546), new Color(205, 63, 63), false);
                roomList.Add(cameraChan);
                Decoration jimmy = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(811, 722), new Color(128, 128, 128), false);
                roomList.Add(jimmy);
                Decoration sam = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(1105, 722), new Color(128, 128, 128), false);
                roomList.Add(sam);
            }
            // Added after the character decorations, so it is the last decoration in roomList
            // before the walls.
            Decoration fg = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(fg);
            // Walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1472, 395, bgW));
            // Right wall at x 1389, 83 wide, ending at the 1472 map width and running down to y
            // 1835.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1389, 394), 83, 1441, bgW));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 394), 94, 64, bgW));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(153, 707), 425, 40, bgW));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 395), 153, 956, bgW));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1351), 225, 260, bgW));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 1669), 789, 165, bgW));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1834), 614, 86, bgW));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1551), 90, 60, bgW));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1513), 256, 38, bgW));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(707, 901), 683, 193, bgW));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 1158), 94, 96, bgW));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 998), 116, 159, bgW));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(315, 1156), 299, 39, bgW));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0, 0, bgW));
            // These two walls and the last two sloped floors use the teleporter decoration, while
            // every other wall and floor uses bgW.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1103, 1103), 248, 87, teleporter));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1151, 1574), 161, 95, teleporter));


            // Save Station
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(1158, 1203), 160, 360, false,
                "Level41_1","L4: Shipping Yard", new Vector2(131, 373)));
            
            // Convo Triggers
            if (game.GameType == GameType.Normal)
            {
                // The first two triggers share one id and the true flag and cover adjoining areas,
                // x 346 to 605 and 609 to 702; each of the other three sits 20 below a facing
                // decoration, for example (819,742) against the decoration at (811,722).
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(346, 1205), 259, 250, "4ISC500", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(609, 1259), 93, 409, "4ISC500", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(819, 742), 120, 160, "4ICA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1113, 742), 120, 160, "4IIA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(728, 1509), 110, 160, "4IIL000", false));
            }
            else
            {
                // Same rectangles and flags as the Normal branch; only the conversation ids
                // differ.
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(346, 1205), 259, 250, "4WSC500", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(609, 1259), 93, 409, "4WSC500", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(819, 742), 120, 160, "4WCA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1113, 742), 120, 160, "4WIA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(728, 1509), 110, 160, "4WIL000", false));
            }
            // Sloped Floors
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(422, 1669), 174, 168, true, bgW));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(222, 1351), 155, 165, false, bgW));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(450, 998), 145, 162, true, bgW));
            // These two floors flank the teleporter wall at (1151,1574), which spans x 1151 to
            // 1312: this one ends at 1154 with the true flag, the next starts at 1309 with false,
            // each overlapping the wall by 3.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1074, 1574), 80, 100, true, teleporter));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1309, 1572), 66, 100, false, teleporter));


            //Roomchanger: left side
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 1613), 32, 221, "Level4I_2",
                new Vector2(3342, 1084), true));
            // Called after the room changer is added, so roomList is complete when the base class
            // loads content.
            base.LoadContent();
        }
    }
}
