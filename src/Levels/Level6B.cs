/*
 * Describes level 6-B: its display name, the room it starts in and its music track. It also
 * registers the two shared textures its rooms later read from game.TextureDictionary.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    public class Level6B : Level
    {
        public Level6B(Game1 game) :
            base(game)
        {
            LevelName = "L6: Virus";
            firstRoom = "Level6B_7";
            levelMusic = "Prelude2";
        }

        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level6B_7.TEXTUREBG);
            game.TextureDictionary.addTexture(Level6B_8.TEXTUREDOOR);
        }

    }

}
