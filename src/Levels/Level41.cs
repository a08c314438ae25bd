/*
 * Describes the shipping-yard stage by title, first room and music, and prepares textures in two
 * ways. The first room's backdrop paths go into game.TextureDictionary. The art for rooms 2 to 6
 * is loaded straight into game.worldContent by preloadTextures, which loadTextures calls as its
 * last step.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    //Level 4 Lvl 1
    public class Level41 : Level
    {
        public Level41(Game1 game)
            : base(game)
        {
            LevelName = "L4: Shipping Yard";
            firstRoom = "Level41_1";
            levelMusic = "Docks";
        }

        /// <summary>
        /// Only the first room's backdrop textures go through the shared TextureDictionary here.
        /// The later rooms' textures are loaded by preloadTextures.
        /// </summary>
        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level41_1.TEXTUREBG);
            game.TextureDictionary.addTexture(Level41_1.TEXTUREMG);

            // Runs on the main thread, so worldContent is never used by two threads at once.
            preloadTextures();
        }

        /// <summary>
        /// Every Load result is discarded; because ContentManager keeps each asset by name, later
        /// Load calls for these paths through game.worldContent return the stored texture. The
        /// method uses the game field rather than a parameter and is public, so it can also be
        /// called on its own.
        /// </summary>
        public void preloadTextures()
        {
            // Level4 2
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S2_BG");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S2_CrateL");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S2_CrateR");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S2_GThings");

            // Level4 3
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S3_BG");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S3_Crate1");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S3_Crate3");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S3_Crate4");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S3_Crate5");

            // Level4 4
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S4_BG");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S4_Barrel");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S4_Crate");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S4_GThingL");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S4_GThingR");

            // Level4 5
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S5_BG");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S5_BarrelR");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S5_CrateL");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S5_CrateR");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S5_GroundR");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S5_Wood");

            // Level4 6
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S6_BG");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S6_CrateM");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S6_CrateR");
            game.worldContent.Load<Texture2D>(@"Levels\Level 4-1\L4S6_GroundL");
            // Clears game.CurrentThread only after every load above has returned.
            game.CurrentThread = null;
        }
    }
}
