/*
 * Builds a room with rock layers, a beam emitter and a powered beam, and registers everything in
 * roomList before calling base.LoadContent. Full-room layer images are placed at the origin, and
 * collision walls that take those decorations define the solid areas. The beam-power decoration is
 * passed both to its wall and to the powered beam, along with the vertical beam image. The
 * beam-power colour and the enemy depend on game.GameType. Two room changers link to Level31_2 and
 * Level31_4, and one background texture is placed twice side by side.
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
    class Level31_3 : World
    {
        /// <summary>
        /// These paths are fetched through game.TextureDictionary.getTexture. The private textures
        /// below are loaded by this room itself.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 3-1\\L3_BG";
        public static string TEXTUREPB = "Levels\\Level 3-1\\L3_BeamPower";
        public static string TEXTUREHBEL = "Levels\\Level 3-1\\L3_HBeamEmitterL";
        public static string TEXTUREHBER = "Levels\\Level 3-1\\L3_HBeamEmitterR";
        public static string TEXTUREVBE = "Levels\\Level 3-1\\L3_VBeamEmitter";

        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE8;
        private Texture2D OVERLAY;

        public Level31_3(Game1 game, string wName)
            : base(game, wName)
        {
            // The room is 1536 wide and 720 high.
            Length = 4 * 384;
            Height = 720;
        }

        protected override void customLoadContent()
        {
            OVERLAY = game.worldContent.Load<Texture2D>("Menus\\Overlays\\Overlay_white");

            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S3_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S3_RocksB");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S3_RocksT");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S3_Beam");

            // The background, both rock layers and the beam image all sit at (0, 0), so they are
            // full-room images whose shapes are matched by the walls below.
            Decoration bg = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg);

            Decoration rocksb = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(rocksb);

            Decoration vbeam = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(vbeam);

            Decoration vbem = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREVBE), new Vector2(1112, 107), new Color(128, 128, 128), false);
            roomList.Add(vbem);

            Decoration rockst = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(rockst);

            // Normal mode tints the power block red, and every other mode tints it orange. Its
            // position is (886.72, 522.88).
            Decoration beampower;
            if (game.GameType == GameType.Normal) beampower = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPB), new Vector2(27.71f * 32, 16.34f * 32), new Color(227, 44, 44), false);
            else beampower = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPB), new Vector2(27.71f * 32, 16.34f * 32), new Color(227, 153, 33), false);
            roomList.Add(beampower);

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(889, 16.41f * 32), 4.09f * 32, 2.22f * 32, beampower));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1133, 4.53f * 32), 3.71f * 32, 2.41f * 32, vbem));

            // This ceiling wall starts at x 396.16 and is 1140.16 wide, so it ends at about x
            // 1536, the room's right edge.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(12.38f * 32, 0 * 32), 35.63f * 32, 4.5f * 32, rockst));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 13.44f * 32), 12.41f * 32, 8.81f * 32, rocksb));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(23.5f * 32, 18.63f * 32), 24.5f * 32, 3.88f * 32, rocksb));

            // The powered beam is a 71.04 by 368 area at (1154.88, 223.04). It takes beampower and
            // vbeam, the same decorations used above.
            roomList.Add(EntityFactory.getInstance().makePoweredBeam(new Vector2(36.09f * 32, 6.97f * 32), 2.22f * 32, 11.5f * 32, beampower, vbeam));

            // The slope starts where the bottom-left rock wall's top sits, y 430.08, and is 363.2
            // wide and 177.92 high. Its flag is false, while Level21_2 passes true.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(12.28f * 32, 13.44f * 32), 11.35f * 32, 5.56f * 32, false, rocksb));

            // The left strip starts at y -600 and is 1030 high, so it reaches y 430. That is the
            // top of the bottom-left rock wall, which makes it cover everything above that wall,
            // including space above the room.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, -600), 32, 32 * 32 + 6, "Level31_2", new Vector2(1717, 5.5f * 32), true));
            // The right strip runs from y 144.96 to about 595.96, just above the floor rock that
            // begins at y 596.16.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1505, 4.53f * 32), 32, 14.125f * 32, "Level31_4", new Vector2(62, 594), true));

            // Normal mode places a blue normal hopper. Every other mode places a black hopper
            // further right.
            if (game.GameType == GameType.Normal)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(24.13f * 32, 16.56f * 32), EnemyColour.Blue, EnemyType.Normal));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(39.88f * 32, 544), EnemyColour.Black, EnemyType.Black));
            }

            // The same background texture is placed at x 0 and again at x 1280.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));

            Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));

            base.LoadContent();
        }

    }
}
