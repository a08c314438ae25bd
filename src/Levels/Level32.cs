/*
 * Registers the level named "L3: Black", whose entry room is "Level32_7", and adds two of that
 * room's texture paths to game.TextureDictionary.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    public class Level32 : Level
    {
        public Level32(Game1 game): base(game)
        {
            LevelName = "L3: Black";
            firstRoom = "Level32_7";
        }

        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level32_7.TEXTUREBG);
            game.TextureDictionary.addTexture(Level32_7.TEXTUREDOOR);

        }
    }
}
