/*
 * Describes the cave level. The constructor names it and sets its first room and music track.
 * loadTextures registers shared texture paths with game.TextureDictionary. preloadTextures loads
 * each room's own textures into game.worldContent ahead of time, then clears game.CurrentThread.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Levels
{
    public class Level31 : Level
    {
        public Level31(Game1 game) : base(game)
        {
            LevelName = "L3: Caves";
            // Uses the same room-name form as the target strings that the room classes pass to
            // makeRoomChanger, such as "Level31_4".
            firstRoom = "Level31_1";
            levelMusic = "Caves";
        }
        //Assists with the serial loading of textures... one thread for all shared textures
        public override void loadTextures(Game1 game)
        {
            // Only path strings are passed, read from static fields of the room classes; the rooms
            // later fetch textures with TextureDictionary.getTexture.
            game.TextureDictionary.addTexture(Level31_1.TEXTURE0);
            game.TextureDictionary.addTexture(Level31_1.TEXTUREBG);
            game.TextureDictionary.addTexture(Level31_1.TEXTUREPB);
            game.TextureDictionary.addTexture(Level31_1.TEXTUREHBEL);
            game.TextureDictionary.addTexture(Level31_1.TEXTUREHBER);
            game.TextureDictionary.addTexture(Level31_1.TEXTUREVBE);
            game.TextureDictionary.addTexture(Level31_6.TEXTURE7);
            game.TextureDictionary.addTexture(Level31_6.TEXTURE8);
            game.TextureDictionary.addTexture(Level31_6.TEXTURE9);
            game.TextureDictionary.addTexture(Level31_6.TEXTURE10);
            game.TextureDictionary.addTexture(Level31_6.TEXTURE11);
        }

        //All of the textures that would be unique to this level
        public void preloadTextures()
        {
            // The return values are discarded. The ContentManager caches each asset by name, so a
            // later Load of the same name, such as the L3S5 names loaded in Level31_5, returns the
            // texture already loaded here. The groups follow the room prefixes L3S2 to L3S6.
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S2_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S2_Moss");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S2_RocksL");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S2_RocksM");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S2_RocksR");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S2_Water");
            // A menu overlay is preloaded together with the cave textures.
            game.worldContent.Load<Texture2D>("Menus\\Overlays\\Overlay_white");

            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S3_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S3_RocksB");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S3_RocksT");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S3_Beam");

            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S4_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S4_Moss");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S4_RocksB");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S4_RocksT");

            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S5_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S5_RocksL");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S5_RocksR");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S5_Water");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S5_Beam");

            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S6_BG");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S6_Moss");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S6_RocksR");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S6_Water");
            game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S6_Beam");
            // Cleared only after every Load above has returned, so game.CurrentThread stays set
            // for the whole preload.
            game.CurrentThread = null;
        }

    }
}
