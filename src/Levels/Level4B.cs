/*
 * Describes this level's name, music and first room. It registers the background, middle-ground
 * and door textures that its rooms fetch from game.TextureDictionary.
 */
namespace XBOX_Platforming_Test.Levels
{
    public class Level4B : Level
    {
        public Level4B(Game1 game)
            : base(game)
        {
            LevelName = "L4: Nemosyne";
            firstRoom = "Level4B_12";
            levelMusic = "Prelude2";
        }

        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level4B_12.TEXTUREBG);
            game.TextureDictionary.addTexture(Level4B_12.TEXTUREMG);
            game.TextureDictionary.addTexture(Level4B_13.TEXTUREDOOR);
        }
    }
}
