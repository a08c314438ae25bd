/*
 * Builds a 3840 by 1440 room whose contents depend on the game type. customLoadContent places
 * tinted decorations and attaches walls, sloped floors and a pass-through wall to them. It also
 * adds a blocking volume, an exit naming Level2I_3 and three background layers, then calls the
 * base LoadContent. The White type sets an overlay, shows an arrow that fades in and adds a
 * conversation trigger, while other types place three facing characters in that spot; in either
 * case doExtraStuff keeps raising the arrow's alpha.
 */
using Microsoft.Xna.Framework;
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test;

namespace XBOX_Platforming_Test.Levels
{
    class Level2I_2 : World
    {
        /// <summary>
        /// Content paths resolved through game.TextureDictionary.
        /// </summary>
        public static string TEXTUREO = "Menus\\Overlays\\Overlay_yellowRed";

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
        /// Milliseconds since the last alpha step, and the alpha written into the arrow's colour;
        /// both start at zero.
        /// </summary>
        private float fxFloat;
        private byte fxAlpha;
        private Decoration arrow;
        
        Texture2D ARROW;

        public Level2I_2(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 3840;
            Height = 1440;
            loadedVector = new Vector2(3224, 1084);
        }

        protected override void customLoadContent()
        {
            // The arrow texture is loaded from levelContent, while the other textures come from
            // TextureDictionary.
            ARROW = game.levelContent.Load<Texture2D>("Levels\\Intermission\\ArrowR");
            if (game.GameType == GameType.White)
            {
                // Only the White type assigns the overlay here; the other branch leaves
                // game.Overlay as it was.
                game.Overlay = game.TextureDictionary.getTexture(TEXTUREO);
            }

            // Most decorations are placed at the origin; only the two grass pieces and the arrow
            // get their own coordinates.
            Decoration basementDecoration = EntityFactory.getInstance().makeDecoration(
            game.TextureDictionary.getTexture(TEXTURE6),
            new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(basementDecoration);

            Decoration dirtTopDecoration = EntityFactory.getInstance().makeDecoration(
            game.TextureDictionary.getTexture(TEXTURE13),
            new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(dirtTopDecoration);

            Decoration fgEar = EntityFactory.getInstance().makeDecoration(
            game.TextureDictionary.getTexture(TEXTURE12),
            new Vector2(0, 0), new Color(187, 79, 78), false);
            roomList.Add(fgEar);

            Decoration FG_PoleL = EntityFactory.getInstance().makeDecoration(
            game.TextureDictionary.getTexture(TEXTURE10),
            new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(FG_PoleL);

            Decoration FG_PoleR = EntityFactory.getInstance().makeDecoration(
            game.TextureDictionary.getTexture(TEXTURE11),
            new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(FG_PoleR);

            Decoration FG_Dirt = EntityFactory.getInstance().makeDecoration(
            game.TextureDictionary.getTexture(TEXTURE7),
            new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(FG_Dirt);

            Decoration grass_R = EntityFactory.getInstance().makeDecoration(
            game.TextureDictionary.getTexture(TEXTURE5),
            new Vector2(2183, 1255), new Color(42, 204, 46), true);
            roomList.Add(grass_R);

            Decoration grass_L = EntityFactory.getInstance().makeDecoration(
            game.TextureDictionary.getTexture(TEXTURE4),
            new Vector2(821, 1154), new Color(42, 204, 46), true);
            roomList.Add(grass_L);

            // These two and the grass pieces pass true for foreGround; the rest pass false.
            Decoration flowerDecoration = EntityFactory.getInstance().makeDecoration(
            game.TextureDictionary.getTexture(TEXTURE8),
            new Vector2(0, 0), new Color(192, 192, 192), true);
            roomList.Add(flowerDecoration);

            Decoration fgFlower = EntityFactory.getInstance().makeDecoration(
            game.TextureDictionary.getTexture(TEXTURE9),
            new Vector2(0, 0), new Color(187, 79, 78), true);
            roomList.Add(fgFlower);

            // The arrow is created fully transparent in both game types, so doExtraStuff always
            // has an arrow to update, but it is only added to the room in the White type.
            arrow = EntityFactory.getInstance().makeDecoration(
            ARROW,
            new Vector2(3124, 1085), new Color(255, 255, 255, 0), false);

            if (game.GameType == GameType.White)
            {
                roomList.Add(arrow);
            }
            else
            {
                // The three characters stand at x 2625, 2724 and 2826. At 135 pixels wide they
                // span x 2625 to 2961.
                Decoration cal = EntityFactory.getInstance().makeFacingDecoration(
                Game1.commonTextures.illya,
                new Vector2(2724, 1128), new Color(128, 128, 128), false);
                roomList.Add(cal);

                Decoration liyla = EntityFactory.getInstance().makeFacingDecoration(
                Game1.commonTextures.apollo,
                new Vector2(2826, 1128), new Color(192, 192, 192), false);
                roomList.Add(liyla);

                Decoration ilya = EntityFactory.getInstance().makeFacingDecoration(
                Game1.commonTextures.cal,
                new Vector2(2625, 1128), new Color(128, 128, 128), false);
                roomList.Add(ilya);
            }

            // Wall arguments are position, width, height and a decoration. For example, the right
            // grass wall starts at x 2279 and runs 1342 pixels to 3621.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(967, 1210), 223, 19, fgFlower));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(872, 1210), 368, 43, grass_L));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1239, 1306), 640, 32, grass_L));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2279, 1308), 1342, 32, grass_R));

            // The lower-right block: a floor strip at y 1240, a post at x 3389 and a large wall
            // covering y 647 to 1040.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3224, 1240), 223, 70, basementDecoration));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3389, 1019), 39, 222, basementDecoration));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3350, 647), 490, 393, basementDecoration));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1953, 1004), 88, 217, FG_PoleL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2040, 1212), 151, 54, FG_Dirt));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2140, 1134), 90, 81, FG_PoleR));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2083, 633), 109, 59, dirtTopDecoration));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2162, 498), 154, 134, dirtTopDecoration));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2317, 403), 987, 220, dirtTopDecoration));

            // Starts 200 pixels above the top of the room, reaches y 650 and covers x 3775 to 3841
            // at the right edge.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(3775, -200), 66, 850));

            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(2441, 957), 524, 127, fgEar));

            if (game.GameType == GameType.White)
            {
                // The 336 by 180 trigger at 2625,1128 covers exactly the area where other types
                // place the three characters: x 2625 to 2961, at their 180-pixel height.
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(2625, 1128),
                    336, 180, "2WXP000", false));
            }
            
            // Sloped floors take a direction flag before the decoration. This one ends at x 3228,
            // 4 pixels past where the floor strip at 3224 begins.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(3108, 1240), 120, 71, true, basementDecoration));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2227, 1134), 321, 177, false, FG_PoleR));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1672, 1125), 285, 187, true, FG_Dirt));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1239, 1210), 202, 100, false, grass_L));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2188, 403), 133, 97, true, dirtTopDecoration));

            // A 7-pixel-wide exit at x 3379, just left of the post at 3389. It runs from y 1043 to
            // 1238, just above the floor strip at 1240.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(3379, 1043), 7, 195, "Level2I_3",
                 new Vector2(64, 1677), true));

            // The three layers get third arguments of 4, 2 and 1 and different offsets; the first
            // starts 1024 pixels left of the room.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(-1024, 0),
            game.TextureDictionary.getTexture(TEXTURE1),
            4));

            Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 384),
                            game.TextureDictionary.getTexture(TEXTURE2),
                            2));

            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0),
                game.TextureDictionary.getTexture(TEXTURE3),
                1));

            

            base.LoadContent();
        }

        /// <summary>
        /// Once more than 125 ms has built up, raises fxAlpha by one and writes it into the arrow's
        /// colour, keeping its RGB. With 16 ms updates a step happens every 128 ms, so reaching 255
        /// takes about 33 seconds. Decoration.Update only moves R, G and B toward targetColour, and
        /// those already match, so this alpha is not pulled back.
        /// </summary>
        public override void doExtraStuff(GameTime gameTime)
        {
            fxFloat += gameTime.ElapsedGameTime.Milliseconds;
            if (fxFloat > 125)
            {
                // The sum is computed in int, so the byte does not wrap; once alpha reaches 255 it
                // stays there and later steps rewrite the same colour.
                if (fxAlpha < 255)
                {
                    if (fxAlpha + 1 >= 255)
                    {
                        fxAlpha = 255;
                    }
                    else
                    {
                        fxAlpha += 1;
                    }
                }

                arrow.Colour = new Color(arrow.Colour.R, arrow.Colour.G, arrow.Colour.B, fxAlpha);

                // Resetting to zero discards any time past 125 ms.
                fxFloat = 0;
            }
        }
    }
}
