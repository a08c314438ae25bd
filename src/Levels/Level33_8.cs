/*
 * Builds a tall 1536×2048 room. The constructor sets loadedVector and zeroes the shared player's
 * velocity. customLoadContent loads six textures and adds decorations, walls tied to them, a
 * landslide effect, White-only enemies, a bottom exit and five landslide objects above the top
 * edge. It then adds two background copies and calls base.LoadContent.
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
    internal class Level33_8 : World
    {
        /// <summary>
        /// Paths fetched through game.TextureDictionary; the TEXTURE fields below are loaded from
        /// game.worldContent instead.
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
        private Texture2D TEXTURE9;
        private Texture2D TEXTURE10;

        public Level33_8(Game1 game, String wName) : base(game, wName)
        {
            Length = 1536; Height = 2048;

            // Game1.Player is reached statically; its velocity is cleared when this room object is
            // constructed, not when its content loads.
            loadedVector = new Vector2(960, 64); Game1.Player.Velocity = Vector2.Zero;
        }


        protected override void customLoadContent()
        {
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S8_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S8_Moss");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S8_RocksL");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S8_RocksM");
            TEXTURE9 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S8_RocksR");
            TEXTURE10 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S8_Shroom");


            Decoration newBackground1 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(newBackground1);

            Decoration backRock1 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(backRock1);

            Decoration backRock2 = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(backRock2);

            Decoration backRock3 = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(backRock3);

            Decoration moss = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(42, 204, 46), false);
            roomList.Add(moss);

            Decoration shroom = EntityFactory.getInstance().makeDecoration(TEXTURE10, new Vector2(0, 0), new Color(187, 79, 78), false);
            roomList.Add(shroom);

            // Side walls fill the full 2048 height: this one covers x 0..196 and rocky5 covers
            // 1350..1536, leaving 197..1349 open between them.
            Wall rocky1 = EntityFactory.getInstance().makeWall(new Vector2(0, 0), 196, 2048, backRock1);
            roomList.Add(rocky1);

            // Most wall y values are written as 125 + n; e.g. rocky2 starts at 125 + 618 = 743.
            Wall rocky2 = EntityFactory.getInstance().makeWall(new Vector2(198, 125 + 618), 838, 181, backRock1);
            roomList.Add(rocky2);

            Wall mossy1 = EntityFactory.getInstance().makeWall(new Vector2(321, 125 + 1044), 300, 53, moss);
            roomList.Add(mossy1);

            Wall rocky3 = EntityFactory.getInstance().makeWall(new Vector2(197, 125 + 1045), 423, 181, backRock1);
            roomList.Add(rocky3);

            Wall rocky4 = EntityFactory.getInstance().makeWall(new Vector2(612, 125 + 1459), 290, 181, backRock2);
            roomList.Add(rocky4);

            // The mushroom block uses an absolute y of 1510, unlike its neighbours.
            Wall shroomy1 = EntityFactory.getInstance().makeWall(new Vector2(756, 1510), 120, 73, shroom);
            roomList.Add(shroomy1);

            Wall rocky5 = EntityFactory.getInstance().makeWall(new Vector2(1350, 0), 186, 2048, backRock3);
            roomList.Add(rocky5);

            Wall rocky6 = EntityFactory.getInstance().makeWall(new Vector2(510, 125 + 205), 839, 181, backRock3);
            roomList.Add(rocky6);

            Wall rocky7 = EntityFactory.getInstance().makeWall(new Vector2(930, 125 + 1043), 419, 181, backRock3);
            roomList.Add(rocky7);

            // Landslide effect object built from game itself, added before the landslide pieces
            // below.
            fxObjects.landSlideFX fx1 = EntityFactory.getInstance().makeFX_landSlide(game);
            roomList.Add(fx1);

            // Only White gets an enemy stopper and a red walker; the other game type has no
            // enemies in this room.
            if (game.GameType == GameType.White) 
            {
                EnemyStopper stopper = EntityFactory.getInstance().makeEnemyStopper(new Vector2(977, 678));
                roomList.Add(stopper);

                E_Walker walkBot = EntityFactory.getInstance().makeEnemy_Walker(new Vector2(861, 601), EnemyColour.Red, EnemyType.Normal, null);
                roomList.Add(walkBot);
            }

            // Exit to Level33_9 across the floor between the side walls, 1152 wide from x 197,
            // spanning y 1125 + 884 = 2009 to 2049, one unit past the room's height.
            RoomChanger changer = EntityFactory.getInstance().makeRoomChanger(new Vector2(197, 1125 + 884), 1152, 40, "Level33_9", new Vector2(737, 137), false);
            roomList.Add(changer);

            // Five landslide pieces placed 320 apart (x 0 to 1280), all at y 0 − 1280 = −1280,
            // above the top edge of the room.
            Z_Landslide slide0 = EntityFactory.getInstance().makeLandSlide(new Vector2(00, 00 - 1280));
            Z_Landslide slide1 = EntityFactory.getInstance().makeLandSlide(new Vector2(320, 00 - 1280));
            Z_Landslide slide2 = EntityFactory.getInstance().makeLandSlide(new Vector2(640, 00 - 1280));
            Z_Landslide slide3 = EntityFactory.getInstance().makeLandSlide(new Vector2(960, 00 - 1280));
            Z_Landslide slide4 = EntityFactory.getInstance().makeLandSlide(new Vector2(1280, 00 - 1280));
            roomList.Add(slide0); roomList.Add(slide1); roomList.Add(slide2); roomList.Add(slide3); roomList.Add(slide4);


            // The same background texture is placed twice, at x 0 and x 1280, each with last
            // argument 2.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));

            // Runs last, once every entity and background has been added.
            base.LoadContent();
        }
    }
}
