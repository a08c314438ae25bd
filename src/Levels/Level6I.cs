/*
 * Sets up a level whose constructor gives it a name, picks Level6I_2 as the first room and Hub as
 * its music, and unloads game.extraContent. loadTextures registers path strings taken from its
 * room classes with game.TextureDictionary. Level6I_3, for one, later fetches TEXTUREFX through
 * getTexture by that same path.
 */
using XBOX_Platforming_Test.Levels;
using XBOX_Platforming_Test;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace XBOX_Platforming_Test.Levels
{
    public class Level6I : Level
    {
        public Level6I(Game1 game)
            : base(game)
        {
            LevelName = "L6: Pre-Mission";
            firstRoom = "Level6I_2";
            levelMusic = "Hub";
            // This runs in the constructor, so extraContent is emptied as soon as the level object
            // is created, before any room loads.
            game.extraContent.Unload(); // We don't need this!
        }

        public override void loadTextures(Game1 game)
        {
            #region World 1
            // Only TEXTURE3 to TEXTURE6 of Level6I_1 are registered, while Level6I_2 contributes
            // all thirteen.
            game.TextureDictionary.addTexture(Level6I_1.TEXTURE3);
            game.TextureDictionary.addTexture(Level6I_1.TEXTURE4);
            game.TextureDictionary.addTexture(Level6I_1.TEXTURE5);
            game.TextureDictionary.addTexture(Level6I_1.TEXTURE6);
            #endregion

            #region World 2
            game.TextureDictionary.addTexture(Level6I_2.TEXTURE1);
            game.TextureDictionary.addTexture(Level6I_2.TEXTURE2);
            game.TextureDictionary.addTexture(Level6I_2.TEXTURE3);
            game.TextureDictionary.addTexture(Level6I_2.TEXTURE4);
            game.TextureDictionary.addTexture(Level6I_2.TEXTURE5);
            game.TextureDictionary.addTexture(Level6I_2.TEXTURE6);
            game.TextureDictionary.addTexture(Level6I_2.TEXTURE7);
            game.TextureDictionary.addTexture(Level6I_2.TEXTURE8);
            game.TextureDictionary.addTexture(Level6I_2.TEXTURE9);
            game.TextureDictionary.addTexture(Level6I_2.TEXTURE10);
            game.TextureDictionary.addTexture(Level6I_2.TEXTURE11);
            game.TextureDictionary.addTexture(Level6I_2.TEXTURE12);
            game.TextureDictionary.addTexture(Level6I_2.TEXTURE13);

            #endregion
          
            // Level6I_3 contributes only TEXTUREFX here, the overlay decoration it creates with a
            // true final argument.
            game.TextureDictionary.addTexture(Level6I_3.TEXTUREFX);
        }
    }
}
