/*
 * Sets up level 3's pre-mission section. The constructor sets its display name, starting room and
 * music and unloads game.extraContent. loadTextures registers the texture paths of rooms
 * Level3I_1, Level3I_2 and Level3I_3 with game.TextureDictionary.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XBOX_Platforming_Test;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    public class Level3I : Level
    {
        public Level3I(Game1 game) : base(game) 
        {
            LevelName = "L3: Pre-Mission";
            firstRoom = "Level3I_2";
            levelMusic = "Hub";
            // Unloads every asset from game.extraContent, which rooms such as Level22_8 use for
            // some of their textures.
            game.extraContent.Unload();
        }


        /// <summary>
        /// Registers the static path strings that these rooms later fetch with
        /// TextureDictionary.getTexture; Level3I_3 contributes only TEXTUREFX.
        /// </summary>
        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level3I_1.TEXTURE3);
            game.TextureDictionary.addTexture(Level3I_1.TEXTURE4);
            game.TextureDictionary.addTexture(Level3I_1.TEXTURE5);
            game.TextureDictionary.addTexture(Level3I_1.TEXTURE6);

            game.TextureDictionary.addTexture(Level3I_2.TEXTUREO);
            game.TextureDictionary.addTexture(Level3I_2.TEXTURE1);
            game.TextureDictionary.addTexture(Level3I_2.TEXTURE2);
            game.TextureDictionary.addTexture(Level3I_2.TEXTURE3);
            game.TextureDictionary.addTexture(Level3I_2.TEXTURE4);
            game.TextureDictionary.addTexture(Level3I_2.TEXTURE5);
            game.TextureDictionary.addTexture(Level3I_2.TEXTURE6);
            game.TextureDictionary.addTexture(Level3I_2.TEXTURE7);
            game.TextureDictionary.addTexture(Level3I_2.TEXTURE8);
            game.TextureDictionary.addTexture(Level3I_2.TEXTURE9);
            game.TextureDictionary.addTexture(Level3I_2.TEXTURE10);
            game.TextureDictionary.addTexture(Level3I_2.TEXTURE11);
            game.TextureDictionary.addTexture(Level3I_2.TEXTURE12);
            game.TextureDictionary.addTexture(Level3I_2.TEXTURE13);

            game.TextureDictionary.addTexture(Level3I_3.TEXTUREFX);
        }
    }
}
