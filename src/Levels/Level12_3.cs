/*
 * Builds a 2560-by-1024 room. customLoadContent loads its textures, fills roomList with
 * decorations, solid walls, four exploding walls, one exit, enemy stoppers and three enemies, then
 * calls base.LoadContent. The floor at y 833 is made of solid wall pieces, and exploding walls sit
 * in the spaces between them. Beneath those, a long wall at y 968 forms a lower floor. Only the
 * White game type adds the dZone decoration and a restricted zone over that lower strip.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test.Enemies;
using XBOX_Platforming_Test.fxObjects;










namespace XBOX_Platforming_Test.Levels
{
    class Level12_3 : World
    {

        //textures!!!
        public static string TEXTURE0 = @"Levels\Level 1-1\L1_BG2";
        /// <summary>
        /// These texture fields are assigned in customLoadContent from game.worldContent, except
        /// TEXTUREPRELOAD, which comes from game.levelContent.
        /// </summary>
        Texture2D TEXTURE3;
        Texture2D TEXTURE4;
        Texture2D TEXTURE5;
        Texture2D TEXTURE6;
        Texture2D TEXTURE7;
        Texture2D TEXTURE8;
        Texture2D TEXTURE9;
        Texture2D TEXTURE10;
        Texture2D TEXTURE11;
        Texture2D TEXTUREPRELOAD;


        public Level12_3(Game1 game,string wName)
            : base(game, wName)
        {

            // 2560 is the right edge reached by walL1S9_10a ((20 + 502) * 4 + 16 + 456),
            // growthPause2 (2185 + 375) and the room changer (2528 + 32). 1024 is where the floor
            // walls end (833 + 191).
            this.Length = 2560;
            this.Height = 1024;
            
            
           

        }





        protected override void customLoadContent()
        {

            TEXTURE3 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S9_BG");
            TEXTURE4 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S9_BodyBG");
            TEXTURE5 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S9_BodyFG");
            TEXTURE6 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S9_BreakWall");
            TEXTURE7 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S9_Brick");
            TEXTURE8 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S9_ConcL");
            TEXTURE9 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S9_ConcR");
            TEXTURE10 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S9_Floor");
            TEXTURE11 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-2\L1S9_dZone");

            // The ContentManager caches this asset by name, so a later Load of the same name from
            // levelContent returns this instance rather than reading it again.
            TEXTUREPRELOAD = game.levelContent.Load<Texture2D>(@"Levels\Level 1-2\L1S11_BrickR");



           
            //Draw from back to front:

            Decoration deco_L1S9_BG = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128));
            this.roomList.Add(deco_L1S9_BG);

            Decoration deco_L1S9_brick = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128));
            this.roomList.Add(deco_L1S9_brick);

            Decoration deco_L1S9_floor = EntityFactory.getInstance().makeDecoration(TEXTURE10, new Vector2(0, 800), new Color(128, 128, 128));
            this.roomList.Add(deco_L1S9_floor);

            Decoration deco_L1S9_concL = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128));
            this.roomList.Add(deco_L1S9_concL);

            Decoration deco_L1S9_concR = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(400, 0), new Color(128, 128, 128));
            this.roomList.Add(deco_L1S9_concR);

            Decoration deco_L1S9_bodyBG = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(200, 800), new Color(128, 128, 128));
            this.roomList.Add(deco_L1S9_bodyBG);

            Decoration deco_L1S9_bodyFG = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(200, 800), new Color(227, 44, 44));
            this.roomList.Add(deco_L1S9_bodyFG);

            // The dZone decoration is created in both modes but added to roomList only for White.
            // The restricted zone that uses it spans x 612 to 2107 and y 904 to 1024, reaching the
            // room's bottom.
            Decoration deco_L1S9_dZone = EntityFactory.getInstance().makeDecoration(TEXTURE11, new Vector2(0, 800), new Color(227, 44, 44));
            if (game.GameType == GameType.White)
            {
                this.roomList.Add(deco_L1S9_dZone);

                //Restricted zone
                RestrictedZone rZoneBottom = EntityFactory.getInstance().makeRestrictedZone(new Vector2(20 + 592, 904), 1495, 120, EnemyColour.Blue, deco_L1S9_dZone);
                this.roomList.Add(rZoneBottom);
            }



            //walls:

            Wall walL1S9_wallL = EntityFactory.getInstance().makeWall(new Vector2(0, 0), 167, 831, deco_L1S9_concL);
            this.roomList.Add(walL1S9_wallL);
            
            // The floor walls from y 833 to 1024 cover x 0–276, 276–498, 498–617, 839–1032,
            // 1254–1530, 1752–1880 and 2104–2560. The exploding walls at 619, 1035, 1531 and 1884
            // lie in the spaces between them.
            Wall walL1S9_stepStart = EntityFactory.getInstance().makeWall(new Vector2(0, 832 + 1), 276, 191, deco_L1S9_floor);
            this.roomList.Add(walL1S9_stepStart);

            Wall walL1S9_push1 = EntityFactory.getInstance().makeWall(new Vector2(276, 832 + 1), 222, 191, deco_L1S9_bodyFG);
            this.roomList.Add(walL1S9_push1);

            // This lower wall spans x 619 to 2101 at y 968 to 1024, under the exploding walls. In
            // White it lies inside the restricted zone's area.
            Wall walL1S9_corpse = EntityFactory.getInstance().makeWall(new Vector2(20 + 599, 968), 1482, 56, deco_L1S9_floor);
            this.roomList.Add(walL1S9_corpse);

            Wall walL1S9_fallAbout = EntityFactory.getInstance().makeWall(new Vector2(20 + 478, 832 + 1), 119, 191, deco_L1S9_floor);
            this.roomList.Add(walL1S9_fallAbout);
            
            Wall walL1S9_8 = EntityFactory.getInstance().makeWall(new Vector2((20 + 819), 832 + 1), 193, 191, deco_L1S9_floor);
            this.roomList.Add(walL1S9_8);
            
            Wall walL1S9_9 = EntityFactory.getInstance().makeWall(new Vector2(1254, 832 + 1), 276, 191, deco_L1S9_floor);
            this.roomList.Add(walL1S9_9);

            Wall walL1S9_9a = EntityFactory.getInstance().makeWall(new Vector2(1752, 832 + 1), 128, 191, deco_L1S9_floor);
            this.roomList.Add(walL1S9_9a);
            
            // (20 + 502) * 4 + 16 = 2104, so with width 456 this wall ends at 2560, flush with the
            // room's right edge.
            Wall walL1S9_10a = EntityFactory.getInstance().makeWall(new Vector2((20 + 502) * 4 + 16, 832 + 1), 456, 191, deco_L1S9_floor);
            this.roomList.Add(walL1S9_10a);

            Wall walL1S9_leftFallPush1 = EntityFactory.getInstance().makeWall(new Vector2(470, 0), ((324) + 0), 128 * 2 + 15, deco_L1S9_concR);
            this.roomList.Add(walL1S9_leftFallPush1);

            // This wall spans x 798 to 2241 and y 241 to 312. The two growthPause walls begin at y
            // 313, one pixel below it.
            Wall walL1S9_flutter = EntityFactory.getInstance().makeWall(new Vector2(798, 240 + 1), (1434 + 9), 64 + 7, deco_L1S9_brick);
            this.roomList.Add(walL1S9_flutter);

            Wall walL1S9_growthPause1 = EntityFactory.getInstance().makeWall(new Vector2((20 + 1288), 313), (128 + 16), 128 + 32 + 11, deco_L1S9_brick);
            this.roomList.Add(walL1S9_growthPause1);

            // growthPause2 spans x 2185 to 2560 and ends at y 313 + 169 = 482, the same y at which
            // the exit changer begins.
            Wall walL1S9_growthPause2 = EntityFactory.getInstance().makeWall(new Vector2((20 + 2165), 313), (375 + 0), 128 + 32 + 9, deco_L1S9_brick);
            this.roomList.Add(walL1S9_growthPause2);
            
            //eXPLOSIVES!
            Decoration exploding_texture = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(620, 820), new Color(128, 128, 128));
            this.roomList.Add(exploding_texture);

            Decoration exploding_texture2 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(1036, 820), new Color(128, 128, 128));
            this.roomList.Add(exploding_texture2);

            Decoration exploding_texture3 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(1532, 820), new Color(128, 128, 128));
            this.roomList.Add(exploding_texture3);

            Decoration exploding_texture4 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(1885, 820), new Color(128, 128, 128));
            this.roomList.Add(exploding_texture4);

            ExplodingWall expWall_2 = EntityFactory.getInstance().makeExplodingWall(new Vector2((0 + 619), 0 + 833), (0 + (216 + 0)), (0 + (64 + 0)), exploding_texture);
            this.roomList.Add(expWall_2);

            ExplodingWall expWall_3 = EntityFactory.getInstance().makeExplodingWall(new Vector2((0 + 1035), 0 + 833), (0 + (216 + 0)), (0 + (64 + 0)), exploding_texture2);
            this.roomList.Add(expWall_3);

            ExplodingWall expWall_4 = EntityFactory.getInstance().makeExplodingWall(new Vector2((0 + 1531), 0 + 833), (0 + (216 + 0)), (0 + (64 + 0)), exploding_texture3);
            this.roomList.Add(expWall_4);

            ExplodingWall expWall_5 = EntityFactory.getInstance().makeExplodingWall(new Vector2((0 + 1884), 0 + 833), (0 + (216 + 0)), (0 + (64 + 0)), exploding_texture4);
            this.roomList.Add(expWall_5);



            //Room changer

            RoomChanger roomChanger_1 = EntityFactory.getInstance().makeRoomChanger(new Vector2((2528), 0+482), 32, 351, "Level12_4", new Vector2(71, 1186), walking: true);
            this.roomList.Add(roomChanger_1);




            //enemy stoppers

            EnemyStopper eStopper1 = EntityFactory.getInstance().makeEnemyStopper(new Vector2((0 + (1866)), 0 + 775 + 0));
            // eStopper1 and eStopper1a share x 1866 and are 50 pixels apart vertically (775 and
            // 825). That x lies inside the floor wall spanning 1752 to 1880.
            this.roomList.Add(eStopper1);

            EnemyStopper eStopper1a = EntityFactory.getInstance().makeEnemyStopper(new Vector2((0 + (1866)), 0 + 775 + 50));
            this.roomList.Add(eStopper1a);

            EnemyStopper eStopper3 = EntityFactory.getInstance().makeEnemyStopper(new Vector2((2088), 0 + (905)));
            this.roomList.Add(eStopper3);

            EnemyStopper eStopper4 = EntityFactory.getInstance().makeEnemyStopper(new Vector2((2477), 0 + (770)));
            this.roomList.Add(eStopper4);




            //enemies
            Enemy enemy5 = EntityFactory.getInstance().makeEnemy_CannonL(new Vector2(1195 + 0, 312), EnemyColour.Red , EnemyType.Normal);
            // CannonL at x 1195 sits left of growthPause1 (1308 to 1452) and CannonR at 1456 just
            // past its right edge. Unlike the walker call, these factory calls take no helper
            // argument.
            this.roomList.Add(enemy5);

            Enemy enemy6 = EntityFactory.getInstance().makeEnemy_CannonR(new Vector2(1456 + 0, 313), EnemyColour.Red, EnemyType.Normal);
            this.roomList.Add(enemy6);

            // y works out to 0 + 690 + 1 + 1 = 692. x 2297 lies over walL1S9_10a, between the
            // stoppers at 2088 and 2477.
            Enemy enemy7 = EntityFactory.getInstance().makeEnemy_Walker(new Vector2((0 + 2297), (0 + 690 + 1) + (1)),EnemyColour.Red, EnemyType.Normal, null);
            this.roomList.Add(enemy7);






            // base.LoadContent runs last, after every entity above is in roomList.
            base.LoadContent();
        }
    }


}
