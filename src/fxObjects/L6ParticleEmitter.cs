/*
 * An emitter with no visual of its own. While the player is not frozen, it asks the entity factory
 * for an L6 particle about every 200 ms, as long as fewer than 10 are active and the game is
 * Playing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.fxObjects
{
    public class L6ParticleEmitter : fxObject
    {
        Random rand = new Random();
        private float updateTimer;

        public Vector2 particleVelocity = Vector2.Zero;

        public L6ParticleEmitter(Game1 game, int width, int height, Vector2 particleVelocity)
            : base(game)
        {
            this.width = width;
            this.height = height;
            this.particleVelocity = particleVelocity;
        }

        public override void Update(GameTime gameTime)
        {
            if (game.FreezePlayer)
                return;
            updateTimer += gameTime.ElapsedGameTime.Milliseconds;
            if (updateTimer > 200)
            {
                // The timer resets to zero rather than subtracting 200, so any excess time is
                // dropped. It also resets when no particle is made.
                updateTimer = 0;
                if (EntityFactory.getInstance().HowManyActive<L6ParticleObject>() < 10 && game.GameState == GameState.Playing)
                    EntityFactory.getInstance().makeFX_l6ParticleObject(game, this);
            }
        }
        public override void customDraw(SpriteBatch spriteBatch)
        {
        }
    }
}
