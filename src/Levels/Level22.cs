/*
 * Describes a checkpoint level by its name, first room and music track, and registers the texture
 * paths that its first room exposes as statics. It can also warm the content cache for four later
 * groups of room textures. preloadTextures discards every texture it loads and ends by clearing
 * game.CurrentThread.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace XBOX_Platforming_Test.Levels
{
    public class Level22 : Level
    {
        public Level22(Game1 game) : base(game)
        {
            // Matches the level name passed with the same first room by the exit room changer in
            // Level21_6.
            LevelName = "L2: Checkpoint";
            firstRoom = "Level22_7";
            levelMusic = "Arboretum";
        }

        public override void loadTextures(Game1 game)
        {
            // Adds the first room's static path strings to game.TextureDictionary, so they can
            // later be fetched with getTexture by the same string.
            game.TextureDictionary.addTexture(Level22_7.TEXTUREBG);
            game.TextureDictionary.addTexture(Level22_7.TEXTUREMG);
            game.TextureDictionary.addTexture(Level22_7.TEXTUREPS);
            game.TextureDictionary.addTexture(Level22_7.TEXTUREPD);
        }

        public void preloadTextures()
        {
            // No result is kept, so these calls only leave the assets cached in game.worldContent,
            // grouped by room prefix S8 to S11.
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_ConcB");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_ConcM");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_ConcT");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_DirtL");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_DirtR");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_Moss");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S8_PassDoorBG");

            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S9_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S9_ConcB");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S9_ConcT");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S9_Moss");

            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S10_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S10_Conc");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S10_Grass");

            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S11_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S11_Conc");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S11_GrassB");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S11_GrassBM");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S11_GrassT");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-2\\L2S11_GrassTM");

            // Runs after every load above has returned, so the field becomes null only once all
            // these textures are loaded.
            game.CurrentThread = null;
        }
    }
}
