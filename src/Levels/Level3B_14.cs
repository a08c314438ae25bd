/*
 * Builds a fixed 1280 by 720 room and then hands over to base.LoadContent. It first creates seven
 * decorations, then the walls, the enemy door, the Prometheus boss and the room changer. The
 * decorations have to exist first because the walls and the door take them as arguments. Every
 * texture is fetched through game.TextureDictionary using the static path fields.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace XBOX_Platforming_Test.Levels
{
    class Level3B_14 : World
    {
        public static string TEXTURE1 = @"Levels\Level 3-B\L3S14_BG";
        public static string TEXTURE2 = @"Levels\Level 3-B\L3S14_Floor";
        public static string TEXTURE3 = @"Levels\Level 3-B\L3S14_Left";
        public static string TEXTURE4 = @"Levels\Level 3-B\L3S14_Right";
        public static string TEXTURE5 = @"Levels\Level 3-B\L3S14_Top";
        public static string TEXTUREDOOR = @"Sprites\Bosses\BDoor";

        public Level3B_14(Game1 game, string wName)
            : base(game, wName)
        {
            this.Length = 1280;
            this.Height = 720;
        }

        protected override void customLoadContent()
        {
            Decoration World1_0 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE1), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(World1_0);
            Decoration World1_1 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE2), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(World1_1);
            Decoration World1_2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREDOOR), new Vector2(1170, 376), new Color(128, 128, 128), false);
            this.roomList.Add(World1_2);
            Decoration World1_3 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREDOOR), new Vector2(66, 376), new Color(128, 128, 128), false);
            this.roomList.Add(World1_3);
            Decoration World1_FG1 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), true);
            this.roomList.Add(World1_FG1);
            Decoration World1_FG2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(World1_FG2);
            Decoration World1_FG3 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(World1_FG3);

            // 57 * 2 = 114 wide and 84 * 5 + 17 = 437 tall, paired with World1_FG1, the only
            // decoration created with its last argument true.
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 57 * 2, 84 * 5 + 17, World1_FG1)); //Left
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(118, 0), 1047, 83, World1_FG3)); //Top
            // Starts at x 1167 and is 114 wide, so it reaches x 1281; the top wall (118 + 1047 =
            // 1165) ends just short of it.
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1167, 0), 57 * 2, 84 * 5 + 17, World1_FG2)); //Right
            // Spans the full 1280 width from y 609 and is 111 tall, so it ends exactly at the room
            // height of 720.
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 609), 640 * 2, 111, World1_1)); //Ground
            // 188 * 2 = 376 matches the y of World1_3, the door decoration at (66, 376) that this
            // 44-wide, 233-tall wall is paired with.
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(64, 188 * 2), 22 * 2, 233, World1_3));

            // Uses the same (1170, 376) position as the World1_2 door decoration it is given.
            this.roomList.Add(EntityFactory.getInstance().makeEnemyDoor(new Vector2(1170, 376), 102 * 2, World1_2));
            this.roomList.Add(EntityFactory.getInstance().makeBoss_Prometheus(new Vector2(1035, 250 * 2)));
            // At x 1248 and 32 wide it ends at the right edge, x 1280, and sends the player to
            // Level3B_15 at (128, 478).
            this.roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 219 * 2), 32, 85 * 2, @"Level3B_15", new Vector2(128, 478), true));

            base.LoadContent();
        }
    }
}
