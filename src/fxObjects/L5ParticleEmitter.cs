/*
 * Works as an invisible particle source. Each update it copies its decoration's targetColour.
 * Every 200 ms of unfrozen time it asks EntityFactory for a new L5ParticleObject, passing itself,
 * but only while fewer than 10 are active and the game is playing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace XBOX_Platforming_Test.fxObjects
{
    // Spawns L5 particle objects
    public class L5ParticleEmitter : fxObject
    {
        Decoration deco;

        Random rand = new Random();

        public Vector2 particleVelocity = Vector2.Zero;

        float updateTimer = 0;

        public L5ParticleEmitter(Game1 game, int width, int height, Vector2 particleVelocity, Decoration deco)
            : base(game)
        {
            this.width = width;
            this.height = height;

            this.particleVelocity = particleVelocity;
            this.deco = deco;
        }

        public override void Update(GameTime gameTime)
        {
            // Returning here also stops the spawn timer, so frozen time never counts toward the
            // next particle.
            if (game.FreezePlayer)
                return;


            updateTimer += gameTime.ElapsedGameTime.Milliseconds;

            Colour = deco.targetColour;

            if (updateTimer > 200)
            {
                updateTimer = 0;

                if (EntityFactory.getInstance().HowManyActive<L5ParticleObject>() < 10 && game.GameState == GameState.Playing)
                    EntityFactory.getInstance().makeFX_l5ParticleObject(game, this);
            }
        }

        /// <summary>
        /// This empty override replaces Entity's rectangle draw, so the emitter itself never shows.
        /// </summary>
        public override void customDraw(SpriteBatch spriteBatch)
        {

        }
    }
}
