/*
 * Describes a level as its display name, starting room and music, and registers the texture paths
 * its rooms use with the game's texture dictionary by reusing each room class's static path
 * strings.
 */
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    public class Level1I : Level
    {
        public Level1I(Game1 game)
            : base(game)
        {
            // firstRoom is the room the game-over Continue rebuilds through
            // CurrentLevel.firstRoom, and levelMusic is what it passes to setMusic.
            LevelName = "L1: Pre-Mission";
            firstRoom = "Level1I_2";
            levelMusic = "Hub";
            // Constructing this level unloads whatever is held in extraContent.
            game.extraContent.Unload();
        }

        /// <summary>
        /// Only TEXTURE3 to TEXTURE6 of Level1I_1_Indoor are registered here, along with the
        /// outdoor room's set and the third room's effect texture. Rooms later fetch them by the
        /// same path strings.
        /// </summary>
        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Levels.Level1I_1_Indoor.TEXTURE3);
            game.TextureDictionary.addTexture(Levels.Level1I_1_Indoor.TEXTURE4);
            game.TextureDictionary.addTexture(Levels.Level1I_1_Indoor.TEXTURE5);
            game.TextureDictionary.addTexture(Levels.Level1I_1_Indoor.TEXTURE6);

            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTUREW);

            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTUREO);
            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTURE1);
            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTURE2);
            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTURE3);
            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTURE4);
            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTURE5);
            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTURE6);
            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTURE7);
            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTURE8);
            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTURE9);
            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTURE10);
            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTURE11);
            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTURE12);
            game.TextureDictionary.addTexture(Levels.Level1I_2_Outdoor.TEXTURE13);

            game.TextureDictionary.addTexture(Levels.Level1I_3_Indoor.TEXTUREFX);


        }
    }
}
