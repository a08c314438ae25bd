/*
 * Describes level "L3: Checkpoint", which starts in room Level34_10 with the Caves music, and
 * registers its rooms' shared texture keys in game.TextureDictionary so those rooms can later
 * fetch them with getTexture.
 */
using Microsoft.Xna.Framework;
using XBOX_Platforming_Test.Levels;
using Microsoft.Xna.Framework.Graphics;


namespace XBOX_Platforming_Test.Levels
{
    class Level34 : Level
    {
        public Level34(Game1 game) : base(game)
        {
            LevelName = "L3: Checkpoint";
            firstRoom = "Level34_10";
            levelMusic = "Caves";
        }

        public override void loadTextures(Game1 game)
        {
            game.TextureDictionary.addTexture(Level34_10.TEXTUREBG);
            game.TextureDictionary.addTexture(Level34_12.TEXTUREBG);
            game.TextureDictionary.addTexture(Level34_12.TEXTUREMG);
        }
    }
}
