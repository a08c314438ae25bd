/*
 * Builds one 2000 by 976 room when its content loads. customLoadContent fetches textures, creates
 * decorations, ties walls, platforms and slopes to those decorations, then places two room
 * changers, two enemy stoppers and the enemies. Entities go into roomList and two background
 * images into Backgrounds before base.LoadContent is called. Six textures are loaded directly
 * through game.worldContent into private fields, while the public static path strings are looked
 * up through game.TextureDictionary. The second enemy depends on game.GameType, so the room's
 * contents differ between game types.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Levels
{
    public class Level11_3 : World
    {
        /// <summary>
        /// Public static path strings can be read without an instance; Level1B.loadTextures hands
        /// strings of this kind to TextureDictionary.addTexture, and customLoadContent fetches them
        /// back with getTexture using the same string.
        /// </summary>
        public static String TEXTURE2 = @"Levels\Level 1-1\L1_BG";
        public static String TEXTURE0 = @"Levels\Level 1-1\L1_BG2";

        public static String TEXTURE5 = @"Levels\Level 1-1\L1S3_Details";
        public static String TEXTURE12 = @"Levels\Level 1-1\L1S3_Van";
        public static String TEXTURE9 = @"Levels\Level 1-1\L1S3_roadLeft";
        public static String TEXTURE4 = @"Levels\Level 1-1\L1S3_Building";

        private Texture2D TEXTURE3;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE8;
        private Texture2D TEXTURE10;
        private Texture2D TEXTURE11;

        public Level11_3(Game1 game, String wName)
            : base(game, wName)
        {
            // Room extents in pixels: the right room changer ends at 1968 + 32 = 2000, and the
            // lowest floor WALL6 ends at 927 + 49 = 976.
            Length = 2000;
            Height = 976;
        }

        protected override void customLoadContent()
        {
            // Overlay lives on the shared game object and keeps whatever an earlier room set
            // (Level21_4 assigns one in Normal mode), so this room clears it explicitly.
            game.Overlay = null;

            TEXTURE3 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S3_Awning");
            TEXTURE6 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S3_Dirt");
            TEXTURE7 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S3_groundLeft");
            TEXTURE8 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S3_groundRight");
            TEXTURE10 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S3_roadRight");
            TEXTURE11 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S3_Sign FG");

            Texture2D scene1Corpses = game.extraContent.Load<Texture2D>(@"Levels\Level 1-2\L1S7_brickR");

            Texture2D Car = game.extraContent.Load<Texture2D>(@"Levels\Level 1-2\L1S7_Car");

            #region DECORATIONS
            Decoration A5 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(A5);

            Decoration A3 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(1400, 0), new Color(187, 79, 78), false);
            roomList.Add(A3);

            Decoration A7 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 800), new Color(128, 128, 128), false);
            roomList.Add(A7);

            Decoration A8 = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(1700, 800), new Color(128, 128, 128), false);
            roomList.Add(A8);

            Decoration A6 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(1300, 800), new Color(177, 136, 81), false);
            roomList.Add(A6);

            Decoration A9 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE9), new Vector2(0, 700), new Color(128, 128, 128), false);
            roomList.Add(A9);

            //distant road
            Decoration A10 = EntityFactory.getInstance().makeDecoration(TEXTURE10, new Vector2(1800, 700), new Color(128, 128, 128), false);
            roomList.Add(A10);

            //Skyscraper Sign
            Decoration A11 = EntityFactory.getInstance().makeDecoration(TEXTURE11, new Vector2(900, 400), new Color(227, 153, 33), false);
            roomList.Add(A11);

            //Background
            Decoration A4 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(1800, 0), new Color(128, 128, 128), false);
            roomList.Add(A4);

            Decoration A12 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE12), new Vector2(400, 600), new Color(82, 95, 193), false);
            roomList.Add(A12);
            #endregion

            #region WALLS
            //A9
            Entity WALL9 = EntityFactory.getInstance().makeWall(new Vector2(0, 808), 1369, 77, A9);
            // Main floor from x 0 to 1369 with its top at y 808; the left room changer RC3 runs
            // from y 0 down to that same 808, and slope S2 starts at x 1369 where this floor ends.
            roomList.Add(WALL9);

            //A12
            Entity WALL12 = EntityFactory.getInstance().makeWall(new Vector2(494, 724), 90, 81, A12);
            // WALL12 (x 494 to 584, top 724) and WALL14 (x 665 to 874, top 666) are both tied to
            // the van decoration A12, and slope S1 (x 569 to 669) spans the gap between their
            // tops.
            roomList.Add(WALL12);

            Entity WALL14 = EntityFactory.getInstance().makeWall(new Vector2(665, 666), 209, 140, A12);
            roomList.Add(WALL14);

            //A4
            Entity WALL8 = EntityFactory.getInstance().makeWall(new Vector2(1847, 254), 153, 572, A4);
            // Right-hand column from x 1847 to 2000 and y 254 to 826; its top at 254 is where room
            // changer RC1 ends.
            roomList.Add(WALL8);

            Entity WALL10 = EntityFactory.getInstance().makeWall(new Vector2(1816, 808), 31, 119, A10);
            roomList.Add(WALL10);

            // Lowest floor, x 1489 to 1852, reaching the room's bottom edge.
            Entity WALL6 = EntityFactory.getInstance().makeWall(new Vector2(1489, 927), 363, 49, A6);
            roomList.Add(WALL6);

            //PLATS
            Entity P2 = EntityFactory.getInstance().makePassThruWall(new Vector2(953, 498), 407, 125, A11);
            // Pass-through platforms come from a separate factory method: P2 covers x 953 to 1360
            // and P1 covers x 1477 to 1749.
            roomList.Add(P2);

            Entity P1 = EntityFactory.getInstance().makePassThruWall(new Vector2(1477, 380), 272, 23, A3);
            roomList.Add(P1);

            #endregion

            #region SLOPES

            // The boolean is false here and true for S1; S2 spans x 1369 to 1511, overlapping
            // WALL6, which starts at 1489.
            Entity S2 = EntityFactory.getInstance().makeSlopedFloor(new Vector2(1369, 857), 142, 73, false, A6);
            roomList.Add(S2);

            Entity S1 = EntityFactory.getInstance().makeSlopedFloor(new Vector2(569, 666), 100, 60, true, A12);
            roomList.Add(S1);

            #endregion

            #region ROOM CHANGERS

            // RC3 is the left edge strip (x 0 to 32, y 0 to 808) leading to Level11_2 at (1693,
            // 528).
            Entity RC3 = EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 808, "Level11_2", new Vector2(1693, 528), true);
            roomList.Add(RC3);

            // RC1 is the right edge strip (x 1968 to 2000, y 0 to 254) above WALL8, leading to
            // Level11_4 at (64, 405).
            Entity RC1 = EntityFactory.getInstance().makeRoomChanger(new Vector2(1968, 0), 32, 254, "Level11_4", new Vector2(64, 405), true);
            roomList.Add(RC1);

            #endregion

            #region ENEMY FX

            //STOPPERS
            Entity ES1 = EntityFactory.getInstance().makeEnemyStopper(new Vector2(874, 745));
            // The stoppers sit at x 874 (WALL14's right edge) and x 1337, both at y 745, on either
            // side of the walker E1, which starts at x 1236.
            roomList.Add(ES1);

            Entity ES2 = EntityFactory.getInstance().makeEnemyStopper(new Vector2(1337, 745));
            roomList.Add(ES2);

            #endregion

            #region ENEMIES

            Entity E1 = EntityFactory.getInstance().makeEnemy_Walker(new Vector2(1236, 670), EnemyColour.Red, EnemyType.Normal, null);
            roomList.Add(E1);

            // Normal gets a red filler and White a yellow flyer at the same spot (1386, 157); any
            // other game type adds no second enemy.
            if (game.GameType == GameType.Normal)
            {
                Entity E2t = EntityFactory.getInstance().makeEnemy_Filler(new Vector2(1386, 157), EnemyColour.Red, EnemyType.Normal);
                roomList.Add(E2t);
            }
            else if (game.GameType == GameType.White)
            {
                Entity E2t = EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(1386, 157), EnemyColour.Yellow, EnemyType.Normal);
                roomList.Add(E2t);
            }

            #endregion

            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -512), game.TextureDictionary.getTexture(TEXTURE2), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -512), game.TextureDictionary.getTexture(TEXTURE0), 2));

            // Called only after roomList and Backgrounds hold everything built above.
            base.LoadContent();
        }
    }
}
