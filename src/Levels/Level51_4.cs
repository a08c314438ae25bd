/*
 * Builds one 1664 by 1024 room of level 5-1. customLoadContent loads four textures, turns each
 * into a tinted decoration and ties walls, a sloped floor and two particle emitters to those
 * decorations. It then adds room exits to the neighbouring rooms and two shielded enemies, each
 * paired with its own enemy helper. game.GameType decides between stopper-bounded walkers and
 * melee enemies. Backgrounds are fetched from game.TextureDictionary, and base.LoadContent runs
 * after everything is in roomList.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    class Level51_4 : World
    {
        public static string TEXTUREBG = "Levels\\Level 5-1\\L5_BG";
        public static string TEXTUREBG2 = "Levels\\Level 5-1\\L5_BG2";

        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;

        public Level51_4(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1664;
            Height = 1024;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S4_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S4_Building");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S4_Conc");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S4_Rock");

            //Create the decorations
            Decoration BG = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(BG);
            Decoration building = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(82, 95, 193), false);
            roomList.Add(building);
            Decoration conc = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(conc);
            Decoration rock = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(205, 200, 51), false);
            roomList.Add(rock);

            //Create the walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0 + 62 + 31 + 32 + 100 + 560), 444, 197, conc));
            // Middle platform, x 448..1173, top at y 565.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 448, 0 + 469 + 32 + 64), 725, 216, rock));
            // Right building, x 1177..1664 (reaching the room's Length), top at y 372.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 1177, 0 + 311 + 32 + 29), 487, 282, building));

            // Each emitter starts 256 below its platform's top (565 + 256 = 821 here) and is
            // passed its decoration and the vector (0, 64).
            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(0 + 463 + 17 + 25, 0 + 469 + 32 + 64 + 256), 613, 72, new Vector2(0, 64), rock));
            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(0 + 793 + 385 + 32, 0 + 311 + 32 + 29 + 256 + 157), 417, 111, new Vector2(0, 64), building));

            // Slope from x 17 to 457 and y 752 to 787, just reaching the conc wall top at 785; the
            // true flag is passed as given.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(0 + 16 + 1, 32 + 35 + 685), 440, 35, true, conc));

            //Create the room changers
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 32 + 32 + 64 + 128 + 256 + 265, "Level51_3", new Vector2(0 + 1408 + 162, 0 + 32 + 48), true));
            // Right exit at x 1632..1664 covers y 0..371, ending one pixel above the building top
            // at 372; it leads to Level51_5 with the point (66, 568).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0 + 1600 + 32, 0), 32, 32 + 64 + 64 + 211, "Level51_5", new Vector2(0 + 64 + 2, 0 + 476 + 64 + 28), true));

            //Test enemy helpers
            Z_EnemyHelper helper1 = EntityFactory.getInstance().makeEnemyHelper();
            roomList.Add(helper1);
            Z_EnemyHelper helper2 = EntityFactory.getInstance().makeEnemyHelper();
            roomList.Add(helper2);


            // Both branches start the two enemies at the same points, (1018, 424) and (1306, 231),
            // with the same colours and type; only Normal games add stoppers.
            if (game.GameType == GameType.Normal)
            {
                //Create the enemy stoppers
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(0 + 448, 0 + 469 + 32)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(0 + 1177 - 32, 0 + 469 + 32)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(0 + 1177, 0 + 311 - 3)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(0 + 1177 + 437, 0 + 311 - 3)));


                //Create the enemies
                roomList.Add(EntityFactory.getInstance().makeEnemy_Walker(new Vector2(0 + 1177 - 159, 0 + 469 + 32 - 77), EnemyColour.Yellow, EnemyType.Sheild, helper1));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Walker(new Vector2(0 + 1177 + 129, 0 + 311 - 80), EnemyColour.Blue, EnemyType.Sheild, helper2));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Melee(new Vector2(0 + 1177 - 159, 0 + 469 + 32 - 77), EnemyColour.Yellow, EnemyType.Sheild, helper1));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Melee(new Vector2(0 + 1177 + 129, 0 + 311 - 80), EnemyColour.Blue, EnemyType.Sheild, helper2));
            }

            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG2), 2));

            //Run engine preperations
            base.LoadContent();
        }
    }
}
