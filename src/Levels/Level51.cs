/*
 * Describes level 5-1, giving its display name, starting room and music key. It also prepares its
 * art before play: loadTextures registers the two background keys from Level51_1 in
 * game.TextureDictionary, then calls preloadTextures. That method pulls the room textures through
 * game.worldContent without keeping the results. It clears game.CurrentThread only after the last
 * load returns.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace XBOX_Platforming_Test.Levels
{
    public class Level51 : Level
    {
        public Level51(Game1 game)
            : base(game)
        {
            LevelName = "L5: Glitched Area";
            // Name of the room entered first; the other rooms are reached through room changers.
            firstRoom = "Level51_1";
            levelMusic = "Hangar";
        }

        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level51_1.TEXTUREBG);
            game.TextureDictionary.addTexture(Level51_1.TEXTUREBG2);
            // The room art is loaded on the main thread, so worldContent is never used by two
            // threads at once.
            preloadTextures();
        }

        /// <summary>
        /// The results are discarded. XNA's ContentManager caches each asset by name, so a room's
        /// later Load of the same path, such as Level51_4's L5S4_Building, Conc and Rock, gets the
        /// already loaded texture.
        /// </summary>
        public void preloadTextures()
        {
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S2_CrateL");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S2_CrateR");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S2_Road");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S2_Shroom");
            // The only path here from outside the Level 5-1 folder.
            game.worldContent.Load<Texture2D>("Menus\\Overlays\\Overlay_specialEnemies");

            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Car");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Crate1");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Crate2");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Crate3");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Grass");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_Ground");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S3_dZone");

            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S4_Building");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S4_Conc");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S4_Rock");

            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_Conc");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_CrateBL");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_CrateBR");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_CrateTL");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_CrateTR");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_Grass");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S5_dZone");

            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S6_Barrel");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S6_ConcL");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S6_CrateL");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S6_CrateR");
            game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S6_dZoneT");

            // Reached only if every Load above returns; if one throws, CurrentThread keeps its
            // value.
            game.CurrentThread = null;
        }


    }
}
