/*
 * Builds a 1280 by 720 room of level 5-B from three scenery layers, five walls tied to those
 * layers, a blocking strip at the left edge and a save station, then hands everything to
 * base.LoadContent. Where the save station leads depends on game.GameType: in Normal mode it goes
 * to an ending room, otherwise on to level 6.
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
    class Level5B_14 : World
    {
        /// <summary>
        /// Same background key as Level51_1; it is taken from game.TextureDictionary, not loaded by
        /// this room.
        /// </summary>
        new public static String TEXTUREBG = "Levels\\Level 5-1\\L5_BG";

        Texture2D TEXTURE1;
        Texture2D TEXTURE2;
        Texture2D TEXTURE3;

        public Level5B_14(Game1 game, String wName) :
            base(game, wName)
        {
            Length = 1280;
            Height = 720;
            loadedVector = new Vector2(730, 404);

        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 5-B\\L5S14_ConcB");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 5-B\\L5S14_ConcT");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 5-B\\L5S14_Tele");

            Decoration bg1 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg1);
            Decoration bg2 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg2);
            Decoration platforms = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(platforms);

            Entity bl1 = EntityFactory.getInstance().makeWall(new Vector2(0, 0), 820, 90, bg2);
            roomList.Add(bl1);
            Entity bl2 = EntityFactory.getInstance().makeWall(new Vector2(0, 91), 125, 326, bg2);
            roomList.Add(bl2);
            Entity bl3 = EntityFactory.getInstance().makeWall(new Vector2(0, 602), 882, 89, bg1);
            roomList.Add(bl3);
            Entity bl4 = EntityFactory.getInstance().makeWall(new Vector2(663, 253), 160, 87, platforms);
            roomList.Add(bl4);
            Entity bl5 = EntityFactory.getInstance().makeWall(new Vector2(680, 552), 124, 49, platforms);
            roomList.Add(bl5);

            // A 32 by 800 blocking volume at the origin that covers the left edge. Unlike the
            // walls, it is not tied to a decoration.
            Entity bl6 = EntityFactory.getInstance().makeBlockingVolume(Vector2.Zero, 32, 800);
            roomList.Add(bl6);

            // Both branches place the station at the same spot and size and pass the same vector
            // (1222, 1415); only the target room name and its label differ.
            if (game.GameType == GameType.Normal)
            {
                Entity saveRoom1 = EntityFactory.getInstance().makeSaveStation(new Vector2(684, 342), 117, 209, false, "Level_End_N_1", "GAME COMPLETE - Normal Mode", new Vector2(1222, 1415));
                roomList.Add(saveRoom1);
            }
            else
            {
                Entity saveRoom1 = EntityFactory.getInstance().makeSaveStation(new Vector2(684, 342), 117, 209, false, "Level6I_1", "L6: Pre-Mission", new Vector2(1222, 1415));
                roomList.Add(saveRoom1);
            }

            // The single background image is given the value 2, as Level51_1 does for its second
            // one.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));

            base.LoadContent();
        }
    }
}
