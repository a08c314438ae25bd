/*
 * Builds one 1536 by 848 room out of four full-room texture layers loaded through
 * game.worldContent. Walls and a slope each take one of those layers as their colour source, and
 * two room changers sit at the left and right edges. One enemy is chosen by game type, and two
 * background images come from the shared texture dictionary. The constructor only sets the size;
 * everything else is built in customLoadContent, which calls base.LoadContent last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level34_12 : World
    {
        /// <summary>
        /// These public static paths are not loaded here; they are fetched below through
        /// game.TextureDictionary.getTexture, so they must already be registered there.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 2-1\\L2_BG";
        public static string TEXTUREMG = "Levels\\Level 2-1\\L2_MG";
        Texture2D TEXTURE5;
        Texture2D TEXTURE6;
        Texture2D TEXTURE7;
        Texture2D TEXTURE8;

        public Level34_12(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1536;
            Height = 848;
        }

        protected override void customLoadContent()
        {
            //Texture loading specific to the level.
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S12_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S12_Grass");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S12_RocksB");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S12_RocksT");
            
            Decoration BG = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(BG);

            Decoration FG = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(FG);

            Decoration FG2 = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(FG2);

            Decoration FG3 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(113, 187, 71), true);
            roomList.Add(FG3);

            // Each wall takes a position, width, height and the decoration it belongs to; the
            // floor at x 277 is 641 wide and ends at x 918, overlapping the slope that starts at x
            // 893 and ends at x 1165, just past the right floor's start at 1161.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 276, 156, FG2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 624), 276, 73, FG));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(277, 682), 641, 66, FG3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1161, 523), 375, 66, FG3));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(893, 523), 272, 162, true, FG3));
           


            //ROOM CHANGERS
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 155), 32, 469, "Level34_11", new Vector2(2478, 476), true));
            // Unlike the left changer, this one passes an extra level-name string before the
            // target room; spawn positions are in the target room's coordinates.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1505, 0), 32, 522, "L3: Prometheus", "Level3B_13", new Vector2(178, 479), true));
            // Only one enemy is placed: a Hopper at x 1346 for the White game type, otherwise a
            // Jumper at x 1200, both at y 456.
            if (game.GameType == GameType.White)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1346, 456), EnemyColour.Blue, EnemyType.Normal, null));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Jumper(new Vector2(1200, 456), EnemyColour.Blue, EnemyType.Normal, null));
            }
            // Both layers sit 256 pixels above the room origin and differ only in texture and the
            // trailing integer.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -256), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -256), game.TextureDictionary.getTexture(TEXTUREMG), 2));
            base.LoadContent();
        }
    }
}
