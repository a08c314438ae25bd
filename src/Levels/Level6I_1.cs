/*
 * Builds one fixed 1472 by 1920 room and hands it to the World base class. The constructor sets
 * the size, turns the player's Right flag off and stores loadedVector. customLoadContent fills
 * roomList through the EntityFactory singleton: layered decorations, then walls and sloped floors
 * tied to either the walls or the teleporter decoration, two conversation triggers, and a room
 * changer to Level6I_2. base.LoadContent runs last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;


namespace XBOX_Platforming_Test.Levels
{
    public class Level6I_1 : World
    {
        /// <summary>
        /// Content paths looked up in game.TextureDictionary by customLoadContent: TEXTURE3 is the
        /// background image, TEXTURE4 the foreground, TEXTURE5 the teleporter and TEXTURE6 the
        /// walls.
        /// </summary>
        public static string TEXTURE3 = "Levels\\Intermission\\II_BG";
        public static string TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static string TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static string TEXTURE6 = "Levels\\Intermission\\II_Walls";

        public Level6I_1(Game1 game, string wName)
            : base(game, wName)
        {
            // Height 1920 lines up with the bottom wall SMALLSecondlast, which starts at y 1834
            // and is 86 tall: 1834 + 86 = 1920.
            Length = 1472;
            Height = 1920;
            Game1.Player.Right = false;
            loadedVector = new Vector2(1030, 1514);
        }

        protected override void customLoadContent()
        {
            // Decorations are added first, in this order. dWalls and dTeleporter are kept in
            // locals because every wall and slope below takes one of them as its last argument.
            Decoration dBG = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(dBG);

            Decoration dWalls = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(dWalls);

            Decoration dTeleporter = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), new Color(128,128,128), false);
            roomList.Add(dTeleporter);

            // The four character decorations sit at y 1489, just above the table conversation area
            // that starts at y 1491. Only dCharAPOLLO gets the lighter 192 tint instead of 128.
            Decoration dCharIAN = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(600, 1489), new Color(128, 128, 128), false);
            roomList.Add(dCharIAN);
            Decoration dCharILLYA = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya, new Vector2(690, 1489), new Color(128, 128, 128), false);
            roomList.Add(dCharILLYA);
            Decoration dCharAPOLLO = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.apollo, new Vector2(760, 1489), new Color(192, 192, 192), false);
            roomList.Add(dCharAPOLLO);
            Decoration dCharCAL = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(850, 1489), new Color(128, 128, 128), false);
            roomList.Add(dCharCAL);

            // dFG is the only decoration in this room passed true as its last argument, and it is
            // added after the characters.
            Decoration dFG = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(dFG);


            // The outer walls meet edge to edge. wallTL covers the full 1472 width down to y 395.
            // wallL starts at y 395 and runs to 395 + 956 = 1351, where wallBL begins. wallTR at x
            // 1389 is 83 wide, so it reaches 1389 + 83 = 1472.
            Wall wallTL = EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1472, 395, dWalls);
            roomList.Add(wallTL);
            Wall wallTR = EntityFactory.getInstance().makeWall(new Vector2(1389, 394), 83, 1441, dWalls);
            roomList.Add(wallTR);
            Wall wallTROUT = EntityFactory.getInstance().makeWall(new Vector2(614, 394), 94, 64, dWalls);
            roomList.Add(wallTROUT);
            Wall wallSmallLong = EntityFactory.getInstance().makeWall(new Vector2(153, 707), 425, 40, dWalls);
            roomList.Add(wallSmallLong);
            Wall wallL = EntityFactory.getInstance().makeWall(new Vector2(0, 395), 153, 956, dWalls);
            roomList.Add(wallL);
            Wall wallBL = EntityFactory.getInstance().makeWall(new Vector2(0, 1351), 225, 260, dWalls);
            roomList.Add(wallBL);
            // secondlastLONG spans x 592 to 592 + 789 = 1381 with its top at y 1669. That is the y
            // where both conversation areas end and slopeA begins.
            Wall secondlastLONG = EntityFactory.getInstance().makeWall(new Vector2(592, 1669), 789, 165, dWalls);
            roomList.Add(secondlastLONG);
            Wall SMALLSecondlast = EntityFactory.getInstance().makeWall(new Vector2(0, 1834), 614, 86, dWalls);
            roomList.Add(SMALLSecondlast);
            Wall wallLeftSmallWall = EntityFactory.getInstance().makeWall(new Vector2(225, 1551), 90, 60, dWalls);
            roomList.Add(wallLeftSmallWall);
            Wall wallSmallL = EntityFactory.getInstance().makeWall(new Vector2(225, 1513), 256, 38, dWalls);
            roomList.Add(wallSmallL);
            Wall wallR = EntityFactory.getInstance().makeWall(new Vector2(707, 901), 683, 193, dWalls);
            roomList.Add(wallR);
            Wall wallSLeftL = EntityFactory.getInstance().makeWall(new Vector2(614, 1158), 94, 96, dWalls);
            roomList.Add(wallSLeftL);
            Wall wallStairStepR = EntityFactory.getInstance().makeWall(new Vector2(592, 998), 116, 159, dWalls);
            roomList.Add(wallStairStepR);
            Wall wallStepL = EntityFactory.getInstance().makeWall(new Vector2(315, 1156), 299, 39, dWalls);
            roomList.Add(wallStepL);
            Wall wallEnd = EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0, 0, dWalls);
            roomList.Add(wallEnd);



            // The teleporter pieces are tied to dTeleporter. wallTP2 spans x 1151 to 1312, and
            // slopeD (1074 to 1154) and slopeE (1309 to 1375) each overlap one of its sides by a
            // few pixels.
            Wall wallTP1 = EntityFactory.getInstance().makeWall(new Vector2(1103, 1103), 248, 87, dTeleporter);
            roomList.Add(wallTP1);
            Wall wallTP2 = EntityFactory.getInstance().makeWall(new Vector2(1151, 1574), 161, 95, dTeleporter);
            roomList.Add(wallTP2);

            
            // Character Conversations
            ConvoTest ctCHEST = EntityFactory.getInstance().makeConvoTest(new Vector2(1021, 1106), 35, 563, "6WSC000", true);
            // ctCHEST runs from y 1106 down to 1106 + 563 = 1669, ending on top of secondlastLONG.
            roomList.Add(ctCHEST);

            ConvoTest ctTABLE = EntityFactory.getInstance().makeConvoTest(new Vector2(607, 1491), 382, 178, "6WGR000", false);
            roomList.Add(ctTABLE);

            // The Slopes
            SlopedFloor slopeA = EntityFactory.getInstance().makeSlopedFloor(new Vector2(422, 1669), 174, 168, true, dWalls);
            roomList.Add(slopeA);
            // The bool argument is true for slopeA, slopeC and slopeD and false for slopeB and
            // slopeE. slopeC's right edge at 450 + 145 = 595 overlaps wallStairStepR, which starts
            // at x 592.
            SlopedFloor slopeB = EntityFactory.getInstance().makeSlopedFloor(new Vector2(222, 1351), 155, 165, false, dWalls);
            roomList.Add(slopeB);
            SlopedFloor slopeC = EntityFactory.getInstance().makeSlopedFloor(new Vector2(450, 998), 145, 162, true, dWalls);
            roomList.Add(slopeC);

            SlopedFloor slopeD = EntityFactory.getInstance().makeSlopedFloor(new Vector2(1074, 1574), 80, 100, true, dTeleporter);
            roomList.Add(slopeD);
            SlopedFloor slopeE = EntityFactory.getInstance().makeSlopedFloor(new Vector2(1309, 1572), 66, 100, false, dTeleporter);
            roomList.Add(slopeE);


            // The room changer fills the left-edge gap between the bottom of wallBL, at 1351 + 260
            // = 1611, and the floor at 1834. It starts at y 1613 and is 221 tall, so 1613 + 221 =
            // 1834. It names Level6I_2 and the point (3342, 1084) there.
            RoomChanger rcTEST = EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 1613), 32, 221, "Level6I_2", new Vector2(3342, 1084),true);
            roomList.Add(rcTEST);

            // Called only after every entity is in roomList, so the base loading sees the whole
            // room.
            base.LoadContent();
        }

    }
}
