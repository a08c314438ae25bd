/*
 * Defines level 5B by its display name, first room and music, and its loadTextures registers the
 * two texture paths its rooms read back from game.TextureDictionary.
 */
namespace XBOX_Platforming_Test.Levels
{
    public class Level5B : Level
    {
        public Level5B(Game1 game) : base(game)
        {
            LevelName =  "L5: Nemesis";
            firstRoom = "Level5B_12";
            levelMusic = "Prelude2";
        }
        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level5B_12.TEXTUREBG);
            game.TextureDictionary.addTexture(Level5B_13.TEXTUREDOOR);
        }
    }
}
