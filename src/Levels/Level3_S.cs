/*
 * Builds a 1536 by 848 room from five worldContent textures plus the shared TEXTUREBG background.
 * Decorations are added first, then walls bound to them, a dance party and a room changer back to
 * Level31_6; base.LoadContent runs last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    public class Level3_S : World
    {
        #region Declarations

        //level Textures 
        Texture2D TEXTURE1, TEXTURE2, TEXTURE3, TEXTURE4, TEXTURE5;

        /// <summary>
        /// Same path as Level31_6.TEXTUREBG, so both rooms draw the same background texture.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 3-1\\L3_BG";

        #endregion

        #region Constructor/Init

        public Level3_S(Game1 game, string wName): base(game,wName)
        {
            this.Length = 1536;
            this.Height = 848;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S_Dirt");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S_RocksB");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S_RocksL");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S_RocksR");


            //Make Decorations
            Decoration d = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128),false);
            this.roomList.Add(d);
            Decoration c = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(c);
            Decoration b = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(b);
            Decoration a = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(a);
            Decoration e = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(e);


            //Make Walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 536, 427, a));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1018, 0), 518, 435, e));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 430), 249, 297, b));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 732), 1536, 116, c));

            
            // The only call to makeDanceParty here, at (288,480) with argument 3; its meaning is
            // not shown in this code.
            roomList.Add(EntityFactory.getInstance().makeDanceParty(new Vector2(288, 480), 3));


            // x 1504 puts the 32-wide trigger on the right edge; it spans y 436 to 730, stopping
            // just above the floor at 732. Entering sends the player to Level31_6 at (64,1590),
            // near that room's left side.
            this.roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1504, 436), 32,294, "Level31_6", new Vector2(64, 1590), true));



            //Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));

            base.LoadContent();
        }

        #endregion

    }
}
