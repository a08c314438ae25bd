/*
 * Defines the "L6: Escape 2" level, starting in room Level64_13 with the "Escape" track; its empty
 * loadTextures override registers no textures.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    public class Level64 : Level
    {
        public Level64(Game1 game)
            : base(game)
        {
            LevelName = "L6: Escape 2";
            firstRoom = "Level64_13";
            levelMusic = "Escape";
        }

        public override void loadTextures(Game1 game)
        {
        }
    }
}
