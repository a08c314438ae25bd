/*
 * Describes this level's name, music and first room, and registers Level61_1's background texture
 * path with game.TextureDictionary.
 */
namespace XBOX_Platforming_Test.Levels
{
    public class Level61 : Level
    {
        public Level61(Game1 game)
            : base(game)
        {
            LevelName = "L6: Airship";
            firstRoom = "Level61_1";
            levelMusic = "Prelude2";
        }

        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level61_1.TEXTUREBG);
        }
    }
}
