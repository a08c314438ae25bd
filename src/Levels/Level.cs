/*
 * Base for a level; subclasses set its display name, music name and first room name in their
 * constructors, and override loadTextures.
 */
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test;

namespace XBOX_Platforming_Test.Levels
{
    public class Level
    {
        protected Game1 game;

        public string levelMusic;
        public string LevelName;

        public string firstRoom;

        public Level(Game1 game)
        {
            this.game = game;
        }

        public virtual void loadTextures(Game1 game)
        {

        }
    }
}
