/*
 * Builds the 1536 by 1536 room Level62_4. customLoadContent clears game.Overlay, then adds three
 * decorations and the walls tied to them. It also places a blocking volume, a single exit to
 * Level62_5 and three thwomp enemies hanging from the ceiling. Unlike the other rooms here, it
 * adds no BackgroundImage. base.LoadContent runs after everything is in roomList.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace XBOX_Platforming_Test.Levels
{
    public class Level62_4 : World
    {

        public static string TEXTUREBG = "Levels\\Level 6-1\\L6_BG";
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;

        public Level62_4(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1536;
            Height = 1536;
            // Set in the constructor, before content is loaded; the shown code does not read it.
            loadedVector = new Vector2(1450, 335);
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S4_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S4_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S4_Ground");

            // Cleared on every load of this room, before any entity is made.
            game.Overlay = null;

            //Create the decorations
            Decoration BG = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(BG);
            Decoration conc = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(conc);
            Decoration ground = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(ground);

            //Create the walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 415, 206, conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 416, 0), 345, 23, conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 416 + 347, 0), 773, 159, conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 416 + 347, 0 + 160 + 1), 361, 376, conc));
            // These two blocks hang down to the same bottom edge: 538 + 569 = 1107 and 859 + 248 =
            // 1107.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 416 + 160 + 347, 0 + 161 + 377), 201, 413 + 156, conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 416 + 160 + 347 - 157, 0 + 161 + 377 + 569 - 248), 155, 248, conc));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0 + 587), 411, 187, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0 + 776), 263, 314, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0 + 1093), 411, 443, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 412, 0 + 1366), 892, 170, ground));
            // Right wall, x 1306..1536, from y 485 to the floor at 1536.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 414 + 892, 0 + 161 + 324), 230, 1051, ground));
            // Fills the right edge x 1504..1536 between the ceiling bottom (y 159) and the top of
            // the right wall (y 485).
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(1504, 161), 32, 322));

            // Exit covers x 0..32 and y 207..585, ending just above the ground block at 587; it
            // leads to Level62_5 with the point (1920, 519).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0 + 16 + 191), 32, 163 + 128 + 64 + 16 + 8, "Level62_5", new Vector2(64 + 1856, 127 + 128 + 64 + 256 - 56), true));

            // Thwomps sit at y 27 and x 649, 536 and 422, all under the 23-tall ceiling strip at x
            // 416..761.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(0 + 32 + 580 + 16 + 21, 176 - 128 - 21), EnemyColour.Black, EnemyType.Black, null));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(0 + 32 + 467 + 16 + 21, 176 - 128 - 21), EnemyColour.Black, EnemyType.Black, null));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(0 + 32 + 353 + 16 + 21, 176 - 128 - 21), EnemyColour.Black, EnemyType.Black, null));

            //Run engine preperations
            base.LoadContent();
        }
    }
}
