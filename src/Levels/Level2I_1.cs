/*
 * Builds a room 1472 wide and 1920 high and fades a hint arrow in over time. customLoadContent
 * adds layered decorations, the characters and conversation triggers chosen by game.GameType,
 * walls and slopes, and one exit, then calls base.LoadContent. doExtraStuff, called with each
 * GameTime, then raises the arrow's alpha one step at a time from the zero it was created with.
 * fxFloat accumulates milliseconds between steps and fxAlpha holds the current opacity.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level2I_1 : World
    {
        #region Texture Strings
        public static string TEXTURE3 = "Levels\\Intermission\\II_BG";
        public static string TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static string TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static string TEXTURE6 = "Levels\\Intermission\\II_Walls";
        #endregion

        /// <summary>
        /// fxFloat counts milliseconds since the last alpha step; fxAlpha is the arrow's current
        /// alpha, from 0 to 255.
        /// </summary>
        private float fxFloat = 0;
        private byte fxAlpha = 0;

        /// <summary>
        /// Kept as a field so doExtraStuff can change its colour after loading.
        /// </summary>
        private Decoration arrow;
        private Texture2D ARROW;

        public Level2I_1(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1472;
            Height = 1920;
            // Game1.Player is static, so this constructor changes the shared player's Right flag
            // before the room is even loaded.
            Game1.Player.Right = false;
            loadedVector = new Vector2(1030, 1514);
        }

        protected override void customLoadContent()
        {
            // ARROW comes from levelContent, while the other textures in this room are looked up
            // by name through game.TextureDictionary.
            ARROW = game.levelContent.Load<Texture2D>("Levels\\Intermission\\ArrowL");

            //Background and Foreground Decorations
            Decoration bg0 = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE3),
                new Vector2(0, 0),
                new Color(128, 128, 128), false);
            roomList.Add(bg0);

            Decoration bg1 = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE6),
                new Vector2(0, 0),
                new Color(128, 128, 128), false);
            roomList.Add(bg1);

            Decoration fg0 = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE5),
                new Vector2(0, 0),
                new Color(128, 128, 128), false);
            roomList.Add(fg0);

            // Created with alpha 0 so it starts invisible, and added to roomList only in Normal.
            arrow = EntityFactory.getInstance().makeDecoration(
                ARROW, new Vector2(98, 1660),
                new Color(255, 255, 255, 0), false);
            if (game.GameType == GameType.Normal)
            {
                roomList.Add(arrow);
            }

            if (game.GameType == GameType.Normal)
            {
                // Normal places two facing characters at x 864 and 730; every other game type
                // places only ian, at the x 730 spot that cal uses in Normal.
                Decoration dec3 = EntityFactory.getInstance().makeFacingDecoration(
                Game1.commonTextures.ian,
                new Vector2(864, 1489),
                new Color(128, 128, 128), false);
                roomList.Add(dec3);

                Decoration dec311 = EntityFactory.getInstance().makeFacingDecoration(
                    Game1.commonTextures.cal,
                    new Vector2(730, 1489),
                    new Color(128, 128, 128), false);
                roomList.Add(dec311);
            }
            else
            {
                Decoration dec3 = EntityFactory.getInstance().makeFacingDecoration(
                  Game1.commonTextures.ian,
                  new Vector2(730, 1489),
                  new Color(128, 128, 128), false);
                roomList.Add(dec3);
            }

            //Ceiling
            Decoration dec5 = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE4),
                new Vector2(0, 0),
                new Color(128, 128, 128), true);
            roomList.Add(dec5);

            //Walls
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(0, 0),
                1472, 395, bg1));
            // The outer walls meet the room edges: 1389 + 83 = 1472 on the right and 1834 + 86 =
            // 1920 at the bottom.
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(1389, 394),
                83, 1441, bg1));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(614, 394),
                94, 64, bg1));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(153, 707),
                425, 40, bg1));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(0, 395),
                153, 956, bg1));
            // This left segment ends at y 1611 (1351 + 260); the room changer at (0, 1613), 221
            // high, covers the edge from there down to the bottom wall at 1834.
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(0, 1351),
                225, 260, bg1));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(592, 1669),
                789, 165, bg1));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(0, 1834),
                614, 86, bg1));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(225, 1551),
                90, 60, bg1));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(225, 1513),
                256, 38, bg1));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(707, 901 ),
                683, 193, bg1));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(614, 1158),
                94, 96, bg1));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(592, 998),
                116, 159, bg1));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(315, 1156),
                299, 39, bg1));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(0, 0),
                0, 0, bg1));

            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(1103, 1103),
                248, 87, fg0));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(1151, 1574),
                161, 95, fg0));

            if (game.GameType == GameType.Normal)
            {
                // Both branches place two triggers with identical boxes that differ only in
                // conversation ID; any non-Normal game type takes the second set.
                roomList.Add(EntityFactory.getInstance().makeConvoTest(
                    new Vector2(1021, 1106), 35, 563,
                    "2ISC000", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(
                    new Vector2(607, 1491), 382, 178,
                    "2IGR000", false));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeConvoTest(
                    new Vector2(1021, 1106), 35, 563,
                    "2WSC000", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(
                    new Vector2(607, 1491), 382, 178,
                    "2WOP000", false));
            }
            
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(
                new Vector2(422, 1669),
                174, 168, true, bg1));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(
                new Vector2(222, 1351),
                155, 165, false, bg1));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(
                new Vector2(450, 998),
                145, 162, true, bg1));

            // These two slopes flank the block at (1151, 1574): one ends at x 1154 (1074 + 80),
            // the other starts at 1309, just before the block ends at 1312, and they take opposite
            // flag values.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(
                new Vector2(1074, 1574),
                80, 100, true, fg0));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(
                new Vector2(1309, 1572),
                66, 100, false, fg0));

            // This is the room's only exit; the arrow at (98, 1660) is placed just to its right.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 1613), 32, 221, "Level2I_2", new Vector2(3342, 1084), true));  
         
            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            // Milliseconds is only the millisecond component of the elapsed TimeSpan, 0 to 999, so
            // a frame lasting a second or more adds only its remainder.
            fxFloat += gameTime.ElapsedGameTime.Milliseconds;

            // At about 16 ms per frame the total passes 125 on the eighth frame (8 × 16 = 128), so
            // alpha rises by one roughly every 128 ms and reaches 255 after about 33 seconds.
            if (fxFloat > 125)
            {
                if (fxAlpha < 255)
                {
                    // fxAlpha + 1 is evaluated as an int, so the comparison cannot wrap, and
                    // reaching the limit sets 255 directly.
                    if (fxAlpha + 1 >= 255)
                    {
                        fxAlpha = 255;
                    }
                    else
                    {
                        fxAlpha += 1;
                    }
                }

                // Color is a struct, so a new value is built from the arrow's current RGB with
                // only the alpha replaced; this still runs on every step after alpha reaches 255.
                arrow.Colour = new Color(arrow.Colour.R, arrow.Colour.G, arrow.Colour.B, fxAlpha);
                // Resetting to 0 drops any time past 125, so each step waits a full interval
                // again.
                fxFloat = 0;
            }
        }
    }
}
