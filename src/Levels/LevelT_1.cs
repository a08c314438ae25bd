/*
 * Sets up a 1280 by 720 test room: three tinted decorations each with a wall, a blocking volume on
 * the left edge, one conversation trigger, a cannon enemy and a room changer to LevelT_2. It then
 * adds a background image and calls base.LoadContent.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;


namespace XBOX_Platforming_Test.Levels
{
    public class LevelT_1 : World
    {
        public static string T_BG = "TL_BG";
        public static string T_TEX1 = "TL_Deco1";
        public static string T_TEX2 = "TL_Deco2";
        public static string T_TEX3 = "TL_Deco3";

        public LevelT_1(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;

            loadedVector = new Vector2(128, 128);
        }

        protected override void customLoadContent()
        {
            // Each decoration sits slightly above and left of its matching wall. For example,
            // testWall is at y 592 and the wall under it at y 608, 16 pixels lower.
            Decoration testWall = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(T_TEX3), new Vector2(32, 592), new Color(155, 184, 174),true);
            roomList.Add(testWall);

            Decoration testWall2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(T_TEX2), new Vector2(704, 554), new Color(113, 170, 95),true);
            roomList.Add(testWall2);

            Decoration testWall3 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(T_TEX1), new Vector2(848, 336), new Color(113, 170, 95),true);
            roomList.Add(testWall3);

            // The floor wall starts at x 32, where bvWall (x 0 to 32, full 720 height) ends. Its
            // bottom at 608 + 112 = 720 matches Height.
            Wall wall = EntityFactory.getInstance().makeWall(new Vector2(32, 608), 720, 112, testWall);
            roomList.Add(wall);

            Wall wall2 = EntityFactory.getInstance().makeWall(new Vector2(720, 576), 512, 32, testWall2);
            roomList.Add(wall2);

            Wall wall3 = EntityFactory.getInstance().makeWall(new Vector2(880, 352), 224, 32, testWall3);
            roomList.Add(wall3);

            BlockingVolume bvWall = EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 0), 32, 720);
            roomList.Add(bvWall);

            ConvoTest tsTest3 = EntityFactory.getInstance().makeConvoTest(new Vector2(500, 400), 96, 160, "I1IL001", false);
            roomList.Add(tsTest3);

            // Placed at x 1280, exactly at Length, covering y 352 to 608. It names LevelT_2 and
            // the point (32, 400) there.
            RoomChanger rcTEST = EntityFactory.getInstance().makeRoomChanger(new Vector2(1280, 352), 64, 256, "LevelT_2", new Vector2(32, 400), true);
            roomList.Add(rcTEST);

            Enemies.E_CannonR enemyHORIZ = EntityFactory.getInstance().makeEnemy_CannonR(new Vector2(320, 160), EnemyColour.Yellow, EnemyType.Normal);
            roomList.Add(enemyHORIZ);



            // Backgrounds is filled separately from roomList, and before base.LoadContent runs.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(T_BG), 2));

            base.LoadContent();
        }

    }
}
