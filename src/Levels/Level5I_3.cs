/*
 * Builds one 1472 by 1920 room of the L5 pre-mission level. customLoadContent clears any overlay
 * and adds layered decorations from textures fetched out of TextureDictionary. It then adds
 * character decorations, collision walls, a save station, conversation triggers, sloped floors and
 * a room changer back to Level5I_2, and finally calls base.LoadContent. Which characters appear,
 * and which conversation ids the triggers use, depends on whether game.GameType is Normal. The
 * darkWall and lightWall decorations are passed to walls and slopes as their visuals, so they are
 * created before any geometry.
 */
using System;
using XBOX_Platforming_Test;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level5I_3 : World
    {
        /// <summary>
        /// These are texture keys, not loaded textures. customLoadContent fetches them with
        /// getTexture, so they must already be registered; TEXTUREFX is registered in
        /// Level5I.loadTextures.
        /// </summary>
        public static String TEXTURE3 = "Levels\\Intermission\\II_BG";
        public static String TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static String TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static String TEXTURE6 = "Levels\\Intermission\\II_Walls";
        public static String TEXTUREFX = "Levels\\Intermission\\II_TeleFX";

        public Level5I_3(Game1 game, String wName)
            : base(game, wName)
        {
            // The top wall spans the full 1472 width, and the right wall ends at y 394 + 1441 =
            // 1835.
            Length = 1472;
            Height = 1920;
            loadedVector = new Vector2(192, 1632);
        }

        protected override void customLoadContent()
        {
            // Clears whatever overlay a previous room set, so none carries into this room.
            game.Overlay = null;

            Decoration backdrop = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(backdrop);

            Decoration darkWall = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(darkWall);

            Decoration lightWall = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(lightWall);

            // The effect layer, like the later foreground layer, passes true as its last argument,
            // unlike the backdrop and wall layers.
            Decoration fx = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREFX), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(fx);

            // In Normal mode the apolloHurt sprite stands apart at (262, 546) with a red tint. The
            // other branch instead puts the apollo sprite beside the first character.
            if(game.GameType == GameType.Normal)
            {
                // The position works out to (730, 1489): 499 + 124 + 107 and 1327 + 39 + 123. The
                // other branch uses the same spot.
                Decoration illya = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya, new Vector2(499 + 124 + 107, 1327 + 39 + 123), new Color(128, 128, 128), false);
                roomList.Add(illya);

                Decoration cate = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(811, 722), new Color(128, 128, 128), false);
                roomList.Add(cate);
                Decoration ian = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(1105, 722), new Color(128, 128, 128), false);
                roomList.Add(ian);

                Decoration apollo1H = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.apolloHurt, new Vector2(262, 546),
                    new Color(205, 63, 63), false);
                roomList.Add(apollo1H);
            }
            else
            {
                Decoration illya = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya, new Vector2(499 + 124 + 107, 1327 + 39 + 123), new Color(128, 128, 128), false);
                roomList.Add(illya);

                // Placed 90 pixels right of the first character, at (820, 1489), with a lighter
                // tint than the other decorations.
                Decoration apollo = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.apollo,
                    new Vector2(499 + 124 + 107 + 90, 1327 + 39 + 123),
                    new Color(192, 192, 192), false);
                roomList.Add(apollo);

                Decoration cate = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(811, 722), new Color(128, 128, 128), false);
                roomList.Add(cate);
                Decoration ian = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(1105, 722), new Color(128, 128, 128), false);
                roomList.Add(ian);
            }

            // Added after the characters, and passes true as its last argument like fx.
            Decoration box2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(box2);

            //Outer walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0 + 1472, 394 + 1, darkWall));
            // The right wall is 83 wide from x 1389, so it ends at 1472, the room's Length. It
            // runs 1441 down from y 394.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 1389, 0 + 394), 0 + 83, 1440 + 1, darkWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 614, 0 + 394), 0 + 94, 0 + 64, darkWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 153, 0 + 707), 0 + 425, 0 + 40, darkWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0 + 395), 0 + 153, 0 + 956, darkWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0 + 1351), 0 + 225, 0 + 260, darkWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 1669), 789, 165, darkWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1834), 614, 86, darkWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 0 + 1551), 0 + 90, 0 + 60, darkWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 0 + 1513), 0 + 256, 0 + 38, darkWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(707, 901), 683, 193, darkWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 1158), 94, 96, darkWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 998), 116, 159, darkWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(315, 0 + 1156), 0 + 299, 0 + 39, darkWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0, 0, darkWall));

            // These two walls use lightWall as their visual; every other wall here uses darkWall.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1103, 1103), 248, 87, lightWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 1151, 0 + 1574), 0 + 161, 0 + 95, lightWall));

            // The save station's footprint is x 1158 to 1318 and y 1203 to 1563, below the
            // lightWall block that ends at y 1190.
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(1158, 1203),
                160, 360, false, "Level51_1", "L5: Glitched Area", new Vector2(260, 283)));


            // Both branches place triggers at the same spots with different conversation ids. In
            // each branch the first two triggers share one id and pass true. Only the last
            // trigger's width differs: 110 here, 200 otherwise.
            if(game.GameType == GameType.Normal)
            {

                // x is 592 - 246 = 346 and height is 160 + 90 = 250, so this trigger covers x 346
                // to 605 and y 1205 to 1455. The next trigger, 409 tall from (609, 1259), extends
                // the area for the same id.
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(592 - 246, 1204 + 1), 259, 160 + 90, "5ISC500", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(609, 1259), 93, 160 + 249, "5ISC500", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(819, 742), 120, 160, "5ICA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1113, 742), 120, 160, "5IIA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(728, 1509), 110, 160, "5IIL000", false));
                
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(592 - 246, 1204 + 1), 259, 160 + 90, "5WSC500", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(609, 1259), 93, 160 + 249, "5WSC500", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(819, 742), 120, 160, "5WCA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1113, 742), 120, 160, "5WIA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(728, 1509), 200, 160, "5WIL000", false));
            }

            // Three slopes use darkWall. The two at x 1074 to 1154 and 1309 to 1375 use lightWall
            // and flank the lightWall block at x 1151 to 1312.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(422, 1669), 174, 168, true, darkWall));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(0 + 222, 0 + 1351), 155, 165, false, darkWall));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(0 + 450, 0 + 998), 145, 162, true, darkWall));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(0 + 1074, 0 + 1574), 80, 100, true, lightWall));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(0 + 1309, 0 + 1572), 66, 100, false, lightWall));

            
            // The exit covers x 0 to 32 and y 1613 to 1834, meeting the floor wall that starts at
            // y 1834.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0 + 1613), 32, 221, "Level5I_2", new Vector2(3342, 1084), true));

            // Comes after every roomList.Add, the same order the other rooms in this document use.
            base.LoadContent();
        }
    }
}
