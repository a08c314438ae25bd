/*
 * Builds one room of 1798 by 976. It picks an overlay by game type and places background
 * decorations, then adds walls, sloped floors, two room changers, two enemy stoppers and one
 * walker enemy to roomList. It adds two background layers and finally calls base.LoadContent. Path
 * strings are looked up through game.TextureDictionary, while the Texture2D fields are loaded
 * straight from worldContent, and makeDecoration accepts either. Each wall and slope takes one of
 * the decorations as its last argument, so those decorations are made first.
 */
using System;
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
    class Level11_2 : World
    {

        /*       TEXTURE PATHS & OBJECTS        */
        public static String TEXTURE2 = "Levels\\Level 1-1\\L1_BG";
        /// <summary>
        /// Public static paths, resolved to textures through game.TextureDictionary below.
        /// </summary>
        public static String TEXTURE0 = "Levels\\Level 1-1\\L1_BG2";
        public static String TEXTURE6 = "Levels\\Level 1-1\\L1S2_Details";
        public static String TEXTURE3 = "Levels\\Level 1-1\\L1S2_Car";
        public static String TEXTURE9 = "Levels\\Level 1-1\\L1S2_RoadRight";
        public static String TEXTURE8 = "Levels\\Level 1-1\\L1S2_RoadLeft";

        /// <summary>
        /// Loaded in customLoadContent from worldContent before any decoration that uses them.
        /// </summary>
        Texture2D TEXTURE4;
        Texture2D TEXTURE5;
        Texture2D TEXTURE7;
        Texture2D TEXTURE10;
        Texture2D TEXTURE11;
        Texture2D OVERLAY;
        /*      END TEXTURE PATHS & OBJECTS     */
        public Level11_2(Game1 game, String wName) : base(game, wName)
        {
            Length = 1798;
            Height = 976;
        }

        protected override void customLoadContent()
        {
            // Any game type other than Normal gets the white overlay.
            if (game.GameType == GameType.Normal)
            {
                OVERLAY = game.worldContent.Load<Texture2D>("Menus\\Overlays\\Overlay_dodgeDuck");
            }
            else
            {
                OVERLAY = game.worldContent.Load<Texture2D>("Menus\\Overlays\\Overlay_white");
            }
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S2_DeadBG");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S2_DeadFG");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S2_Dirt");
            TEXTURE10 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S2_GroundLeft");
            TEXTURE11 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S2_GroundRight");

            game.Overlay = OVERLAY;
            Decoration g = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(g);

            Decoration e10 = EntityFactory.getInstance().makeDecoration(TEXTURE10, new Vector2(0, 800), new Color(128, 128, 128), false);
            roomList.Add(e10);

            Decoration e11 = EntityFactory.getInstance().makeDecoration(TEXTURE11, new Vector2(900, 600), new Color(128, 128, 128), false);
            roomList.Add(e11);

            // The dirt decoration uses a brown tint and e5 and e6 use red tints, against the grey
            // of the rest.
            Decoration e7 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(700, 800), new Color(177, 136, 81), false);
            roomList.Add(e7);


            #region Other Level Decorations
            /*      PLACING LEVEL DECORATIONS       */
            Decoration e2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE8), new Vector2(0, 700), new Color(128, 128, 128), false);
            roomList.Add(e2);

            Decoration e3 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE9), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(e3);

            Decoration e4 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(1200, 0), new Color(128, 128, 128), false);
            roomList.Add(e4);

            Decoration e5 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(1200, 0), new Color(227, 44, 44), false);
            roomList.Add(e5);

            Decoration e6 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 600), new Color(205, 63, 63), false);
            roomList.Add(e6);
            /***************************************/
            //End of Level Decorations

            #endregion

            #region Other Level Walls

            Wall w2 = EntityFactory.getInstance().makeWall(new Vector2(0, 807), 736, 56, e2);
            // Walls take position, width, height and a decoration made above; for example, w2
            // covers X 0 to 736 at Y 807 to 863.
            roomList.Add(w2);

            Wall w4 = EntityFactory.getInstance().makeWall(new Vector2(341, 752), 395, 55, e6);
            roomList.Add(w4);

            Wall w5 = EntityFactory.getInstance().makeWall(new Vector2(519, 704), 108, 47, e6);
            roomList.Add(w5);

            Wall w6 = EntityFactory.getInstance().makeWall(new Vector2(828, 938), 173, 58, e7);
            roomList.Add(w6);

            Wall w7 = EntityFactory.getInstance().makeWall(new Vector2(931, 683), 421, 51, e3);
            roomList.Add(w7);

            Wall w8 = EntityFactory.getInstance().makeWall(new Vector2(931, 734), 141, 424, e11);
            roomList.Add(w8);

            Wall w9 = EntityFactory.getInstance().makeWall(new Vector2(1352, 683), 247, 51, e5);
            roomList.Add(w9);

            Wall w10 = EntityFactory.getInstance().makeWall(new Vector2(1599, 683), 199, 51, e3);
            roomList.Add(w10);

            /****************************/
            //End of Walls

            #endregion

            #region Other Level Sloped Floors

            SlopedFloor sf1 = EntityFactory.getInstance().makeSlopedFloor(new Vector2(736, 860), 138, 78, false, e7);
            // Arguments are position, width, height, a flag that differs between slopes, and a
            // decoration; sf2 and sf3 meet the two ends of w5, which spans X 519 to 627.
            roomList.Add(sf1);

            SlopedFloor sf2 = EntityFactory.getInstance().makeSlopedFloor(new Vector2(459, 705), 62, 47, true, e6);
            roomList.Add(sf2);

            SlopedFloor sf3 = EntityFactory.getInstance().makeSlopedFloor(new Vector2(625, 705), 47, 47, false, e6);
            roomList.Add(sf3);

            /*************************************/
            // End of SFs

            #endregion

            #region RoomChangers
            RoomChanger rc1 = EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 806, 
                "Level11_1", new Vector2(1157, 399), true);
            // Strips 32 wide at the left edge (X 0) and the right edge (X 1766, which is 1798
            // minus 32); each names the room to load and the spawn position there.
            roomList.Add(rc1);

            RoomChanger rc2 = EntityFactory.getInstance().makeRoomChanger(new Vector2(1766, 0), 32, 683, 
                "Level11_3", new Vector2(110, 655), true);
            roomList.Add(rc2);
            /*************************************/
            // End of Room Changers

            #endregion

            #region EnemyStoppers
            EnemyStopper es1 = EntityFactory.getInstance().makeEnemyStopper(new Vector2(1700, 620));
            // Placed at X 939 and 1700, on either side of the walker spawned at X 1175.
            roomList.Add(es1);

            EnemyStopper es2 = EntityFactory.getInstance().makeEnemyStopper(new Vector2(939, 620));
            roomList.Add(es2);
            #endregion

            #region Enemies
            // Shield Enemies //
            if (game.GameType == GameType.Normal)
            {

                // Simple Enemies //
                E_Walker ew1 = EntityFactory.getInstance().makeEnemy_Walker(new Vector2(1175, 542), EnemyColour.Red, EnemyType.Normal, null);
                // Only the Normal and White game types add an enemy; any other type leaves this
                // room without one.
                roomList.Add(ew1);
                //******************//
            }
            else if (game.GameType == GameType.White)
            {
                // The helper is added to roomList before the walker that receives it as its last
                // argument.
                Z_EnemyHelper zh1 = EntityFactory.getInstance().makeEnemyHelper();
                roomList.Add(zh1);
                E_Walker ew1 = EntityFactory.getInstance().makeEnemy_Walker(new Vector2(1175, 542), EnemyColour.Red, EnemyType.Sheild, zh1);
                roomList.Add(ew1);
            }
            #endregion

            #region Level Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -400), game.TextureDictionary.getTexture(TEXTURE2), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -400), game.TextureDictionary.getTexture(TEXTURE0), 2));
            #endregion


            // Called last, after roomList and Backgrounds are filled.
            base.LoadContent();
        }
    }

}
