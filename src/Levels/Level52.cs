/*
 * Describes a level with a name, first room and music track, and it loads that level's room art
 * ahead of time. loadTextures registers the first room's background in the game's
 * TextureDictionary. preloadTextures loads the textures of rooms 8 to 11 into worldContent one by
 * one and then sets game.CurrentThread to null as its last step.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    public class Level52 : Level
    {
        public Level52(Game1 game)
            : base(game)
        {
            LevelName = "L5: Checkpoint";
            // A room class name as a string; Level52_7 is also the class whose background path
            // loadTextures registers.
            firstRoom = "Level52_7";
            levelMusic = "Hangar";
        }

        public override void loadTextures(Game1 game)
        {
            // Only the shared background of the first room is registered up front; later rooms'
            // art is loaded by preloadTextures.
            game.TextureDictionary.addTexture(Level52_7.TEXTUREBG);
        }

        public void preloadTextures()
        {
            // Results go only into locals; ContentManager caches each asset by name, so when a
            // room later loads the same path from worldContent it gets the cached texture and does
            // not read the file again.
            Texture2D Texture5 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S8_ConcB");
            Texture2D Texture6 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S8_ConcT");
            Texture2D Texture7 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S8_CrateL");
            Texture2D Texture8 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S8_CrateR");
            Texture2D Texture9 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S8_Rock");
            Texture2D Texture10 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S9_Building");
            Texture2D Texture11 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S9_ConcB");
            Texture2D Texture12 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S9_FlowersL");
            Texture2D Texture13 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S9_FlowersR");
            Texture2D Texture14 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S9_dZone");
            Texture2D Texture15 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S10_BG");
            Texture2D Texture16 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S10_RockL");
            Texture2D Texture17 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S10_RockR");
            Texture2D Texture18 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S10_Sign");
            Texture2D Texture19 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S11_Crate");
            Texture2D Texture20 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S11_Road");
            Texture2D Texture21 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S11_RockL");
            Texture2D Texture22 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S11_dZoneB");
            // Runs only after every Load above has returned; if any Load throws, CurrentThread is
            // left as it was.
            game.CurrentThread = null;
        }
    }
}
