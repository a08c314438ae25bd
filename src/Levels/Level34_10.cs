/*
 * Builds a 1536 by 720 room. Four textures become decorations, and the walls and one sloped floor
 * are tied to them. A room changer on the right edge leads onward, and a background image comes
 * from a shared texture looked up under TEXTUREBG. Everything is added before base.LoadContent
 * runs.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    class Level34_10 : World
    {
        //World Declarations
        public static String TEXTUREBG = "Levels\\Level 3-1\\L3_BG";

        private Texture2D TEXTURE5; //DirtBack
        private Texture2D TEXTURE6; //DirtMidL
        private Texture2D TEXTURE7; //RocksBottom
        private Texture2D TEXTURE8; //RocksTop

        /// <summary>
        /// Makes a new level
        /// </summary>
        /// <param name="game">the game</param>
        /// <param name="wName">name</param>
        public Level34_10(Game1 game, string wName)
            : base(game, wName)
        {
            // The walls match these bounds: the top wall starts at x 387 and is 1149 wide,
            // reaching 1536, and the bottom-right wall starts at y 597 and is 123 high, reaching
            // 720.
            Length = 1536;
            Height = 720;
            //default loaded room
            loadedVector = new Vector2(780, 330);
        }

        protected override void customLoadContent()
        {
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S10_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S10_Dirt");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S10_RocksB");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 3-3\\L3S10_RocksT");
            
            Decoration bg = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg);
            Decoration bg2 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg2);
            // Uses tint (177, 136, 81) instead of the (128, 128, 128) of the other decorations;
            // bg3 backs the thin wall between the top rocks and the lower ledge.
            Decoration bg3 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(177, 136, 81), false);
            roomList.Add(bg3);
            Decoration bg4 = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg4);

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(387, 0), 1149, 130, bg4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(450, 131), 92, 298 , bg3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(425, 430), 243, 164, bg2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1014, 597), 522, 123, bg2));
            // Spans x 664 to 1018, bridging the ledge wall that ends at 668 and the floor wall
            // that starts at 1014, and overlaps each by a few pixels.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(664, 430), 354, 171, false, bg2));
            
            // Covers x 1504 to 1536, between the ceiling wall's bottom at 130 and the floor wall's
            // top at 597.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1504, 131), 32, 465, "Level34_11", new Vector2(50, 823), true));
            
            Backgrounds.Add(new BackgroundImage(game, new Vector2(64, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));

            base.LoadContent();
        }

    }
}
