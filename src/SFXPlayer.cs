using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test
{
    /// <summary>
    /// An invisible trigger that plays a sound effect once when the player touches it, then dies.
    /// </summary>
    public class SFXPlayer : Entity
    {
        Game1 game;
        SoundEffect sound;

        public SFXPlayer(Game1 game, string soundName)
            : base(game)
        {
            this.game = game;
            sound = game.levelContent.Load<SoundEffect>(soundName);
            // 234 high reaches from y 400, where Level1B_14 places it, down to that room's floor
            // at y 634, so a player walking in from the left crosses it.
            width = 32;
            height = 234;
            weight = 0;
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            if (other.Alive && other is Player)
            {
                sound.Play(1f * (game.sfxVolume * 0.1f), 0f, 0f);
                Alive = false;
            }
        }

        /// <summary>
        /// Nothing is drawn.
        /// </summary>
        public override void customDraw(SpriteBatch spriteBatch)
        {
        }
    }
}
