/*
 * Describes level 2 as a whole: the constructor sets its display name, starting room and music
 * key. loadTextures registers room texture paths with game.TextureDictionary and then loads more
 * Level 2-1 art through preloadTextures. The preload calls discard their results and rely on the
 * XNA ContentManager caching each asset by name. Rooms such as Level21_5 that later Load the same
 * paths from worldContent therefore get the texture that is already loaded.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Levels
{
    public class Level21 : Level
    {
        public Level21(Game1 game)
            : base(game)
        {
            LevelName = "L2: Arboretum";
            // Rooms are named by class-name strings, the same form room changers use for their
            // targets, such as "Level21_4" in Level21_5.
            firstRoom = "Level21_1";
            levelMusic = "Arboretum";
        }

        public override void loadTextures(Game1 game)
        {
            // Paths are read from the rooms' public static fields, so changing a path in a room
            // class changes what is registered here.
            game.TextureDictionary.addTexture(Level21_1.TEXTURE0);
            game.TextureDictionary.addTexture(Level21_1.TEXTUREPS);
            game.TextureDictionary.addTexture(Level21_1.TEXTUREPD);
            game.TextureDictionary.addTexture(Level21_1.TEXTUREBG);
            game.TextureDictionary.addTexture(Level21_1.TEXTUREMG);

            game.TextureDictionary.addTexture(Level21_2.TEXTURE6);
            game.TextureDictionary.addTexture(Level21_2.TEXTURE9);
            game.TextureDictionary.addTexture(Level21_2.TEXTURE10);
            game.TextureDictionary.addTexture(Level21_2.TEXTUREXX);

            // These six are Level21_5's grass strips and its pass door background, which that room
            // fetches through getTexture.
            game.TextureDictionary.addTexture(Level21_5.TEXTURE9);
            game.TextureDictionary.addTexture(Level21_5.TEXTURE10);
            game.TextureDictionary.addTexture(Level21_5.TEXTURE11);
            game.TextureDictionary.addTexture(Level21_5.TEXTURE12);
            game.TextureDictionary.addTexture(Level21_5.TEXTURE13);
            game.TextureDictionary.addTexture(Level21_5.TEXTURE14);

            // The remaining room art is preloaded on the main thread, so worldContent is never
            // used by two threads at once.
            preloadTextures();

        }

        /// <summary>
        /// This method is public, but in the shown code it is only reached from loadTextures, as
        /// that method's last step.
        /// </summary>
        public void preloadTextures()
        {
            game.worldContent.Load<Texture2D>("Menus\\Overlays\\Overlay_specialEnemies");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S2_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S2_FlowersL");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S2_GrassL");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S2_PassDoorBG");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S2_PassDoorBGW");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S3_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S3_ConcB");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S3_ConcT");
            game.worldContent.Load<Texture2D>("Menus\\Overlays\\Overlay_magnets");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S4_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S4_ConcB");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S4_ConcT");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S4_Moss");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S5_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S5_ConcLB");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S5_ConcLT");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S5_ConcR");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S5_PassDoorBGW");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S6_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S6_BreakWall");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S6_ConcBL");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S6_ConcBR");
            game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S6_ConcT");

            // This is cleared only after every Load above has returned.
            game.CurrentThread = null;
        }
    }
}
