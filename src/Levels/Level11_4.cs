/*
 * Builds one 1536-by-880 room. The constructor fixes its size. customLoadContent loads the
 * textures, fills roomList with decorations, walls, a pass-through wall, two room changers, enemy
 * stoppers and enemies, then adds two background images and calls base.LoadContent. The game's
 * GameType changes what is added. White tints the middle building and places a shielded hopper
 * linked to a helper object. Normal adds two extra stoppers and a yellow walker instead.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test.Enemies;


namespace XBOX_Platforming_Test.Levels
{
    public class Level11_4 : World
    {

        //textures!!!
        public static string TEXTURE2 = @"Levels\Level 1-1\L1_BG";
        public static string TEXTURE0 = @"Levels\Level 1-1\L1_BG2";
        /// <summary>
        /// TEXTURE3 to TEXTURE8 are null until customLoadContent assigns them from
        /// game.worldContent.
        /// </summary>
        Texture2D TEXTURE3;
        Texture2D TEXTURE4;
        Texture2D TEXTURE5;
        Texture2D TEXTURE6;
        Texture2D TEXTURE7;
        Texture2D TEXTURE8;

        public Level11_4(Game1 game, string wName) : base(game, wName)
        {

            // 512 * 3 = 1536. The right room changer (1504 + 32) and walL1S4_9 (1092 + 444) both
            // end exactly at this width. The walls reaching the bottom (416 + 464 and 557 + 323)
            // end at the 880 height.
            this.Length = 512 * 3;
            this.Height = 880;
            
            
           

        }


        protected override void customLoadContent()
        {
            

            TEXTURE3 =  game.worldContent.Load < Texture2D >(@"Levels\Level 1-1\L1S4_DetailsBG");
            TEXTURE4 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S4_BuildingM");
            TEXTURE5 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S4_BuildingL");
            TEXTURE6 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S4_BuildingR");
            TEXTURE7 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S4_SignFG");
            TEXTURE8 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S4_DetailsFG");

            // The returned textures are not kept. XNA's ContentManager caches assets by name, so a
            // later Load of these names from extraContent returns the instance loaded here.
            game.extraContent.Load<Texture2D>(@"Levels\Level 1-2\L1S7_ConcL");
            game.extraContent.Load<Texture2D>(@"Levels\Level 1-2\L1S7_ConcM");



            
            
            //Draw from back to front:

            Decoration deco_L1S4_BG = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128));
            this.roomList.Add(deco_L1S4_BG);

            Decoration deco_L1S4_BuildingM = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128));
            this.roomList.Add(deco_L1S4_BuildingM);

            // Only the White game type sets a targetColour on the middle building; Normal leaves
            // it at its construction colour.
            if (game.GameType == GameType.White)
            {
                deco_L1S4_BuildingM.targetColour = new Color(186, 183, 69);
            }


            Decoration deco_L1S4_BuildingL = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 500), new Color(128, 128, 128));
            this.roomList.Add(deco_L1S4_BuildingL);

            Decoration deco_L1S4_BuildingR = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(1000, 500), new Color(128, 128, 128));
            this.roomList.Add(deco_L1S4_BuildingR);

            Decoration deco_L1S4_SignFG = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(187, 79, 78));
            this.roomList.Add(deco_L1S4_SignFG);

            Decoration deco_L1S4_DetailsFG = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128));
            this.roomList.Add(deco_L1S4_DetailsFG);



            //walls:
            
            Wall walL1S4_8 = EntityFactory.getInstance().makeWall(new Vector2(0, 558), 410, 30, deco_L1S4_BuildingL);
            this.roomList.Add(walL1S4_8);

            // This wall begins at x 407 while walL1S4_8 ends at 0 + 410, so the two overlap by 3
            // pixels. From this wall's right edge (407 + 479 = 886) to walL1S4_9 at 1092 there is
            // no wall.
            Wall walL1S4_7 = EntityFactory.getInstance().makeWall(new Vector2(407, 416), 479, 464, deco_L1S4_BuildingM);
            this.roomList.Add(walL1S4_7);
            
            Wall walL1S4_9 = EntityFactory.getInstance().makeWall(new Vector2(1092, 557), 444, 323, deco_L1S4_BuildingR);
            this.roomList.Add(walL1S4_9);

            // The pass-through wall covers x 401 to 714 and y 172 to 299, and is given the sign
            // decoration.
            PassThruWall L1S4_pushBoy_ptWall3 = EntityFactory.getInstance().makePassThruWall(new Vector2(401, 172), 313, 127, deco_L1S4_SignFG);
            this.roomList.Add(L1S4_pushBoy_ptWall3);
            

            //room changer

            RoomChanger roomChanger_0 = EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 558, "Level11_3", new Vector2(1889, 96), walking: true);
            // A 32-wide strip at the left edge runs from the top down to y 558, where walL1S4_8's
            // top lies. It sends the player to Level11_3 at (1889, 96).
            this.roomList.Add(roomChanger_0);

            RoomChanger roomChanger_1 = EntityFactory.getInstance().makeRoomChanger(new Vector2(512 * 3 - 32, 0), 32, 557, "Level11_5", new Vector2(64 + 16, 350), walking: true);
            // It starts at 1536 - 32 = 1504, so it fills the last 32 pixels. Its height of 557
            // ends at walL1S4_9's top.
            this.roomList.Add(roomChanger_1);



            //enemy stoppers:

            EnemyStopper eStopper2 = EntityFactory.getInstance().makeEnemyStopper(new Vector2(1092, 500 - 7));
            // y is 500 - 7 = 493. This stopper sits at x 1092, the left edge of walL1S4_9, and
            // eStopper3 at 1459, with the red walker at 1358 between them.
            this.roomList.Add(eStopper2);

            EnemyStopper eStopper3 = EntityFactory.getInstance().makeEnemyStopper(new Vector2(1459, 500 - 7));
            this.roomList.Add(eStopper3);



            
            //enemies

            Enemy enemy1 = EntityFactory.getInstance().makeEnemy_Walker(new Vector2(1358, 417), EnemyColour.Red, EnemyType.Normal, null);
            this.roomList.Add(enemy1);

            // Normal frames the yellow walker at x 753 with stoppers at 394 and 854. The walkers
            // receive null as their last argument, while White's hopper is passed the helper
            // created and added just before it.
            if (game.GameType == GameType.Normal)
            {
                EnemyStopper eStopper1 = EntityFactory.getInstance().makeEnemyStopper(new Vector2(854, 352));
                this.roomList.Add(eStopper1);

                EnemyStopper eStopper4 = EntityFactory.getInstance().makeEnemyStopper(new Vector2(394, 352));
                this.roomList.Add(eStopper4);


                Enemy enemy2 = EntityFactory.getInstance().makeEnemy_Walker(new Vector2(753, 276), EnemyColour.Yellow, EnemyType.Normal, null);
                this.roomList.Add(enemy2);

                
            }
            else if (game.GameType == GameType.White)
            {

                Z_EnemyHelper z_enemyHelper = EntityFactory.getInstance().makeEnemyHelper();
                this.roomList.Add(z_enemyHelper);


                Enemy enemy2 = EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(783, 290), EnemyColour.Yellow, EnemyType.Sheild, z_enemyHelper);
                this.roomList.Add(enemy2);
            }






            //background

            this.Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0 - 512), game.TextureDictionary.getTexture(TEXTURE2), 3));
            // Both backgrounds start at y -512, above the room's top edge. Their textures come
            // from the static path strings through game.TextureDictionary, not from worldContent.
            this.Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0 - 512), game.TextureDictionary.getTexture(TEXTURE0), 2));






            // base.LoadContent runs last, once roomList and Backgrounds hold everything this
            // method adds.
            base.LoadContent();
        }
    }
}
