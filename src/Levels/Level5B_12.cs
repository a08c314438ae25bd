/*
 * Builds a 1280x720 save room. It has a ceiling, floor and right wall, a two-piece platform
 * framing a save station, a left blocking volume, and one exit on the right over a single
 * background image. Decorations are created first so each wall can be tied to one.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Levels
{
    class Level5B_12 : World
    {
        // Texture file names.
        public static string TEXTUREBG = @"Levels\Level 5-1\L5_BG";

        // Associated textures for this level.
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2; //Top
        private Texture2D TEXTURE3; //Tele

        public Level5B_12(Game1 game, String wName) : base(game, wName)
        {
            this.Length = 1280;
            this.Height = 720;
            // loadedVector (604, 411) lies inside the save station's box, which spans x 564-677
            // and y 352-560.
            loadedVector = new Vector2(604, 411);
        }

        protected override void customLoadContent()
        {

            /*
             * Level content.
             */

            // Backgrounds.
            TEXTURE1 = game.worldContent.Load<Texture2D>(@"Levels\Level 5-B\L5S12_ConcB");
            TEXTURE2 = game.worldContent.Load<Texture2D>(@"Levels\Level 5-B\L5S12_ConcT");
            TEXTURE3 = game.worldContent.Load<Texture2D>(@"Levels\Level 5-B\L5S12_Tele");

            Decoration tele = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(tele);
            Decoration bgU = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bgU);
            Decoration wD = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(wD);

            // The ceiling covers y 0-96, and the right wall hangs from y 97 to 422. This leaves an
            // opening down to the floor at 602, where the exit fills x 1248-1280 from y 423 to 591
            // and targets Level5B_13 at (138, 475).
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1280, 96, wD));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1117, 97), 163, 325, wD));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 602), 1280, 95, bgU));

            // The two tele pieces bracket the save station. The upper one ends at y 351, just
            // above the station's top at 352; the lower one starts at 562, just below its bottom
            // at 560.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(531, 295), 179, 56, tele));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(555, 562), 127, 37, tele));

            // Blocking on left
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(Vector2.Zero, 32, 800));

            // Save station.
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(564, 352), 113, 208, true, null, null,
                Vector2.Zero));

            // Level transition.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 423), 32, 168,
                "Level5B_13", new Vector2(138, 475), true));


            /*
             * Background Images.
             */
            Backgrounds.Add(new BackgroundImage(this.game,
                new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));
            base.LoadContent();
        }
    }
}
