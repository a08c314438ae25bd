/*
 * Builds one 1800 by 1024 room as a World subclass. The constructor fixes the room size.
 * customLoadContent then loads this room's textures and turns them into coloured decorations. It
 * adds walls, two room changers and magnet enemies to roomList, then two background layers, and
 * calls LoadContent last. Walls take decorations made earlier in the same method, so every
 * decoration must exist before the wall that uses it. Which extra enemies appear depends on
 * game.GameType.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    class Level22_9 : World
    {
        /// <summary>
        /// These paths are public and static, unlike the private textures below, so level code can
        /// register them with game.TextureDictionary before this room reads them back by the same
        /// string.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 2-1\\L2_BG";
        public static string TEXTUREMG = "Levels\\Level 2-1\\L2_MG";

private Texture2D TEXTURE5, TEXTURE6, TEXTURE7, TEXTURE8;

/// <summary>
/// These are loaded through game.extraContent rather than worldContent, and Level2I's constructor
/// calls Unload on that manager.
/// </summary>
private Texture2D TEXTURE1, TEXTURE2, TEXTURE3, TEXTURE4, TEXTURE4S;


        public Level22_9(Game1 game, string wName) : base(game, wName) 
        {
            // The right-hand pieces end exactly at this length: the wall at x 1683 is 117 wide and
            // the room changer at x 1768 is 32 wide, and both reach 1800.
            this.Length = 1800;
            this.Height = 1024;
        }

        protected override void customLoadContent()
        {
            
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S9_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S9_ConcB");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S9_ConcT");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S9_Moss");
            

            TEXTURE1 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower1");
            TEXTURE2 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower2");
            TEXTURE3 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Light");
            TEXTURE4 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Wood");
            TEXTURE4S = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_SmallWood");



            // Each decoration gets a texture, a position and a Color. The four wood pieces reuse
            // TEXTURE4 at four positions, and the four flowers alternate between TEXTURE1 and
            // TEXTURE2.
            Decoration tempObject0 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(-0.0f,0.0f), new Color(128, 128, 128), false);
            roomList.Add(tempObject0);
            Decoration tempObject1 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0.0f, 400.0f), new Color(128, 128, 128), false);
            roomList.Add(tempObject1);
            Decoration tempObject2 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0.0f, 0.0f), new Color(128, 128, 128), false);
            roomList.Add(tempObject2);
            Decoration tempObject3 = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(700.0f, 800.0f), new Color(42, 204, 46), false);
            roomList.Add(tempObject3);
            Decoration tempObject4 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(722.0f, 108.0f), new Color(169, 176, 81), false);
            roomList.Add(tempObject4);
            Decoration tempObject5 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(722.0f, 465.0f), new Color(169, 176, 81), false);
            roomList.Add(tempObject5);
            Decoration tempObject6 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(67.0f, 793.0f), new Color(169, 176, 81), false);
            roomList.Add(tempObject6);
            Decoration tempObject7 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(1464.0f, 793.0f), new Color(169, 176, 81), false);
            roomList.Add(tempObject7);
            Decoration tempObject8 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(722.0f, 56.0f), new Color(187, 79, 78), false);
            roomList.Add(tempObject8);
            Decoration tempObject9 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(725.0f, 423.0f), new Color(227, 153, 33), false);
            roomList.Add(tempObject9);
            Decoration tempObject10 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(72.0f, 743.0f), new Color(205, 200, 51), false);
            roomList.Add(tempObject10);
            Decoration tempObject11 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(1466.0f, 752.0f), new Color(227, 153, 33), false);
            roomList.Add(tempObject11);

            // Each wall is handed one of the decorations built above. tempObject2 goes with the
            // ceiling and pillars, the four flower decorations go with the plank ledges, moss goes
            // with the strip at y 904, and tempObject1 goes with the lower stonework.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0.0f, 0.0f), 126.0f, 219.0f, tempObject2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(130.0f, 0.0f), 1671.0f, 33.0f, tempObject2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1683.0f, 34.0f), 117.0f, 181.0f, tempObject2));
            // The pillars at x 657 and 1001 are 58 wide and 596 tall. Together with the bar at y
            // 580 they enclose the middle shaft: the bar starts at 716 (657 + 58 + 1) and its
            // width of 284 ends it at 1000.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(657.0f, 34.0f), 58.0f, 596.0f, tempObject2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1001.0f, 34.0f), 58.0f, 596.0f, tempObject2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(716.0f, 580.0f), 284.0f, 50.0f, tempObject2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(716.0f, 125.0f), 220.0f, 58.0f, tempObject8));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(716.0f, 482.0f), 220.0f, 58.0f, tempObject9));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(61.0f, 810.0f), 220.0f, 58.0f, tempObject10));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1458.0f, 810.0f), 220.0f, 58.0f, tempObject11));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(775.0f, 904.0f), 176.0f, 18.0f, tempObject3));
            // The lower stonework steps upward to the right. It rises from the block at x 1245 to
            // the one at 1316, then to the shelf at x 1394, whose width of 406 reaches 1800.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0.0f, 483.0f), 403.0f, 125.0f, tempObject1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(346.0f, 609.0f), 57.0f, 363.0f, tempObject1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(406.0f, 905.0f), 919.0f, 75.0f, tempObject1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1245.0f, 765.0f), 80.0f, 139.0f, tempObject1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1316.0f, 624.0f), 96.0f, 140.0f, tempObject1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1394.0f, 492.0f), 406.0f, 131.0f, tempObject1));

            // There are exits 32 wide on both side edges. The left one spans y 220 to 484, between
            // the corner block ending at 219 and the ledge starting at 483, and names Level22_8
            // with (1450, 221). The right one names Level22_10 with (67, 303).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0.0f, 220.0f), 32.0f, 264.0f, "Level22_8", new Vector2(1450.0f, 221.0f), true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1768.0f, 215.0f), 32.0f, 277.0f, "Level22_10", new Vector2(67.0f, 303.0f), true));
            // These two magnets are added in every game type. The branches below add more only for
            // Normal and White, so any other GameType gets just these two.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(840.0f, 45.0f), EnemyColour.Red, EnemyType.Normal, null));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(280.0f, 734.0f), EnemyColour.Yellow, EnemyType.Normal, null));

            if(game.GameType == GameType.Normal)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(860.0f, 381.0f), EnemyColour.Red, EnemyType.Normal, null));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(1470.0f, 734.0f), EnemyColour.Yellow, EnemyType.Normal, null));
            }
            else if (game.GameType == GameType.White)
            {
                // Compared with Normal, White swaps the colours of the magnets at (860, 381) and
                // (1470, 734) and adds two Blue magnets at y 820.
                roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(860.0f, 381.0f), EnemyColour.Yellow, EnemyType.Normal, null));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(1470.0f, 734.0f), EnemyColour.Red, EnemyType.Normal, null));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(752.0f, 820.0f), EnemyColour.Blue, EnemyType.Normal, null));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(927.0f, 820.0f), EnemyColour.Blue, EnemyType.Normal, null));
            }


            // Both layers are shifted up by 64 and come from the shared texture dictionary through
            // the static paths, not from this room's content managers.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0.0f, 0.0f - 64.0f), game.TextureDictionary.getTexture(Level22_9.TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0.0f, 0.0f - 64.0f), game.TextureDictionary.getTexture(Level22_9.TEXTUREMG), 2));

            // This runs only after roomList and Backgrounds hold everything added above.
            LoadContent();
        }




    }
}
