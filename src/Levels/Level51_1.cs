/*
 * Builds the first room of level 5, a 1536 by 848 area whose scenery, walls, particle emitters,
 * save station and exit are made in customLoadContent and passed to base.LoadContent. On first
 * entry the room also shows a title overlay. The constructor starts a fade-in. doExtraStuff then
 * holds the player still for 1500 ms, fades the title out, and sets game.titleDone so that later
 * visits hide the title at once. titleTimer and titleAlpha carry that sequence from one call to
 * the next.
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
    class Level51_1 : World
    {
        /// <summary>
        /// Background key that is read back through game.TextureDictionary, so it must be
        /// registered there before this room loads.
        /// </summary>
        new public static String TEXTUREBG = "Levels\\Level 5-1\\L5_BG";
        public static String TEXTUREBG2 = "Levels\\Level 5-1\\L5_BG2";

        Texture2D TITLE;

        Decoration title;

        Texture2D TEXTURE1;
        Texture2D TEXTURE2;
        Texture2D TEXTURE3;
        Texture2D TEXTURE4;

        /// <summary>
        /// Milliseconds the title stays fully opaque before the fade begins.
        /// </summary>
        float titleTimer = 1500;
        /// <summary>
        /// Title opacity; once titleTimer has run out it only falls, by 2 per doExtraStuff call.
        /// </summary>
        byte titleAlpha = 255;

        public Level51_1(Game1 game, String wName) :
            base(game, wName)
        {
            Length = 1536;
            Height = 848;
            loadedVector = new Vector2(260, 283);

            // The fade-in runs only while the title sequence is unfinished, so re-entering the
            // room afterwards skips it.
            if (!game.titleDone)
            {
                game.fadeIn(true);
            }

        }

        protected override void customLoadContent()
        {
            TITLE = game.worldContent.Load<Texture2D>(@"Menus\Overlays\L5");
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S1_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S1_Road");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S1_Rock");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S1_Tele");
            game.Overlay = null;

            Decoration bg1 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg1);
            Decoration bg2 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg2);
            Decoration bg3 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(227, 153, 33), false);
            roomList.Add(bg3);

            Decoration bg4 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(bg4);

            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(100, 528), 158, 251, new Vector2(-64, 32), bg3));
            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(887, 620), 545, 96, new Vector2(0, 64), bg2));

            // Kept in a field because doExtraStuff rewrites its colour on every call.
            title = EntityFactory.getInstance().makeDecoration(TITLE, new Vector2(0, 0), new Color(255, 255, 255), true);
            roomList.Add(title);



            Entity bl1 = EntityFactory.getInstance().makeWall(new Vector2(194, 131), 166, 86, bg4);
            roomList.Add(bl1);
            Entity bl2 = EntityFactory.getInstance().makeWall(new Vector2(213, 432), 131, 47, bg4);
            roomList.Add(bl2);
            Entity bl3 = EntityFactory.getInstance().makeWall(new Vector2(165, 480), 459, 313, bg3);
            roomList.Add(bl3);
            Entity bl4 = EntityFactory.getInstance().makeWall(new Vector2(864, 442), 672, 202, bg2);
            roomList.Add(bl4);

            Entity blSave = EntityFactory.getInstance().makeSaveStation(new Vector2(222, 218), 115, 212, true);
            roomList.Add(blSave);

            // Exit strip on the right edge, 32 wide and 440 high, leading to Level51_2 with (50,
            // 617) passed as the position for the next room.
            Entity H1 = EntityFactory.getInstance().makeRoomChanger(new Vector2(1504, 0), 32, 440, "Level51_2", new Vector2(50, 617), true);
            roomList.Add(H1);

            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG2), 2));

            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            if (game.titleDone)
            {
                // Once the sequence is done, the title is made fully transparent on every call.
                title.Colour = new Color(0, 0, 0, 0);
            }
            else if (titleTimer > 0)
            {
                titleTimer -= gameTime.ElapsedGameTime.Milliseconds;
                game.FreezePlayer = true;
            }
            else
            {
                // The test is done in int before subtracting, so the byte never wraps below zero.
                // From 255 the alpha goes 253, 251, ..., 1, and the call after 1 sets it to 0 and
                // marks the title done: 128 fading calls, counted per frame rather than per
                // millisecond.
                if (titleAlpha - 2 <= 0)
                {
                    titleAlpha = 0;
                    game.titleDone = true;
                }
                else
                {
                    titleAlpha -= 2;
                }

                // The freeze lasts through the early fade: alpha 253 down to 161 keeps the player
                // frozen (47 calls), and control returns at 159.
                if (titleAlpha > 160)
                {
                    game.FreezePlayer = true;
                }
                else
                {
                    game.FreezePlayer = false;
                }

                title.Colour = new Color(title.Colour.R, title.Colour.G, title.Colour.B, titleAlpha);
            }
        }
    }
}
