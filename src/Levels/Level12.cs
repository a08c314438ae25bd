/*
 * Sets up the level that starts in room Level12_1, gives it a name and a music track, and preloads
 * every texture its rooms later ask for. loadTextures forwards to preloadTextures, which loads
 * each asset into worldContent or levelContent so that rooms such as Level12_5 get cached copies
 * back. Each asset has to go into the same manager the room later loads it from, because each
 * ContentManager keeps its own cache.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

using XBOX_Platforming_Test;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    public class Level12 : Level
    {
        public Level12(Game1 game)
            : base(game)
        {
            // Level names in this form also appear as arguments to the room changers and save
            // stations in the rooms below.
            LevelName = "L1: Checkpoint";
            firstRoom = "Level12_1";
            levelMusic = "City";
        }

        /// <summary>
        /// Loads on the main thread, so worldContent is never used by two threads at once.
        /// </summary>
        public override void loadTextures(Game1 game)
        {
            preloadTextures();
        }

        public void preloadTextures()
        {
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S8_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S8_BreakWall");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S8_Brick");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S8_ConcL");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S8_ConcR");

            // L1S11_BG and L1S11_BrickR go into levelContent rather than worldContent because
            // Level12_5 loads these two through levelContent, and a texture cached in one
            // ContentManager does not serve a Load on the other.
            game.levelContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_BG");

            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S9_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S9_BodyBG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S9_BodyFG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S9_BreakWall");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S9_Brick");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S9_ConcL");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S9_ConcR");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S9_Floor");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S9_dZone");

            game.levelContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_BrickR");

            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S10_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S10_Brick");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S10_ConcL");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S10_ConcR");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S10_Dirt");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S10_Floor");

            // Loading a name a second time into the same ContentManager returns the texture
            // already cached for it, so this pair triggers no new disk load.
            game.levelContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_BrickR");
            game.levelContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_AwningL");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_AwningR");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_BrickL");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_Dirt");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_RoadL");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_RoadR");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_SignL");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_SignR");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_Van");

            // These two come from the Level 1-1 folder and supply the two BackgroundImage layers
            // that Level12_5 adds, not any of its decorations.
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1_BG2");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1_BG");

            // Reset only after every Load above has returned, so the reference stays set for the
            // whole preload.
            game.CurrentThread = null;
        }
    }
}
