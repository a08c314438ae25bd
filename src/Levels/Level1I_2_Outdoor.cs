/*
 * Builds an outdoor room 3840 by 1440 in size. customLoadContent fetches textures by path and
 * creates decorations, then ties walls, sloped floors, a pass-through wall and a blocking volume
 * to those decorations, adds a room changer to "Level1I_3", and pushes three background layers
 * before calling the base LoadContent. The game type decides two things at load: which overlay
 * texture the game gets, and whether a right-pointing arrow decoration joins the room.
 * doExtraStuff runs per update and fades that arrow in, one alpha step roughly every 125 ms, using
 * two fields that carry the timing and the alpha between calls.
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
    class Level1I_2_Outdoor : World
    {
        /// <summary>
        /// Content paths passed to the shared TextureDictionary during load; TEXTURE1 to TEXTURE3
        /// feed the background layers and the rest feed decorations.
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
        /// Overlay paths; customLoadContent picks the white one only when the game type is White,
        /// and the pause-menu one otherwise.
        /// </summary>
        public static string TEXTUREW = "Menus\\Overlays\\Overlay_white";
        public static string TEXTUREO = "Menus\\Overlays\\Overlay_pauseMenu";

        /// <summary>
        /// Milliseconds gathered since the last alpha step; reset to zero each time the sum passes
        /// 125.
        /// </summary>
        private float fxFloat;
        /// <summary>
        /// Current alpha of the arrow, 0 to 255; starts at 0 so the arrow is invisible until
        /// doExtraStuff raises it.
        /// </summary>
        private Byte fxAlpha;

        /// <summary>
        /// The arrow is kept as a field, unlike the other decorations, because doExtraStuff
        /// rewrites its colour on every step; ARROW is its texture, loaded straight from
        /// levelContent rather than through the TextureDictionary.
        /// </summary>
        private Decoration arrow;
        private Texture2D ARROW;

        public Level1I_2_Outdoor(Game1 game, String wName)
            : base(game, wName)
		{
			// Room size in world units, matching the far edge of the building walls at 3350 + 490
			// = 3840.
			Length = 3840;
			Height = 1440;

            fxFloat = 0.0f;
            fxAlpha = 0;

            loadedVector = new Vector2(3224, 1084);
		}

		protected override void customLoadContent()
		{
            ARROW = game.levelContent.Load<Texture2D>("Levels\\Intermission\\ArrowR");

            // White games draw with the white overlay, every other game type with the pause-menu
            // overlay.
            if (game.GameType == GameType.White)
                game.Overlay = game.TextureDictionary.getTexture(TEXTUREW);
            else
                game.Overlay = game.TextureDictionary.getTexture(TEXTUREO);


            // Most decorations sit at (0, 0) with a grey tint, and only the two grass pieces get
            // their own offsets; each is held in a local because the walls and slopes further down
            // take one as their last argument.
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

            // The sign and the flowers share the tint (187, 79, 78), and both grass pieces share
            // (42, 204, 46).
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

            // From here on the last makeDecoration argument is true, for both grass pieces, the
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

            // The arrow is always built, at x 3941 - 817 = 3124 and y 1085 with alpha 0, so
            // doExtraStuff can recolour it whatever the game type; it joins roomList only in White
            // games.
            arrow = EntityFactory.getInstance().makeDecoration(ARROW, new Vector2(3941 - 817, 1085), new Color(255, 255, 255, 0), false);
            if (game.GameType == GameType.White)
                roomList.Add(arrow);

            #region STAIRS_AND_WALLETTES! \o/ Begin declaration
            // Each wall takes a position, two size values and the decoration it is tied to;
            // several decorations back more than one wall, e.g. fgDeco_top backs three stepped
            // pieces at y 633, 498 and 403.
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

            // The offset sums resolve to (3350, 647).
            roomList.Add(
                EntityFactory.getInstance().makeWall(
                    new Vector2(940 + 2410, 692 - 45), 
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

            // The sign area uses a pass-through wall rather than a solid one.
            roomList.Add(
                EntityFactory.getInstance().makePassThruWall(
                    new Vector2(2441, 957),
                    524,
                    127,
                    fgDeco_sign
                )
            );

            #endregion

            // Sloped floors take a position, two size values, a direction flag and a decoration.
            // For example, the one at (1239, 1210) with 202 and 100 meets the end of the grassL
            // wall at (872, 1210), whose extent 368 reaches x 1240.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(3108, 1240), 120, 71, true, fgDeco_building));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2227, 1134), 321, 177, false, fgDeco_poleR));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1672, 1125), 285, 187, true, fgDeco_dirt));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1239, 1210), 202, 100, false, fgDeco_grassL));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2188, 403), 133, 97, true, fgDeco_top));

            // Room changer at x 3397 - 18 = 3379 and y 1043, extents 7 and 195, just left of the
            // building wall at x 3389; it names "Level1I_3" and the point (64, 1677).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(3397 - 18, 1043), 7, 195, "Level1I_3", new Vector2(64 , 1677), true));

            Texture2D tBG = game.TextureDictionary.getTexture(TEXTURE1);
            Texture2D tMid = game.TextureDictionary.getTexture(TEXTURE2);
            Texture2D tFG = game.TextureDictionary.getTexture(TEXTURE3);

            // Background layers use the first three texture paths; the last constructor argument
            // is 4, 2 and 1 in the order they are added.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(-1024, 0), tBG, 4));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 384), tMid, 2));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), tFG, 1f));

			// Base loading runs only after every entity and background has been added.
			base.LoadContent();
		}

        public override void doExtraStuff(GameTime gameTime)
        {
            // ElapsedGameTime.Milliseconds is the milliseconds component of the frame time, which
            // for frames shorter than a second is the whole frame time.
            fxFloat += (float)gameTime.ElapsedGameTime.Milliseconds;

            // A step happens on the first update where the sum passes 125, and the sum then resets
            // to 0, so leftover time is dropped. At about 16.7 ms per update a step lands every 8
            // updates (about 133 ms), giving roughly 34 seconds to reach 255.
            if (fxFloat > 125f)
            {
                if (fxAlpha < 255)
                {
                    // Checks the would-be value before storing it: with fxAlpha at 254 the sum is
                    // 255 and the value is pinned at 255, and the outer check then stops further
                    // increments, so the byte never wraps to 0.
                    if ((byte)(fxAlpha + 1) >= 255)
                        fxAlpha = 255;
                    else
                        fxAlpha = (byte)(fxAlpha + 1);
                }

                // Only the alpha changes; RGB is read back from the arrow's current colour, white
                // as built.
                arrow.Colour = new Color(arrow.Colour.R, arrow.Colour.G, arrow.Colour.B, fxAlpha);

                fxFloat = 0.0f;
            }
        }
    }
}
