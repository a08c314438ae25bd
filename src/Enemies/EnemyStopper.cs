using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Enemies
{
    /// <summary>
    /// An invisible wall for the bots to stop at. Tells the bot to go back.
    /// </summary>
    public class EnemyStopper : Entity
    {
        /// <summary>
        /// A 32x64 invisible box. It has an empty collision handler, so it never reacts itself.
        /// </summary>
        public EnemyStopper(Game1 game)
            : base(game)
        {
            width = 32;
            height = 64;
            weight = 0;
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
        }
    }
}
