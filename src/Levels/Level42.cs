/*
 * Defines the "L4: Checkpoint" level: the constructor sets its name, the room it starts in and its
 * music track. loadTextures registers the two shared textures of room Level42_7 with the game's
 * texture dictionary. preloadTextures loads eighteen room textures through worldContent and then
 * clears game.CurrentThread.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    public class Level42 : Level
    {
        public Level42(Game1 game)
            : base(game)
        {
            LevelName = "L4: Checkpoint";
            // The room class of the same name supplies the two texture keys that loadTextures
            // registers.
            firstRoom = "Level42_7";
            levelMusic = "Docks";
        }

        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level42_7.TEXTUREBG);
            game.TextureDictionary.addTexture(Level42_7.TEXTUREMG);
        }

        public void preloadTextures()
        {
            // An XNA ContentManager keeps each asset it loads by name, so loading these here lets
            // a later Load of the same path on worldContent return the stored texture instead of
            // reading the file again.
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S8_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S8_CrateL");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S8_CrateM");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S8_GroundB");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S8_GroundT");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S9_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S9_CrateR");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S9_Ground");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S9_GThingL");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S10_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S10_CrateL");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S10_CrateM");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S10_Ground");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S11_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S11_BarrelL");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S11_Crate");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S11_GroundL");
            game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S11_GroundR");

            // Runs only after all eighteen Load calls have returned, so the field stays set for
            // the whole preload.
            game.CurrentThread = null;
        }
    }
}
