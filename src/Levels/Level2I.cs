/*
 * Defines the L2 pre-mission level. The constructor sets the display name, the first room and the
 * music key, then unloads game.extraContent. loadTextures registers the public asset paths of the
 * Level2I_1, Level2I_2 and Level2I_3 room classes with game.TextureDictionary, so those rooms can
 * later fetch them by path.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    public class Level2I : Level
    {
       public Level2I(Game1 game) :
            base(game)
        {
            LevelName = "L2: Pre-Mission";
            this.firstRoom = "Level2I_2";
            levelMusic = "Hub";

            // Unload runs as soon as this level object is built. It releases everything this
            // manager loaded, including textures that other rooms obtained from extraContent.
            game.extraContent.Unload();
        }

        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level2I_1.TEXTURE3);
            game.TextureDictionary.addTexture(Level2I_1.TEXTURE4);
            game.TextureDictionary.addTexture(Level2I_1.TEXTURE5);
            game.TextureDictionary.addTexture(Level2I_1.TEXTURE6);

            // Level2I_2 contributes fourteen paths, TEXTUREO and TEXTURE1 to TEXTURE13, while
            // Level2I_3 adds only TEXTUREFX.
            game.TextureDictionary.addTexture(Level2I_2.TEXTUREO);
            game.TextureDictionary.addTexture(Level2I_2.TEXTURE1);
            game.TextureDictionary.addTexture(Level2I_2.TEXTURE2);
            game.TextureDictionary.addTexture(Level2I_2.TEXTURE3);
            game.TextureDictionary.addTexture(Level2I_2.TEXTURE4);
            game.TextureDictionary.addTexture(Level2I_2.TEXTURE5);
            game.TextureDictionary.addTexture(Level2I_2.TEXTURE6);
            game.TextureDictionary.addTexture(Level2I_2.TEXTURE7);
            game.TextureDictionary.addTexture(Level2I_2.TEXTURE8);
            game.TextureDictionary.addTexture(Level2I_2.TEXTURE9);
            game.TextureDictionary.addTexture(Level2I_2.TEXTURE10);
            game.TextureDictionary.addTexture(Level2I_2.TEXTURE11);
            game.TextureDictionary.addTexture(Level2I_2.TEXTURE12);
            game.TextureDictionary.addTexture(Level2I_2.TEXTURE13);


            game.TextureDictionary.addTexture(Level2I_3.TEXTUREFX);

        }
    }
}
