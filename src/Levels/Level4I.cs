/*
 * Sets up the "L4: Pre-Mission" level: its name, its first room (Level4I_2) and its music key.
 * loadTextures registers the texture paths its rooms later fetch through
 * game.TextureDictionary.getTexture. The list reuses Level3I_3.TEXTUREFX, so that teleporter
 * effect path is shared with the earlier intermission room.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    public class Level4I : Level
    {
        
        public Level4I(Game1 game) : base(game)
        {
            LevelName = "L4: Pre-Mission";
            firstRoom = "Level4I_2";
            levelMusic = "Hub";
            // Unloading happens in the constructor, so creating a Level4I discards whatever
            // game.extraContent holds before any of this level's rooms load.
            game.extraContent.Unload();
        }

        /// <summary>
        /// Registers paths by their public static fields, so renaming a path in a room class
        /// carries over here; rooms whose textures are missing from this list cannot fetch them
        /// with getTexture.
        /// </summary>
        public override void loadTextures(Game1 game)
        {
            
            //Level 4 Content
            game.TextureDictionary.addTexture(Level4I_1.TEXTURE3);
            game.TextureDictionary.addTexture(Level4I_1.TEXTURE4);
            game.TextureDictionary.addTexture(Level4I_1.TEXTURE5);
            game.TextureDictionary.addTexture(Level4I_1.TEXTURE6);
            game.TextureDictionary.addTexture(Level4I_2.TEXTUREO);
            game.TextureDictionary.addTexture(Level4I_2.TEXTURE1);
            game.TextureDictionary.addTexture(Level4I_2.TEXTURE2);
            game.TextureDictionary.addTexture(Level4I_2.TEXTURE3);
            game.TextureDictionary.addTexture(Level4I_2.TEXTURE4);
            game.TextureDictionary.addTexture(Level4I_2.TEXTURE5);
            game.TextureDictionary.addTexture(Level4I_2.TEXTURE6);
            game.TextureDictionary.addTexture(Level4I_2.TEXTURE7);
            game.TextureDictionary.addTexture(Level4I_2.TEXTURE8);
            game.TextureDictionary.addTexture(Level4I_2.TEXTURE9);
            game.TextureDictionary.addTexture(Level4I_2.TEXTURE10);
            game.TextureDictionary.addTexture(Level4I_2.TEXTURE11);
            game.TextureDictionary.addTexture(Level4I_2.TEXTURE12);
            game.TextureDictionary.addTexture(Level4I_2.TEXTURE13);
            game.TextureDictionary.addTexture(Level3I_3.TEXTUREFX);
        }
    }
}
