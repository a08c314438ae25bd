/*
 * Builds one screen of a level, a room 1800 wide and 848 tall. Its customLoadContent loads the
 * screen's textures and wraps some of them in decorations. It then fills roomList with the solid
 * walls and slopes tied to those decorations, two room changers and a set of enemies that depends
 * on the game type. Finally it adds two background layers and hands over to the base LoadContent.
 * Each piece of geometry is a position plus a width and height, often written as the difference of
 * two edge coordinates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    class Level22_10 : World
    {
        //--------------------------------------
        // Constructor
        //--------------------------------------
        public Level22_10(Game1 game,String wName)
            : base(game,wName)
        {
            // These are the room's edges: the bottom floor wall below ends at x 1800, and the
            // right room changer starts 31 pixels inside that edge.
            Length = 1800;
            Height = 848;
        }

        public static String TEXTUREBG = "Levels\\Level 2-1\\L2_BG";
        public static String TEXTUREMG = "Levels\\Level 2-1\\L2_MG";

        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;

        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE4S;

        //--------------------------------------
        // customLoadContent
        //--------------------------------------
        protected override void customLoadContent()
        {
            // The three screen-specific textures come through game.worldContent, while the flower,
            // light and wood textures below come through game.extraContent, so the two groups are
            // loaded by separate content managers.
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S10_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S10_Conc");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S10_Grass");

            TEXTURE1 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower1");
            TEXTURE2 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower2");
            TEXTURE3 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Light");
            TEXTURE4 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Wood");
            TEXTURE4S = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_SmallWood");

            // Decorations are created before the walls and slopes, because each makeWall and
            // makeSlopedFloor call takes one of them as its last argument.
            Decoration decTop = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128),false);
            roomList.Add(decTop);

            Decoration wallBottom = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128),false);
            roomList.Add(wallBottom);

            Decoration floorDeco1 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 400), new Color(113, 187, 71),true);
            roomList.Add(floorDeco1);

            Decoration miniTeleporter = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(1383, 727), new Color(82, 95, 193), true);
            roomList.Add(miniTeleporter);

            // Width 1600 - 1376 = 224 and height 803 - 777 = 26 give a thin solid strip starting
            // at (1403, 777), tied to the miniTeleporter decoration.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1403, 777), 1600 - 1376, 803 - 777, miniTeleporter));

            //Static stuff, just the same as static walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 152, 0 + 190, wallBottom));

            // The first floor piece spans x 0 to 288 and y 465 to 596. The second is a 51 by 60
            // block at (497, 505), beside the join between the two slopes.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 465), 288, 596 - 465, floorDeco1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(497, 505), 548 - 497, 565 - 505, floorDeco1));

            // The 30 is subtracted from the y position and added back to the height, so the bottom
            // stays at 846 while the top rises to 778. Height is 846 - 808 + 30 = 68, and width is
            // 1800 - 1063 = 737, reaching the room's right edge.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1063, 808 - 30), 1800 - 1063, 846 - 808+30, floorDeco1));
            
            //Slopes
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(285, 465), 502 - 285, 517 - 465, false, floorDeco1));
            // This slope's box spans x 545 to 1070 and y 505 to 782, ending just below the top of
            // the floor wall at 778.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(545, 505), 1070 - 545, 782 - 505, false, floorDeco1));

            //room transitions
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 190), 32, 455 - 190, "Level22_9",new Vector2(1708,340),true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1769, 0), 32, 778-0, "Level22_11",new Vector2(70,770),true));

            //spawn some enemies
            if (game.GameType == GameType.Normal)
            {
                // The Normal game type places these three plain enemies; any other game type gets
                // the flyer and cloaked hopper in the else branch instead.
                roomList.Add(EntityFactory.getInstance().makeEnemy_Filler(new Vector2(1046, 132), EnemyColour.Red, EnemyType.Normal));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Filler(new Vector2(1480, 256), EnemyColour.Blue, EnemyType.Normal));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1541, 711), EnemyColour.Red, EnemyType.Normal));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(1000, 256), EnemyColour.Red, EnemyType.Normal));

                // The helper is created and added first because the cloaked hopper is constructed
                // with a reference to it.
                Z_EnemyHelper eHelper = EntityFactory.getInstance().makeEnemyHelper();
                roomList.Add(eHelper);
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1541, 711), EnemyColour.Blue, EnemyType.Cloak, eHelper));
            }

            //Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0 - 128), game.TextureDictionary.getTexture(TEXTUREBG), 3));//main bg
            // Both layers share the same -128 vertical offset and differ only in texture and the
            // final numeric argument.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0 - 128), game.TextureDictionary.getTexture(TEXTUREMG), 2));//main bg

            //super overloaded :D
            base.LoadContent();
        }
    }
}
