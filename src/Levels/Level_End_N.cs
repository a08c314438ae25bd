/*
 * Sets up a level named for completing the game in Normal mode. The constructor starts it in room
 * Level_End_N_1 with the Hub music and unloads game.extraContent. loadTextures registers with
 * game.TextureDictionary the texture path strings declared by its two room classes.
 */
using XBOX_Platforming_Test.Levels;
using XBOX_Platforming_Test;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace XBOX_Platforming_Test.Levels
{
    public class Level_End_N : Level
    {
        public Level_End_N(Game1 game)
            : base(game)
        {
            LevelName = "GAME COMPLETE - Normal Mode";
            firstRoom = "Level_End_N_1";
            levelMusic = "Hub";
            // This runs in the constructor, so extraContent is emptied whenever this level object
            // is created, before its first room loads.
            game.extraContent.Unload(); // We don't need this!
        }

        public override void loadTextures(Game1 game)
        {
            #region World 1
            // Only TEXTURE3 to TEXTURE6 of the first room are registered, while the second room
            // contributes all thirteen of its paths.
            game.TextureDictionary.addTexture(Level_End_N_1.TEXTURE3);
            game.TextureDictionary.addTexture(Level_End_N_1.TEXTURE4);
            game.TextureDictionary.addTexture(Level_End_N_1.TEXTURE5);
            game.TextureDictionary.addTexture(Level_End_N_1.TEXTURE6);
            #endregion

            #region World 2
            game.TextureDictionary.addTexture(Level_End_N_2.TEXTURE1);
            game.TextureDictionary.addTexture(Level_End_N_2.TEXTURE2);
            game.TextureDictionary.addTexture(Level_End_N_2.TEXTURE3);
            game.TextureDictionary.addTexture(Level_End_N_2.TEXTURE4);
            game.TextureDictionary.addTexture(Level_End_N_2.TEXTURE5);
            game.TextureDictionary.addTexture(Level_End_N_2.TEXTURE6);
            game.TextureDictionary.addTexture(Level_End_N_2.TEXTURE7);
            game.TextureDictionary.addTexture(Level_End_N_2.TEXTURE8);
            game.TextureDictionary.addTexture(Level_End_N_2.TEXTURE9);
            game.TextureDictionary.addTexture(Level_End_N_2.TEXTURE10);
            game.TextureDictionary.addTexture(Level_End_N_2.TEXTURE11);
            game.TextureDictionary.addTexture(Level_End_N_2.TEXTURE12);
            game.TextureDictionary.addTexture(Level_End_N_2.TEXTURE13);
            #endregion
        }    
    }
}
