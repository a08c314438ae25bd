/*
 * Builds a 1536 by 2048 vertical room. customLoadContent loads rock and beam textures and places
 * decorations. It then adds walls, three powered beams, landslide entities and a room changer
 * across the floor, followed by two background copies and a final LoadContent call. Each powered
 * beam is built from two decorations: a power-box decoration whose colour depends on
 * game.GameType, and a beam sprite. Each emitter and box also gets its own small wall.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    class Level33_9 : World
    {
        public static string TEXTUREBG = "Levels\\Level 3-1\\L3_BG";
        
        /// <summary>
        /// These are read back through game.TextureDictionary rather than worldContent, so they can
        /// be registered there before this room loads.
        /// </summary>
        public static string TEXTUREPB = "Levels\\Level 3-1\\L3_BeamPower";
        public static string TEXTUREHBEL = "Levels\\Level 3-1\\L3_HBeamEmitterL";
        public static string TEXTUREHBER = "Levels\\Level 3-1\\L3_HBeamEmitterR";
        public static string TEXTUREVBE = "Levels\\Level 3-1\\L3_VBeamEmitter";


        private Texture2D TEXTURE5, TEXTURE6, TEXTURE7;
        private Texture2D TEXTUREX1, TEXTUREX2, TEXTUREX3;


        public Level33_9(Game1 game, string wName) : base(game, wName) 
        {
            // The full-height side walls match these bounds. The left wall covers x 0 to 207, and
            // the right wall starts at 1350 with a width of 186, ending at 1536.
            this.Length = 1536;
            this.Height = 2048;
        }

        protected override void customLoadContent()
        {
            
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S8_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S9_RocksL");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S9_RocksR");

            // The three beam sprites pair with the beams below: T goes with the top beam at y 653,
            // M with the middle one at 1190, and B with the bottom one at 1739.
            TEXTUREX1 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S9_BeamB");
            TEXTUREX2 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S9_BeamM");
            TEXTUREX3 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S9_BeamT");

            
            Decoration tempObject0 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(-0.0f,0.0f), new Color(0, 0, 0), false);
            roomList.Add(tempObject0);
            Decoration tempObject0p5 = EntityFactory.getInstance().makeDecoration(TEXTUREX3, new Vector2(-0.0f, 0.0f), new Color(128, 128, 128), false);
            roomList.Add(tempObject0p5);
            // The emitters reuse shared textures: TEXTUREHBER at x 331 for the top and bottom
            // rows, and TEXTUREHBEL at x 1092 for the middle row.
            Decoration tempObject1 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREHBER), new Vector2(331.0f, 614.0f), new Color(128, 128, 128), false);
            roomList.Add(tempObject1);
            Decoration tempObject1p5 = EntityFactory.getInstance().makeDecoration(TEXTUREX2, new Vector2(-0.0f, 0.0f), new Color(128, 128, 128), false);
            roomList.Add(tempObject1p5);
            Decoration tempObject2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREHBEL), new Vector2(1092.0f, 1146.0f), new Color(128, 128, 128), false);
            roomList.Add(tempObject2);
            Decoration tempObject2p5 = EntityFactory.getInstance().makeDecoration(TEXTUREX1, new Vector2(-0.0f, 0.0f), new Color(128, 128, 128), false);
            roomList.Add(tempObject2p5);
            Decoration tempObject3 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREHBER), new Vector2(331.0f, 1705.0f), new Color(128, 128, 128), false);
            roomList.Add(tempObject3);
            Decoration tempObject4 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0.0f, 0.0f), new Color(128, 128, 128), false);
            roomList.Add(tempObject4);
            Decoration tempObject5 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0.0f, 0.0f), new Color(128, 128, 128), false);
            roomList.Add(tempObject5);

            // These are declared without values so that both branches assign all three. Only
            // Normal uses the first colour set; every other GameType gets the second.
            Decoration tempObject6, tempObject7, tempObject8;

            if (game.GameType == GameType.Normal)
            {
                tempObject6 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPB), new Vector2(210.0f, 516.0f), new Color(227, 44, 44), false);
                tempObject7 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPB), new Vector2(1203.0f, 1064.0f), new Color(255, 246, 0), false);
                tempObject8 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPB), new Vector2(1203.0f, 1616.0f), new Color(255, 174, 0), false);
            }
            else
            {
                tempObject6 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPB), new Vector2(210.0f, 516.0f), new Color(228, 54, 234), false);
                tempObject7 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPB), new Vector2(1203.0f, 1064.0f), new Color(42, 204, 46), false);
                tempObject8 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPB), new Vector2(1203.0f, 1616.0f), new Color(235, 235, 235), false);
            }

            roomList.Add(tempObject6);
            roomList.Add(tempObject7);
            roomList.Add(tempObject8);

            // Each emitter and power box gets a wall set a few pixels inside its decoration. For
            // example, the box at (210, 516) gets a wall at (213, 519).
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(360.0f, 630.0f), 86.0f, 115.0f, tempObject1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(213.0f, 519.0f), 131.0f, 68.0f, tempObject6));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1095.0f, 1170.0f), 92.0f, 115.0f, tempObject2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1205.0f, 1066.0f), 131.0f, 68.0f, tempObject7));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(360.0f, 1722.0f), 86.0f, 115.0f, tempObject3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1205.0f, 1618.0f), 131.0f, 68.0f, tempObject8));


            // Besides the two full-height sides, each side has three ledges at y 586, 1134 and
            // 1686, each 193 tall, one per beam row.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0.0f, 0.0f), 207.0f, 2048.0f, tempObject4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(208.0f, 586.0f), 152.0f, 193.0f, tempObject4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(208.0f, 1134.0f), 152.0f, 193.0f, tempObject4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(208.0f, 1686.0f), 152.0f, 193.0f, tempObject4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1350.0f, 0.0f), 186.0f, 2048.0f, tempObject5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1187.0f, 586.0f), 161.0f, 193.0f, tempObject5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1187.0f, 1134.0f), 161.0f, 193.0f, tempObject5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1187.0f, 1686.0f), 161.0f, 193.0f, tempObject5));

            // Each beam links its power box to its beam sprite. The top and bottom beams start at
            // 447, just past the emitter walls ending at 446, and run to 1186, next to the right
            // ledges at 1187. The middle beam runs from 361 to 1094, next to the emitter wall at
            // 1095.
            roomList.Add(EntityFactory.getInstance().makePoweredBeam(new Vector2(447.0f, 653.0f), 739.0f, 75.0f, tempObject6, tempObject0p5));
            roomList.Add(EntityFactory.getInstance().makePoweredBeam(new Vector2(361.0f, 1190.0f), 733.0f, 75.0f, tempObject7, tempObject1p5));
            roomList.Add(EntityFactory.getInstance().makePoweredBeam(new Vector2(447.0f, 1739.0f), 739.0f, 75.0f, tempObject8, tempObject2p5));

            // The five landslides below start 800 above the top of the room and are spaced 320
            // apart, from x 0 to 1280.
            roomList.Add(EntityFactory.getInstance().makeFX_landSlide(game));

            // The exit is a strip 40 tall at y 2009, spanning x 197 to 1349 between the side
            // walls. This overload takes "L3: Checkpoint" before the room name Level34_10 and the
            // position (780, 330).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(197.0f, 2009.0f), 1152.0f, 40.0f, "L3: Checkpoint", "Level34_10", new Vector2(780.0f, 330.0f), false));
            roomList.Add(EntityFactory.getInstance().makeLandSlide(new Vector2(0.0f, 0.0f - 800.0f)));
            roomList.Add(EntityFactory.getInstance().makeLandSlide(new Vector2(320.0f, 0.0f - 800.0f)));
            roomList.Add(EntityFactory.getInstance().makeLandSlide(new Vector2(640.0f, 0.0f - 800.0f)));
            roomList.Add(EntityFactory.getInstance().makeLandSlide(new Vector2(960.0f, 0.0f - 800.0f)));
            roomList.Add(EntityFactory.getInstance().makeLandSlide(new Vector2(1280.0f, 0.0f - 800.0f)));


            // The same background texture is added twice, the second copy shifted 1280 to the
            // right.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0.0f, 0.0f), game.TextureDictionary.getTexture(Level33_9.TEXTUREBG), 2));

            Backgrounds.Add(new BackgroundImage(game, new Vector2(1280.0f, 0.0f), game.TextureDictionary.getTexture(Level33_9.TEXTUREBG), 2));

            // This runs after all entities and backgrounds have been added.
            LoadContent();
        }



    }
}
