/*
 * Builds one 1472 by 1920 room: four full-size decorations fetched from game.TextureDictionary by
 * their public path strings, then walls, sloped floors and a room changer to Level_End_N_2. The
 * constructor clears Game1.Player.Right and sets loadedVector before any content is loaded.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace XBOX_Platforming_Test.Levels
{
    //Intermission I's second half, the temple
    class Level_End_N_1 : World
    {
        public static string TEXTURE3 = "Levels\\Intermission\\II_BG";
        public static string TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static string TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static string TEXTURE6 = "Levels\\Intermission\\II_Walls";

        public Level_End_N_1(Game1 game, string wName)
            : base(game, wName)
        {
            // The outer walls match these bounds: the top wall is 1472 wide, the right ground ends
            // at 1389 + 83 = 1472, and the bottom left ground ends at 1834 + 86 = 1920.
            Length = 1472;
            Height = 1920;

            Game1.Player.Right = false;
            loadedVector = new Vector2(1030, 1514);
        }

        /// <summary>
        /// Where the ground and teleporter are loaded.
        /// </summary>
        protected override void customLoadContent()
        {

            Decoration BG = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(BG);
            Decoration Wal = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Wal);
            Decoration Tel = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Tel);
            // Only FG passes true as the last argument; the other three decorations pass false.
            Decoration FG = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(FG);
            
            // Every wall in this group is paired with the Wal decoration; only the two teleporter
            // walls below use Tel.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1472, 395, Wal));     //Upper Left Ground
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1389, 394), 83, 1441, Wal));  //Right Ground
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 394), 94, 64, Wal));     //Left Step
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(153, 707), 425, 40, Wal));    //Left step roof
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 395), 153, 956, Wal));     //Far Left Ground
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1351), 225, 260, Wal));    //Lower Left ground
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 1669), 789, 165, Wal));  //Lower right ground
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1834), 614, 86, Wal));     //Bottom left ground
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1551), 90, 60, Wal));    //Teleporter pit left back
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1513), 256, 38, Wal));   //Teleporter pit left top
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(707, 901), 683, 193, Wal));   //Forced drop ground
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 1158), 94, 96, Wal));    //Lower left step
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 998), 116, 159, Wal));   //Lower step left edge
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(315, 1156), 299, 39, Wal));   //Lower left step roof
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0, 0, Wal));           //Titler to force level cleaning.

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1103, 1103), 248, 87, Tel));  //Teleporter ground
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1151, 1574), 161, 95, Tel));  //Teleporter pit

            // The boolean follows the trailing comments: slopes marked left pass true and slopes
            // marked right pass false.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(422, 1669), 174, 168, true, Wal));     //Lower slope left
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(222, 1351), 155, 165, false, Wal));    //Lower slope right
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(450, 998), 145, 162, true, Wal));      //Step slope left
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1074, 1574), 80, 100, true, Tel));     //Teleporter pit slope left
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1309, 1572), 66, 100, false, Tel));    //Teleporter pit slope right

            // The changer fills the left edge from y 1613 to 1834, in the gap between the lower
            // left ground, which ends at 1351 + 260 = 1611, and the top of the bottom left ground,
            // and it leads to Level_End_N_2 at (3342, 1084).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 1613), 32, 221, "Level_End_N_2", new Vector2(3342, 1084), true));

            base.LoadContent();
        }

    }
}
