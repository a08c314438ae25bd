/*
 * Describes a level by its display name, first room and music track. loadTextures registers the
 * public static texture paths of the rooms Level1B_12, Level1B_13 and Level1B_14 with the shared
 * TextureDictionary, so those rooms can fetch them with getTexture by the same string.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Levels
{
    public class Level1B : Level
    {
        public Level1B(Game1 game)
            : base(game)
        {
            LevelName = "L1: Apollo";

            firstRoom = "Level1B_12";
            levelMusic = "Prelude2";
            
        }

        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level1B_12.TEXTURE0);
            game.TextureDictionary.addTexture(Level1B_12.TEXTURE1);
            game.TextureDictionary.addTexture(Level1B_12.TEXTURE2);
            game.TextureDictionary.addTexture(Level1B_12.TEXTURE3);
            game.TextureDictionary.addTexture(Level1B_13.TEXTUREDOOR);
            game.TextureDictionary.addTexture(Level1B_13.TEXTURE1);
            game.TextureDictionary.addTexture(Level1B_14.TEXTURE1);
        }
    }
}
