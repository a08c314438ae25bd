/*
 * Builds one 1536x1024 room; the constructor only sets its size. customLoadContent loads the
 * textures and places the decorations, then the walls and pass-through ledges, each tied to a
 * decoration. It also adds two exits, a Filler present in every game type and an enemy set chosen
 * by game type. Last it registers two background images and calls base.LoadContent.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XBOX_Platforming_Test;

namespace XBOX_Platforming_Test.Levels
{
    class Level22_11 : World
    {

        // Texture file names.
        public static string TEXTUREBG = @"Levels\Level 2-1\L2_BG";
        public static string TEXTUREMG = @"Levels\Level 2-1\L2_MG";

        // Associated textures for this level.
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE8;
        private Texture2D TEXTURE9;
        private Texture2D TEXTURE10;
        private Texture2D TEXTURE11;

        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE4S;

        public Level22_11(Game1 game, String wName) : base(game, wName)
        {
            this.Length = 1536;
            this.Height = 1024;
        }

        protected override void customLoadContent()
        {

            /*
             * Level content.
             */

            // Backgrounds.
            TEXTURE5 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-2\L2S11_BG");
            TEXTURE7 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-2\L2S11_Conc");
            TEXTURE8 = game.worldContent.Load<Texture2D>(@"Levels\Level 2-2\L2S11_GrassB");
            TEXTURE9 = game.worldContent.Load<Texture2D>(@"Levels\Level 2-2\L2S11_GrassBM");
            TEXTURE10 = game.worldContent.Load<Texture2D>(@"Levels\Level 2-2\L2S11_GrassT");
            TEXTURE11 = game.worldContent.Load<Texture2D>(@"Levels\Level 2-2\L2S11_GrassTM");
            TEXTURE1 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_Flower1");
            TEXTURE2 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_Flower2");
            TEXTURE3 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_Light");
            TEXTURE4 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_Wood");
            TEXTURE4S = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_SmallWood");

            Decoration bgU = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bgU);
            Decoration bgL = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(1300, 0), new Color(128, 128, 128), false);
            roomList.Add(bgL);

            Decoration bgA = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 800), new Color(113, 187, 71), true);
            roomList.Add(bgA);
            Decoration bgB = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(500, 700), new Color(113, 187, 71), false);
            roomList.Add(bgB);
            Decoration bgC = EntityFactory.getInstance().makeDecoration(TEXTURE10, new Vector2(400, 400), new Color(113, 187, 71), false);
            roomList.Add(bgC);
            Decoration bgD = EntityFactory.getInstance().makeDecoration(TEXTURE11, new Vector2(200, 600), new Color(113, 187, 71), false);
            roomList.Add(bgD);
            Decoration bgE = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(715, 430), new Color(187, 79, 78), true);
            roomList.Add(bgE);

            // The right wall spans x 1343 to 1536, the room edge, from the top down to y 648. The
            // right exit starts at y 649 and its 274 height reaches 923, past the floor top at
            // 922, so wall, exit and floor leave no gap.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1343, 0), 193, 648, bgL));

            // The floor runs the full 1536 width with its top at y 922. The left exit below is 32
            // wide and 922 tall, so it covers the left edge from the top down to the floor, and it
            // targets Level22_10 at (1720, 628).
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 922), 1536, 61, bgA));

            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(583, 779), 231, 30, bgB));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(277, 636), 231, 30, bgD));
            // The three ledges at y 485 are contiguous: 436+297 = 733, 733+165 = 898 and 898+213 =
            // 1111. Together they form one surface from x 436 to 1111, split between bgC and bgE.
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(436, 485), 297, 34, bgC));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(898, 485), 213, 34, bgC));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(733, 485), 165, 34, bgE));

            // Level changers.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 922,
                "Level22_10", new Vector2(1720, 628), true));

            // The right exit passes an extra leading string before the target room Level2B_12,
            // with arrival point (203, 442).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1505, 649), 32, 274,
                "L2: Artemis", "Level2B_12", new Vector2(203, 442), true));

            // This red Filler at (533, 112) is added whatever the game type.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Filler(new Vector2(533, 112), EnemyColour.Red, EnemyType.Normal));

            // Normal games get a red Magnet at (783, 393) and a blue Hopper at (1134, 857). Any
            // other game type gets a helper entity and a cloaked blue Jumper at (1000, 857) that
            // is given that helper.
            if (game.GameType == GameType.Normal)
            {
                // Add in Magnets.
                roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(783, 393), EnemyColour.Red,
                    EnemyType.Normal));

                // Add in Hoppers.
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1134, 857), EnemyColour.Blue,
                    EnemyType.Normal));
            }

            else
            {
                // The helper is added to roomList before the Jumper that references it.
                Enemies.Z_EnemyHelper helper = EntityFactory.getInstance().makeEnemyHelper();
                roomList.Add(helper);

                // Add in Jumpers.
                roomList.Add(EntityFactory.getInstance().makeEnemy_Jumper(new Vector2(1000, 857), 
                    EnemyColour.Blue, EnemyType.Cloak, helper));
            }

            /*
             * Background Images.
             */
            Backgrounds.Add(new BackgroundImage(this.game,
                new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            // Layer argument 2 here and 3 above separate the midground from the background.
            // base.LoadContent runs only after every entity and background is in place.
            Backgrounds.Add(new BackgroundImage(this.game,
                new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREMG), 2));
            base.LoadContent();
        }
    }
}
