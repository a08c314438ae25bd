/*
 * Sets up the City level. The constructor names it and picks its first room and music.
 * loadTextures registers asset paths published by the room classes with game.TextureDictionary,
 * then loads further room art through game.worldContent. Rooms later fetch the registered paths
 * with TextureDictionary.getTexture, as Level11_5 does for its TEXTURE3, 4, 7, 10 and 11. Clearing
 * game.CurrentThread is the last step, after every preload has returned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    public class Level11 : Level
    {
        public Level11(Game1 game)
            : base(game)
        {
            // firstRoom is a room key string of the same kind the room changers use, such as
            // "Level11_4" and "Level11_6". levelMusic is also a plain name string.
            LevelName = "L1: City";
            firstRoom = "Level11_1";
            levelMusic = "City";

        }

        public override void loadTextures(Game1 game)
        {
            // Registers 17 paths. Fields with the same name in different room classes, such as
            // Level11_2.TEXTURE9 and Level11_3.TEXTURE9, are separate strings, so both are added.
            game.TextureDictionary.addTexture(Level11_1.TEXTURE0);
            game.TextureDictionary.addTexture(Level11_1.TEXTURE1);
            game.TextureDictionary.addTexture(Level11_1.TEXTURE2);
            game.TextureDictionary.addTexture(Level11_2.TEXTURE3);
            game.TextureDictionary.addTexture(Level11_2.TEXTURE6);
            game.TextureDictionary.addTexture(Level11_2.TEXTURE9);
            game.TextureDictionary.addTexture(Level11_2.TEXTURE8);
            game.TextureDictionary.addTexture(Level11_3.TEXTURE5);
            game.TextureDictionary.addTexture(Level11_3.TEXTURE12);
            game.TextureDictionary.addTexture(Level11_3.TEXTURE4);
            game.TextureDictionary.addTexture(Level11_3.TEXTURE9);
            game.TextureDictionary.addTexture(Level11_5.TEXTURE3);
            game.TextureDictionary.addTexture(Level11_5.TEXTURE4);
            game.TextureDictionary.addTexture(Level11_5.TEXTURE7);
            game.TextureDictionary.addTexture(Level11_5.TEXTURE11);
            game.TextureDictionary.addTexture(Level11_5.TEXTURE10);
            game.TextureDictionary.addTexture(Level11_6.TEXTURE2);

            // The remaining room textures load on the main thread, so worldContent is never used
            // by two threads at once.
            preloadTextures();
        }

        /// <summary>
        /// It warms worldContent with later rooms' art; the results are thrown away.
        /// </summary>
        public void preloadTextures()
        {
            // These names match ones the rooms load themselves; L1S5_deadBG, for instance, is
            // loaded again in Level11_5.customLoadContent. A ContentManager caches assets by name,
            // so a room's later Load of the same name on worldContent gets the already-loaded
            // texture instead of reading it again.
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S2_DeadBG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S2_DeadFG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S2_Dirt");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S2_GroundLeft");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S2_GroundRight");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S3_Awning");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S3_Dirt");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S3_groundLeft");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S3_groundRight");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S3_roadRight");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S3_Sign FG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S4_DetailsBG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S4_BuildingM");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S4_BuildingL");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S4_BuildingR");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S4_SignFG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S4_DetailsFG");

            // The L1S5 group covers the five private textures Level11_5 loads, and the L1S6 group
            // follows it.
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S5_deadBG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S5_deadFG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S5_DetailsFG");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S5_Dirt");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S5_SignFG");

            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S6_BrickWall");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S6_ConcL");
            game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1S6_ConcR");
            // This runs only after all 25 loads above have returned.
            game.CurrentThread = null;
        }
    }
}
