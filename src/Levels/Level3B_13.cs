/*
 * Builds one 1280x720 room of Level 3-B: a teleporter chamber with a save station and an exit on
 * the right to Level3B_14. Art is fetched by path string from game.TextureDictionary. Walls are
 * tied to the decoration they sit on, and base.LoadContent runs once the room list is full.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
#endregion

namespace XBOX_Platforming_Test.Levels
{
    class Level3B_13 : World
    {

        public static String TEXTURE0 = "Levels\\ALL_Teleporter";
        public static String TEXTURE1 = "Levels\\Level 3-B\\L3S13_BG";
        public static String TEXTURE2 = "Levels\\Level 3-B\\L3S13_Grass";
        public static String TEXTURE3 = "Levels\\Level 3-B\\L3S13_Rocks";



        public Level3B_13(Game1 game, String wName)
            : base(game,wName)
        {
            Length = 1280;
            Height = 720;
            // The spawn point used when this room is loaded directly; the game-over Continue
            // places the player here.
            loadedVector = new Vector2(630, 426);
        }

        protected override void customLoadContent()
        {
            Decoration dec = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE1), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(dec);

            // The teleporter art; both middle walls below are tied to it.
            Decoration tele = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE0), new Vector2(527, 190), new Color(128, 128, 128), true);
            roomList.Add(tele);

            // The grass is tinted green instead of the neutral 128 grey used by the other layers.
            Decoration ground = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE2), new Vector2(0, 0), new Color(113,187,71), true);
            roomList.Add(ground);

            Decoration fg = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(fg);


            //Left Side
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 633), 1280, 87, ground));

            //Right Side
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1107, 571), 174, 61, fg));

            // Upper right block spanning y 0–104, above the exit.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1105, 0), 175, 104, fg));

            //Middle Stuff
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(583, 576), 128, 56, tele));

            // A ledge in the teleporter art above the save station.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(571, 277), 151, 85, tele));


            // Closes the left edge with a 32-pixel-wide volume over the full height.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(Vector2.Zero, 32, 720));

            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(588, 364), 117, 210, true, null, null, Vector2.Zero));

            // The exit spans y 106–569, the gap between the upper right block and the lower one
            // starting at 571. It leads to Level3B_14 at (127, 456).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 106), 32, 463, "Level3B_14", new Vector2(127, 456), true));

            // Both background layers start 256 pixels above the room top and use Level 2-1 art; 3
            // and 2 are their last constructor argument.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0 - 256), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0 - 256), game.TextureDictionary.getTexture(TEXTUREMG), 2));

            base.LoadContent();
        }

        /// <summary>
        /// Static fields are initialised before any instance exists, so these paths are set even
        /// though they are declared after the method that reads them.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 2-1\\L2_BG";
        public static string TEXTUREMG = "Levels\\Level 2-1\\L2_MG";
    }
}
