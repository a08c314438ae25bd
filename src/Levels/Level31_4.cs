/*
 * Builds a 1536 by 848 room from four textures loaded through game.worldContent, each placed as a
 * decoration at the origin. Rock and moss walls are added on those decorations, and two room
 * changers link Level31_3 on the left and Level31_5 on the right. The enemies depend on
 * game.GameType, and one background texture from game.TextureDictionary is placed twice.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace XBOX_Platforming_Test.Levels
{
    class Level31_4 : World
    {
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE8;

        public static string TEXTUREBG = @"Levels\Level 3-1\L3_BG";

        public Level31_4(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1536;
            Height = 848;
        }

        protected override void customLoadContent()
        {
            // Setup
            game.Overlay = null;

            // Initialize textures
            TEXTURE5 = game.worldContent.Load<Texture2D>(@"Levels\Level 3-1\L3S4_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>(@"Levels\Level 3-1\L3S4_Moss");
            TEXTURE7 = game.worldContent.Load<Texture2D>(@"Levels\Level 3-1\L3S4_RocksB");
            TEXTURE8 = game.worldContent.Load<Texture2D>(@"Levels\Level 3-1\L3S4_RocksT");

            Decoration d0 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d0);

            Decoration d2 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d2);

            Decoration d3 = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d3);

            Decoration d1 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(42, 204, 46), false);
            roomList.Add(d1);

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 234, 271, d3));
            // The moss piece covers y 532 to 589 and lies over the top of the rock block that
            // starts one pixel lower at (595, 533).
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(594, 532), 270, 57, d1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(595, 533), 547, 207, d2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 741), 622, 107, d2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1087, 321), 449, 211, d2));

            // Spans y 271 to 741, the gap between the upper-left wall's bottom (0 + 271) and the
            // floor top at 741.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 271), 32, 470, "Level31_3", new Vector2(1460, 444), true));
            // Spans y -600 to 321, ending where the right-hand wall at (1087, 321) begins, so the
            // exit lies above that wall and reaches well above the room.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1505, -600), 32, 921, "Level31_5", new Vector2(60, 276), true));

            // This room tests for Normal rather than White. Normal gets a melee enemy and a
            // hopper, while every other type gets one jumper at the melee enemy's position.
            if (game.GameType == GameType.Normal)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Melee(new Vector2(1008, 393), EnemyColour.Red, EnemyType.Normal, null));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1299, 256), EnemyColour.Red, EnemyType.Normal, null));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Jumper(new Vector2(1008, 393), EnemyColour.Red, EnemyType.Normal, null));
            }

            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(Level31_4.TEXTUREBG), 2));
            // The second copy starts 1280 to the right of the first, so the two lie side by side
            // across the 1536-wide room.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 0), game.TextureDictionary.getTexture(Level31_4.TEXTUREBG), 2));

            // Call the base class's LoadContent
            // This is important, it calls the loading of all the platforms and sets any currently loaded content
            base.LoadContent();
        }
    }
}
