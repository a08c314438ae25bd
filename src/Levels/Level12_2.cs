/*
 * Builds a room in customLoadContent from five worldContent textures. They become decorations,
 * solid walls and one exploding wall are tied to them, and then two room changers and a cannon are
 * added to roomList before base.LoadContent runs. One more texture goes into game.levelContent
 * instead of worldContent.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Levels
{
    /// <summary>
    /// Room of 1280 by 1024 with a breakable floor section that leads down to Level12_3.
    /// </summary>
    class Level12_2 : World
    {
        public static String TEXTURE0 = @"Levels\Level 1-1\L1_BG2";

        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;

        private Texture2D TEXTUREPRELOAD;

        public Level12_2(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 1024;
        }

        protected override void customLoadContent()
        {
            TEXTURE3 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S8_BG");
            TEXTURE4 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S8_BreakWall");
            TEXTURE5 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S8_Brick");
            TEXTURE6 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S8_ConcL");
            TEXTURE7 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S8_ConcR");

            // Loaded through levelContent, a different content manager from the one holding this
            // room's other textures.
            TEXTUREPRELOAD = game.levelContent.Load<Texture2D>(@"Levels\Level 1-2\L1S11_BG");

            #region DECORATIONS

            Decoration A3 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(A3);

            Decoration A6 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 600), new Color(128, 128, 128), false);
            roomList.Add(A6);

            Decoration A7 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(800, 600), new Color(128, 128, 128), false);
            roomList.Add(A7);

            Decoration A5 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(A5);

            #endregion

            #region WALLS

            //A5
            Entity WALL = EntityFactory.getInstance().makeWall(new Vector2(0, 0), 288, 350, A5);
            // Upper-left block, x 0 to 288 and y 0 to 350; the left room changer RC5 starts at y
            // 353, just below it.
            roomList.Add(WALL);

            // Ceiling from x 288 to 1192 with its bottom at y 178; the cannon EC1 is placed at y
            // 179, directly under it.
            Entity WALL2 = EntityFactory.getInstance().makeWall(new Vector2(288, 0), 904, 178, A5);
            roomList.Add(WALL2);

            Entity WALL3 = EntityFactory.getInstance().makeWall(new Vector2(1105, 179), 80, 519, A5);
            roomList.Add(WALL3);

            //A6
            Entity WALL4 = EntityFactory.getInstance().makeWall(new Vector2(0, 687), 628, 337, A6);
            // The left floor (x 0 to 628) and the right floor WALL5 (x 884 to 1280) both top out
            // at y 687, leaving a gap that the exploding wall WALL6 (x 631 to 880, y 702 to 762)
            // fills.
            roomList.Add(WALL4);

            //A7
            Entity WALL5 = EntityFactory.getInstance().makeWall(new Vector2(884, 687), 396, 324, A7);
            roomList.Add(WALL5);

            // The breakable section has its own full-room decoration at (0, 0), created just
            // before WALL6 so it can be passed to it.
            Decoration Wall = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Wall);

            Entity WALL6 = EntityFactory.getInstance().makeExplodingWall(new Vector2(631, 702), 249, 60, Wall);
            roomList.Add(WALL6);

            #endregion

            #region ROOM CHANGERS

            // Left exit strip from y 353 to 687, between WALL's bottom and the floor top, leading
            // to Level12_1 at (1690, 682).
            Entity RC5 = EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 353), 32, 334, "Level12_1", new Vector2(1690, 682), true);
            roomList.Add(RC5);

            // Bottom-edge strip, x 634 to 878 and y 989 to 1024, directly under the gap WALL6
            // fills; unlike RC5, its final flag is false.
            Entity RC1 = EntityFactory.getInstance().makeRoomChanger(new Vector2(634, 989), 244, 35, "Level12_3", new Vector2(300, 102), false);
            roomList.Add(RC1);

            #endregion

            #region ENEMIES

            Entity EC1 = EntityFactory.getInstance().makeEnemy_CannonL(new Vector2(992, 179), EnemyColour.Red, EnemyType.Normal);
            roomList.Add(EC1);

            #endregion

            base.LoadContent();
        }
    }
}
