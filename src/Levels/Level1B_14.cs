/*
 * Builds a room 1280 wide and 720 high with a save station inside a teleporter frame. The two
 * static strings are asset names resolved through game.TextureDictionary, while the four edge
 * textures are loaded from worldContent. Each edge decoration then backs the wall that covers it,
 * and base.LoadContent runs after everything is in roomList.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level1B_14 : World
    {
        #region Texture Strings
        /// <summary>
        /// These hold asset names rather than textures; game.TextureDictionary.getTexture resolves
        /// them when the decorations are built.
        /// </summary>
        public static string TEXTURE0 = "Levels\\ALL_Teleporter";
        public static string TEXTURE1 = "Levels\\Level 1-B\\L1S14_BG";
        #endregion

        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;

        public Level1B_14(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;
            loadedVector = new Vector2(950, 430);
        }
        
        protected override void customLoadContent()
        {
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 1-B\\L1S14_Bottom");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 1-B\\L1S14_Left");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 1-B\\L1S14_Right");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 1-B\\L1S14_Top");
            
            //Background and Foreground Decorations
            Decoration bg0 = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTURE1),
                new Vector2(0, 0),
                new Color(128, 128, 128), false);
            roomList.Add(bg0);

            Decoration bg1 = EntityFactory.getInstance().makeDecoration(
                TEXTURE2,
                new Vector2(0, 0),
                new Color(128, 128, 128), false);
            roomList.Add(bg1);

            Decoration bg2 = EntityFactory.getInstance().makeDecoration(
              TEXTURE3,
              new Vector2(0, 0),
              new Color(128, 128, 128), false);
            roomList.Add(bg2);

            Decoration bg3 = EntityFactory.getInstance().makeDecoration(
              TEXTURE4,
              new Vector2(0, 0),
              new Color(128, 128, 128), false);
            roomList.Add(bg3);

            Decoration bg5 = EntityFactory.getInstance().makeDecoration(
                TEXTURE5,
                new Vector2(0, 0),
                new Color(128, 128, 128), false);
            roomList.Add(bg5);

            // The teleporter is the only decoration in this room created with the last flag set to
            // true.
            Decoration dec0 = EntityFactory.getInstance().makeDecoration(
              game.TextureDictionary.getTexture(TEXTURE0),
              new Vector2(846, 193),
              new Color(128, 128, 128), true);
            roomList.Add(dec0);
            
            //Walls
            roomList.Add(EntityFactory.getInstance().makeWall(
                 new Vector2(0, 0),
                 1280, 62, bg5));
            // The left wall covers only y 63 to 427 (63 + 364), leaving the left edge open down to
            // the floor at 634; the blocking volume added below closes that edge, being 32 wide
            // and the full 720 high.
            roomList.Add(EntityFactory.getInstance().makeWall(
                 new Vector2(0, 63),
                 113, 364, bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(
                 new Vector2(1170, 63),
                 110, 569, bg3));
            roomList.Add(EntityFactory.getInstance().makeWall(
                 new Vector2(0, 634),
                 1280, 86, bg1));

            // The teleporter walls end at y 363 and start again at 579, so the save station's box,
            // from 364 to 578 (364 + 214), fits exactly between them.
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(890, 275),
                147, 88, dec0));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(903, 579),
                128, 54, dec0));

            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(
                Vector2.Zero, 32, 720));
            
            //SaveStation
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(907, 364),
                117, 214, false, "Level2I_1", "L2: Pre-Mission", new Vector2(1222, 1415)));

            //SFX
            if (game.GameType == GameType.Normal)
            {
                // The scream sound player is added only for GameType.Normal; other game types get
                // no SFX entity in this room.
                roomList.Add(EntityFactory.getInstance().makeSFXPlayer(game, "SFX\\Boss\\Apollo Scream",
                new Vector2(320, 400)));
            }
            
            base.LoadContent();
        }
    }
}
