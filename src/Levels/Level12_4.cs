/*
 * Builds a Level 1-2 room, 1280 wide and 1536 tall. It loads six textures from worldContent, lays
 * out decorations and walls, adds three sloped floors, two exits and enemies, then calls the World
 * base LoadContent. The White game type adds one extra cannon. Each wall and slope is paired with
 * the decoration it is drawn on.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    class Level12_4 : World
    {
        public static String TEXTURE0 = "Levels\\Level 1-1\\L1_BG2";
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE9;

        public Level12_4(Game1 game, String wName)
            : base(game, wName)
        {
            this.Length = 1280;
            this.Height = 1536;
        }

        protected override void customLoadContent()
        {
            // All the art here comes directly from worldContent; no path is looked up in
            // TextureDictionary.
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S10_BG");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S10_Brick");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S10_ConcL");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S10_ConcR");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S10_Dirt");
            TEXTURE9 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S10_Floor");

            Decoration bg1 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg1);
            Decoration d4 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(900, 0), new Color(128, 128, 128), false);
            roomList.Add(d4);
            
            Decoration d9 = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(0, 1300), new Color(128, 128, 128), false);
            roomList.Add(d9);
            Decoration d7 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(600, 1000), new Color(177, 136, 81), false);
            roomList.Add(d7);

            Decoration d5 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d5);
            Decoration d6 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(600, 300), new Color(128, 128, 128), false);
            roomList.Add(d6);

            // The main floor runs from y=1346 to 1346+89=1435 over x 0–1018.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1346), 1018, 89, d9));

            // The upper left floor spans y 952 to 997, and its underside bounds the left exit.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 952), 805, 45, d5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(382, 0), 99, 790, d5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(463, 791), 88, 38, d5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(641, 597), 379, 43, d6));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1024, 584), 129, 575, d6));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(911, 440), 111, 51, d6));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1023, 370), 257, 120, d6));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1040, 0), 240, 117, d4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(918, 0), 121, 60, d4));

            // This slope covers x 660–1028 and y 1106–1350, meeting the main floor at 1346. The
            // other two slopes join the upper ledges at y 791 and 440.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(660, 1106), 368, 244, true, d7));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(548, 791), 163, 164, false, d5));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(766, 440), 149, 160, true, d6));

            // The left exit spans y 997 to 1346, the gap between the upper floor's underside
            // (952+45) and the main floor. It leads to Level12_3 at (2453,681).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 997), 32, 349, "Level12_3", new Vector2(2453, 681), true));
            // The right exit spans x 1248–1280 and y 117–370, between the bottom of the d4 wall
            // (0+117) and the top of the d6 wall at 370.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 117), 32, 253, "Level12_5", new Vector2(88, 959), true));

            // Stoppers at x 52 and 650 bracket the blue walker spawned at x 560.
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(52, 1202)));
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(650, 1300)));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Walker(new Vector2(560, 1206), EnemyColour.Blue, EnemyType.Normal, null));
            // This cannon sits at y=62, just under the d4 wall that ends at y=60.
            roomList.Add(EntityFactory.getInstance().makeEnemy_CannonL(new Vector2(943, 62), EnemyColour.Red, EnemyType.Normal));
            // White adds a yellow cannon at y=638, under the ledge that ends at 597+43=640.
            if (game.GameType == GameType.White)
                roomList.Add(EntityFactory.getInstance().makeEnemy_CannonL(new Vector2(918, 638), EnemyColour.Yellow, EnemyType.Normal));

            base.LoadContent();
        }
    }
}
