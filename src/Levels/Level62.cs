/*
 * Describes level 6-2 ("L6: Checkpoint"), which starts in room Level62_4 and registers only that
 * room's background key.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace XBOX_Platforming_Test.Levels
{
    public class Level62 : Level
    {
        public Level62(Game1 game)
            : base(game)
        {
            LevelName = "L6: Checkpoint";
            firstRoom = "Level62_4";
            levelMusic = "Prelude2";
        }

        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level62_4.TEXTUREBG);
        }
    }
}
