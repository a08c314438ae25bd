/*
 * Builds a tall 1472 by 1920 ending room and animates a coloured light wash in it.
 * customLoadContent lays out scenery from textures registered in game.TextureDictionary, walls and
 * slopes tied to those layers, and an exit on the left edge. When game.DP1 to DP4 are all true, it
 * also adds six character figures, three conversation triggers and the wash. doExtraStuff then
 * steps the wash through a fixed colour cycle, and raveColour holds the current colour between
 * calls.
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
    public class Level_End_W_1 : World
    {
        /// <summary>
        /// Texture keys looked up through game.TextureDictionary rather than loaded by this room,
        /// so they must be registered there first.
        /// </summary>
        public static String TEXTURE3 = "Levels\\Intermission\\II_BG";
        public static String TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static String TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static String TEXTURE6 = "Levels\\Intermission\\II_Walls";

        private Texture2D prometheus;
        private Texture2D artemis;
        private Texture2D nemosyne;
        private Texture2D raveLights;

        /// <summary>
        /// Created on every load even when it is not added to roomList, because doExtraStuff reads
        /// and updates it on every call regardless.
        /// </summary>
        private Decoration colourWash;

        /// <summary>
        /// Colour the wash is headed for. It starts as purple at alpha 80, while the wash itself is
        /// created yellow.
        /// </summary>
        private Color raveColour = new Color(128, 0, 128, 80);

        public Level_End_W_1(Game1 game, String wName) :
            base(game, wName)
        {
            Length = 1472;
            Height = 1920;
            Game1.Player.Right = false; //fixed mid-level transitions causing player to face wrong direction
            loadedVector = new Vector2(1030, 1514);

        }

        protected override void customLoadContent()
        {
            // Loaded from game.levelContent, not from the worldContent used by the level 5 and 6
            // rooms.
            raveLights = game.levelContent.Load<Texture2D>("Levels\\Intermission\\raveLights");
            colourWash = EntityFactory.getInstance().makeDecoration(raveLights, Vector2.Zero, new Color(255, 255, 0, 80), true);

            prometheus = game.levelContent.Load<Texture2D>("Sprites\\Friendly\\Prometheus");
            artemis = game.levelContent.Load<Texture2D>("Sprites\\Friendly\\Artemis");
            nemosyne = game.levelContent.Load<Texture2D>("Sprites\\Friendly\\Nemosyne");
            Decoration bg = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg);
            Decoration walls = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(walls);
            Decoration walls2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(walls2);

            Decoration pro;
            Decoration art;
            Decoration nem;
            Decoration con;
            Decoration il;
            Decoration nemo;

            // All four flags must be set for the figures to appear. The same test gates the colour
            // wash and the DANCE conversations further down.
            if (game.DP1 && game.DP2 && game.DP3 && game.DP4)
            {
                 // Four figures use shared textures from Game1.commonTextures, and the last two
                 // use the artemis and nemosyne sprites loaded above. Each gets its own position
                 // and tint; the last three are tinted 192 grey rather than 128.
                 pro = EntityFactory.getInstance().makeFacingFastDecoration(Game1.commonTextures.cal, new Vector2(620, 1489), new Color(128, 128, 128), false);
                roomList.Add(pro);
                 art = EntityFactory.getInstance().makeFacingFastDecoration(Game1.commonTextures.ian, new Vector2(546, 1489), new Color(128, 128, 128), false);
                roomList.Add(art);
                 nem = EntityFactory.getInstance().makeFacingFastDecoration(Game1.commonTextures.illya, new Vector2(1040, 721), new Color(128, 128, 128), false);
                roomList.Add(nem);
                 con = EntityFactory.getInstance().makeFacingFastDecoration(Game1.commonTextures.apollo, new Vector2(1110, 721), new Color(192, 192, 192), false);
                roomList.Add(con);
                 il = EntityFactory.getInstance().makeFacingFastDecoration(artemis, new Vector2(801, 1489), new Color(192, 192, 192), false);
                roomList.Add(il);
                 nemo = EntityFactory.getInstance().makeFacingFastDecoration(nemosyne, new Vector2(939, 1489), new Color(192, 192, 192), false);
                roomList.Add(nemo);
            }

            // This foreground layer is added after the figures, and the colour wash after it, so
            // the wash is the last decoration placed.
            Decoration bg2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(bg2);

            if (game.DP1 && game.DP2 && game.DP3 && game.DP4)
            {
                roomList.Add(colourWash);
            }

            // bl1 spans the full 1472 width from the top down to y 395, where bl2 and bl5 begin
            // down the right and left sides.
            Entity bl1 = EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1472, 395, walls);
            roomList.Add(bl1);
            Entity bl2 = EntityFactory.getInstance().makeWall(new Vector2(1389, 394), 83, 1441, walls);
            roomList.Add(bl2);
            Entity bl3 = EntityFactory.getInstance().makeWall(new Vector2(614, 394), 94, 64, walls);
            roomList.Add(bl3);
            Entity bl4 = EntityFactory.getInstance().makeWall(new Vector2(153, 707), 425, 40, walls);
            roomList.Add(bl4);

            Entity bl5 = EntityFactory.getInstance().makeWall(new Vector2(0, 395), 153, 956, walls);
            roomList.Add(bl5);
            Entity bl6 = EntityFactory.getInstance().makeWall(new Vector2(0, 1351), 225, 260, walls);
            roomList.Add(bl6);
            Entity bl7 = EntityFactory.getInstance().makeWall(new Vector2(592, 1669), 789, 165, walls);
            roomList.Add(bl7);
            Entity bl8 = EntityFactory.getInstance().makeWall(new Vector2(0, 1834), 614, 86, walls);
            roomList.Add(bl8);
            Entity bl9 = EntityFactory.getInstance().makeWall(new Vector2(225, 1551), 90, 60, walls);
            roomList.Add(bl9);
            Entity bl10 = EntityFactory.getInstance().makeWall(new Vector2(225, 1513), 256, 38, walls);
            roomList.Add(bl10);

            Entity bl11 = EntityFactory.getInstance().makeWall(new Vector2(707, 901), 683, 193, walls);
            roomList.Add(bl11);
            Entity bl12 = EntityFactory.getInstance().makeWall(new Vector2(614, 1158), 94, 96, walls);
            roomList.Add(bl12);
            Entity bl13 = EntityFactory.getInstance().makeWall(new Vector2(592, 998), 116, 159, walls);
            roomList.Add(bl13);
            Entity bl14 = EntityFactory.getInstance().makeWall(new Vector2(315, 1156), 299, 39, walls);
            roomList.Add(bl14);
            Entity bl15 = EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0, 0, walls);
            roomList.Add(bl15);


            // Two walls tied to the teleporter layer walls2; pool1 and pool2 further down are
            // sloped floors on the same layer.
            Entity bl16 = EntityFactory.getInstance().makeWall(new Vector2(1103, 1103), 248, 87, walls2);
            roomList.Add(bl16);
            Entity bl17 = EntityFactory.getInstance().makeWall(new Vector2(1151, 1574), 161, 95, walls2);
            roomList.Add(bl17);

            if (game.DP1 && game.DP2 && game.DP3 && game.DP4)
            {
                // Each trigger area starts one pixel right of a figure: conv1 at il (801 to 802, y
                // 1489), conv2 at art (546 to 547), and conv3 at nem (1040 to 1041, y 721).
                Entity conv1 = EntityFactory.getInstance().makeConvoTest(new Vector2(802, 1489), 271, 178, "DANCE10", false);
                roomList.Add(conv1);
                Entity conv2 = EntityFactory.getInstance().makeConvoTest(new Vector2(547, 1489), 208, 178, "DANCE00", false);
                roomList.Add(conv2);
                Entity conv3 = EntityFactory.getInstance().makeConvoTest(new Vector2(1041, 721), 208, 178, "DANCE20", false);
                roomList.Add(conv3);
            }

            Entity slope1 = EntityFactory.getInstance().makeSlopedFloor(new Vector2(422, 1669), 174, 168, true, walls);
            roomList.Add(slope1);
            Entity slope2 = EntityFactory.getInstance().makeSlopedFloor(new Vector2(222, 1351), 155, 165, false, walls);
            roomList.Add(slope2);
            Entity slope3 = EntityFactory.getInstance().makeSlopedFloor(new Vector2(450, 998), 145, 162, true, walls);
            roomList.Add(slope3);

            Entity pool1 = EntityFactory.getInstance().makeSlopedFloor(new Vector2(1074, 1574), 80, 100, true, walls2);
            roomList.Add(pool1);
            Entity pool2 = EntityFactory.getInstance().makeSlopedFloor(new Vector2(1309, 1572), 66, 100, false, walls2);
            roomList.Add(pool2);

            // Left-edge exit from y 1613 to 1834, the top of floor bl8, leading to Level_End_W_2
            // with (3342, 1084) passed on as the position.
            Entity H1 = EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 1613), 32, 221, "Level_End_W_2", new Vector2(3342, 1084), true);
            roomList.Add(H1);


            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            // Only RGB is compared, so alpha plays no part. While the wash's colour differs, each
            // call re-assigns targetColour; once it matches, raveColour advances and the next call
            // sets the new target.
            if (colourWash.Colour.R == raveColour.R && colourWash.Colour.G == raveColour.G && colourWash.Colour.B == raveColour.B)
            {
                // The cycle runs purple (128,0,128), red, green (0,128,0), blue, yellow and back
                // to purple. These comparisons include alpha, which raveColour always keeps at 80.
                if (raveColour == new Color(128, 0, 128, 80))
                {
                    raveColour = new Color(255, 0, 0, 80);
                }
                else if(raveColour == new Color(255,0,0,80))
                {
                    raveColour = new Color(0, 128, 0, 80);
                }
                else if (raveColour == new Color(0,128,0,80))
                {
                    raveColour = new Color(0, 0, 255, 80);
                }
                else if (raveColour == new Color (0,0,255,80))
                {
                    raveColour = new Color(255, 255, 0, 80);
                }
                else if (raveColour == new Color (255,255,0,80))
                {
                    raveColour = new Color(128, 0, 128, 80);
                }
            }
            else
            {
                // The wash starts yellow and raveColour starts purple, so the first calls set a
                // purple target.
                colourWash.targetColour = new Color((int)raveColour.R, (int)raveColour.G, (int)raveColour.B, 80);
            }
        }
    }

}
