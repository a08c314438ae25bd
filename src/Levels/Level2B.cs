/*
 * Describes a stage by its title, first room and music track. It registers the static texture
 * paths of rooms Level2B_12, Level2B_13 and Level2B_14 with game.TextureDictionary.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    //Level 2 Chapter 
    public class Level2B : Level
    {

        public Level2B(Game1 game)
            : base(game)
        {
            LevelName = "L2: Artemis";
            firstRoom = "Level2B_12";
            levelMusic = "Prelude2";
            
        }

        /// <summary>
        /// Registration reads the rooms' public static path fields, so a path changed in one of
        /// those room classes is picked up here without editing this method.
        /// </summary>
        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level2B_12.TEXTURE0);
            game.TextureDictionary.addTexture(Level2B_12.TEXTURE1);
            game.TextureDictionary.addTexture(Level2B_12.TEXTURE2);
            game.TextureDictionary.addTexture(Level2B_12.TEXTURE3);

            game.TextureDictionary.addTexture(Level2B_13.TEXTUREDOOR);
            game.TextureDictionary.addTexture(Level2B_13.TEXTURE1);
            game.TextureDictionary.addTexture(Level2B_13.TEXTURE2);
            game.TextureDictionary.addTexture(Level2B_13.TEXTURE3);

            game.TextureDictionary.addTexture(Level2B_14.TEXTUREBG);
            game.TextureDictionary.addTexture(Level2B_14.TEXTUREMG);
            game.TextureDictionary.addTexture(Level2B_14.TEXTURE1);
            game.TextureDictionary.addTexture(Level2B_14.TEXTURE2);
            game.TextureDictionary.addTexture(Level2B_14.TEXTURE3);
        }
    }
}
