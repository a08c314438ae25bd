/*
 * Builds a 1800 by 1024 room from a staircase of walls stepping down left to right. It adds one
 * red jumper for every game type and exits on both edges, then marks the world loaded through
 * LoadContent.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace XBOX_Platforming_Test.Levels
{
    class Level42_10 : World
    {
        public static string TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        public static string TEXTUREMG = "Levels\\Level 4-1\\L4_MG";
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;

        public Level42_10(Game1 game, string wName)
            : base(game, wName)
        {
            // Assigned only after the base constructor has already run customLoadContent.
            Length = 1800;
            Height = 1024;
        }
        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S10_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S10_CrateL");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S10_CrateM");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S10_CrateR");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S10_Ground");

            // Texture numbers and decoration numbers do not line up: d4 uses TEXTURE4 (CrateR)
            // while d5 uses TEXTURE3 (CrateM), so check the pairing when editing.
            Decoration d1 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d1);
            Decoration d2 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d2);
            Decoration d3 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(186, 183, 69), false);
            roomList.Add(d3);
            Decoration d4 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(170, 92, 92), false);
            roomList.Add(d4);
            Decoration d5 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(96, 104, 175), false);
            roomList.Add(d5);

            //Wall Geometry
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 317), 329, 182, d3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(331, 454), 490, 227, d5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(558, 683), 482, 226, d4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(957, 910), 843, 56, d2));
            //Enemies
            roomList.Add(EntityFactory.getInstance().makeEnemy_Jumper(new Vector2(760, 334), EnemyColour.Red, EnemyType.Normal, null));
            //RoomChangers
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 316, "Level42_9", new Vector2(1720, 592), true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1768, 0), 32, 909, "Level42_11", new Vector2(64, 935), true));
            //Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -192), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -192), game.TextureDictionary.getTexture(TEXTUREMG), 2));
            base.LoadContent();
        }
    }
}
