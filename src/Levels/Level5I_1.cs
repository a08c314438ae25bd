/*
 * Builds a second intermission room that shares the Level4I_1 layout. It uses the same room size,
 * walls, sloped floors, trigger rectangles and start point, but its own conversation keys and a
 * door to Level5I_2. The constructor sets bounds and changes the shared player, and
 * customLoadContent creates each entity through the EntityFactory singleton in draw-layer order
 * before calling the base LoadContent. GameType selects between a three-portrait layout with a
 * tinted decoration and a four-portrait row.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    class Level5I_1 : World
    {
        
       
        /// <summary>
        /// Content paths looked up through game.TextureDictionary; they are public static and
        /// writable, so a change affects every later load of this room.
        /// </summary>
        public static String TEXTURE3 = "Levels\\Intermission\\II_BG";
        public static String TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static String TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static String TEXTURE6 = "Levels\\Intermission\\II_Walls";

        
       
        public Level5I_1(Game1 game, String wName)
            : base(game, wName)
        {
            // Room bounds in pixels; the top wall spans all 1472 px of width, and the bottom wall
            // reaches 1834 + 86 = 1920.
            Length = 1472;
            Height = 1920;

            // Changes the static Player's Right flag at construction time, before content loads.
            Game1.Player.Right = false;

            // Start point (1030, 1514) sits between the wall ending at y 1094 and the floor wall
            // beginning at y 1669.
            loadedVector = new Vector2(1030, 1514);
        }

        protected override void customLoadContent()
        {

            Decoration bgTex = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bgTex);

            // The walls and teleporter decorations must exist before the walls and floors below,
            // which receive them as their last argument.
            Decoration wallsTex = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(wallsTex);


            Decoration telepTex = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(telepTex);


            // Declared before the branch so both branches share these locals; each branch assigns
            // and adds all three.
            Decoration portraitIANTex;
            Decoration portraitILLYATex;
            Decoration portraitCALTex;

            if (game.GameType == GameType.Normal)
            {
                portraitIANTex = EntityFactory.getInstance().makeFacingDecoration(
                  Game1.commonTextures.ian, new Vector2(596, 1489), new Color(128, 128, 128), false);
                roomList.Add(portraitIANTex);

                portraitILLYATex = EntityFactory.getInstance().makeFacingDecoration(
                Game1.commonTextures.illya, new Vector2(730, 1489), new Color(128, 128, 128), false);
                roomList.Add(portraitILLYATex);

                portraitCALTex = EntityFactory.getInstance().makeFacingDecoration(
                Game1.commonTextures.cal, new Vector2(864, 1489), new Color(128, 128, 128), false);
                roomList.Add(portraitCALTex);

                Decoration bigABodyPortxHURT = EntityFactory.getInstance().makeDecoration(
                    Game1.commonTextures.apolloHurt, new Vector2(262, 546), new Color(205, 63, 63), false);
                roomList.Add(bigABodyPortxHURT);

            }
            else
            {
                // Non-Normal mode packs four portraits into a row at x 600, 690, 760 and 850
                // instead of three spaced 134 px apart.
                portraitIANTex = EntityFactory.getInstance().makeFacingDecoration(
                  Game1.commonTextures.ian, new Vector2(600, 1489), new Color(128, 128, 128), false);
               roomList.Add(portraitIANTex);

                portraitILLYATex = EntityFactory.getInstance().makeFacingDecoration(
                Game1.commonTextures.illya, new Vector2(690, 1489), new Color(128, 128, 128), false);
               roomList.Add(portraitILLYATex);

                Decoration portraitAPOLLOTex = EntityFactory.getInstance().makeFacingDecoration(
                Game1.commonTextures.apollo, new Vector2(760, 1489), new Color(128 + (8 * 8), 128 + (8 * 8), 128 + (8 * 8)), false);
                roomList.Add(portraitAPOLLOTex);

                portraitCALTex = EntityFactory.getInstance().makeFacingDecoration(
                Game1.commonTextures.cal, new Vector2(850, 1489), new Color(128, 128, 128), false);
                roomList.Add(portraitCALTex);

            }

            // Added after every portrait so it follows them in roomList; unlike the other
            // decorations here, it is created with true as the last argument.
            Decoration fgTex = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0), new Color(128, 128, 128),true);
            roomList.Add(fgTex);


            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1472, 395, wallsTex));

            // 1389 + 83 = 1472, closing the right edge of the room.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1389, 394), 83, 1441, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 394),   94,   64, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(153, 707),  425,   40, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0,   395),  153,  956, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0,   1351), 225,  260, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 1669), 789,  165, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0,   1834), 614,   86, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1551),  90,   60, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1513), 256,   38, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(707,  901), 683,  193, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 1158),  94,   96, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592,  998), 116,  159, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(315, 1156), 299,   39, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0,      0),   0,    0, wallsTex));
            // These collision pieces belong to the teleporter decoration rather than the walls
            // decoration.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1103, 1103), 248,   87, telepTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1151, 1574), 161,   95, telepTex));

            // Both branches create the same two trigger rectangles and differ only in the
            // conversation key passed.
            if (game.GameType == GameType.Normal)
            {

                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1021, 1106), 35, 563, "5ISC000",true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(607, 1491), 382, 178, "5IGR000",false));
            } 
            else
            {
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1021, 1106), 35, 563, "5WSC000",true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(607, 1491), 382, 178, "5WGR000",false));
            }

            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(422, 1669), 174, 168, true, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(222, 1351), 155, 165, false, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(450, 998), 145, 162, true, wallsTex));
            // These floors sit on either side of the teleporter block spanning x 1151 to 1312, and
            // each overlaps it by 3 px.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1074, 1574), 80, 100, true, telepTex));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1309, 1572), 66, 100, false, telepTex));


            





                //Make the door
            
                roomList.Add(EntityFactory.getInstance().makeRoomChanger(
                    new Vector2(0, 1613), 32, 221, "Level5I_2", new Vector2(3342, 1084), true));


            // Runs after roomList is complete. The door above covers x 0 to 32 and y 1613 to 1834
            // and leads to Level5I_2 at (3342, 1084).
            base.LoadContent();
        }
    }
}
