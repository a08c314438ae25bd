/*
 * Builds a 3840 by 1440 outdoor intermission room whose art all comes from game.TextureDictionary
 * by the static keys below. customLoadContent adds the decorations first, then walls, a blocking
 * volume, a pass-through platform, sloped floors and a room changer. Each collision piece is tied
 * to one of those decorations. Three background layers follow before base.LoadContent. When
 * game.GameType is White, the method also sets the game overlay and adds a facing decoration with
 * a conversation trigger at the same point.
 */
using Microsoft.Xna.Framework;
using XBOX_Platforming_Test.Levels;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level3I_2 : World
    {
        /// <summary>
        /// Static keys passed to getTexture. TEXTUREO is used only in White mode, to set
        /// game.Overlay.
        /// </summary>
        public static string TEXTUREO = "Menus\\Overlays\\Overlay_doubleJump";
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

        public Level3I_2(Game1 game, string wName) : base(game, wName)
        {
            // With the start at (3224, 1084), the player begins near the right edge, above the
            // wall whose top is at 1150 + 90 = 1240 and left of the room changer at x 3379.
            Length = 3840;
            Height = 1440;

            loadedVector = new Vector2(3224, 1084);
        }

        protected override void customLoadContent()
        {
            // Only in White mode. Other modes leave game.Overlay as it was.
            if (game.GameType == GameType.White)
            {
                game.Overlay = game.TextureDictionary.getTexture(Level3I_2.TEXTUREO);
            }

            //-----------CORE TEXTURES-----------//
            Decoration bBG = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level3I_2.TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(bBG);
            Decoration bTop = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level3I_2.TEXTURE13), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(bTop);
            Decoration bSign = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level3I_2.TEXTURE12), new Vector2(0, 0), new Color(187, 79, 78), false);
            this.roomList.Add(bSign);
            Decoration bPillarL = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level3I_2.TEXTURE10), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(bPillarL);
            Decoration bPillarR = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level3I_2.TEXTURE11), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(bPillarR);
            Decoration bDirt = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level3I_2.TEXTURE7), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(bDirt);
            // bGrassL draws TEXTURE5 at (2183, 1255) and bGrassR draws TEXTURE4 at (821, 1154),
            // both with the green tint. These two, the foreground and the flowers are the only
            // core decorations passed true.
            Decoration bGrassL = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level3I_2.TEXTURE5), new Vector2(2183, 1255), new Color(42, 204, 46), true);
            this.roomList.Add(bGrassL);
            Decoration bGrassR = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level3I_2.TEXTURE4), new Vector2(821, 1154), new Color(42, 204, 46), true);
            this.roomList.Add(bGrassR);
            Decoration bFG = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level3I_2.TEXTURE8), new Vector2(0, 0), new Color(192, 192, 192), true);
            this.roomList.Add(bFG);
            Decoration bFlowers = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level3I_2.TEXTURE9), new Vector2(0, 0), new Color(187, 79, 78), true);
            this.roomList.Add(bFlowers);
            //---------------------------------//

            //------------OPTIONAL TEXTURES AND OBJECTS------------//
            if (game.GameType == GameType.White)
            {
                // Placed at 1020 + 108 = 1128, the same point as the White-mode conversation
                // trigger added with the slopes.
                Decoration apolloMsg = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.apollo, new Vector2(2724, 1020 + 108), new Color(192, 192, 192), false);
                this.roomList.Add(apolloMsg);
            }
            //-----------------------------------------------------//

            //----------------------WALLS--------------------------//
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(967, 1210), 223, 19, bFlowers));

            // The two bGrassR walls and the slope between them line up. This wall spans x 872 to
            // 1240, the slope starts at x 1239 and drops 100 to y 1310, and the next wall starts
            // at (1239, 1306).
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(872, 1210), 368, 43, bGrassR));

            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1239, 1306), 640, 32, bGrassR));

            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2279, 1308), 1342, 32, bGrassL));

            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3224, 1150 + 90), 223, 70, bBG));

            // A 39-wide column at x 3389 running from y 1019 to 1241. It meets the wall below,
            // whose top is 1240, and stands just right of the room changer at x 3379 to 3386.
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3352 + 37, 744 + 275), 39, 222, bBG));

            // Reaches the room's right edge (3350 + 490 = 3840) and spans y 647 to 1040. The room
            // changer below it starts at y 1043.
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3350, 647), 490, 393, bBG));

            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1953, 1004), 88, 217, bPillarL));

            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2040, 1212), 151, 54, bDirt));

            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2140, 1134), 90, 81, bPillarR));

            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2083, 633), 109, 59, bTop));

            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2162, 498), 154, 134, bTop));

            // The three bTop walls and the slope at (2188, 403) form the ceiling run. The slope
            // ends at x 2321 and y 500, overlapping the walls that start at x 2317 and y 498. The
            // blocking volume that follows covers x 3775 to 3841 and y -200 to 650, overlapping
            // the right block's top at 647.
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2317, 403), 987, 220, bTop));
            //-----------------------------------------------------//

            //--------------------BlockingVol-----------------------//
            this.roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(3775, -200), 66, 850));
            //------------------------------------------------------//
            //--------------PASSTHRUs-------------//
            this.roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(2441, 957), 524, 127, bSign));
            //------------------------------------//
            //----------------SLOPES--------------//
            if (game.GameType == GameType.White)
            {
                // Sits at the same point as apolloMsg; its string argument is passed through as
                // given.
                this.roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(2724, 1020 + 108), 135, 180, "3WXP000", false));
            }
            // This slope ends at x 3228 with its top at y 1240, running into the wall that starts
            // at x 3224 with the same top.
            this.roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(3108, 1240), 120, 71, true, bBG));

            // Runs from (2227, 1134) down to y 1311, next to the bGrassL wall whose top is 1308.
            this.roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2227, 1134), 321, 177, false, bPillarR));

            this.roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1672, 1125), 285, 187, true, bDirt));

            this.roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1239, 1210), 202, 100, false, bGrassR));

            this.roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2188, 403), 133, 97, true, bTop));
            //------------------------------------//
            //---------------RoomChanger----------//
            this.roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(3379, 1019 + 24), 7, 195, "Level3I_3", new Vector2(32 + 32, 1677), true));
            //------------------------------------//

            //------------BACKGROUNDS-------------//
            this.Backgrounds.Add(new BackgroundImage(game, new Vector2(-1024, 0), game.TextureDictionary.getTexture(Level3I_2.TEXTURE1), 4));
            // Three layers with different offsets and last arguments (4, 2, 1). The first starts
            // at x -1024, left of the room's origin.
            this.Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 384), game.TextureDictionary.getTexture(Level3I_2.TEXTURE2), 2));
            this.Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(Level3I_2.TEXTURE3), 1));
            //------------------------------------//

            base.LoadContent();
        }
    }
}
