/*
 * Keeps landslide objects coming during play. Once the update timer passes 250 ms it resets. If
 * fewer than 10 landSlideObject entities are active and the game is in the Playing state, it then
 * asks the factory for one more. It draws nothing itself.
 */
using System;
using XBOX_Platforming_Test;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace XBOX_Platforming_Test.fxObjects
{
    public class landSlideFX : fxObject
    {
        private float updateTimer;
        private Random rand = new Random();

        //--------------------------------------
        // Constructor
        //--------------------------------------
        public landSlideFX(Game1 game)
            : base(game)
        {
        }

        //--------------------------------------
        // Update
        // Spawns a landslide object every 250ms while fewer than 10 are active
        //--------------------------------------
        public override void Update(GameTime gameTime)
        {
            updateTimer += gameTime.ElapsedGameTime.Milliseconds;
            // The timer resets even when nothing spawns, so after the cap is reached or play is
            // paused, the next attempt waits a full 250 ms.
            if (updateTimer > 250)
            {
                updateTimer = 0;
                // At most one object is added per interval, so going from none active to 10 takes
                // ten spawns, a little over 2.5 seconds.
                if (EntityFactory.getInstance().HowManyActive<landSlideObject>() < 10)
                {
                    if (game.GameState == GameState.Playing)
                    {
                        EntityFactory.getInstance().makeFX_landSlideObject(game);
                    }
                }
            }
        }

        //--------------------------------------
        // customDraw
        //--------------------------------------
        public override void customDraw(SpriteBatch spriteBatch) { ;}

    }
}
