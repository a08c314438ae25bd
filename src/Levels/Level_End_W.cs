/*
 * Defines the white-mode completion level. Its constructor names the level, sets the starting room
 * to Level_End_W_1, picks background music from four game flags and unloads the game's extra
 * content. loadTextures registers the texture constants of the two rooms Level_End_W_1 and
 * Level_End_W_2 with the game's texture dictionary.
 */
using System.Linq;
using XBOX_Platforming_Test;

namespace XBOX_Platforming_Test.Levels
{
    public class Level_End_W : Level
    {
        public Level_End_W(Game1 game)
            : base(game)
        {
            // This string is exactly the one WorldFactory.makeLevel compares against to build this
            // class, so changing either side breaks the lookup.
            LevelName = "GAME COMPLETE - White Mode";
            firstRoom = "Level_End_W_1";

            //level 7 dance music (same as ending Level 6 music)
            if (game.DP1 && game.DP2 && game.DP3 && game.DP4)
            {
                // Dance plays only when DP1, DP2, DP3 and DP4 are all true; if any one is false,
                // for example DP4 alone, the else branch picks Hub.
                levelMusic = "Dance";
            }
            else
            {
                levelMusic = "Hub";
            }

            // Runs at construction time, so it happens during the WorldFactory.makeLevel call that
            // builds this level.
            game.extraContent.Unload();
        }


        public override void loadTextures(Game1 game)
        {
            //need to add the textures from the sub-level worlds into the texture dict ONCE
            //so don't have to repeatedly try to load textures each level change
            game.TextureDictionary.addTexture(Level_End_W_1.TEXTURE3);
            game.TextureDictionary.addTexture(Level_End_W_1.TEXTURE4);
            game.TextureDictionary.addTexture(Level_End_W_1.TEXTURE5);
            game.TextureDictionary.addTexture(Level_End_W_1.TEXTURE6);

            // Level_End_W_2 contributes thirteen constants, TEXTURE1 through TEXTURE13, while
            // Level_End_W_1 above contributes only TEXTURE3 through TEXTURE6.
            game.TextureDictionary.addTexture(Level_End_W_2.TEXTURE1);
            game.TextureDictionary.addTexture(Level_End_W_2.TEXTURE2);
            game.TextureDictionary.addTexture(Level_End_W_2.TEXTURE3);
            game.TextureDictionary.addTexture(Level_End_W_2.TEXTURE4);
            game.TextureDictionary.addTexture(Level_End_W_2.TEXTURE5);
            game.TextureDictionary.addTexture(Level_End_W_2.TEXTURE6);
            game.TextureDictionary.addTexture(Level_End_W_2.TEXTURE7);
            game.TextureDictionary.addTexture(Level_End_W_2.TEXTURE8);
            game.TextureDictionary.addTexture(Level_End_W_2.TEXTURE9);
            game.TextureDictionary.addTexture(Level_End_W_2.TEXTURE10);
            game.TextureDictionary.addTexture(Level_End_W_2.TEXTURE11);
            game.TextureDictionary.addTexture(Level_End_W_2.TEXTURE12);
            game.TextureDictionary.addTexture(Level_End_W_2.TEXTURE13);
        }
    }
}
