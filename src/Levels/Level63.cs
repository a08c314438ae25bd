using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    /// <summary>
    /// Level entry for "L6: Escape 1"; it starts in room Level63_10 and preloads no shared
    /// textures.
    /// </summary>
    public class Level63 : Level
    {
        public Level63(Game1 game)
            : base(game)
        {
            LevelName = "L6: Escape 1";
            firstRoom = "Level63_10";
            levelMusic = "Escape";
        }

        /// <summary>
        /// Left empty because no shared backgrounds are registered for this level.
        /// </summary>
        public override void loadTextures(Game1 game)
        {
        }
    }
}
