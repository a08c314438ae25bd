/*
 * Builds one street room, 1800 wide and 1280 tall. It loads its art, stacks decorations, then adds
 * walls, a pass-through ledge, two exits and enemies. Finally it adds two background layers and
 * calls the World base LoadContent. Static path fields are looked up through
 * game.TextureDictionary, where the level class registered them, while private Texture2D fields
 * are loaded here from worldContent. The enemy set depends on game.GameType.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Enemies;
using XBOX_Platforming_Test.Bosses;

namespace XBOX_Platforming_Test.Levels
{
    class Level11_5 : World
    {
        public static String TEXTURE0 = "Levels\\Level 1-1\\L1_BG2";
        public static String TEXTURE2 = "Levels\\Level 1-1\\L1_BG";
        public static String TEXTURE3 = "Levels\\Level 1-1\\L1S5_buildingL";
        public static String TEXTURE4 = "Levels\\Level 1-1\\L1S5_buildingR";
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        public static String TEXTURE7 = "Levels\\Level 1-1\\L1S5_DetailsBG";
        private Texture2D TEXTURE8;
        private Texture2D TEXTURE9;
        public static String TEXTURE10 = "Levels\\Level 1-1\\L1S5_roadL";
        public static String TEXTURE11 = "Levels\\Level 1-1\\L1S5_roadR";
        private Texture2D TEXTURE12;

        public Level11_5(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1800;
            Height = 1280;
        }

        protected override void customLoadContent()
        {
            // These private textures are loaded straight from worldContent rather than through
            // TextureDictionary.
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S5_deadBG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S5_deadFG");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S5_DetailsFG");
            TEXTURE9 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S5_Dirt");
            TEXTURE12 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S5_SignFG");
            // These two Level 1-2 textures go into game.extraContent, and the results are not
            // stored in this room.
            game.extraContent.Load<Texture2D>("Levels\\Level 1-2\\L1S7_Dirt");
            game.extraContent.Load<Texture2D>("Levels\\Level 1-2\\L1S7_Floor");

            // Most decorations use a neutral 128 gray tint. roadRight, signFG and deadFG get their
            // own colours.
            Decoration detailsBG = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE7), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(detailsBG);

            Decoration buildingR = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(900, 0), new Color(128, 128, 128), false);
            roomList.Add(buildingR);
            // roadRight shows TEXTURE9, the L1S5_Dirt texture, placed at y=1200.
            Decoration roadRight = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(0, 1200), new Color(177, 136, 81), false);
            roomList.Add(roadRight);
            Decoration roadLeft = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE10), new Vector2(0, 1000), new Color(128, 128, 128), false);
            roomList.Add(roadLeft);
            Decoration edgeRoad = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE11), new Vector2(700, 1000), new Color(128, 128, 128), false);
            roomList.Add(edgeRoad);
            Decoration buildingL = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(buildingL);
            Decoration signFG = EntityFactory.getInstance().makeDecoration(TEXTURE12, new Vector2(0, 600), new Color(227, 153, 33), false);
            roomList.Add(signFG);
            Decoration deadBG = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(900, 1000), new Color(128, 128, 128), false);
            roomList.Add(deadBG);
            Decoration deadFG = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(900, 1000), new Color(205, 63, 63), false);
            roomList.Add(deadFG);
            Decoration detailsFG = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(detailsFG);

            // Each wall is paired with the decoration it sits on. The floor line runs at y=1113
            // across 0–432, 797–927, 927–1170 and 1170–1800. The 432–797 span is at y=1240
            // instead. Summing widths: 432+365=797, 797+130=927, 927+243=1170, 1170+630=1800,
            // which is the room Length.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 505), 284, 608, buildingL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1113), 432, 130, roadLeft));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(432, 1240), 365, 65, roadRight));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(797, 1113), 130, 136, edgeRoad));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(927, 1113), 243, 52, deadFG));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1170, 1113), 630, 52, edgeRoad));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1015, 0), 216, 630, buildingR));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1177, 628), 623, 156, buildingR));
            // The sign is a pass-through ledge 315 wide at y=700, not a solid wall.
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(451, 700), 315, 127, signFG));

            //Left door
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, -500), 32, 1005, "Level11_4", new Vector2(1421, 406), true));
            // The right exit spans x 1768+32=1800, the room's right edge, and y 601 to
            // 601+512=1113, reaching the floor. The left exit above runs from y=-500 to 505,
            // meeting the top of the buildingL wall.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1768, 601), 32, 512, "Level11_6", new Vector2(82, 456), true));

            // These stoppers at x 807 and 1612 bracket the walker spawned at x 1478 in both game
            // types.
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1612, 1048)));
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(807, 1048)));
            // Only Normal and White add enemies here; any other GameType gets neither walker.
            if (game.GameType == GameType.Normal)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Walker(new Vector2(1478, 973), EnemyColour.Red, EnemyType.Normal, null));
            }
            else if (game.GameType == GameType.White)
            {
                // The helper is added to roomList and then passed to the shielded walker.
                Z_EnemyHelper helper = EntityFactory.getInstance().makeEnemyHelper();
                roomList.Add(helper);
                roomList.Add(EntityFactory.getInstance().makeEnemy_Walker(new Vector2(1478, 973), EnemyColour.Red, EnemyType.Sheild, helper));
            }

            if (game.GameType == GameType.Normal)
            {
                // The Normal patroller starts at x 856, between two stoppers at x 860, y 487 and y
                // 1000.
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(860, 487)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(860, 1000)));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(856, 730), EnemyColour.Yellow, false));
            }
            else if (game.GameType == GameType.White)
            {
                // In White the patroller and its stoppers are replaced by a single yellow flyer.
                roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(750, 480), EnemyColour.Yellow, EnemyType.Normal));
            }

            // Both backgrounds start at y=-256 and get different last arguments, 3 and 2.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -256), game.TextureDictionary.getTexture(TEXTURE2), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -256), game.TextureDictionary.getTexture(TEXTURE0), 2));

            // The base load runs last, once roomList and Backgrounds are filled.
            base.LoadContent();
        }
    }
}
