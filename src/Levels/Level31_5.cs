/*
 * Builds one 1536 by 848 cave room. customLoadContent loads five room textures into Decorations
 * and fetches the emitter and power-block textures from game.TextureDictionary by static path. It
 * then adds walls that each reference a decoration, a powered beam tied to the power-block and
 * beam decorations, and three exits. Enemies are chosen by game.GameType, and base.LoadContent is
 * called once everything is in place.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Levels
{
    class Level31_5 : World
    {
        private Texture2D TEXTURE5;         //Background
        private Texture2D TEXTURE6;         //Rocks L
        private Texture2D TEXTURE7;         //Rocks R
        private Texture2D TEXTURE8;         //Water
        private Texture2D TEXTUREX;         //Vertical Beam

        /// <summary>
        /// Static paths used as TextureDictionary keys; TEXTUREBG, TEXTUREPB and TEXTUREHBER are
        /// read below.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 3-1\\L3_BG";
        public static string TEXTUREPB = "Levels\\Level 3-1\\L3_BeamPower";
        public static string TEXTUREHBEL = "Levels\\Level 3-1\\L3_HBeamEmitterL";
        public static string TEXTUREHBER = "Levels\\Level 3-1\\L3_HBeamEmitterR";
        public static string TEXTUREVBE = "Levels\\Level 3-1\\L3_VBeamEmitter";

        public Level31_5(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1536;
            Height = 848;
        }

        protected override void customLoadContent()
        {
            // These are the same asset names Level31.preloadTextures loads, so these calls find
            // them in worldContent's cache.
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S5_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S5_RocksL");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S5_RocksR");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S5_Water");
            TEXTUREX = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S5_Beam");
            Decoration d5 = EntityFactory.getInstance().makeDecoration(TEXTURE5,
                                                                       new Vector2(0, 0),
                                                                       new Color(128, 128, 128),
                                                                       false);
            roomList.Add(d5);
            Decoration d7 = EntityFactory.getInstance().makeDecoration(TEXTURE7,
                                                                       new Vector2(0, 0),
                                                                       new Color(128, 128, 128),
                                                                       false);
            roomList.Add(d7);
            // The water decoration gets its own colour value, unlike the 128 grey passed for the
            // other room layers.
            Decoration d8 = EntityFactory.getInstance().makeDecoration(TEXTURE8,
                                                                       new Vector2(0, 0),
                                                                       new Color(82, 95, 193),
                                                                       false);
            roomList.Add(d8);
            Decoration dx = EntityFactory.getInstance().makeDecoration(TEXTUREX,
                                                                       new Vector2(0, 0),
                                                                       new Color(128, 128, 128),
                                                                       false);
            roomList.Add(dx);

            // Placed at (541, 462); the wall built for it starts at (552, 474), 11 and 12 pixels
            // further in.
            Decoration dEmitR = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level31_5.TEXTUREHBER),
                                                                           new Vector2(541, 462),
                                                                           new Color(128, 128, 128),
                                                                           false);
            roomList.Add(dEmitR);

            Decoration d6 = EntityFactory.getInstance().makeDecoration(TEXTURE6,
                                                                       new Vector2(0, 0),
                                                                       new Color(128, 128, 128),
                                                                       false);
            roomList.Add(d6);
            // Power block at (370, 355); its wall at (372, 357) is inset by 2 pixels and measures
            // 131 by 72.
            Decoration d12 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level31_5.TEXTUREPB),
                                                                        new Vector2(370, 355),
                                                                        new Color(235, 235, 235),
                                                                        false);
            roomList.Add(d12);
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(372,357), 131, 72, d12));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(552, 474), 106, 121, dEmitR));
            // This thin 176 by 23 wall at y 428 is tied to the water decoration d8.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1029, 428), 176, 23, d8));
            // The left floor wall ends at x 552 and the right one starts at x 1002. Each is 419
            // tall, from y 429 to 848, which leaves a gap along the bottom that the Level3_S exit
            // spans.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 429), 552, 419, d6));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1002, 429), 534, 419, d7));

            // Runs from x 659 for 342 pixels to x 1000. That fills the gap between the emitter
            // wall's right edge (552 + 106 = 658) and the right rock wall at 1002. It receives d12
            // and dx as its two decorations.
            roomList.Add(EntityFactory.getInstance().makePoweredBeam(new Vector2(659, 497), 342, 77, d12, dx));

            // The side exits are 32 wide, at x 0 and x 1504 (1504 + 32 = 1536), and 429 tall,
            // stopping at the top of the rock walls. The bottom exit spans x 553 to 1000 at y 816,
            // and only it passes false as the final argument.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 429, "Level31_4", new Vector2(1450, 171), true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1504, 0), 32, 429, "Level31_6", new Vector2(62, 336), true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(553, 816), 447, 32, "Level3_S", new Vector2(780, 0), false));

            //Make Enemies
            if (game.GameType == GameType.White)
            {
                // White games get a yellow melee enemy and a red filler; any other GameType gets a
                // single black flyer instead.
                roomList.Add(EntityFactory.getInstance().makeEnemy_Melee(new Vector2(1361, 288), EnemyColour.Yellow, EnemyType.Normal, null));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Filler(new Vector2(645, 15), EnemyColour.Red, EnemyType.Normal));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(745, 15), EnemyColour.Black, EnemyType.Black));
            }

            // Two copies of the same background, the second shifted 1280 along x inside the 1536
            // room length.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(Level31_5.TEXTUREBG), 2));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 0), game.TextureDictionary.getTexture(Level31_5.TEXTUREBG), 2));

            // Called last, after roomList and Backgrounds are filled.
            base.LoadContent();
        }
    }
}
