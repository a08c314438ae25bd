/*
 * Assembles an 1800 by 1024 room in customLoadContent from three texture sources: static paths
 * looked up in game.TextureDictionary, room art loaded from game.worldContent, and shared Level
 * 2-1 pieces loaded from game.extraContent. Decorations go into roomList first, followed by walls
 * and pass-through platforms that each take the decoration they overlay, a password door, two room
 * changers and enemies. game.GameType selects tints, door colours and the enemy set.
 * base.LoadContent runs last, after roomList and Backgrounds are filled.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Levels
{
    class Level21_5 : World
    {
        public static string TEXTUREBG = "Levels\\Level 2-1\\L2_BG";
        public static string TEXTUREMG = "Levels\\Level 2-1\\L2_MG";
        public static string TEXTUREPS = "Levels\\Level 2-1\\L2_PDoorSlot";
        public static string TEXTUREPD = "Levels\\Level 2-1\\L2_PDoor";
        /// <summary>
        /// TEXTURE9 to TEXTURE14 are the paths Level21.loadTextures registers, which is what lets
        /// getTexture find them below.
        /// </summary>
        public static string TEXTURE9 = "Levels\\Level 2-1\\L2S5_GrassB";
        public static string TEXTURE10 = "Levels\\Level 2-1\\L2S5_GrassBM";
        public static string TEXTURE11 = "Levels\\Level 2-1\\L2S5_GrassM";
        public static string TEXTURE12 = "Levels\\Level 2-1\\L2S5_GrassT";
        public static string TEXTURE13 = "Levels\\Level 2-1\\L2S5_GrassTM";
        public static string TEXTURE14 = "Levels\\Level 2-1\\L2S5_PassDoorBG";
        /// <summary>
        /// These fields are filled in customLoadContent, not in the constructor, so they stay null
        /// until the room loads.
        /// </summary>
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE4S;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE8;
        private Texture2D TEXTURE15;

        public Level21_5(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1800;
            Height = 1024; 
        }

        protected override void customLoadContent()
        {
            // The overlay is cleared before anything else is built for this room.
            game.Overlay = null;

            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S5_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S5_ConcLB");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S5_ConcLT");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S5_ConcR");
            TEXTURE15 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S5_PassDoorBGW");

            TEXTURE1 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower1");
            TEXTURE2 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower2");
            TEXTURE3 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Light");
            TEXTURE4 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Wood");
            TEXTURE4S = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_SmallWood");

            // The results are discarded. The ContentManager keeps these Level 2-2 assets cached by
            // name, so a later Load of the same paths from extraContent returns the already loaded
            // textures.
            game.extraContent.Load<Texture2D>("Levels\\Level 2-2\\L2S7_ConcM");
            game.extraContent.Load<Texture2D>("Levels\\Level 2-2\\L2S7_ConcT");

            //background
            Decoration decoration = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128,128,128),false);
            roomList.Add(decoration);

            //foreground
            Decoration leftBottom = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128,128,128),false);
            roomList.Add(leftBottom);
            Decoration leftTop = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128,128,128), false);
            roomList.Add(leftTop);

            //right
            Decoration right = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(1500, 0), new Color(128,128,128), false);
            roomList.Add(right);
            // Normal mode takes the pass door background from the dictionary at the standard 128
            // tint. Every other mode uses the worldContent variant, drawn brighter at 200.
            // Reassigning decoration is harmless because the background was already added.
            if (game.GameType == GameType.Normal)
            {
                decoration = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level21_5.TEXTURE14), new Vector2(1500, 0), new Color(128,128,128), false);
            }
            else
            {
                decoration = EntityFactory.getInstance().makeDecoration(TEXTURE15, new Vector2(1500, 0), new Color(200,200,200), false);
            }
            roomList.Add(decoration);

            //grass
            Decoration grassBottom = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE9), new Vector2(0, 800), new Color(113,187,71), true);
            roomList.Add(grassBottom);
            Decoration grassBottomMiddle = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE10), new Vector2(1100, 700), new Color(113,187,71) , false);
            roomList.Add(grassBottomMiddle);
            Decoration grassMiddle = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE11), new Vector2(800, 600), new Color(113,187,71), false);
            roomList.Add(grassMiddle);
            Decoration grassTop = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE12), new Vector2(700, 300), new Color(113,187,71), false);
            roomList.Add(grassTop);
            Decoration grassTopMiddle = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE13), new Vector2(500, 400), new Color(113,187,71), false);
            roomList.Add(grassTopMiddle);

            //flowers
            Decoration upperFlower = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(888, 295), new Color(187, 79, 78), true);
            roomList.Add(upperFlower);
            Decoration lowerFlower = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(121, 881), new Color(187, 79, 78), true);
            roomList.Add(lowerFlower);

            //walls
            Decoration slotWall = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPS), new Vector2(1597, 113), new Color(128,128,128), false);
            roomList.Add(slotWall);
            Decoration topWall;
            Decoration bottomWall;

            // This tests Normal, while the door below tests White. A mode that is neither gets
            // these non-Normal wall tints but the Normal-branch door colours.
            if (game.GameType == GameType.Normal)
            {      
                topWall = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPS), new Vector2(1597, 457), new Color(128,128,128), false);
                bottomWall = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPS), new Vector2(1597, 559), new Color(128,128,128), false);
            }
            else
            {
                topWall = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPS), new Vector2(1597, 457), new Color(82,95,193), false);
                bottomWall = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPS), new Vector2(1597, 559), new Color(113,170,95), false);
            }

            roomList.Add(topWall);
            roomList.Add(bottomWall);

            //collision for walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1597, 113), 78, 68, slotWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1597, 457), 78, 68, topWall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1597, 559), 78, 68, bottomWall));

            // The left side leaves a gap from y 111 (where this wall ends) to 443 (where the
            // bottom wall starts). The Level21_4 changer at y 111 with height 332 fills exactly
            // that span.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 151, 111, leftTop));
            // The right wall runs from x 1611 to 1800 and down to y 669, where the Level21_6
            // changer starts. That changer ends at 669 + 251 = 920, the top of the floor walls.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1611, 0), 189, 669, right));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 443), 151, 514, leftBottom));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(152, 601), 235, 41, leftBottom));
            // The floor is split at x 366: 153 + 213 = 366, and 366 + 1434 = 1800, the room width.
            // Both parts sit at y 920 and are 39 tall.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(153, 920), 213, 39, lowerFlower));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(366, 920), 1434, 39, grassBottom));

            if (game.GameType == GameType.White)
            {
                // The door at x 1561 spans y 675 to 902 (675 + 227). It takes the three wall
                // decorations, each paired with a colour, and 425 as its last argument.
                roomList.Add(EntityFactory.getInstance().makeVPasswordDoor(new Vector2(1561, 675), 48, 227, slotWall, new Color(235,235,235), topWall, new Color(128,128,128), bottomWall, new Color(128,128,128), 425));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeVPasswordDoor(new Vector2(1561, 675), 48, 227, slotWall, new Color(255,246,0), topWall, new Color(227, 44, 44), bottomWall, new Color(255,246,0), 425));
            }

            //platforms
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(1202, 775), 236, 34, grassBottomMiddle));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(899, 634), 236, 34, grassMiddle));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(593, 484), 236, 34, grassTopMiddle));
            // These three form one ledge at y 342 from x 803 to 1479 (803 + 103 = 906, 906 + 223 =
            // 1129, 1129 + 350 = 1479). It is split so each part takes the decoration it overlays.
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(803, 342), 103, 34, grassTop));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(906, 342), 223, 34, upperFlower));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(1129, 342), 350, 34, grassTop));


            //room changers
            //to level 4
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0,111), 32, 332, "Level21_4", new Vector2(1716,290), true));

            //to level 6
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1768, 669), 32, 251, "Level21_6", new Vector2(57, 577), true));

            //enemies
            if (game.GameType == GameType.Normal)
            {
                // Only the Normal and White branches add enemies; any other mode gets none.
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1063,854), EnemyColour.Blue, EnemyType.Normal, null));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1386,276), EnemyColour.Red, EnemyType.Normal, null));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Filler(new Vector2(702,15), EnemyColour.Yellow , EnemyType.Normal));
            }
            else if (game.GameType == GameType.White)
            {
                // White puts a Jumper at the blue Hopper's point (1063, 854), keeps the Filler and
                // has no red enemy.
                roomList.Add(EntityFactory.getInstance().makeEnemy_Jumper(new Vector2(1063,854), EnemyColour.Blue, EnemyType.Normal, null));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Filler(new Vector2(702,15), EnemyColour.Yellow , EnemyType.Normal));
            }

            // Backgrounds is a separate list from roomList, and both are filled before
            // base.LoadContent below.
            Backgrounds.Add(new BackgroundImage(game, Vector2.Zero, game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, Vector2.Zero, game.TextureDictionary.getTexture(TEXTUREMG), 2)); 

            base.LoadContent();
        }
    }
}
