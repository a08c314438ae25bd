/*
 * Builds a room holding a save station. The constructor fixes the 1472×1920 size and loadedVector.
 * customLoadContent clears game.Overlay and adds layered decorations with character figures, then
 * walls, conversation triggers, slopes, one exit and the save station, ending with
 * base.LoadContent. game.GameType decides which figures appear and which conversation triggers are
 * placed. The save station and its conversation trigger are also kept in fields.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XBOX_Platforming_Test;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    internal class Level2I_3 : World
    {
        /// <summary>
        /// Paths looked up through game.TextureDictionary; this class loads none of its textures
        /// directly.
        /// </summary>
        public static string TEXTURE3 = "Levels\\Intermission\\II_BG";
        public static string TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static string TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static string TEXTURE6 = "Levels\\Intermission\\II_Walls";
        public static string TEXTUREFX = "Levels\\Intermission\\II_TeleFX";

        /// <summary>
        /// Kept in fields in addition to roomList; only assigned in customLoadContent.
        /// </summary>
        private ConvoTest trueConvo;
        private SaveStation trueSaveStation;

        public Level2I_3(Game1 game, String wName) : base(game, wName) 
        {
            Length = 1472; Height = 1920;

            // Inherited loadedVector, set in the constructor rather than in customLoadContent.
            loadedVector = new Vector2(192, 1632);
        }


        protected override void customLoadContent()
        {
            game.Overlay = null;

            //backdrop
            Decoration newBackground = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(newBackground);

            Decoration walls = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(walls);

            Decoration teleporter = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(teleporter);

            Decoration fxOverlay = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREFX), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(fxOverlay);

            // Both branches add the ian figure at (1105, 722); only White also adds the cal figure
            // at (730, 1489).
            if (game.GameType == GameType.White)
            {
                Decoration callimus = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(730, 1489), new Color(128, 128, 128), false);
                roomList.Add(callimus);

                Decoration ian = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(1105, 722), new Color(128, 128, 128), false);
                roomList.Add(ian);
            }
            else
            {
                Decoration ian = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(1105, 722), new Color(128, 128, 128), false);
                roomList.Add(ian);
            }


            Decoration foreground = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(foreground);

            //walls:
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1472, 395, walls));                //top
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1389, 394), 83, 1441, walls));            //right
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 394), 94, 64, walls));              //stalactite
            // Offsets here are written as 394 + n, measured from the bottom edge of the 395-tall
            // top wall; e.g. this platform sits at 394 + 313 = 707.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(153, 394 + 313), 425, 40, walls));       //platform next to door
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 394 + 1), 153, 956, walls));          //left wall
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 394 + 957), 225, 260, walls));        //lower left wall
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 394 + 1275), 789, 165, walls));     //top convo spot
            // Bottom strip at y 394 + 1440 = 1834, 86 tall, ending at 1920, the room's height.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 394 + 1440), 614, 86, walls));        //bottom convo spot
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 394 + 1157), 90, 60, walls));          //stalactite
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 394 + 1119), 256, 38, walls));         //hanging bit
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(707, 394 + 507), 683, 193, walls));         //platform
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 394 + 764), 94, 96, walls));           //bunny area
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 394 + 604), 116, 159, walls));         //lower right wall
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(315, 394 + 762), 299, 39, walls));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0, 0, walls));
            // The two blocks tied to the teleporter decoration use absolute y values instead of
            // the 394 + n form.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1103, 1103), 248, 87, teleporter));         //teleporter stuff
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1151, 1574), 161, 95, teleporter));         //more teleporter stuff

            if (game.GameType == GameType.White)
            {
                // Two triggers with the same ID and a true flag cover neighbouring areas, x
                // 346..605 and 609..702.
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(346, 1205), 259, 250, "2ISC500", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(609, 1259), 93, 409, "2ISC500", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1113, 742), 120, 160, "2IIA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(728, 1509), 110, 160, "2ICA000", false));
            }
            else
            {
                // The other game type has a single trigger, on the same rectangle as White's third
                // trigger but with a different ID.
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1113, 742), 120, 160, "2WZP000", false));
            }



            //sloped floors:
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(422, 1669), 174, 168, true, walls));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(222, 1351), 155, 165, false, walls));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(450, 998), 145, 162, true, walls));
            // These two slopes flank the teleporter block at x 1151..1312 with opposite flags: the
            // first ends at 1074 + 80 = 1154, the second starts at 1309.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1074, 1574), 80, 100, true, teleporter));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1309, 1572), 66, 100, false, teleporter));

            // Only exit, to Level2I_2. It spans y 1613 to 1613 + 221 = 1834, between the
            // lower-left wall's bottom at 394 + 957 + 260 = 1611 and the bottom strip at 1834.
            RoomChanger roomChange = EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 1533 + 80), 32, 221, "Level2I_2", new Vector2(3128 + 214, 1084), true);
            roomList.Add(roomChange);

            // The save station points to Level21_1 with the label "L2: Arboretum". trueConvo, with
            // a null ID, occupies the station's lower 160 units, so both end at y 1203 + 360 =
            // 1403 + 160 = 1563.
            trueSaveStation = EntityFactory.getInstance().makeSaveStation(new Vector2(1158, 1203), 160, 360, false, "Level21_1", "L2: Arboretum", new Vector2(415, 274));
            trueConvo = EntityFactory.getInstance().makeConvoTest(new Vector2(1158, 1403), 160, 160, null, false);
            roomList.Add(trueSaveStation);
            roomList.Add(trueConvo);


            // Called last, after every entity is in roomList.
            base.LoadContent();
        }
    }
}
