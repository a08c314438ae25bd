/*
 * Builds one room. customLoadContent loads its textures and fills the inherited roomList with
 * decorations. It then adds collision shapes (walls, a pass-through wall, a sloped floor and a
 * password door), each taking its decoration as the last argument, followed by two room exits, an
 * enemy stopper and enemies. It finishes with two background images and then calls
 * base.LoadContent. Each decoration is created before the shapes that refer to it, and
 * game.GameType picks between two setups that differ in door colours, password door placement and
 * the second enemy.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XBOX_Platforming_Test;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    internal class Level22_8 : World
    {
        /// <summary>
        /// Paths for textures shared with Level 2-1; unlike the TEXTURE fields below, they are not
        /// loaded by this class but fetched through game.TextureDictionary.getTexture.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 2-1\\L2_BG";
        public static string TEXTUREMG = "Levels\\Level 2-1\\L2_MG";
        public static string TEXTUREPS = "Levels\\Level 2-1\\L2_PDoorSlot";
        public static string TEXTUREPD = "Levels\\Level 2-1\\L2_PDoor";

        /// <summary>
        /// Textures loaded per room in customLoadContent, some from game.worldContent and some from
        /// game.extraContent.
        /// </summary>
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE8;
        private Texture2D TEXTURE9;
        private Texture2D TEXTURE10;
        private Texture2D TEXTURE11;
        private Texture2D TEXTURE12;
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE4S;

        public Level22_8(Game1 game, String wName) : base(game, wName) 
        {
            // Room size in world units; the walls fit it exactly, e.g. the top-right wall ends at
            // 1408 + 128 = 1536 and the floor wall at 904 + 119 = 1023.
            Length = 1536; Height = 1024;
        }


        protected override void customLoadContent()
        {
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_ConcB");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_ConcM");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_ConcT");
            TEXTURE9 = game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_DirtL");
            // Switches to game.extraContent; Level3I's constructor unloads that manager, so
            // textures taken from it last only until such an unload.
            TEXTURE10 = game.extraContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_DirtR");
            TEXTURE11 = game.extraContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_Moss");
            TEXTURE12 = game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_PassDoorBG");

            TEXTURE1 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower1");
            TEXTURE2 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower2");
            TEXTURE3 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Light");
            TEXTURE4 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Wood");
            TEXTURE4S = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_SmallWood");



            Decoration background = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(background); 

            Decoration concStone1 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(concStone1); 

            Decoration concStone2 = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(concStone2); 

            Decoration blarg1 = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(0, 600), new Color(177, 136, 81), false);
            roomList.Add(blarg1); 

            Decoration blarg2 = EntityFactory.getInstance().makeDecoration(TEXTURE10, new Vector2(1200, 600), new Color(177, 136, 81), false);
            roomList.Add(blarg2);

            Decoration blarg3 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(700, 300), new Color(128, 128, 128), false);
            roomList.Add(blarg3);

            Decoration grass = EntityFactory.getInstance().makeDecoration(TEXTURE11, new Vector2(1000, 800), new Color(42, 204, 46), false);
            roomList.Add(grass);

            Decoration doorBG = EntityFactory.getInstance().makeDecoration(TEXTURE12, new Vector2(700, 300), new Color(128, 128, 128), false);
            roomList.Add(doorBG);

            Decoration flower1 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(1166, 321), new Color(82, 95, 193), true);
            roomList.Add(flower1);

            Decoration vine1 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(300, 574), new Color(128, 128, 128), false);
            roomList.Add(vine1);

            Decoration door;
            Decoration dSlot;

            // In the White game type the door and its slot are tinted blue and red; otherwise both
            // use the same grey (128, 128, 128) as most decorations. Both branches use the
            // TEXTUREPS texture.
            if (game.GameType == GameType.White)
            {
                door = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPS), new Vector2(727, 412), new Color(54, 75, 234), false);
                dSlot = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPS), new Vector2(727, 514), new Color(227, 44, 44), false);
            }
            else
            {
                door = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPS), new Vector2(727, 412), new Color(128, 128, 128), false);
                dSlot = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPS), new Vector2(727, 514), new Color(128, 128, 128), false);
            }
            roomList.Add(door);
            roomList.Add(dSlot);


            // Solid blocks for the door and slot, 78×68 each, starting 13 units right of their
            // decorations at x 727.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(740, 412), 78, 68, door));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(740, 514), 78, 68, dSlot));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1178, 372), 241, 38, flower1));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 122, 214, concStone2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(125, 0), 1280, 35, concStone2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1408, 0), 128, 137, concStone2)); 

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1068, 904), 171, 34, grass));
            // Large block under the door decoration, spanning x 736 to 736 + 800 = 1536 (the
            // room's right edge) and y 373 to 669.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(736, 373), 800, 296, blarg3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 493), 136, 531, concStone1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(138, 904), 1398, 119, concStone1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1336, 618), 112, 285, blarg2));

            if (game.GameType == GameType.White)
            {
                // Both variants share size 48×227 and the same colours. White places the door at y
                // 400 with last argument 700 − 27 = 673; the other type places it at y 38 with
                // 400.
                roomList.Add(EntityFactory.getInstance().makeVPasswordDoor(new Vector2(693, 400), 48, 227, door, new Color(54, 75, 234), door, new Color(54, 75, 234), dSlot, new Color(227, 44, 44), 700 - 27));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeVPasswordDoor(new Vector2(693, 38), 48, 227, door, new Color(54, 75, 234), door, new Color(54, 75, 234), dSlot, new Color(227, 44, 44), 400));
            }

            // Pass-through platform under the vine decoration, 215 wide from x 319.
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(319, 584), 215, 34, vine1));

            
            // The slope's box reaches y 688 + 221 = 909, just past the top of the floor wall at y
            // 904.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(132, 688), 333, 221, false, blarg1));     

            // Left exit to Level22_7, filling the gap between the top-left wall (ends at y 214)
            // and the left wall (starts at 493): 214 + 279 = 493.
            RoomChanger backRChange = EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 214), 32, 279, "Level22_7", new Vector2(1806 + 32, 246), true);
            roomList.Add(backRChange);

            // Right exit to Level22_9 at x 1504..1536, running from the bottom of the top-right
            // wall at 137 down to the door block at 137 + 236 = 373.
            RoomChanger backRChange2 = EntityFactory.getInstance().makeRoomChanger(new Vector2(1504, 137), 32, 236, "Level22_9", new Vector2(105 - 32, 331), true);
            roomList.Add(backRChange2);

            EnemyStopper stopper = EntityFactory.getInstance().makeEnemyStopper(new Vector2(476, 890));
            roomList.Add(stopper);

            E_Floor floorBot = EntityFactory.getInstance().makeEnemy_Floor(new Vector2(1225, 875), EnemyColour.Red, EnemyType.Normal, null);
            roomList.Add(floorBot);

            // White gets a plain yellow hopper. The other type creates a Z_EnemyHelper, adds it to
            // the room and hands it to a blue Cloak hopper at the same spot; the floor enemy above
            // gets null instead.
            if (game.GameType == GameType.White) 
            {
                E_Hopper hopBot = EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1352, 306), EnemyColour.Yellow, EnemyType.Normal, null);
                roomList.Add(hopBot);
            }
            else
            {
                Z_EnemyHelper helper = EntityFactory.getInstance().makeEnemyHelper();
                roomList.Add(helper);

                E_Hopper hopBot = EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1352, 306), EnemyColour.Blue, EnemyType.Cloak, helper);
                roomList.Add(hopBot);
            }
            
            

            // Two background images from the shared Level 2-1 textures, both offset 64 up; they
            // differ only in texture and in the last argument (3 and 2).
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -64), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -64), game.TextureDictionary.getTexture(TEXTUREMG), 2));

            // Runs last, once roomList and Backgrounds are complete.
            base.LoadContent();
        }
    }
}
