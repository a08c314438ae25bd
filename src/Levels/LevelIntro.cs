/*
 * Sets up the tutorial level's name, first room and music, unloads the game's extraContent when
 * built, and registers LevelIntro_1's backdrop texture with the texture dictionary.
 */
using Microsoft.Xna.Framework.Content;
namespace XBOX_Platforming_Test.Levels
{
    public class LevelIntro : Level
    {
        public LevelIntro(Game1 game)
            : base(game)
        {
            LevelName = "Tutorial Level";
            firstRoom = "LevelIntro_1";
            levelMusic = "Silence";

            game.extraContent.Unload();
        }

        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(LevelIntro_1.TEXTUREBG2);
        }
    }
}
