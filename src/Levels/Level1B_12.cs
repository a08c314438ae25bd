/*
 * Builds a one-screen room by sizing the world to 1280 by 720, then filling roomList in
 * customLoadContent. It adds layered decorations first, then collision walls that each take a
 * decoration, a left-edge blocking volume, a save station and an exit to Level1B_13.
 * base.LoadContent is called only after the list is complete.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Levels
{
    class Level1B_12 : World
    {
        /// <summary>
        /// These paths are keys for game.TextureDictionary.getTexture; customLoadContent looks each
        /// one up rather than loading it from a content manager.
        /// </summary>
        public static string TEXTURE0 = "Levels\\ALL_Teleporter";
        public static string TEXTURE1 = "Levels\\Level 1-B\\L1S12_BG";
        public static string TEXTURE2 = "Levels\\Level 1-B\\L1S12_Bricks";
        public static string TEXTURE3 = "Levels\\Level 1-B\\L1S12_Ground";

        public Level1B_12(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;
            loadedVector = new Vector2(633, 365);
        }

        protected override void customLoadContent()
        {
            //background
            Decoration decoration = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE1), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(decoration);
            Decoration bricks = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE2), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bricks);
            Decoration ground = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(ground);
            // Reusing the decoration variable matters here: the two walls added further down
            // receive the TEXTURE0 decoration, not the background.
            decoration = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE0), new Vector2(527, 128), new Color(128, 128, 128), true);
            roomList.Add(decoration);

            //collision
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 196, 332, bricks));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(197, 0), 1083, 120, bricks));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1086, 121), 194, 211, bricks));
            // The floor spans the full room: x 0 plus 1280, and y 563 plus 157 reaches the 720
            // height.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 563), 1280, 157, ground));


            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(568, 209), 151, 90, decoration));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(583, 517), 126, 45, decoration));

            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(Vector2.Zero, 32, 720));

            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(589, 300), 115, 216, true));
            // The exit sits on the right edge (1248 + 32 = 1280) and runs from y 334 to 563. That
            // fills the gap between the wall ending at 121 + 211 = 332 and the floor.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 334), 32, 229, "Level1B_13", new Vector2(151, 481), true));

            base.LoadContent();
        }
    }
}
