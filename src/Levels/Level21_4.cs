/*
 * Builds an 1800 by 1024 room in customLoadContent: decorations, walls tied to them, a left exit
 * at y 214 to 480 and a right exit at y 109 to 446. Each of the two wood pieces, Torch and Torch2,
 * carries two overlapping walls. All textures are loaded directly from worldContent and
 * extraContent rather than through TextureDictionary. The game type decides both the screen
 * overlay and the enemies: Normal gets the magnet overlay and two plain magnets, and White gets
 * three cloaked magnets, each paired with its own Z_EnemyHelper.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Levels
{
    class Level21_4 : World
    {
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE8;

        /// <summary>
        /// Loaded for every game type, but assigned to game.Overlay only in Normal mode.
        /// </summary>
        private Texture2D OVERLAY;

        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE4S;

        public Level21_4(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1800;
            Height = 1024;
        }

        protected override void customLoadContent()
        {
            OVERLAY = game.worldContent.Load<Texture2D>(@"Menus\Overlays\Overlay_magnets");

            TEXTURE5 = game.worldContent.Load<Texture2D>(@"Levels\Level 2-1\L2S4_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>(@"Levels\Level 2-1\L2S4_ConcB");
            TEXTURE7 = game.worldContent.Load<Texture2D>(@"Levels\Level 2-1\L2S4_ConcT");
            TEXTURE8 = game.worldContent.Load<Texture2D>(@"Levels\Level 2-1\L2S4_Moss");

            // These five come from extraContent; the rest of the room's textures come from
            // worldContent.
            TEXTURE1 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_Flower1");
            TEXTURE2 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_Flower2");
            TEXTURE3 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_Light");
            TEXTURE4 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_Wood");
            TEXTURE4S = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_SmallWood");

            // Overlay is not reset for other game types, so in White mode game.Overlay keeps
            // whatever value it had before this room loaded.
            if (game.GameType == GameType.Normal)
            {
                game.Overlay = OVERLAY;
            }

            Texture2D scene2 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-2\L2S8_DirtR");
            Texture2D scene3 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-2\L2S8_Moss");

            #region DECORATIONs
            Decoration B5 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(B5);

            Decoration B6 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(B6);

            Decoration B7 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(B7);

            // B8 is the one decoration not placed at y 0, and ceiling piece W13 is tied to it.
            Decoration B8 = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 900), new Color(42, 204, 46), false);
            roomList.Add(B8);

            // Torch and Torch2 share TEXTURE4S and sit 425 pixels apart vertically (395 and 820);
            // T2 and T1 are placed slightly above them.
            Decoration Torch = EntityFactory.getInstance().makeDecoration(TEXTURE4S, new Vector2(719, 395), new Color(169, 176, 81), false);
            roomList.Add(Torch);

            Decoration Torch2 = EntityFactory.getInstance().makeDecoration(TEXTURE4S, new Vector2(718, 820), new Color(169, 176, 81), false);
            roomList.Add(Torch2);

            Decoration T2 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(723, 355), new Color(227, 153, 33), false);
            roomList.Add(T2);

            Decoration T1 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(720, 767), new Color(187, 79, 78), false);
            roomList.Add(T1);


            #endregion

            #region WALLs

            //TOP T2
            Entity W1 = EntityFactory.getInstance().makeWall(new Vector2(755, 411), 196, 37, T2);
            // W1 (x 755 to 951, y 411 to 448) lies inside W2 (x 745 to 965, y 412 to 470), but
            // each is tied to a different decoration.
            roomList.Add(W1);

            Entity W2 = EntityFactory.getInstance().makeWall(new Vector2(745, 412), 220, 58, Torch);
            roomList.Add(W2);

            //bottom T1
            Entity W3 = EntityFactory.getInstance().makeWall(new Vector2(754, 836), 196, 37, T1);
            // The same pair shifted down by 425 pixels and one pixel further left: W3 at y 836 and
            // W4 at y 837.
            roomList.Add(W3);

            Entity W4 = EntityFactory.getInstance().makeWall(new Vector2(744, 837), 220, 58, Torch2);
            roomList.Add(W4);

            //BOTTOM AREA

            //far BOTTOM WALL
            Entity W5 = EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1800, 106, B7);
            // Full-width wall, x 0 to 1800 and y 0 to 106; W6 below it ends at y 214, where the
            // left room changer RM1 begins.
            roomList.Add(W5);

            Entity W6 = EntityFactory.getInstance().makeWall(new Vector2(0, 107), 169, 107, B7);
            roomList.Add(W6);

            // Column from x 1030 to 1217 and y 108 to 638; mid floor W9 continues from x 1218 with
            // the same bottom (596 + 42 = 638).
            Entity W7 = EntityFactory.getInstance().makeWall(new Vector2(1030, 108), 187, 530, B7);
            roomList.Add(W7);

            //bottom area floor
            Entity W8 = EntityFactory.getInstance().makeWall(new Vector2(683, 480), 346, 42, B7);
            roomList.Add(W8);

            //mid floor
            Entity W9 = EntityFactory.getInstance().makeWall(new Vector2(1218, 596), 170, 42, B7);
            roomList.Add(W9);

            //TOP AREA

            //top area floor
            Entity W10 = EntityFactory.getInstance().makeWall(new Vector2(0, 480), 447, 43, B6);
            // Floor from x 0 to 447 with its top at y 480, the same y where RM1 ends (214 + 266 =
            // 480).
            roomList.Add(W10);

            Entity W11 = EntityFactory.getInstance().makeWall(new Vector2(125, 525), 52, 499, B6);
            roomList.Add(W11);

            //top area ceiling
            Entity W12 = EntityFactory.getInstance().makeWall(new Vector2(179, 905), 90, 41, B6);
            roomList.Add(W12);

            // The ceiling run from x 179 to 1551 is split into W12, W13 and W14; W13 (x 269 to
            // 436) is tied to the moss decoration B8 instead of B6.
            Entity W13 = EntityFactory.getInstance().makeWall(new Vector2(269, 905), 167, 41, B8);
            roomList.Add(W13);

            Entity W14= EntityFactory.getInstance().makeWall(new Vector2(445, 905), 1106, 41, B6);
            roomList.Add(W14);

            //top area exit drop
            Entity W15 = EntityFactory.getInstance().makeWall(new Vector2(1553, 750), 132, 183, B6);
            // Three walls close the area's right side: W17 from x 1551 to 1800 at y 443, W16 below
            // it out to the right edge, and W15 from y 750 to 933.
            roomList.Add(W15);

            Entity W16 = EntityFactory.getInstance().makeWall(new Vector2(1686, 488), 114, 310, B6);
            roomList.Add(W16);

            Entity W17 = EntityFactory.getInstance().makeWall(new Vector2(1551, 443), 249, 44, B6);
            roomList.Add(W17);

            #endregion

            #region ROOM CHANGERS

            //top area exit
            Entity RM1 = EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 214), 32, 266, "Level21_3", new Vector2(1186, 151), true);
            // Strip from x 0 to 32 between W6 and W10, leading to Level21_3 at (1186, 151).
            roomList.Add(RM1);

            //bottom area exit
            Entity RM2 = EntityFactory.getInstance().makeRoomChanger(new Vector2(1768, 109), 32, 337, "Level21_5", new Vector2(60, 290), true);
            // Right-edge strip, x 1768 to 1800 and y 109 to 446, from just below W5 (bottom 106)
            // down to W17 at 443; leads to Level21_5 at (60, 290).
            roomList.Add(RM2);
            #endregion

            #region ENEMIEs
            // Any game type other than Normal or White adds no enemies.
            if (game.GameType == GameType.Normal)
            {
                Entity E1 = EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(876, 295), EnemyColour.Yellow, EnemyType.Normal, null);
                roomList.Add(E1);

                Entity E2 = EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(876, 714), EnemyColour.Red, EnemyType.Normal, null);
                roomList.Add(E2);
            }
            else if (game.GameType == GameType.White)
            {
                // The helpers are created and added to roomList first; then each is passed to
                // exactly one magnet (ES1 to E1, ES2 to E2, ES3 to E3).
                XBOX_Platforming_Test.Enemies.Z_EnemyHelper ES1 = EntityFactory.getInstance().makeEnemyHelper();
                roomList.Add(ES1);

                XBOX_Platforming_Test.Enemies.Z_EnemyHelper ES2 = EntityFactory.getInstance().makeEnemyHelper();
                roomList.Add(ES2);

                XBOX_Platforming_Test.Enemies.Z_EnemyHelper ES3 = EntityFactory.getInstance().makeEnemyHelper();
                roomList.Add(ES3);

                Entity E1 = EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(876, 295), EnemyColour.Yellow, EnemyType.Cloak, ES1);
                roomList.Add(E1);

                Entity E2 = EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(876, 714), EnemyColour.Red, EnemyType.Cloak, ES2);
                roomList.Add(E2);

                // Only the White branch adds this third, blue magnet, at (306, 808).
                Entity E3 = EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(306, 808), EnemyColour.Blue, EnemyType.Cloak, ES3);
                roomList.Add(E3);
            }
            #endregion

            // Runs after all walls, changers and the enemies for the chosen game type are in
            // roomList.
            base.LoadContent();
        }
    }
}
