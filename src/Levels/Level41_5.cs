/*
 * Builds one 1792 by 900 room. customLoadContent loads eight textures into Decorations, then adds
 * walls that each reference one of them. It also adds enemy stoppers and enemies, some only when
 * game.GameType is White, plus two exits and two background layers. base.LoadContent is called at
 * the end.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Levels
{
    class Level41_5 : World
    {
        private Texture2D TEXTURE1;         //BG
        private Texture2D TEXTURE2;         //Barrel L
        private Texture2D TEXTURE3;         //Barrel R
        private Texture2D TEXTURE4;         //Crate L
        private Texture2D TEXTURE5;         //Crate R
        private Texture2D TEXTURE6;         //Ground L
        private Texture2D TEXTURE7;         //Ground R
        private Texture2D TEXTURE8;         //Wood

        /// <summary>
        /// Static paths looked up in game.TextureDictionary for the two background layers at the
        /// end of customLoadContent.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        public static string TEXTUREMG = "Levels\\Level 4-1\\L4_MG";

        public Level41_5(Game1 game, string wName)
            : base(game, wName)
        {
            // The placements below fit these bounds. For example, the right ground wall ends at
            // 1607 + 185 = 1792.
            Length = 1792;
            Height = 900;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S5_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S5_BarrelL");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S5_BarrelR");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S5_CrateL");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S5_CrateR");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S5_GroundL");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S5_GroundR");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S5_Wood");

            Decoration dBG = EntityFactory.getInstance().makeDecoration(TEXTURE1,
                                                                        new Vector2(0, 0),
                                                                        new Color(128, 128, 128),
                                                                        false);
            roomList.Add(dBG);
            Decoration dG1 = EntityFactory.getInstance().makeDecoration(TEXTURE7,
                                                                        new Vector2(0, 0),
                                                                        new Color(128, 128, 128),
                                                                        false);
            roomList.Add(dG1);
            Decoration dGL = EntityFactory.getInstance().makeDecoration(TEXTURE6,
                                                                        new Vector2(0, 0),
                                                                        new Color(128, 128, 128),
                                                                        false);
            roomList.Add(dGL);
            // The wood, barrel and crate layers get their own colour values. Both barrels share
            // one, and the two crates each have a different one.
            Decoration dG = EntityFactory.getInstance().makeDecoration(TEXTURE8,
                                                                       new Vector2(0, 0),
                                                                       new Color(182, 171, 72),
                                                                       false);
            roomList.Add(dG);
            Decoration dBL = EntityFactory.getInstance().makeDecoration(TEXTURE2,
                                                                        new Vector2(0, 0),
                                                                        new Color(96, 104, 175),
                                                                        false);
            roomList.Add(dBL);
            Decoration dBR = EntityFactory.getInstance().makeDecoration(TEXTURE3,
                                                                        new Vector2(0, 0),
                                                                        new Color(96, 104, 175),
                                                                        false);
            roomList.Add(dBR);
            Decoration dCL = EntityFactory.getInstance().makeDecoration(TEXTURE4,
                                                                        new Vector2(0, 0),
                                                                        new Color(186, 183, 69),
                                                                        false);
            roomList.Add(dCL);
            Decoration dCR = EntityFactory.getInstance().makeDecoration(TEXTURE5,
                                                                        new Vector2(0, 0),
                                                                        new Color(170, 92, 92),
                                                                        false);
            roomList.Add(dCR);
                                                      
            // The left ground runs from y 418 down 409 to 827. The long floor from x 223 runs 1382
            // to x 1605, just short of the right ground wall, which starts at 1607 and runs 185 to
            // the 1792 edge.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 418), 221, 409, dGL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(223, 807), 1382, 39, dG));
            // The barrels rest on the floor: 711 + 94 = 805 and 751 + 55 = 806, both just above
            // the floor top at 807.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(222, 711), 64, 94, dBL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(288, 751), 101, 55, dBR));
            // The left crate spans x 426 to 649 and the right spans 921 to 1404. The column at x
            // 753 used by the White-only stoppers lies in the open space between them.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(426, 300), 223, 233, dCL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(921, 266), 483, 227, dCR));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1607, 321), 185, 522, dG1));

            // The stoppers at x 374 and x 1590 bracket the floor stretch. 374 falls on the right
            // barrel (288 to 389), and 1590 sits just left of the right wall at 1607. The walker
            // starts at x 1456, between them.
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(374, 743)));
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1590, 743)));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Walker(new Vector2(1456, 666), EnemyColour.Black, EnemyType.Black, null));
            // The hopper at (1304, 199) starts above the right crate, whose top is at y 266. These
            // two enemies are added whatever the GameType.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1304, 199), EnemyColour.Red, EnemyType.Normal, null));

            // Both White-only stoppers share x 753, one at y 0 and one at y 464. The patroller
            // starts between them at (750, 306).
            if (game.GameType == GameType.White)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(753, 0)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(753, 464)));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(750, 306), EnemyColour.Black, false));
            }

            // The left exit is 32 wide and 416 tall, ending just above the left ground at y 418.
            // The right exit at x 1760 reaches the 1792 edge and ends at y 317, above the right
            // wall top at 321.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 416, "Level41_4", new Vector2(1700, 357), true));

            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1760, 0), 32, 317, "Level41_6", new Vector2(56, 538), true));

            // Both layers start 316 pixels above the room top. The background is added before the
            // midground, and they pass 3 and 2 as their last argument.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -316), game.TextureDictionary.getTexture(Level41_5.TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -316), game.TextureDictionary.getTexture(Level41_5.TEXTUREMG), 2));

            // Called last, after roomList and Backgrounds are filled.
            base.LoadContent();
        }
    }
}
