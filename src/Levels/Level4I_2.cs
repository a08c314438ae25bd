/*
 * Builds a 3840 by 1440 outdoor intermission room. In Normal mode it first sets a blue overlay
 * texture on the game. It then makes ten decorations from static texture paths looked up in
 * game.TextureDictionary and ties walls, a pass-through wall and sloped floors to them. It also
 * adds a blocking volume with no decoration, a room changer on the right and three background
 * images. loadedVector is set near the right end, beside the room changer.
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
    class Level4I_2 : World
    {
        //World Declarations
        public static String TEXTUREO = "Menus\\Overlays\\Overlay_blue";//overlay

        public static String TEXTURE1 = "Levels\\Intermission\\IO_BG";//bg
        public static String TEXTURE2 = "Levels\\Intermission\\IO_Midground";//mg
        public static String TEXTURE3 = "Levels\\Intermission\\IO_Details";//details
        public static String TEXTURE4 = "Levels\\Intermission\\IO_GrassL";//grassL
        public static String TEXTURE5 = "Levels\\Intermission\\IO_GrassR";//grassR
        public static String TEXTURE6 = "Levels\\Intermission\\IO_Building";//walls
        public static String TEXTURE7 = "Levels\\Intermission\\IO_Dirt";//dirt
        public static String TEXTURE8 = "Levels\\Intermission\\IO_FG";//fg
        public static String TEXTURE9 = "Levels\\Intermission\\IO_Flowers";//flowers
        public static String TEXTURE10 = "Levels\\Intermission\\IO_PoleL";//metalL
        public static String TEXTURE11 = "Levels\\Intermission\\IO_PoleR";//metalR
        public static String TEXTURE12 = "Levels\\Intermission\\IO_Sign";//sign
        public static String TEXTURE13 = "Levels\\Intermission\\IO_Top";//top

        /// <summary>
        /// Makes a new level
        /// </summary>
        /// <param name="game">the game</param>
        /// <param name="wName">name</param>
        public Level4I_2(Game1 game, string wName)
            : base(game, wName)
        {
            // The blocking volume reaches x 3775 + 66 = 3841 and the overhang wall reaches 3350 +
            // 490 = 3840, so both meet this width.
            Length = 3840;
            Height = 1440;
            //default loaded room
            loadedVector = new Vector2(3224f, 1084f);
        }

        protected override void customLoadContent()
        {
            // In other modes game.Overlay keeps whatever value it already had.
            if (game.GameType == GameType.Normal)
                game.Overlay = game.TextureDictionary.getTexture(TEXTUREO);

            Decoration bg = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg);
            Decoration bg2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE13), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg2);
            // bg3 and mg4 share the tint (187, 79, 78); bg3 backs the pass-through wall and mg4
            // the thin wall at (967, 1210).
            Decoration bg3 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE12), new Vector2(0, 0), new Color(187, 79, 78), false);
            roomList.Add(bg3);
            Decoration bg4 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE10), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg4);
            Decoration bg5 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE11), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg5);
            Decoration bg6 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE7), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg6);

            // Unlike the full-room decorations at (0, 0), mg and mg2 are placed at offsets, and
            // the walls tied to them start near those offsets: (2279, 1308) for mg and (872, 1210)
            // for mg2.
            Decoration mg = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(2183, 1255), new Color(42, 204, 46), true);
            roomList.Add(mg);
            Decoration mg2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(821, 1154), new Color(42, 204, 46), true);
            roomList.Add(mg2);
            Decoration mg3 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE8), new Vector2(0, 0), new Color(192, 192, 192), true);
            roomList.Add(mg3);
            Decoration mg4 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE9), new Vector2(0, 0), new Color(187, 79, 78), true);
            roomList.Add(mg4);

            // This thin wall lies on top of the wider one at (872, 1210), spanning x 967 to 1190
            // inside 872 to 1240.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(967, 1210), 223, 19, mg4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(872, 1210), 368, 43, mg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1239, 1306), 640, 32, mg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2279, 1308), 1342, 32, mg));

            // loadedVector (3224, 1084) from the constructor shares this wall's left x and lies
            // 156 above its top at 1240.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3224, 1240), 223, 70, bg));
            // Ends at y 1241, meeting the wall below at 1240; the room changer just left of it
            // covers x 3379 to 3386.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3389, 1019), 39, 222, bg));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3350, 647), 490, 393, bg));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1953, 1004), 88, 217, bg4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2040, 1212), 151, 54, bg6));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2140, 1134), 90, 81, bg5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2083, 633), 109, 59, bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2162, 498), 154, 134, bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2317, 403), 987, 220, bg2));
            // Starts 200 above the room's top, so it covers y -200 to 650 at the right edge and
            // overlaps the overhang wall that starts at y 647.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(3775, -200), 66, 850));

            // Spans x 2441 to 2965 and y 957 to 1084, and is tied to the sign decoration bg3.
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(2441, 957), 524, 127, bg3));

            //Slope on the right side of the hill
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(3108, 1240), 120, 71, true, bg));
            //Slope going down to the tree
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2227, 1134), 321, 177, false, bg5));
            //Slope just before the tree
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1672, 1125), 285, 187, true, bg6));
            //Slope going up towards the starting location
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1239, 1210), 202, 100, false, mg2));
            //Slope on the left side of the hill
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2188, 403), 133, 97, true, bg2));

            //leveltransition
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(3379, 1043), 7, 195, "Level4I_3", new Vector2(64, 1677), true));

            //Backgrounds

            Backgrounds.Add(new BackgroundImage(game, new Vector2(-1024, 0), game.TextureDictionary.getTexture(TEXTURE1), 4));
            // The last argument is 4, 2 and 1 across the three images in the order they are added,
            // and the first image starts at x -1024, left of the room.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 384), game.TextureDictionary.getTexture(TEXTURE2), 2));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTURE3), 1));

            // Runs after the backgrounds are added, so base.LoadContent sees both roomList and
            // Backgrounds filled.
            base.LoadContent();
        }

    }
}
