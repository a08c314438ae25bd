using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    /// <summary>
    /// This is the testing level. id pretty much forgotten about it since there was no need to use it. 
    /// </summary>
    class LevelT : Level
    {
        /// <summary>
        /// Unloads extraContent as soon as the test level is built.
        /// </summary>
        public LevelT(Game1 game) : base(game)
        {
            LevelName = "Test Level";
            firstRoom = "LevelT_1";
            levelMusic = "Music2";

            game.extraContent.Unload();
        }

        /// <summary>
        /// Adds the textures for this Level to the TextureDictionary.
        /// </summary>
        public override void loadTextures(Game1 game)
        {
            // Add Rooms textures
            game.TextureDictionary.addTexture(LevelT_1.T_BG);
            game.TextureDictionary.addTexture(LevelT_1.T_TEX1);
            game.TextureDictionary.addTexture(LevelT_1.T_TEX2);
            game.TextureDictionary.addTexture(LevelT_1.T_TEX3);
        }
    }
}
