using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    /// <summary>
    /// Level entry for "L6: Black Fight"; it starts in room Level6B_9.
    /// </summary>
    public class Level6B2 : Level
    {
        public Level6B2(Game1 game)
            : base(game)
        {
            LevelName = "L6: Black Fight";
            firstRoom = "Level6B_9";
            levelMusic = "Prelude2";
        }

        /// <summary>
        /// Registers the shared textures that Level6B_9 fetches from TextureDictionary.
        /// </summary>
        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level6B_9.TEXTUREBG);
            game.TextureDictionary.addTexture(Level6B_9.TEXTUREDOOR);
        }
    }
}
