/*
 * Builds a 3840 by 1440 outdoor room whose art is fetched by path from game.TextureDictionary, not
 * loaded directly. Ten decorations are created first; walls, a pass-through wall and sloped floors
 * are then each given one of them as their last argument. The exit strip sits inside the building
 * on the right, next to the position set in the constructor, and leads to Level5I_3. Three
 * background layers are added last, and base.LoadContent() then runs on the filled lists.
 */
using XBOX_Platforming_Test.Levels;
using XBOX_Platforming_Test;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace XBOX_Platforming_Test.Levels
{
    class Level5I_2 : World
    {
        /// <summary>
        /// These public static paths act as texture keys: customLoadContent fetches every texture
        /// through getTexture using these same strings.
        /// </summary>
        public static string TEXTURE1 = "Levels\\Intermission\\IO_BG";
        public static string TEXTURE2 = "Levels\\Intermission\\IO_Midground";
        public static string TEXTURE3 = "Levels\\Intermission\\IO_Details";
        public static string TEXTURE4 = "Levels\\Intermission\\IO_GrassL";
        public static string TEXTURE5 = "Levels\\Intermission\\IO_GrassR";
        public static string TEXTURE6 = "Levels\\Intermission\\IO_Building";
        public static string TEXTURE7 = "Levels\\Intermission\\IO_Dirt";
        public static string TEXTURE8 = "Levels\\Intermission\\IO_FG";
        public static string TEXTURE9 = "Levels\\Intermission\\IO_Flowers";
        public static string TEXTURE10 = "Levels\\Intermission\\IO_PoleL";
        public static string TEXTURE11 = "Levels\\Intermission\\IO_PoleR";
        public static string TEXTURE12 = "Levels\\Intermission\\IO_Sign";
        public static string TEXTURE13 = "Levels\\Intermission\\IO_Top";

        public Level5I_2(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 3840;
            Height = 1440;

            // (3224, 1084) lies just left of the exit strip at x 3379 and above the building's
            // floor block, which starts at y 1240.
            loadedVector = new Vector2(3224, 1084);
        }

        protected override void customLoadContent()
        {
            #region BG
            Decoration building = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(building);
            Decoration sign = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE13), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(sign);
            Decoration flags = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE12), new Vector2(0, 0), new Color(187, 79, 78), false);
            roomList.Add(flags);
            Decoration poleL = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE10), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(poleL);
            Decoration poleR = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE11), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(poleR);
            Decoration dirt = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE7), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(dirt);
            // This decoration and the next three pass true as the last argument where the first
            // six pass false. Two of them carry offsets: poleStuff at (2183, 1255) and lGrass at
            // (821, 1154).
            Decoration poleStuff = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(2183, 1255), new Color(42, 204, 46), true);
            roomList.Add(poleStuff);
            Decoration lGrass = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(821, 1154), new Color(42, 204, 46), true);
            roomList.Add(lGrass);
            Decoration gStuff = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE8), new Vector2(0, 0), new Color(192, 192, 192), true);
            roomList.Add(gStuff);
            Decoration gStuff2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE9), new Vector2(0, 0), new Color(187, 79, 78), true);
            roomList.Add(gStuff2);

            #endregion
            #region Walls and Ceilings
            // A thin gStuff2 wall (y 1210 to 1229) lies over the wider lGrass wall that starts at
            // the same height. Both sit on the left grass mound that the ramp at (1239, 1210)
            // descends from.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(967, 1210), 223, 19, gStuff2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(872, 1210), 368, 43, lGrass));
            // The ground floor runs along y 1306 to 1308: lGrass covers x 1239 to 1879 and
            // poleStuff covers x 2279 to 3621. The ramps below bridge the stretch between them.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1239, 1306), 640, 32, lGrass));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2279, 1308), 1342, 32, poleStuff));
            // The building pieces form a stepped right edge: a low block with its top at y 1240, a
            // thin column from y 1019 to 1241, and a large mass from y 647 to 1040 that reaches
            // the room's edge at x 3840.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3224, 1240), 223, 70, building));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3389, 1019), 39, 222, building));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3350, 647), 490, 393, building));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1953, 1004), 88, 217, poleL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2040, 1212), 151, 54, dirt));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2140, 1134), 90, 81, poleR));
            // These three sign walls, plus the ramp at (2188, 403), form a raised structure from x
            // 2083 to 3304, far above the ground floor.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2083, 633), 109, 59, sign));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2162, 498), 154, 134, sign));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2317, 403), 987, 220, sign));
            // Starts at y -200, above the room's top, and ends at y 650, three pixels into the
            // building mass that begins at y 647. The strip from x 3775 to 3841 is therefore
            // closed from above the top down into the building.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(3775, -200), 66, 850));
            #endregion

            #region Objects
            // Covers x 2441 to 2965 and y 957 to 1084, between the sign structure and the ground
            // floor, and is tied to the flags decoration.
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(2441, 957), 524, 127, flags));
            #endregion

            #region Ramps
            // Spans x 3108 to 3228 and y 1240 to 1311, ending on the building block whose top is
            // at y 1240 from x 3224.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(3108, 1240), 120, 71, true, building));
            // Spans x 2227 to 2548 and y 1134 to 1311, running from the top of the poleR wall (y
            // 1134) down to the poleStuff floor at y 1308.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2227, 1134), 321, 177, false, poleR));
            // Spans x 1672 to 1957 and y 1125 to 1312, linking the poleL wall that starts at x
            // 1953 with the lGrass floor at y 1306.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1672, 1125), 285, 187, true, dirt));
            // Spans x 1239 to 1441 and y 1210 to 1310, running from the top of the lGrass wall at
            // y 1210 down onto the lGrass floor at y 1306.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1239, 1210), 202, 100, false, lGrass));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2188, 403), 133, 97, true, sign));
            #endregion

            // Transition to the next level
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(3379, 1043), 7, 195, "Level5I_3", new Vector2(64, 1677), true));

            #region Background
            // The first layer starts at x -1024, left of the room, and the second at (1280, 384).
            // The integer argument falls from 4 to 2 to 1 across the three layers.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(-1024, 0), game.TextureDictionary.getTexture(TEXTURE1), 4));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 384), game.TextureDictionary.getTexture(TEXTURE2), 2));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTURE3), 1));
            #endregion

            base.LoadContent();
        }
    }
}
