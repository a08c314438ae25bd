/*
 * Builds room 5-1's second screen, whose enemies depend on the game mode. customLoadContent loads
 * five terrain textures and an overlay, then lays out decorations, walls and two particle
 * emitters. In Normal mode it adds shield hoppers, each with an enemy helper; in other modes it
 * adds shield flyers instead. It finishes with exits to Level51_1 and Level51_3 and two background
 * layers, then calls base.LoadContent.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level51_2 : World
    {
        /// <summary>
        /// The static background paths are fetched through game.TextureDictionary.getTexture, so
        /// they must be registered there before this room loads.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 5-1\\L5_BG";
        public static string TEXTUREBG2 = "Levels\\Level 5-1\\L5_BG2";
        private Texture2D TEXTURE1; //  "Levels\\Level 5-1\\L5S2_CrateL"
        private Texture2D TEXTURE2; //  "Levels\\Level 5-1\\L5S2_CrateR"
        private Texture2D TEXTURE3; //  "Levels\\Level 5-1\\L5S2_Road"
        private Texture2D TEXTURE4; //  "Levels\\Level 5-1\\L5S2_Rock"
        private Texture2D TEXTURE5; //  "Levels\\Level 5-1\\L5S2_Shroom"

        private Texture2D OVERLAY;  //  "Menus\\Overlays\\Overlay_specialEnemies"

        public Level51_2(Game1 game, string wName) : base(game, wName)
        {
            Length = 1800;
            Height = 1024;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S2_CrateL");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S2_CrateR");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S2_Road");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S2_Rock");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S2_Shroom");

            OVERLAY = game.worldContent.Load<Texture2D>("Menus\\Overlays\\Overlay_specialEnemies");

            // The overlay is only assigned in Normal mode; in other modes game.Overlay is left as
            // it was, not cleared.
            if (game.GameType == GameType.Normal)
            {
                game.Overlay = OVERLAY;
            }
            Decoration road = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(road);

            Decoration rock = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(205, 200, 51), false);
            this.roomList.Add(rock);

            Decoration crateL = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(82, 95, 193), false);
            this.roomList.Add(crateL);

            Decoration crateR = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(186, 183, 69), false);
            this.roomList.Add(crateR);

            Decoration shroom = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(169, 69, 172), false);
            this.roomList.Add(shroom);

            //walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 767), 426, 220, road));
            // The walls step up from left to right: the road top is at y 767, the rock at 628 and
            // the crates at 403, and the shroom block at 333 sits on top of the right crate.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(428, 628), 675, 220, rock));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1041, 403), 486, 224, crateL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1528, 403), 272, 224, crateR));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1542, 333), 114, 69, shroom));

            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(610, 850), 160, 170, new Vector2(64,64), road));
            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(1200, 550), 330, 80, new Vector2(0,64), crateL));

            //SPECIAL Enemies - only on normal mode!
            if (game.GameType == GameType.Normal)
            {
                // enemy helper
                XBOX_Platforming_Test.Enemies.Z_EnemyHelper helperA = EntityFactory.getInstance().makeEnemyHelper();
                // Each hopper below gets its own helper, which is created and added to roomList
                // before the hopper that uses it.
                this.roomList.Add(helperA);
                XBOX_Platforming_Test.Enemies.Z_EnemyHelper helperB = EntityFactory.getInstance().makeEnemyHelper();
                this.roomList.Add(helperB);

                // shld hopper
                this.roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1419, 336), EnemyColour.Blue, EnemyType.Sheild, helperA));
                // shld hopper
                this.roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(890, 562), EnemyColour.Yellow, EnemyType.Sheild, helperB));
            }
            //NON-Special enemies
            else
            {
                // shld flyer
                this.roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(470, 240), EnemyColour.Blue, EnemyType.Sheild));
                // shld flyer
                this.roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(1400, 90), EnemyColour.Yellow, EnemyType.Sheild));
            }

            //room changers
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 766, "Level51_1", new Vector2(1450, 291), true));
            // Both exits stop just above the walls beneath them: the left one spans y 0 to 765
            // over the road at 767, and this one spans 0 to 401 over the crates at 403. Here, 1768
            // plus 32 meets the 1800 room length.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1768, 0), 32, 402, "Level51_3", new Vector2(70, 835), true));


            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG2), 2));

            base.LoadContent();
        }
    }
}
