/*
 * Builds one room of a platforming level and then animates a fade-in on one of its pieces.
 * customLoadContent loads the room's own textures and looks up shared paths through
 * game.TextureDictionary. It adds decorations to roomList, then collision walls, a password door
 * and a sloped floor that each take one of those decorations, then two room changers and an enemy,
 * with parts that depend on game.GameType. It calls base.LoadContent last. After that, each
 * doExtraStuff call advances a timer that slowly raises the arrow decoration's alpha.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test.Enemies;
#endregion

namespace XBOX_Platforming_Test.Levels
{
    class Level21_2 : World
    {
        /// <summary>
        /// These public static paths are fetched with game.TextureDictionary.getTexture in
        /// customLoadContent. The private Texture2D fields below are instead loaded straight from a
        /// content manager by this room.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 2-1\\L2_BG";
        public static string TEXTUREPS = "Levels\\Level 2-1\\L2_PDoorSlot";
        public static string TEXTUREPD = "Levels\\Level 2-1\\L2_PDoor";
        public static string TEXTUREMG = "Levels\\Level 2-1\\L2_MG";
        public static string TEXTURE6 = "Levels\\Level 2-1\\L2S2_Conc";
        public static string TEXTURE9 = "Levels\\Level 2-1\\L2S2_GrassR";
        public static string TEXTURE10 = "Levels\\Level 2-1\\L2S2_Ground";
        public static string TEXTUREXX = "Levels\\Level 2-1\\L2S2_Rock";

        /// <summary>
        /// Starts at 0, so the arrow built in customLoadContent is fully transparent until
        /// doExtraStuff raises this value.
        /// </summary>
        private byte fxAlpha;
        /// <summary>
        /// Holds accumulated milliseconds. Starting at -7500 means doExtraStuff does nothing for
        /// the first 7.5 seconds of game time.
        /// </summary>
        private float fxFloat = -7500;

        private Texture2D TEXTURE5;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE8;
        private Texture2D TEXTURE11;
        private Texture2D TEXTURE12;
        private Texture2D OVERLAY;
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE4S;
        private Decoration arrow;
        private Texture2D ARROW;

        public Level21_2(Game1 game, string wName)
            : base(game, wName)
        {
            // 4 * 384 gives a room 1536 units wide. The right-hand room changer sits at x 1504,
            // which is 32 short of that edge.
            Length = 4 * 384;
            Height = 848;
        }

        protected override void customLoadContent()
        {
            ARROW = game.levelContent.Load<Texture2D>("Levels\\Intermission\\ArrowR");

            OVERLAY = game.worldContent.Load<Texture2D>("Menus\\Overlays\\Overlay_specialEnemies");

            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S2_BG");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S2_FlowersL");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S2_GrassL");
            TEXTURE11 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S2_PassDoorBG");
            TEXTURE12 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S2_PassDoorBGW");
            TEXTURE1 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower1");
            TEXTURE2 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower2");
            TEXTURE3 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Light");
            TEXTURE4 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Wood");
            TEXTURE4S = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_SmallWood");

            // Only White mode replaces game.Overlay. Normal mode leaves the current overlay as it
            // is.
            if (game.GameType == GameType.White)
            {
                game.Overlay = OVERLAY;
            }

            // Each decoration is added before any wall or door that takes it as an argument, so
            // every reference below points to an object already in roomList.
            Decoration bg = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg);

            Decoration small = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(1300, 0), new Color(128, 128, 128), false);
            roomList.Add(small);

            Decoration gr = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE10), new Vector2(0, 500), new Color(170, 151, 91), false);
            roomList.Add(gr);

            // The y value works out to 4.69 * 64 = 300.16. The arrow is always created and kept in
            // a field, but it is only added to the room in Normal mode.
            arrow = EntityFactory.getInstance().makeDecoration(ARROW, new Vector2(1093, 4.69f * 64), new Color(255, 255, 255, (int)fxAlpha), false);
            if (game.GameType == GameType.Normal) roomList.Add(arrow);

            // The door background texture differs between Normal mode and every other mode.
            Decoration pd;
            if (game.GameType == GameType.Normal) pd = EntityFactory.getInstance().makeDecoration(TEXTURE11, new Vector2(1300, 0), new Color(128, 128, 128), false);
            else pd = EntityFactory.getInstance().makeDecoration(TEXTURE12, new Vector2(1300, 0), new Color(128, 128, 128), false);
            roomList.Add(pd);

            Decoration smallR = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREXX), new Vector2(-32, -16), new Color(128, 128, 128), false);
            roomList.Add(smallR);

            Decoration grs = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 500), new Color(113,187,71), true);
            roomList.Add(grs);

            // Positions are mostly written in 64-unit steps. For example, this one resolves to
            // (899.84, 700.16).
            Decoration cliff = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE9), new Vector2(14.06f * 64, 10.94f * 64), new Color(113, 187, 71), true);
            roomList.Add(cliff);

            Decoration gre = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(7.81f * 64, 7.81f * 64), new Color(187, 79, 78), true);
            roomList.Add(gre);

            Decoration grsm = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(14.11f * 64, 679), new Color(205, 200, 51), true);
            roomList.Add(grsm);

            // Two slot decorations share one texture and are stacked at y 280.96 and y 382.72.
            // Each gets a 78.08 by 67.84 wall at the same spot.
            Decoration psd = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPS), new Vector2(20.83f * 64, 4.39f * 64), new Color(128, 128, 128), false);
            roomList.Add(psd);
            Decoration psd2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPS), new Vector2(20.83f * 64, 5.98f * 64), new Color(128, 128, 128), false);
            roomList.Add(psd2);

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(20.83f * 64, 4.39f * 64), 1.22f * 64, 1.06f * 64, psd));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(20.83f * 64, 5.98f * 64), 1.22f * 64, 1.06f * 64, psd2));


            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1184, 674), 1.672f * 64, 1.094f * 64, smallR));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1351, 0), 2.89f * 64, 7.703f * 64, small));

            // These floor walls trace the ground in pieces. For example, the grsm wall spans x 931
            // to 1143, and the cliff wall starts at exactly x 1143.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 11.67f * 64), 4.28f * 64, 0.52f * 64, grs));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(8.53f * 64, 9.14f * 64), 2.645f * 64, 0.59f * 64, gre));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(715, 585), 216, 0.594f * 64, grs));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(883, 623), 0.75f * 64, 2.33f * 64, gr));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(931, 745), 212, 41, grsm));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1143, 745), 6.145f * 64, 0.64f * 64, cliff));

            // The door rectangle is 48 by 226.56 at (1299, 497). It takes psd twice and psd2 once,
            // and the colours differ by mode. Only Normal and White are handled, so any other mode
            // gets no door.
            if (game.GameType == GameType.Normal)
                roomList.Add(EntityFactory.getInstance().makeVPasswordDoor(new Vector2(1299, 497), 0.75f * 64, 3.54f * 64, psd, new Color(227, 44, 44), psd, new Color(227, 44, 44), psd2, new Color(255, 246, 0), 252));
            else if (game.GameType == GameType.White) roomList.Add(EntityFactory.getInstance().makeVPasswordDoor(new Vector2(1299, 497), 0.75f * 64, 3.54f * 64, psd, new Color(228, 54, 234), psd, new Color(228, 54, 234), psd2, new Color(255, 174, 0), 252));

            // The sloped floor is 279.04 wide and 165.12 high, starting at (270.72, 584.96), with
            // its flag set to true.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(4.23f * 64, 9.14f * 64), 4.36f * 64, 2.58f * 64, true, grs));

            // The left strip is 32 wide and 746.88 high, and it sends the player to Level21_1 at
            // (1186, 471.04). The right strip starts at x 1504 = 1536 - 32 and sends the player to
            // Level21_3 at (48, 576).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 23.34f * 32, "Level21_1", new Vector2(1186, 14.72f * 32), true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1504, 15.406f * 32), 32, 7.875f * 32, "Level21_3", new Vector2(1.5f * 32, 18 * 32), true));

            // In White mode, the cloaked hopper is given an enemy helper, and that helper is also
            // added to roomList.
            if (game.GameType == GameType.Normal)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(818, 518), EnemyColour.Red, EnemyType.Normal));
            }
            else if (game.GameType == GameType.White)
            {
                Z_EnemyHelper helper = EntityFactory.getInstance().makeEnemyHelper();
                roomList.Add(helper);
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(13.4f * 64, 518), EnemyColour.Blue, EnemyType.Cloak, helper));
            }

            // Both background images are shifted up by 3 * 64 = 192 and differ only in texture and
            // final argument.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -3 * 64), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -3 * 64), game.TextureDictionary.getTexture(TEXTUREMG), 2));



            // Called only after roomList and Backgrounds are filled.
            base.LoadContent();
        }

        /// <summary>
        /// Raises the arrow's alpha by one step roughly every 200 ms once the initial delay has
        /// passed. The arrow's colour is updated whether or not the arrow was added to the room.
        /// </summary>
        public override void doExtraStuff(GameTime gameTime)
        {
            // Milliseconds is the milliseconds component of the elapsed time, not the total.
            fxFloat += gameTime.ElapsedGameTime.Milliseconds;
            if (fxFloat < 0) return;
            // The timer is reset to 0 after each step, so any time beyond 200 is dropped. With 255
            // steps at over 200 ms each, the full fade takes more than 51 seconds.
            if (fxFloat > 200)
            {
                if (fxAlpha < 255)
                {
                    // Clamps the value at 255 so the byte never wraps back to 0.
                    if (fxAlpha + 1 >= 255) fxAlpha = 255;
                    else fxAlpha++;
                }
                // Builds a new Color that keeps the arrow's RGB and changes only the alpha.
                arrow.Colour = new Color(arrow.Colour.R, arrow.Colour.G, arrow.Colour.B, fxAlpha);

                fxFloat = 0;
            }
        }
    }
}
