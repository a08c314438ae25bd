/*
 * Describes a level by its name, first room and music track, and registers the five static texture
 * paths of its first room, Level33_8, in game.TextureDictionary so they can be looked up by path.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;



namespace XBOX_Platforming_Test.Levels
{
    class Level33 : Level
    {
        public Level33(Game1 game)
            : base(game) 
        {
            LevelName = "L3: Cave-In";
            firstRoom = "Level33_8";
            levelMusic = "Caves";
        }

        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level33_8.TEXTUREBG);
            game.TextureDictionary.addTexture(Level33_8.TEXTUREPB);
            game.TextureDictionary.addTexture(Level33_8.TEXTUREHBEL);
            game.TextureDictionary.addTexture(Level33_8.TEXTUREHBER);
            game.TextureDictionary.addTexture(Level33_8.TEXTUREVBE);
        }
    }
}
