/*
 * Builds one room. customLoadContent runs from the World constructor and loads this room's
 * textures. It then fills roomList with decorations, walls, two gravity zones with their particle
 * emitters, enemies and two exits, and adds two backgrounds. Finally it calls LoadContent to mark
 * the world loaded. Which enemies appear depends on game.GameType.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level41_2 : World
    {
        /// <summary>
        /// Shared path fetched below through game.TextureDictionary.getTexture, so it must already
        /// be registered there, as Level subclasses do in loadTextures.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        public static string TEXTUREMG = "Levels\\Level 4-1\\L4_MG";
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;

        public Level41_2(Game1 game, string wName)
            : base(game, wName)
        {
            // World's constructor has already run customLoadContent by this point, so that method
            // cannot rely on Length or Height.
            Length = 1536;
            Height = 1024;
        }
        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S2_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S2_CrateL");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S2_CrateR");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S2_Ground");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S2_GThings");

            // Every decoration is placed at the origin. d1 and d2 share the colour (128,128,128),
            // and d5 is later passed to both gravity zones.
            Decoration d1 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d1);
            Decoration d2 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d2);
            Decoration d3 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(186, 183, 69), false);
            roomList.Add(d3);
            Decoration d4 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(170, 92, 92), false);
            roomList.Add(d4);
            Decoration d5 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(229, 59, 85), false);
            roomList.Add(d5);
            //Wall Geometry
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 854), 996, 52, d2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(979, 625), 192, 226, d3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1135, 397), 401, 226, d4));
            // Two columns 268 wide and 928 tall, covering x 370 to 638 and 902 to 1170; each
            // emitter below is given one of these zones as its last argument.
            GravityZone g1 = EntityFactory.getInstance().makeGravityZone(new Vector2(370, 0), 268, 928, d5);
            roomList.Add(g1);
            GravityZone g2 = EntityFactory.getInstance().makeGravityZone(new Vector2(902, 0), 268, 928, d5);
            roomList.Add(g2);
            roomList.Add(EntityFactory.getInstance().makeFX_l4ParticleEmitter(game, Vector2.Zero, 64, 64, Vector2.Zero, g1));
            roomList.Add(EntityFactory.getInstance().makeFX_l4ParticleEmitter(game, Vector2.Zero, 64, 64, Vector2.Zero, g2));
            //Enemies
            if (game.GameType == GameType.White)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(281, 790)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(967, 790)));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Walker(new Vector2(874, 713), EnemyColour.Blue, EnemyType.Normal, null));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Floor(new Vector2(874, 823), EnemyColour.Black, EnemyType.Black, null));
            }
            //RoomChangers
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 852, "Level41_1", new Vector2(1204, 199), true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1504, 0), 32, 347, "Level41_3", new Vector2(46, 169), true));
            //Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -192), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -192), game.TextureDictionary.getTexture(TEXTUREMG), 2));
            // Runs World.LoadContent, which sets worldLoaded; it comes last, so the room reports
            // loaded only after every entity and background is added.
            base.LoadContent();
        }
    }
}
