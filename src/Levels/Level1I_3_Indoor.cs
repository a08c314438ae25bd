/*
 * Builds one indoor intermission room as a World subclass. The constructor fixes the room size and
 * start vector. customLoadContent fills roomList with layered decorations, collision walls,
 * slopes, conversation triggers, a save station and an exit, then calls base.LoadContent.
 * doExtraStuff runs on update and slowly fades in an arrow decoration. game.GameType chooses the
 * layout: Normal spreads three characters out, each with its own trigger, and shows the arrow,
 * while any other type lines them up on the lower floor under one shared trigger. fxFloat and
 * fxAlpha carry the fade state from load into the updates.
 */
#region Using Statements
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test.Levels;
#endregion

namespace XBOX_Platforming_Test.Levels
{
    class Level1I_3_Indoor : World       //inherits from world
    {
        /// <summary>
        /// Keys looked up through game.TextureDictionary in customLoadContent to build the room's
        /// layer decorations.
        /// </summary>
        public static string TEXTURE3 = "Levels\\Intermission\\II_BG";
        public static string TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static string TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static string TEXTURE6 = "Levels\\Intermission\\II_Walls";
        public static string TEXTUREFX = "Levels\\Intermission\\II_TeleFX";

        /// <summary>
        /// Milliseconds gathered since the last alpha step; it goes back to zero once it passes
        /// 125.
        /// </summary>
        private float fxFloat;
        /// <summary>
        /// Arrow alpha from 0 to 255, raised by one per step, so full opacity needs 255 steps of
        /// just over 125 ms each, roughly half a minute.
        /// </summary>
        private byte fxAlpha;

        /// <summary>
        /// Kept as a field so doExtraStuff can change its Colour. It is built for every game type
        /// but added to roomList only in Normal.
        /// </summary>
        private Decoration arrow;
        private Texture2D ARROW; 

        public Level1I_3_Indoor(Game1 game, string wName)
            : base(game, wName){
            // Room bounds; for example, the first wall spans the full width of 1472 across the
            // top.
            Length = 1472; 
            Height = 1920;
            loadedVector = new Vector2(192, 1632);
            // Both fade values start at zero, so the arrow begins fully transparent.
            fxFloat = 0;
            fxAlpha = 0;
        }

        //in this one method, we build our world
        protected override void customLoadContent()
        {
            game.Overlay = null;
            // The arrow texture comes straight from levelContent, while the other layers come
            // through TextureDictionary.
            ARROW = game.levelContent.Load<Texture2D>("Levels\\Intermission\\ArrowR");
            Decoration temp = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), Color.Gray, false);
            roomList.Add(temp);

            Decoration temp2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), Color.Gray, false);
            roomList.Add(temp2);

            Decoration temp3 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), Color.Gray, false);
            roomList.Add(temp3);

            Decoration temp5 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREFX), new Vector2(0, 0),Color.Gray, true);
            roomList.Add(temp5);

            // Each branch below assigns only its own three variables, so the others stay
            // unassigned.
            Decoration temp7, temp8, temp9, temp6, temp10, temp11;
            if (game.GameType == GameType.Normal)
            {
                temp7 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya, new Vector2(730, 1489), Color.Gray, false);
                roomList.Add(temp7);

                temp8 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(811, 722), Color.Gray, false);
                roomList.Add(temp8);

                temp9 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(1105, 722), Color.Gray, false);
                roomList.Add(temp9);
            }
            else
            {
                temp6 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian,new Vector2(596,1489), Color.Gray, false);
                roomList.Add(temp6);

                temp10 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya, new Vector2(730, 1489), Color.Gray, false);
                roomList.Add(temp10);

                temp11 = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(864, 1489), Color.Gray, false);
                roomList.Add(temp11);
            }

            // The alpha is taken from fxAlpha, which is still 0 here when the room is first built.
            arrow = EntityFactory.getInstance().makeDecoration(ARROW, new Vector2(925, 1368), new Color(255, 255, 255, (int)fxAlpha), false);
            if (game.GameType == GameType.Normal)
            {
                roomList.Add(arrow);
            }

            Decoration temp4 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0),Color.Gray, true);
            roomList.Add(temp4);
            // Each wall is given as position, width and height, and tied to the walls layer temp2.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1472, 395, temp2));  
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1389, 394), 83, 1441, temp2));            
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 394), 94, 64, temp2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(153, 707), 425, 40, temp2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 395), 153, 956, temp2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1351), 225, 260, temp2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 1669), 789, 165, temp2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1834), 614, 86, temp2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1551), 90, 60, temp2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1513), 256, 38, temp2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(707, 901), 683, 193, temp2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 1158), 94, 96, temp2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 998), 116, 159, temp2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(315, 1156), 299, 39, temp2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0, 0, temp2));

            // These two collision blocks are tied to the teleporter decoration temp3 rather than
            // the walls layer.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1103, 1103), 248, 87, temp3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1151, 1574), 161, 95, temp3));
            
            // Save station that points at "Level11_1" with the label "L1: City" and its own
            // position there.
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(1158, 1203), 160, 360,false,"Level11_1", "L1: City", new Vector2(429, 353)));
            // This trigger sits just below the save station and has a null conversation key.
            roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1158, 1403), 160, 160, null, false));
            if (game.GameType == GameType.Normal)
            {
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(819, 742), 120, 160, "1ICA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1113, 742), 120, 160, "1IIA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(728, 1509), 110, 160, "1IIL000", false));
            }
            else
            {
                // One 382-wide trigger starting at x 607 reaches across the three characters
                // placed at x 596, 730 and 864.
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(607, 1500), 382, 178, "WSIL000", false));
            }
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(422, 1669), 174, 168, true, temp2));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(222, 1351), 155, 165, false, temp2));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(450, 998), 145, 162, true,temp2));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1074, 1574), 80, 100, true, temp3));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1309, 1572), 66, 100, false, temp3));
            // A 32-wide exit on the left edge leads to "Level1I_2" at (3342, 1084).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 1613), 32, 221, "Level1I_2", new Vector2(3342, 1084), true));

            // Called last, once every entity is already in roomList.
            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            // Milliseconds is only the millisecond part of the elapsed TimeSpan, which for normal
            // frame times is the whole duration.
            fxFloat += gameTime.ElapsedGameTime.Milliseconds;
            if (fxFloat > 125f)
            {
                if (fxAlpha < 255)
                {
                    // fxAlpha + 1 is computed as an int, so it cannot wrap the byte. For example,
                    // 254 goes to 255 and then the outer check stops any further steps.
                    if (fxAlpha + 1 >= 255)
                    {
                        fxAlpha = 255;
                    }
                    else
                    {
                        fxAlpha++;
                    }
                }

                // Keeps the arrow's RGB and swaps in the new alpha. This still runs after alpha
                // reaches 255 and when the arrow was never added to roomList.
                arrow.Colour = new Color(arrow.Colour.R, arrow.Colour.G, arrow.Colour.B, fxAlpha);
                fxFloat = 0;
            }
        }
    }
}
