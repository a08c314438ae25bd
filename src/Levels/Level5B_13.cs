/*
 * Builds a fixed 1280 by 720 boss room. It loads the room's art and places grey-tinted
 * decorations, then walls that each borrow one of those decorations. It also adds an enemy door, a
 * blocking strip on the left edge, the Nemesis boss and an exit on the right edge, and only then
 * hands over to the base loader.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XBOX_Platforming_Test.fxObjects;

namespace XBOX_Platforming_Test.Levels
{
    /// <summary>
    /// This is the entire L5B-13 room, with the boss xD
    /// LoL! NEMOSYNE IS BACK!... :( )
    /// </summary>
    class Level5B_13 : World
    {
        /// <summary>
        /// This path is looked up through game.TextureDictionary rather than loaded here, as is
        /// TEXTUREDOOR.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 5-1\\L5_BG";

        //Boss Entrance variables
        public static string TEXTUREDOOR = "Sprites\\Bosses\\BDoor";

        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;

        public Level5B_13(Game1 game, string wName)
                : base(game, wName)
        {
            Length = 1280;
            Height = 720;

        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 5-B\\L5S13_ConcB");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 5-B\\L5S13_ConcT");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 5-B\\L5S13_dZone");

            // Each wall below is passed one of these decorations, so every decoration is created
            // and added before the walls that use it.
            Decoration L5S10_DecoGround = EntityFactory.getInstance()
            .makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(L5S10_DecoGround);

            Decoration L5S10_DecoDoor = EntityFactory.getInstance()
            .makeDecoration(game.TextureDictionary.getTexture(TEXTUREDOOR), new Vector2(1174, 402), new Color(128, 128, 128), false);
            roomList.Add(L5S10_DecoDoor);

            // The same door texture is used again at x 67, on the left side, behind the
            // 64-pixel-wide wall placed at x 47.
            Decoration L5S10_DecoDoor2 = EntityFactory.getInstance()
            .makeDecoration(game.TextureDictionary.getTexture(TEXTUREDOOR), new Vector2(67, 402), new Color(128, 128, 128), false);
            roomList.Add(L5S10_DecoDoor2);

            Decoration L5S10_DecoWall = EntityFactory.getInstance()
            .makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(L5S10_DecoWall);


            // Upper up
            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(0, 0), 1280, 56, L5S10_DecoWall));

            // Left Wall!
            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(0, 58), 107, 380, L5S10_DecoWall));

            // Right Wall!
            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(1170, 57), 110, 382, L5S10_DecoWall));

            // Ground
            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(0, 626), 1280, 94, L5S10_DecoGround));


            // Spaceportal Wall :D

            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(47, 394), 64, 233, L5S10_DecoDoor2));


            // The enemy door sits inside the right wall region, which starts at x 1170. It is 173
            // pixels tall, and its top is 8 pixels above the matching door decoration at (1174,
            // 402).
            roomList.Add(EntityFactory.getInstance()
            .makeEnemyDoor(new Vector2(1174, 394), 173, L5S10_DecoDoor));

            //avoids player to start the battle
            roomList.Add(EntityFactory.getInstance()
                .makeBlockingVolume(Vector2.Zero, 32f, 800));

            // x 640 is the horizontal middle of the 1280-wide room.
            roomList.Add(EntityFactory.getInstance()
                .makeBoss_Nemesis(new Vector2(640, 88)));

            // A 32-pixel strip at x 1248 covers the room's last columns from y 439 to 615, just
            // above the ground at 626. It leads to Level5B_14 and places the player at (146, 450).
            roomList.Add(EntityFactory.getInstance()
                .makeRoomChanger(new Vector2(1248, 439), 32, 177, "Level5B_14", new Vector2(146, 450), true));

            // Uses the shared TEXTUREBG path, so this background comes from the dictionary and is
            // not loaded by this room.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));

            // Called last, once roomList holds every entity built here.
            base.LoadContent();
        }
    }
}
