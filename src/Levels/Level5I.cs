/*
 * Sets up the L5 pre-mission level. The constructor names the level, picks Level5I_2 as the
 * starting room and Hub as the music key, and unloads extra content. loadTextures registers
 * texture paths that the level's rooms later fetch by key from TextureDictionary.
 */
using XBOX_Platforming_Test;
using Microsoft.Xna.Framework;

namespace XBOX_Platforming_Test.Levels
{
    public class Level5I : Level
    {
        public Level5I(Game1 game)
            : base(game)
        {
            LevelName = "L5: Pre-Mission";
            firstRoom = "Level5I_2";
            levelMusic = "Hub";
            // Unloads everything held by extraContent when this level is built, so any asset
            // loaded through it earlier has to be loaded again before use.
            game.extraContent.Unload();
        }

        public override void loadTextures(Game1 game)
        {

            game.TextureDictionary.addTexture(Level5I_1.TEXTURE3);
            game.TextureDictionary.addTexture(Level5I_1.TEXTURE4);
            game.TextureDictionary.addTexture(Level5I_1.TEXTURE5);
            game.TextureDictionary.addTexture(Level5I_1.TEXTURE6);

            game.TextureDictionary.addTexture(Level5I_2.TEXTURE1);
            game.TextureDictionary.addTexture(Level5I_2.TEXTURE2);
            game.TextureDictionary.addTexture(Level5I_2.TEXTURE3);
            game.TextureDictionary.addTexture(Level5I_2.TEXTURE4);
            game.TextureDictionary.addTexture(Level5I_2.TEXTURE5);
            game.TextureDictionary.addTexture(Level5I_2.TEXTURE6);
            game.TextureDictionary.addTexture(Level5I_2.TEXTURE7);
            game.TextureDictionary.addTexture(Level5I_2.TEXTURE8);
            game.TextureDictionary.addTexture(Level5I_2.TEXTURE9);
            game.TextureDictionary.addTexture(Level5I_2.TEXTURE10);
            game.TextureDictionary.addTexture(Level5I_2.TEXTURE11);
            game.TextureDictionary.addTexture(Level5I_2.TEXTURE12);
            game.TextureDictionary.addTexture(Level5I_2.TEXTURE13);

            // Only the effect path comes from Level5I_3. That room's customLoadContent looks
            // TEXTUREFX up with getTexture, so it depends on this registration having run first.
            game.TextureDictionary.addTexture(Level5I_3.TEXTUREFX);


        }
    }
}
