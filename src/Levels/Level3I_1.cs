/*
 * Builds a 1472 by 1920 intermission room whose content depends on game.GameType. In Normal mode
 * three character figures and a tinted hurt sprite are placed and one pair of conversation keys is
 * used. In other modes the three figures stand at other x positions, with no hurt sprite, and a
 * different pair of keys is used. Textures come from game.TextureDictionary by the static paths or
 * from Game1.commonTextures, so nothing is loaded here directly. The constructor also writes to
 * the shared player, so merely creating the room sets Game1.Player.Right to false.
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
    class Level3I_1 : World
    {
        //World Declarations
        public static String TEXTURE3 = "Levels\\Intermission\\II_BG";
        public static String TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static String TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static String TEXTURE6 = "Levels\\Intermission\\II_Walls";

        /// <summary>
        /// Makes a new level
        /// </summary>
        /// <param name="game">the game</param>
        /// <param name="wName">name</param>
        public Level3I_1(Game1 game, string wName)
            : base(game, wName)
        {
            // The walls match these bounds: the ceiling wall is 1472 wide, and the bottom-left
            // wall starts at y 1834 and is 86 high, ending at 1920.
            Length = 1472;
            Height = 1920;
            // Runs at construction, before customLoadContent, and changes the shared player object
            // rather than anything in this room.
            Game1.Player.Right = false;
            //default loaded room
            loadedVector = new Vector2(1030f, 1514f);
        }

        protected override void customLoadContent()
        {
            
            // bg2 backs almost all of the collision below, and bg3 backs the two walls and two
            // slopes between x 1074 and 1375.
            Decoration bg = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg);
            Decoration bg2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg2);
            Decoration bg3 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg3);

            //Decorative Objects
            Decoration texture1;
            Decoration texture2;
            Decoration texture3;
            Decoration apollo;
            Decoration ian;
            Decoration illya;
            Decoration cal;
            // The same check picks the conversation keys further down, so a change to either mode
            // means checking both places.
            if (game.GameType == GameType.Normal)
            {
                texture1 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(596, 1489), new Color(128, 128, 128), false);
                roomList.Add(texture1);
                texture2 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya, new Vector2(730, 1489), new Color(128, 128, 128), false);
                roomList.Add(texture2);
                texture3 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(864, 1489), new Color(128, 128, 128), false);
                roomList.Add(texture3);
                //Apollo Sprite
                apollo = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.apolloHurt, new Vector2(746, 1509), new Color(205, 63, 63), false);
                roomList.Add(apollo);
            }
            else
            {
                // The positions differ from the Normal branch (600, 690 and 850 against 596, 730
                // and 864), and no hurt sprite is added.
                ian = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(600, 1489), new Color(128, 128, 128), false);
                roomList.Add(ian);
                illya = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya, new Vector2(690, 1489), new Color(128, 128, 128), false);
                roomList.Add(illya);
                cal = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(850, 1489), new Color(128, 128, 128), false);
                roomList.Add(cal);
            }

            // Added after the figures, and no wall below is tied to it.
            Decoration mg = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(mg);
            
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0),1472,395,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1389, 394),83,1441,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 394),94,64,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(153, 707),425,40,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 395),153,956,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1351),225,260,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 1669),789,165,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1834),614,86,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1551),90,60,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1513),256,38,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(707, 901),683,193,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 1158),94,96,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 998),116,159,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(315, 1156),299,39,bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0, 0, bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1103, 1103),248,87,bg3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1151, 1574),161,95,bg3));
            // The trigger rectangles are the same in both modes; only the key strings change.
            if (game.GameType == GameType.Normal)
            {
                // A strip 35 wide that spans y 1106 to 1669, ending where the floor wall at (592,
                // 1669) begins; the last argument differs between the two triggers.
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1021,1106),35,563,"3ISC000",true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(607,1491),382,178,"3IGR000",false));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1021, 1106), 35, 563, "3WSC000", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(607, 1491), 382, 178, "3ZZC000", false));
            }
            // Spans x 422 to 596 and y 1669 to 1837, so it overlaps the floor wall at x 592 and
            // the bottom wall that starts at y 1834.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(422, 1669),174,168,true, bg2));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(222, 1351),155,165,false, bg2));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(450, 998),145,162,true, bg2));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1074, 1574), 80, 100, true, bg3));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1309, 1572), 66,100, false, bg3));

            //Room Changers
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0,1613),32,221,"Level3I_2",new Vector2(3342,1084),true));

            // Runs last, so the base class sees the full roomList built above.
            base.LoadContent();
        }

    }
}
