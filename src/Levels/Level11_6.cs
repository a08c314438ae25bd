/*
 * Builds one 1536x1024 room. It loads the room's wall art and lays down four grey decoration
 * layers, solid walls tied to those layers, two room exits, enemy stoppers, two red patrollers and
 * two background layers. Everything goes into roomList and Backgrounds before base.LoadContent is
 * called at the end of customLoadContent. TEXTURE0 and TEXTURE2 are asset paths looked up through
 * the game's TextureDictionary, while TEXTURE3 to TEXTURE5 hold textures this room loads itself
 * through worldContent.
 */
namespace XBOX_Platforming_Test.Levels
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    class Level11_6 : World
    {
        public static string TEXTURE0 = "Levels\\Level 1-1\\L1_BG2";
        public static string TEXTURE2 = "Levels\\Level 1-1\\L1S6_BG";
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        
        public Level11_6(Game1 game, string wName) 
            : base(game, wName)
        {
            this.Length = 1536;
            this.Height = 1024;
        }

        protected override void customLoadContent()
        {
            this.TEXTURE3 = this.game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S6_BrickWall");
            this.TEXTURE4 = this.game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S6_ConcL");
            this.TEXTURE5 = this.game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S6_ConcR");
            // These two Level 1-2 textures are loaded into extraContent and the results discarded;
            // a ContentManager caches each asset by name, so a later Load of the same path through
            // extraContent returns it without reading it again.
            this.game.extraContent.Load<Texture2D>("Levels\\Level 1-2\\L1S7_BG");
            this.game.extraContent.Load<Texture2D>("Levels\\Level 1-2\\L1S7_BreakWall");
            Decoration decoration0 = EntityFactory.getInstance().makeDecoration(
                this.game.TextureDictionary.getTexture(TEXTURE2), 
                new Vector2(0f, 0f), 
                new Color(128, 128, 128), 
                false);
            this.roomList.Add(decoration0);
            
            Decoration decoration1 = EntityFactory.getInstance().makeDecoration(
                this.TEXTURE3, 
                new Vector2(0f, 0f), 
                new Color(128, 128, 128), 
                false);
            this.roomList.Add(decoration1);

            Decoration decoration2 = EntityFactory.getInstance().makeDecoration(
                this.TEXTURE4, 
                new Vector2(0f, 0f), 
                new Color(128, 128, 128), 
                false);
            this.roomList.Add(decoration2);

            Decoration decoration3 = EntityFactory.getInstance().makeDecoration(
                this.TEXTURE5, 
                new Vector2(0f, 0f), 
                new Color(128, 128, 128), 
                false);
            this.roomList.Add(decoration3);
            
            // Each wall passes the decoration whose art it covers as its last argument. Read as
            // width and height, the floats give floor pieces that reach y 613 + 411 = 1024, the
            // room Height, with a gap between x 841 and 1137.
            this.roomList.Add(
                EntityFactory.getInstance().makeWall(new Vector2(0f, 154f), 505f, 156f, decoration1));
            this.roomList.Add(
                EntityFactory.getInstance().makeWall(new Vector2(428f, 92f), 1071f, 65f, decoration1));
            this.roomList.Add(
                EntityFactory.getInstance().makeWall(new Vector2(1381f, 158f), 124f, 455f, decoration1));
            this.roomList.Add(
                EntityFactory.getInstance().makeWall(new Vector2(0f, 613f), 841f, 411f, decoration2));
            this.roomList.Add(
                EntityFactory.getInstance().makeWall(new Vector2(1137f, 613f), 320f, 411f, decoration3));
            // Left-edge exit back to Level11_5, with (1691, 960) as the position passed for that
            // room.
            this.roomList.Add(
                EntityFactory.getInstance().makeRoomChanger(new Vector2(0f, 313f), 32f, 300f, "Level11_5", new Vector2(1691f, 960f), true));
            // Exit in the floor gap: x 844 + 291 = 1135 and y 986 + 38 = 1024. It leads to
            // Level12_1 and also carries the "L1: Checkpoint" string.
            this.roomList.Add(
                EntityFactory.getInstance().makeRoomChanger(new Vector2(844f, 986f), 291f, 38f, "L1: Checkpoint", "Level12_1", new Vector2(490f, 110f), false));
            this.roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(914f, 750f)));
            this.roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1040f, 750f)));
            this.roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(914f, 310f)));
            this.roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1040f, 310f)));
            this.roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(910f, 617f), EnemyColour.Red, false));
            this.roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(1037f, 580f), EnemyColour.Red, false));
            this.Backgrounds.Add(new BackgroundImage(this.game, new Vector2(0f, 0f), this.game.TextureDictionary.getTexture(TEXTURE2), 1));
            this.Backgrounds.Add(new BackgroundImage(this.game, new Vector2(0f, 0f), this.game.TextureDictionary.getTexture(TEXTURE0), 2));
            base.LoadContent();
        }
    }
}
