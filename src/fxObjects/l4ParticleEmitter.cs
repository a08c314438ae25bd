/*
 * Spawns particles for a gravity zone without drawing anything itself. Every 200 ms of unfrozen
 * time, it asks the factory for a new L4ParticleObject, but only while the game is playing and
 * fewer than 10 such particles are active. The emitter recolours itself to match its zone each
 * frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using XBOX_Platforming_Test;
using XBOX_Platforming_Test.fxObjects;


namespace XBOX_Platforming_Test.fxObjects {
    public class L4ParticleEmitter : fxObject {
        #region FIELDS
        /// <summary>
        /// Read every Update for its colour, so it must be set before the emitter updates.
        /// </summary>
        public GravityZone gZone;
        float updateTimer;
        public Vector2 particleVelocity = Vector2.Zero;
        Random rand = new Random();
        #endregion
        public L4ParticleEmitter(Game1 game, int width, int height, Vector2 particleVelocity, GravityZone gZone)
            : base(game) {
            this.width = width;
            this.height = height;
            this.particleVelocity = particleVelocity;
            this.gZone = gZone;
        }

        public override void Update(GameTime gameTime) {
            // While the player is frozen, the spawn timer and colour sync both pause.
            if (game.FreezePlayer)
                return;
            updateTimer += gameTime.ElapsedGameTime.Milliseconds;
            Colour = gZone.Colour;
            if (updateTimer > 200) {
                updateTimer = 0;
                // The cap of 10 counts every active L4ParticleObject, not only this emitter's.
                if (EntityFactory.getInstance().HowManyActive<L4ParticleObject>() < 10)
                    if (game.GameState == GameState.Playing)
                        EntityFactory.getInstance().makeFX_l4ParticleObject(game, this);
            }
        }

        public override void customDraw(SpriteBatch spriteBatch) {

        }

    } //ENDCLASS
}
