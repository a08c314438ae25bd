/*
 * Builds a 2560 by 1280 cave room. customLoadContent loads seven room textures from
 * game.worldContent and adds matching decorations, then walls, each tied to one of those
 * decorations. Next come a blocking strip and two room changers on the side edges, two enemies
 * chosen by game mode and two background copies, before base.LoadContent is called. The
 * constructor sets no loadedVector.
 */
using Microsoft.Xna.Framework;
using XBOX_Platforming_Test.Levels;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level34_11 : World
    {
        public static string TEXTUREBG = "Levels\\Level 3-1\\L3_BG";

        /// <summary>
        /// Filled by customLoadContent. TEXTURE6 is the moss layer, the only one drawn with the
        /// green tint (42, 204, 46).
        /// </summary>
        Texture2D TEXTURE5;
        Texture2D TEXTURE6;
        Texture2D TEXTURE7;
        Texture2D TEXTURE8;
        Texture2D TEXTURE9;
        Texture2D TEXTURE10;
        Texture2D TEXTURE11;
        public Level34_11(Game1 game, string wName)
            : base(game, wName)
        {
            // Twice 1280 wide; the right-edge room changer at x 2528 with width 32 ends exactly at
            // 2560.
            Length = 2560;
            Height = 1280;
        }

        protected override void customLoadContent()
        {
                TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S11_BG");
                TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S11_Moss");
                TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S11_RocksL");
                TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S11_RocksLM");
                TEXTURE9 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S11_RocksRB");
                TEXTURE10 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S11_RocksRM");
                TEXTURE11 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S11_RocksRT");

            //create textures and objects
            Decoration bg = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(bg);
            Decoration bLeft = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(bLeft);
            Decoration bLeftM = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(bLeftM);
            Decoration bRightB = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(bRightB);
            Decoration bRightM = EntityFactory.getInstance().makeDecoration(TEXTURE10, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(bRightM);
            Decoration bRightT = EntityFactory.getInstance().makeDecoration(TEXTURE11, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(bRightT);
            Decoration bG = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(42, 204, 46), false);
            this.roomList.Add(bG);
            
            //walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(738, 877), 298, 55, bG));

            // Left ground block, running from y 973 down to the room's bottom at 1280 (973 + 307).
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 973), 429, 307, bLeft));

            // Sits directly under the moss wall: 877 + 55 = 932. Together the two walls form one
            // solid block from y 877 to 1063 over roughly x 739 to 1035.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(739, 932), 296, 131, bLeftM));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1333, 746), 481, 188, bRightM));

            // The right walls leave a gap from y 157 to 626: bRightT covers y 0 to 156 and bRightB
            // starts at 627. The right room changer fills this opening.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2118, 627), 442, 653, bRightB));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2125, 0), 435, 156, bRightT));
            //blocking volumes
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 0), 32, 506));
            
            //roomchangers
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 508), 32, 465, "Level34_10", new Vector2(1460, 447), true));
            // Fills the right-side gap and sends the player to Level34_12 at (60, 474). The left
            // changer before it covers y 508 to 973, meeting the left ground wall. The blocking
            // volume above it covers y 0 to 506 on that edge, and the left changer leads to
            // Level34_10 at (1460, 447).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(2528, 157), 32, 469, "Level34_12", new Vector2(60, 474), true));

            
            //ENEMIES
            if (game.GameType == GameType.White)
            {
                // The enemy set depends on game.GameType. White gets two melee enemies, and any
                // other mode gets two flyers at different positions.
                roomList.Add(EntityFactory.getInstance().makeEnemy_Melee(new Vector2(1766, 607), EnemyColour.Red, EnemyType.Normal, null));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Melee(new Vector2(1000, 737), EnemyColour.Yellow, EnemyType.Normal, null));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(776, 423), EnemyColour.Red, EnemyType.Normal));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(1960, 507), EnemyColour.Yellow, EnemyType.Normal));
            }

            //Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 320), game.TextureDictionary.getTexture(Level34_11.TEXTUREBG), 2));
            // Second background copy, offset 640 to the right at the same y of 320.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(640, 320), game.TextureDictionary.getTexture(Level34_11.TEXTUREBG), 2));

            base.LoadContent();
        }
    }
}
