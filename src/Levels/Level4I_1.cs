/*
 * Builds one intermission room. When World asks for custom content, it fills roomList with layered
 * decorations, collision walls, sloped floors, conversation triggers and a door to Level4I_2. The
 * constructor fixes the room size and start point and changes the shared player. customLoadContent
 * then creates every entity through the EntityFactory singleton, handing each collision piece the
 * decoration it belongs to, and ends by calling the base LoadContent. GameType decides which
 * portraits are placed and which conversation keys are used, while the wall and floor geometry is
 * the same in both modes.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


using Microsoft.Xna.Framework.Audio;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    class Level4I_1 : World
    {
        
       
        /// <summary>
        /// Content paths resolved through game.TextureDictionary in customLoadContent; they are
        /// public static and not readonly, so reassigning one changes what every later load of this
        /// room draws.
        /// </summary>
        public static String TEXTURE3 = "Levels\\Intermission\\II_BG";
        public static String TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static String TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static String TEXTURE6 = "Levels\\Intermission\\II_Walls";

        
       
        public Level4I_1(Game1 game, String wName)
            : base(game, wName)
        {
            // Room bounds in pixels, closed by the walls below: the top wall spans the full 1472
            // width, and the wall at y 1834 with height 86 ends exactly at 1920.
            Length = 1472;
            Height = 1920;

            // Clears the Right flag on the static Player object as soon as the room is
            // constructed, before any content is loaded.
            Game1.Player.Right = false;

            // Start point (1030, 1514) lies in the open space between the wall ending at y 1094
            // (901 + 193) above and the floor wall starting at y 1669 below.
            loadedVector = new Vector2(1030, 1514);
        }

        protected override void customLoadContent()
        {

            // Decorations are created before the collision entities because walls and floors
            // further down take them as an argument.
            Decoration bgTex = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bgTex);

            Decoration wallsTex = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(wallsTex);


            Decoration telepTex = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(telepTex);


            // Normal mode places three facing portraits 134 px apart at y 1489 plus one red-tinted
            // decoration; any other GameType uses a different set and layout.
            if (game.GameType == GameType.Normal)
            {
            Decoration portraitIANTex = EntityFactory.getInstance().makeFacingDecoration(
                  Game1.commonTextures.ian, new Vector2(596, 1489), new Color(128, 128, 128), false);
                roomList.Add(portraitIANTex);

            Decoration portraitILLYATex = EntityFactory.getInstance().makeFacingDecoration(
                Game1.commonTextures.illya, new Vector2(730, 1489), new Color(128, 128, 128), false);
                roomList.Add(portraitILLYATex);

            Decoration portraitCALTex = EntityFactory.getInstance().makeFacingDecoration(
                Game1.commonTextures.cal, new Vector2(864, 1489), new Color(128, 128, 128), false);
                roomList.Add(portraitCALTex);

                Decoration bigABodyPortrain = EntityFactory.getInstance().makeDecoration(
                    Game1.commonTextures.apolloHurt, new Vector2(262, 546), new Color(205, 63, 63), false);
                roomList.Add(bigABodyPortrain);

            }
            else
            {
                Decoration bigABodyPortrain = EntityFactory.getInstance().makeDecoration(
                    Game1.commonTextures.apolloHurt, new Vector2(262, 546), new Color(205, 63, 63), false);
                roomList.Add(bigABodyPortrain);

                 Decoration portraitY = EntityFactory.getInstance().makeFacingDecoration(
                    Game1.commonTextures.illya, new Vector2(592 - 366, 1489 - 963), new Color(128, 128, 128), false);
                roomList.Add(portraitY);

                Decoration portraitC = EntityFactory.getInstance().makeFacingDecoration(
                Game1.commonTextures.cal, new Vector2(781 - 366, 1489 - 963), new Color(128, 128, 128), false);
                roomList.Add(portraitC);

                Decoration portraitI = EntityFactory.getInstance().makeFacingDecoration(
                    Game1.commonTextures.ian, new Vector2(730, 1489), new Color(128, 128, 128), false);
                roomList.Add(portraitI);
            }

            // Added after the portraits so it follows them in roomList; it is the only decoration
            // here created with true as the last argument.
            Decoration fgTex = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(fgTex);


            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1472, 395, wallsTex));

            // 1389 + 83 = 1472, so this wall meets the room's right edge.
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
            // These two collision blocks are tied to the teleporter decoration, not the walls
            // decoration.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1103, 1103), 248,   87, telepTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1151, 1574), 161,   95, telepTex));

            // Both modes use the same two trigger rectangles; only the conversation keys differ,
            // and non-Normal mode adds a third trigger at (228, 526), 318 by 180.
            if (game.GameType == GameType.Normal)
            {

                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1021, 1106), 35, 563, "4ISC000",true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(607, 1491), 382, 178, "4IGR000",false));
            } 
            else
            {
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1021, 1106), 35, 563, "4WSC000",true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(607, 1491), 382, 178, "4WQC000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(228, 526), 318, 180, "4WQZ000", false));
            }

            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(422, 1669), 174, 168, true, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(222, 1351), 155, 165, false, wallsTex));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(450, 998), 145, 162, true, wallsTex));
            // These two floors flank the teleporter block that spans x 1151 to 1312: 1074 + 80 =
            // 1154 and 1309 each overlap it by 3 px.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1074, 1574), 80, 100, true, telepTex));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1309, 1572), 66, 100, false, telepTex));


            





                //Make the door
            
                roomList.Add(EntityFactory.getInstance().makeRoomChanger(
                    new Vector2(0, 1613), 32, 221, "Level4I_2", new Vector2(3342, 1084), true));
            


            // Called last, so every entity above is already in roomList when World's LoadContent
            // runs. The door just above spans x 0 to 32 and y 1613 to 1834, ending where the
            // bottom wall starts, and leads to Level4I_2 at (3342, 1084).
            base.LoadContent();
        }
    }
}
