/*
 * Builds a 1280 by 720 room and runs a one-time title card. Loading fetches textures, adds tinted
 * decorations, walls tied to those decorations, a save station, two edge room changers and two
 * background layers, then calls the base loader. On the first visit the constructor starts a
 * fade-in. doExtraStuff then keeps the player frozen while the title overlay waits 1500 ms and
 * fades out, and it sets the game's titleDone flag so later visits skip it.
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
    public class Level11_1 : World
    {
        #region "Declarations"
        /// <summary>
        /// These paths are fetched through the game's texture dictionary, while the room's own
        /// textures below are loaded through worldContent.
        /// </summary>
        public static String TEXTURE1 = "Levels\\ALL_Teleporter";
        public static String TEXTURE2 = "Levels\\Level 1-1\\L1_BG";
        public static String TEXTURE0 = "Levels\\Level 1-1\\L1_BG2";
        #endregion

        private Texture2D TITLE;
        private Decoration title;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;
        private float titleTimer = 1500;
        private byte titleAlpha = 255;


        public Level11_1(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;
            loadedVector = new Vector2(429, 353);
            // The fade-in runs only while the title sequence has not yet finished.
            if (!game.titleDone)
            {
                game.fadeIn(true);
            }
        }

        protected override void customLoadContent()
        {
            game.Overlay = null;
            TITLE = game.worldContent.Load<Texture2D>("Menus\\Overlays\\L1");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S1_Building");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S1_Road BG");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S1_Road FG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S1_Sign BG");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S1_Sign FG");

            Decoration teleporter = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE1), new Vector2(327, 121), new Color(128, 128, 128), true);
            roomList.Add(teleporter);
            Decoration road = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 524), new Color(128, 128, 128), false);
            roomList.Add(road);
            Decoration road2 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 533), new Color(128, 128, 128), false);
            roomList.Add(road2);
            Decoration building = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 42), new Color(128, 128, 128), false);
            roomList.Add(building);
            Decoration sign = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(773, 205), new Color(235, 235, 235), false);
            roomList.Add(sign);
            Decoration sign2 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(773, 205), new Color(187, 79, 78), false);
            roomList.Add(sign2);

            #region Walls
            // The title overlay is kept in a field so that doExtraStuff can change its alpha on
            // each update.
            title = EntityFactory.getInstance().makeDecoration(TITLE, new Vector2(0, 0), new Color(255, 255, 255), true);
            roomList.Add(title);
            // Each wall is given the decoration it belongs to. The floor spans the full 1280 width
            // from Y 554, just below the front road layer at 533.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 554), 1280, 167, road2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 42), 273, 509, building));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(385, 507), 124, 47, teleporter));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(372, 204), 147, 88, teleporter));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(791, 226), 314, 129, sign2));
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(400, 291), 103, 217, true, null, null, Vector2.Zero));
            #endregion
            #region Triggers
            // One room changer sits on the right edge, where 1248 plus the width of 32 reaches
            // 1280, and the other on the left edge. Both start far above the room and run past its
            // bottom.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, -500), 32, 1053, "Level11_2", new Vector2(82, 654), true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, -1000), 32, 1044, "Level1_S", new Vector2(1182, -48), true));
            #endregion
            #region Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -640), game.TextureDictionary.getTexture(Level11_1.TEXTURE2), 1));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -640), game.TextureDictionary.getTexture(Level11_1.TEXTURE0), 2));
            #endregion

            // The base loader runs only after the room list and the backgrounds are filled.
            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            // After the title is done, the overlay is set fully transparent on every update,
            // including on later visits.
            if (game.titleDone)
            {
                title.Colour = new Color(0, 0, 0, 0);
                return;
            }
            // During the 1500 ms hold the player stays frozen and the overlay is unchanged.
            if (titleTimer > 0)
            {
                titleTimer -= gameTime.ElapsedGameTime.Milliseconds;
                game.FreezePlayer = true;
            }
            else
            {
                // titleAlpha is a byte, so the test subtracts in int before the byte changes,
                // which avoids wrapping below zero. Starting at 255, the odd values run down to 1,
                // which is clamped to 0 on the 128th fade update and ends the sequence.
                if (titleAlpha - 2 <= 0)
                {
                    titleAlpha = 0;
                    game.titleDone = true;
                }
                else
                {
                    titleAlpha -= 2;
                }
                // Control returns once alpha is 160 or lower. Since 255 minus 2 times 48 is 159,
                // that happens on the 48th fade update.
                if (titleAlpha > 160)
                {
                    game.FreezePlayer = true;
                }
                else
                {
                    game.FreezePlayer = false;
                }
                // Only the alpha is replaced; the overlay keeps its existing red, green and blue.
                title.Colour = new Color((int)title.Colour.R, (int)title.Colour.G, (int)title.Colour.B, (int)titleAlpha);
            }
        }
    }
}
