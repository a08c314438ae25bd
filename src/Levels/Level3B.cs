/*
 * Describes one level: its display name, the name of the room it starts in, and its music track.
 * loadTextures adds the public static texture paths declared by rooms Level3B_13, Level3B_14 and
 * Level3B_15 to game.TextureDictionary, which those rooms read with getTexture when they build
 * their content.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
#endregion

namespace XBOX_Platforming_Test.Levels
{
    public class Level3B : Level
    {
        public Level3B(Game1 game)
            : base(game)
        {
            LevelName = "L3: Prometheus";
            // Holds a room name as a string, matching one of the room classes whose textures are
            // registered below.
            firstRoom = "Level3B_13";
            levelMusic = "Prelude2";
        }

        /// <summary>
        /// Adds four paths from Level3B_13, six from Level3B_14 and six from Level3B_15.
        /// </summary>
        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level3B_13.TEXTURE0);
            game.TextureDictionary.addTexture(Level3B_13.TEXTURE1);
            game.TextureDictionary.addTexture(Level3B_13.TEXTURE2);
            game.TextureDictionary.addTexture(Level3B_13.TEXTURE3);

            game.TextureDictionary.addTexture(Level3B_14.TEXTUREDOOR);
            game.TextureDictionary.addTexture(Level3B_14.TEXTURE1);
            game.TextureDictionary.addTexture(Level3B_14.TEXTURE2);
            game.TextureDictionary.addTexture(Level3B_14.TEXTURE3);
            game.TextureDictionary.addTexture(Level3B_14.TEXTURE4);
            game.TextureDictionary.addTexture(Level3B_14.TEXTURE5);

            game.TextureDictionary.addTexture(Level3B_15.TEXTUREBG);
            game.TextureDictionary.addTexture(Level3B_15.TEXTUREMG);
            game.TextureDictionary.addTexture(Level3B_15.TEXTURE1);
            game.TextureDictionary.addTexture(Level3B_15.TEXTURE2);
            game.TextureDictionary.addTexture(Level3B_15.TEXTURE3);
            game.TextureDictionary.addTexture(Level3B_15.TEXTURE4);
        }
    }
}
