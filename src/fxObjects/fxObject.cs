using Microsoft.Xna.Framework;

namespace XBOX_Platforming_Test.fxObjects
{
    // This class is for all fx effect entities 
    public class fxObject : Entity
    {
        /// <summary>
        /// The game kept as Game1 so effects can read game-specific state.
        /// </summary>
        protected Game1 game;

        public fxObject(Game1 game)
            : base(game)
        {
            this.game = game;       // actual instance of my game
        }        
    }
}
