/*
 * Builds a 3840 by 1440 outdoor room from the same intermission textures, with the same wall,
 * slope, blocking and pass-through layout as Level1I_2_Outdoor, plus a room changer to
 * "Level6I_3". It adds no arrow and sets no overlay. Instead it loads an airship texture and
 * places it as the second background layer, between the sky and the midground. That layer is kept
 * in a field so doExtraStuff can slide it up and to the left by a fixed amount each update until
 * it is far off to the left.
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
    class Level6I_2 : World
    {
        /// <summary>
        /// Paths into the TextureDictionary; TEXTURE1 to TEXTURE3 feed backgrounds and the rest
        /// feed decorations.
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

        /// <summary>
        /// ship is the airship texture and bgImage the background layer drawn from it;
        /// customLoadContent must set bgImage before doExtraStuff reads it.
        /// </summary>
        public Texture2D ship;
        BackgroundImage bgImage;

        public Level6I_2(Game1 game, String wName)
            : base(game, wName)
        {
			Length = 3840;
			Height = 1440;

            loadedVector = new Vector2(3224, 1084);
        }

        protected override void customLoadContent()
        {
            // Loaded directly from levelContent, not through the TextureDictionary.
            ship = game.levelContent.Load<Texture2D>("Levels\\Intermission\\Airship");


            // Decorations are held in locals because each wall and slope below names the one it
            // belongs to; the grass pieces are the only ones with their own offsets.
            Decoration fgDeco_building = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE6),
                new Vector2(0, 0),
                new Color(128, 128, 128),
                false);
            roomList.Add(fgDeco_building);

            Decoration fgDeco_top = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE13),
                new Vector2(0, 0),
                new Color(128, 128, 128),
                false);
            roomList.Add(fgDeco_top);

            Decoration fgDeco_sign = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE12),
                new Vector2(0, 0),
                new Color(187, 79, 78),
                false);
            roomList.Add(fgDeco_sign);

            Decoration fgDeco_poleL = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE10),
                new Vector2(0, 0),
                new Color(128, 128, 128),
                false);
            roomList.Add(fgDeco_poleL);

            Decoration fgDeco_poleR = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE11),
                new Vector2(0, 0),
                new Color(128, 128, 128),
                false);
            roomList.Add(fgDeco_poleR);

            Decoration fgDeco_dirt = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE7),
                new Vector2(0, 0),
                new Color(128, 128, 128),
                false);
            roomList.Add(fgDeco_dirt);

            // From here the last makeDecoration argument is true, for both grass pieces, the
            // foreground and the flowers.
            Decoration fgDeco_grassR = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE5),
                new Vector2(2183, 1255),
                new Color(42, 204, 46),
                true);
            roomList.Add(fgDeco_grassR);

            Decoration fgDeco_grassL = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE4),
                new Vector2(821, 1154),
                new Color(42, 204, 46),
                true);
            roomList.Add(fgDeco_grassL);

            Decoration deco = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE8),
                new Vector2(0, 0),
                new Color(192, 192, 192),
                true);
            roomList.Add(deco);

            Decoration fgDeco_flower = EntityFactory.getInstance().makeDecoration(
               game.TextureDictionary.getTexture(TEXTURE9),
               new Vector2(0, 0),
               new Color(187, 79, 78),
               true);
            roomList.Add(fgDeco_flower);

            #region STAIRS_AND_WALLETTES! \o/ Begin declaration
            // Walls take a position, two size values and a decoration; fgDeco_building backs three
            // walls reaching x 3350 + 490 = 3840, the room's right edge, and fgDeco_top backs
            // three pieces stepping up from y 633 to 403.
            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(967, 1210),
                    223,
                    19,
                    fgDeco_flower
                )
            );

            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(872, 1210),
                    368,
                    43,
                    fgDeco_grassL
                )
            );

            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(1239, 1306),
                    640,
                    32,
                    fgDeco_grassL
                )
            );

            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(2279, 1308),
                    1342,
                    32,
                    fgDeco_grassR
                )
            );

            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(3224, 1240),
                    223,
                    70,
                    fgDeco_building
                )
            );

            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(3389, 1019),
                    39,
                    222,
                    fgDeco_building
                )
            );

            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(3350, 647),
                    490,
                    393,
                    fgDeco_building
                )
            );

            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(1953, 1004),
                    88,
                    217,
                    fgDeco_poleL
                )
            );

            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(2040, 1212),
                    151,
                    54,
                    fgDeco_dirt
                )
            );

            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(2140, 1134),
                    90,
                    81,
                    fgDeco_poleR
                )
            );

            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(2083, 633),
                    109,
                    59,
                    fgDeco_top
                )
            );

            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(2162, 498),
                    154,
                    134,
                    fgDeco_top
                )
            );

            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(2317, 403),
                    987,
                    220,
                    fgDeco_top
                )
            );

            // Blocking volume at x 3775 that starts 200 above the top of the room, with extents 66
            // and 850 and no decoration.
            roomList.Add(
                EntityFactory.getInstance().makeBlockingVolume(
                    new Vector2(3775, -200),
                    66,
                    850
                )
            );

            // The sign region is a pass-through wall rather than a solid one.
            roomList.Add(
                EntityFactory.getInstance().makePassThruWall(
                    new Vector2(2441, 957),
                    524,
                    127,
                    fgDeco_sign
                )
            );

            #endregion

            // Sloped floors take a position, two size values, a direction flag and a decoration;
            // e.g. the one at (3108, 1240) with 120 reaches x 3228, meeting the building wall that
            // starts at x 3224.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(3108, 1240), 120, 71, true, fgDeco_building));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2227, 1134), 321, 177, false, fgDeco_poleR));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1672, 1125), 285, 187, true, fgDeco_dirt));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1239, 1210), 202, 100, false, fgDeco_grassL));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2188, 403), 133, 97, true, fgDeco_top));

            // Exit at x 3379, just left of the building wall at 3389, with room key "Level6I_3"
            // and the point (64, 1677).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(3379, 1043), 7, 195, "Level6I_3", new Vector2(64, 1677), true));

            Texture2D tBG = game.TextureDictionary.getTexture(TEXTURE1);
            // The airship starts at (-150, 300) with last argument 3, and is added second so it
            // sits between the sky layer and the midground in Backgrounds.
            bgImage = new BackgroundImage(game, new Vector2(0 - 150, 300), ship, 3f);

            Backgrounds.Add(new BackgroundImage(game, new Vector2(-1024, 0), tBG, 4));
            Backgrounds.Add(bgImage);
            Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 384), game.TextureDictionary.getTexture(TEXTURE2), 2));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTURE3), 1f));

            base.LoadContent();
        }

        /// <summary>
        /// Moves the airship by a fixed step per call rather than per elapsed time, so its speed
        /// follows the update rate.
        /// </summary>
        public override void doExtraStuff(GameTime gameTime)
        {
            // Each call moves it 1 left and 0.2 up; from x -150 it takes 7850 calls to reach
            // -8000, where it stops at about y 300 - 0.2 × 7850 = -1270.
            if (bgImage.Position.X > -8000)
                bgImage.Position = new Vector2(bgImage.Position.X - 1, bgImage.Position.Y - 0.2f);
        }
    }
}
