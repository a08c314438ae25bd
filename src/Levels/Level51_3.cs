/*
 * Builds a 1664 by 1280 room. It loads nine textures, clears the game overlay and adds a red
 * restricted zone with its decoration, then further decorations, walls, two particle emitters and
 * a sloped floor. Cannons are added in White games only; exits on both edges and two backgrounds
 * follow, then LoadContent marks the world loaded.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level51_3 : World
    {
        public static string TEXTUREBG = "Levels\\Level 5-1\\L5_BG";
        public static string TEXTUREBG2 = "Levels\\Level 5-1\\L5_BG2";
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE8;
        private Texture2D dZone;
        public Level51_3(Game1 game, string wName)
            : base(game, wName)
        {
            // Set after World's constructor has already called customLoadContent.
            Length = 1664;
            Height = 1280;
        }
        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Car");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Crate1");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Crate2");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Crate3");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Crate4");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Grass");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Ground");
            dZone = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_dZone");
            // Clears whatever overlay the game had set before this room is built.
            game.Overlay = null;
            
            
            // The zone's decoration and the restricted zone go into roomList before every other
            // decoration and wall. The zone covers x 407 to 881 and y 676 to 1013, is tied to
            // EnemyColour.Red and receives d2.
            Decoration d2 = EntityFactory.getInstance().makeDecoration(dZone, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d2);
            roomList.Add(EntityFactory.getInstance().makeRestrictedZone(new Vector2(407, 676), 474, 337, EnemyColour.Red, d2));
            

            // Decoration numbers don't follow texture numbers: d5 uses TEXTURE5, but d6 uses
            // TEXTURE4 and d7 uses TEXTURE3. d3 (the car texture) later serves two walls and the
            // slope.
            Decoration d3 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(187, 79, 78), false);
            roomList.Add(d3);
            Decoration d4 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d4);
            Decoration d5 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(82, 95, 193), false);
            roomList.Add(d5);
            Decoration d6 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(205, 200, 51), false);
            roomList.Add(d6);
            Decoration d7 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(187, 79, 78), false);
            roomList.Add(d7);
            Decoration d8 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(205, 200, 51), false);
            roomList.Add(d8);
            // The only decoration in this room built with true as its last argument.
            Decoration d9 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(169, 69, 172), true);
            roomList.Add(d9);
            Decoration d10 = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(170, 151, 91), false);
            roomList.Add(d10);
            //Wall Geometry
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(305, 0), 484, 215, d7));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(305, 232), 484, 215, d6));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(403, 456), 484, 229, d5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 986), 377, 167, d8));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(379, 986), 606, 39, d9));
            // A block 89 wide from y 1026 to 1136; the first emitter below is passed the same
            // decoration, d10.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(890, 1026), 89, 110, d10));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1159, 736), 372, 106, d3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1524, 639), 43, 63, d3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1568, 378), 96, 325, d4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1261, 231), 404, 146, d4));
            //Particles
            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(945, 1065), 60, 215, new Vector2(64, 0), d10));
            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(1567, 752), 97, 95, new Vector2(32, 64), d4));
            //SlopedFloors
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1179, 640), 349, 96, true, d3));
            //Enemies
            if (game.GameType == GameType.White)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_CannonL(new Vector2(1465, 378), EnemyColour.Blue, EnemyType.Normal));
                roomList.Add(EntityFactory.getInstance().makeEnemy_CannonR(new Vector2(790, 0), EnemyColour.Red, EnemyType.Normal));
            }
            //RoomChangers
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 985, "Level51_2", new Vector2(1720, 252), true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1632, 0), 32, 230, "Level51_4", new Vector2(80, 631), true));
            //Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG2), 2));
            base.LoadContent();
        }
    }
}
