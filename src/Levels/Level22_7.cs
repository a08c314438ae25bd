/*
 * Builds a 1920 by 1024 room. It loads room-specific textures, places tinted decorations, and
 * attaches solid walls and pass-through walls to them. It also adds a left-edge blocking volume,
 * an exit strip on the right edge and enemies that differ by game type. Two background images are
 * registered, and base.LoadContent is called last, after roomList and Backgrounds are filled.
 */
using Microsoft.Xna.Framework;
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test;
namespace XBOX_Platforming_Test.Levels
{
    class Level22_7 : World
    {
        /// <summary>
        /// Content paths; the first two are looked up through game.TextureDictionary for the
        /// background layers.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 2-1\\L2_BG";
        public static string TEXTUREMG = "Levels\\Level 2-1\\L2_MG";
        public static string TEXTUREPS = "Levels\\Level 2-1\\L2_PDoorSlot";
        public static string TEXTUREPD = "Levels\\Level 2-1\\L2_PDoor";

        Texture2D TEXTURE5, TEXTURE6, TEXTURE7, TEXTURE8;
        Texture2D TEXTURE1, TEXTURE2, TEXTURE3, TEXTURE4, TEXTURE4S;

        public Level22_7(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1920;
            Height = 1024;
            loadedVector = new Vector2(75, 752);
        }

        protected override void customLoadContent()
        {
            ////BACKGROUND LOADING

            TEXTURE5 = game.extraContent.Load<Texture2D>("Levels\\Level 2-2\\L2S7_BG");
            TEXTURE6 = game.extraContent.Load<Texture2D>("Levels\\Level 2-2\\L2S7_ConcB");
            TEXTURE7 = game.extraContent.Load<Texture2D>("Levels\\Level 2-2\\L2S7_ConcM");
            TEXTURE8 = game.extraContent.Load<Texture2D>("Levels\\Level 2-2\\L2S7_ConcT");

            ////MIDGROUND LOADING

            TEXTURE1 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower1");
			TEXTURE2 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower2");
            TEXTURE3 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Light");
			TEXTURE4 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Wood");
            TEXTURE4S = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_SmallWood");

            ////WORLD ELEMENTS
            
            Decoration doorShadowB = EntityFactory.getInstance().makeDecoration(
                TEXTURE5, new Vector2(0, 0)
                , new Color(128, 128, 128)
            , false);
            // Four layers placed at the origin, except the one offset to x 1000. Each is passed
            // below as the last argument of the makeWall calls laid over it.
            roomList.Add(doorShadowB);

            Decoration flooringB = EntityFactory.getInstance().makeDecoration(
               TEXTURE6, new Vector2(0, 0)
               , new Color(128, 128, 128)
           , false);
            roomList.Add(flooringB);

            Decoration doorFlooring = EntityFactory.getInstance().makeDecoration(
               TEXTURE7, new Vector2(1000, 0)
               , new Color(128, 128, 128)
           , false);
            roomList.Add(doorFlooring);

            Decoration doorShadowT = EntityFactory.getInstance().makeDecoration(
               TEXTURE8, new Vector2(0, 0)
               , new Color(128, 128, 128)
           , false);
            roomList.Add(doorShadowT);

            // Three wood props share one texture and tint. The solid walls added for them sit 26
            // pixels right and 17 down from each prop, so 268,792 becomes 294,809.
            Decoration frontL = EntityFactory.getInstance().makeDecoration(
                TEXTURE4, new Vector2(268, 792), new Color(169, 176, 81), false
            );
            roomList.Add(frontL);

            Decoration frontM = EntityFactory.getInstance().makeDecoration(
                TEXTURE4, new Vector2(607, 792), new Color(169, 176, 81), false
            );
            roomList.Add(frontM);

            Decoration frontR = EntityFactory.getInstance().makeDecoration(
                TEXTURE4, new Vector2(1374, 791), new Color(169, 176, 81), false
            );
            roomList.Add(frontR);

            // The flowers pass true for foreGround, unlike the wood props and lights, and each
            // flower has its own tint.
            Decoration fgFlowerL = EntityFactory.getInstance().makeDecoration(
                TEXTURE2, new Vector2(272, 748), new Color(82, 95, 193), true
            );
            roomList.Add(fgFlowerL);

            Decoration fgFlowerM = EntityFactory.getInstance().makeDecoration(
                TEXTURE1, new Vector2(608, 737), new Color(113, 170, 95), true
            );
            roomList.Add(fgFlowerM);

            Decoration fgFlowerR = EntityFactory.getInstance().makeDecoration(
                TEXTURE2, new Vector2(1377, 748), new Color(187, 79, 78), true
            );
            roomList.Add(fgFlowerR);

            // Lights placed at falling heights of 635, 491 and 343 from left to right. Each gets a
            // 215 by 34 pass-through wall 19 pixels right and 10 down, so 273,635 becomes 292,645.
            Decoration bgLightL = EntityFactory.getInstance().makeDecoration(
                TEXTURE3, new Vector2(273, 635), new Color(128, 128, 128), false
            );
            roomList.Add(bgLightL);

            Decoration bgLightM = EntityFactory.getInstance().makeDecoration(
                TEXTURE3, new Vector2(617, 491), new Color(128, 128, 128), false
            );
            roomList.Add(bgLightM);

            Decoration bgLightR = EntityFactory.getInstance().makeDecoration(
                TEXTURE3, new Vector2(1381, 343), new Color(128, 128, 128), false
            );
            roomList.Add(bgLightR);

            // The flower walls, 196 by 37, overlap the wider 220 by 58 wood walls added next.
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(304, 808), 196, 37, fgFlowerL
                ));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(643, 808), 196, 37, fgFlowerM
                ));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(1410, 807), 196, 37, fgFlowerR
                ));

            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(294, 809), 220, 58, frontL
                ));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(633, 809), 220, 58, frontM
                ));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(1400, 808), 220, 58, frontR
                ));

            // The left wall covers y 0 to 666 and the ceiling strip covers x 132 to 1920 down to y
            // 34, which together close the top-left corner.
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(0, 0), 131, 666, doorShadowT
                ));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(132, 0), 1788, 34, doorShadowT
                ));

            // The floor covers y 905 to 1024 across the full 1920 width, and the right wall covers
            // x 1785 to 1920 from y 398 to 902.
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(0, 905), 1920, 119, flooringB
                ));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(1785, 398), 135, 504, flooringB
                ));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(1013, 357), 157, 273, doorFlooring
                ));

            // Covers the left edge from y 667 to 904, between the bottom of the left wall at 666
            // and the floor at 905.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 667), 32, 237));

            roomList.Add(EntityFactory.getInstance().makePassThruWall(
                new Vector2(292, 645), 215, 34, bgLightL
                ));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(
                new Vector2(636, 501), 215, 34, bgLightM
                ));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(
                new Vector2(1400, 353), 215, 34, bgLightR
                ));

            // The exit strip is the last 32 columns, x 1888 to 1920, lying between the ceiling at
            // y 34 and the top of the right wall at y 398. It names Level22_8 with the vector
            // 52,340.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1888, 34), 32, 364, "Level22_8",
                new Vector2(52, 340), true));

            ////ENEMY BUSINESS

            if (game.GameType == GameType.White)
            {
                // Two enemy stoppers at y 127, at x 729 and 1682, sit on either side of the
                // patroller spawned at x 1073.
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1682, 127)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(729, 127)));

                roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(
                    new Vector2(1073, 106), EnemyColour.Blue, true));
            }
            else
            {
                // Other game types get a flyer at the same spot instead.
                roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(1073, 106),
                    EnemyColour.Blue, EnemyType.Normal));
            }

            // The two floor enemies are added whatever the game type.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Floor(new Vector2(1643, 875),
                EnemyColour.Red, EnemyType.Normal));

            roomList.Add(EntityFactory.getInstance().makeEnemy_Floor(new Vector2(1030, 875),
                EnemyColour.Yellow, EnemyType.Normal));

           
            ////BACKROUND RENDER SETTINGS

            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -64),
                game.TextureDictionary.getTexture(TEXTUREBG),
                3));

            // Both background layers start at y -64, which is 64 pixels above the top of the room.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -64),
                game.TextureDictionary.getTexture(TEXTUREMG),
                2));
            

            // Called only after every entity and background for this room has been added.
            base.LoadContent();
        }
    }
}
