/*
 * Builds a room whose layout partly depends on the game type. A White game adds the dZone
 * decoration and a yellow restricted zone that uses it; other types leave out both. The rest
 * follows the same pattern as the other rooms: decorations first, then walls tied to them, a
 * particle emitter, two room changers, and then four shield Magnet enemies. Each Magnet is paired
 * with its own Z_EnemyHelper, which is created and added to roomList before the enemy that
 * receives it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    internal class Level51_5 : World
    {
        /// <summary>
        /// Only the background path is redeclared here; no midground layer is added in this room.
        /// </summary>
        new public static String TEXTUREBG = "Levels\\Level 5-1\\L5_BG";

        private Texture2D TEXTURE1, TEXTURE2, TEXTURE3, TEXTURE4, TEXTURE5, TEXTURE6, TEXTURE7, TEXTURE8, TEXTURE9, TEXTURE10;

        public Level51_5(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1800;
            Height = 1024;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_Building");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_CrateBL");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_CrateBR");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_CrateM");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_CrateTL");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_CrateTR");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_Grass");
            TEXTURE9 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_Ground");
            TEXTURE10 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_dZone");
            Decoration dZoneB = EntityFactory.getInstance().makeDecoration(TEXTURE10, new Vector2(0, 0), new Color(128, 128, 128), false);
            if (game.GameType == GameType.White){roomList.Add(dZoneB);}
            Decoration Conc = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Conc);
            Decoration BG = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(BG);
            Decoration CrateBL = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(187, 79, 78), false);
            roomList.Add(CrateBL);
            Decoration CrateBR = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(82, 95, 193), false);
            roomList.Add(CrateBR);
            Decoration CrateM = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(205, 200, 51), false);
            roomList.Add(CrateM);
            Decoration CrateTL = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(205, 200, 51), false);
            roomList.Add(CrateTL);
            Decoration CrateTR = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(187, 79, 78), false);
            roomList.Add(CrateTR);
            Decoration Ground = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(0, 0), new Color(170, 151, 91), false);
            roomList.Add(Ground);
            Decoration Grass = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(82, 95, 193), true);
            roomList.Add(Grass);
            // Covers x 852-1220 and y 43-953 and is yellow, like the Magnet at (776, 409).
            if (game.GameType == GameType.White){ roomList.Add(EntityFactory.getInstance().makeRestrictedZone(new Vector2(852, 43), 369, 911, EnemyColour.Yellow, dZoneB)); }
            // Floor on the left is tied to the building decoration (BG); it spans x 0-372 at y
            // 722.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 722), 373, 119, BG));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(376, 722), 477, 223, Conc));
            // The crate stack rises from y 493 to y 719, directly on top of the concrete floor at
            // y 722.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(630, 493), 220, 227, CrateM));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(854, 884), 484, 140, CrateBL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1339, 884), 461, 140, CrateBR));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(465, 0), 484, 93, CrateTL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(951, 0), 337, 93, CrateTR));
            // A column from y 95 down to y 542 separates the middle from the right section, where
            // the grass ledge at y 544 runs to the right edge.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1222, 95), 84, 448, Ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1219, 544), 581, 44, Grass));
            // Unlike the emitters in level 4, this one gets a real area (150 by 423 at (1208,
            // 78)), a non-zero vector (-64, 0) and the Ground decoration.
            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(1208, 78), 150, 423, new Vector2(-64, 0), Ground));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 716, "Level51_4", new Vector2(1570, 221), true));
            // The right exit is 35 wide from x 1766, so it ends at 1801, one pixel past Length.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1766, 588), 35, 297, "Level51_6", new Vector2(65, 222), true));
            // One helper per Magnet; each is added to roomList and then passed to exactly one
            // makeEnemy_Magnet call below.
            Z_EnemyHelper eh1 = EntityFactory.getInstance().makeEnemyHelper();
            roomList.Add(eh1);
            Z_EnemyHelper eh2 = EntityFactory.getInstance().makeEnemyHelper();
            roomList.Add(eh2);
            Z_EnemyHelper eh3 = EntityFactory.getInstance().makeEnemyHelper();
            roomList.Add(eh3);
            Z_EnemyHelper eh4 = EntityFactory.getInstance().makeEnemyHelper();
            roomList.Add(eh4);
            roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(776, 409), EnemyColour.Yellow, EnemyType.Sheild, eh1));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(1142, 518), EnemyColour.Blue, EnemyType.Sheild, eh2));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(1288, 806), EnemyColour.Red, EnemyType.Sheild, eh3));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(1462, 612), EnemyColour.Blue, EnemyType.Sheild, eh4));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(Level51_5.TEXTUREBG), 3));
            base.LoadContent();
        }
    }
}
