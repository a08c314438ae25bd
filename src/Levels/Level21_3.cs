/*
 * Builds a 1280 by 848 room. It first clears game.Overlay, then loads its own art from
 * game.worldContent and shared planter and lamp art from game.extraContent. It also loads two
 * textures of the next stage without keeping them. It then adds decorations, walls, pass-through
 * platforms, two room changers and enemies to roomList. The left changer leads to Level21_2 and
 * the right one to Level21_4, and the cannon is added only when the game type is White.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace XBOX_Platforming_Test.Levels
{
    class Level21_3 : World
    {
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;

        /// <summary>
        /// TEXTURE3 and TEXTURE4 each back two decorations, one for each planter group, while the
        /// flower textures are used once each.
        /// </summary>
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE4S;

        public Level21_3(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 848;
        }

        protected override void customLoadContent()
        {
            game.Overlay = null;

            // Initialize textures
            TEXTURE5 = game.worldContent.Load<Texture2D>(@"Levels\Level 2-1\L2S3_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>(@"Levels\Level 2-1\L2S3_ConcB");
            TEXTURE7 = game.worldContent.Load<Texture2D>(@"Levels\Level 2-1\L2S3_ConcT");

            TEXTURE1 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_Flower1");
            TEXTURE2 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_Flower2");
            TEXTURE3 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_Light");
            TEXTURE4 = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_Wood");
            TEXTURE4S = game.extraContent.Load<Texture2D>(@"Levels\Level 2-1\L2_SmallWood");

            // Setup the test load in BLOCK for 2-2
            game.extraContent.Load<Texture2D>(@"Levels\Level 2-2\L2S7_BG");
            // Like the call above, this discards the returned texture and only has the content
            // manager load it now. ContentManager keeps each loaded asset by name, so a later Load
            // of the same path through game.extraContent returns the stored texture instead of
            // reading it again.
            game.extraContent.Load<Texture2D>(@"Levels\Level 2-2\L2S7_ConcB");

            // Add decorations
            Decoration d0 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d0);

            Decoration d1 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d1);

            Decoration d2 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d2);

            Decoration d3 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(346, 458), new Color(128, 128, 128), false);
            roomList.Add(d3);

            Decoration d3b = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(734, 354), new Color(128, 128, 128), false);
            roomList.Add(d3b);

            Decoration d4 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(339, 615), new Color(169, 176, 81), false);
            roomList.Add(d4);

            Decoration d4b = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(729, 615), new Color(169, 176, 81), false);
            roomList.Add(d4b);

            Decoration d5 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(341, 561), new Color(113, 170, 95), true);
            roomList.Add(d5);

            Decoration d5b = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(731, 572), new Color(169, 69, 172), true);
            roomList.Add(d5b);

            // Build walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1280, 37, d2));
            // The left wall covers y 39 to 491, just under the top wall that ends at y 37.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 39), 185, 452, d2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 729), 1113, 117, d1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1095, 304), 185, 424, d1));

            // Build small walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(375, 631), 196, 37, d5));
            // This wider 220 by 58 piece starts 10 pixels left of and one pixel below the 196 by
            // 37 piece above it. Each planter is therefore two overlapping rectangles, one on the
            // flower decoration and one on the wood.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(365, 632), 220, 58, d4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(765, 631), 196, 37, d5b));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(755, 632), 220, 58, d4b));

            // Build passthru
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(365, 468), 215, 34, d3));
            // Both pass-through platforms sit 19 pixels right of and 10 below their lamp
            // decorations: (346, 458) becomes (365, 468) above, and (734, 354) becomes (753, 364)
            // here.
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(753, 364), 215, 34, d3b));

            // Build room changer
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 481 + 10), 32, 238, "Level21_2", new Vector2(1446, 591), true));
            // The left changer above starts at 481 + 10 = 491, where the left wall (39 + 452)
            // ends, and its 238 height brings it to the floor top at 729. This one covers y 37 to
            // 304, between the top wall and the right wall at (1095, 304).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 37), 32, 267, "Level21_4", new Vector2(62, 327), true));

            // Put in the enemies
            roomList.Add(EntityFactory.getInstance().makeEnemy_Floor(new Vector2(978, 699), EnemyColour.Yellow, EnemyType.Normal, null));

            if (game.GameType == GameType.White)
            {
                // At (186, 39) the cannon sits just right of the left wall's edge at x 185 and
                // level with that wall's top at y 39.
                roomList.Add(EntityFactory.getInstance().makeEnemy_CannonR(new Vector2(186, 39), EnemyColour.Red, EnemyType.Normal));
            }

            base.LoadContent();
        }
    }
}
