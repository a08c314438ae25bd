/*
 * Builds a 2000 by 1536 room from layered decorations, ground walls, two colour-restricted zones,
 * pass-through platforms, a particle emitter and a door to Level63_11. Every frame, doExtraStuff
 * then drives two timed magnet spawners and a repeating screen shake. customLoadContent loads
 * assets into fields and turns them into roomList entities through the EntityFactory singleton,
 * passing each wall, zone and platform the decoration it belongs to. The per-frame timers are
 * instance fields counted down by elapsed milliseconds, and the shake advances through three
 * boolean flags that must be cleared together.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    public class Level63_10 : World
    {
        /// <summary>
        /// Each flag marks one step of the current shake as done, so that step does not repeat; all
        /// three clear together when the cycle ends.
        /// </summary>
        private Boolean shake1 = false;
        private Boolean shake2 = false;
        private Boolean shake3 = false;




        private Texture2D TEXTURE1, TEXTURE2, TEXTURE4, TEXTURE5, TEXTURE6,
            TEXTURE7, TEXTURE8, TEXTURE9, TEXTURE10,
            MAGNET;

        private SoundEffect sfxRumble;

        public Level63_10(Game1 game, String wName)
            : base(game, wName)
        {
            // Room bounds in pixels; the ceiling wall spans the full 2000 width and the ground
            // walls reach down to 1536.
            Length = 2000;
            Height = 1536;
            // 5 * 10 and 42 * 11 give (50, 462), inside the left-edge opening between the wall
            // ending at y 422 and the ground at y 612.
            loadedVector = new Vector2(5 * 10, 42 * 11);
        }

       

        protected override void customLoadContent()
        {
            // The sound and magnet sprite come from game.levelContent, and the room art comes from
            // game.worldContent, which is a separate ContentManager.
            sfxRumble = game.levelContent.Load<SoundEffect>("SFX\\Level\\Rumble");

            MAGNET = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_magnet");
           TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_Conc");

            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_dZoneM");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_dZoneR");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_Ground");


            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_PlatformB");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_PlatformL");
            TEXTURE9 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_PlatformM");
            TEXTURE10 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_PlatformR");


            // Clears any overlay left set on the shared game object.
            game.Overlay = null;



            // Added before any decoration, so it comes first in roomList.
            roomList.Add( EntityFactory.getInstance().makeFX_l6ParticleEmitter(game, new Vector2(419, 1246), 859, 69, new Vector2(640, -1500)));
            

            Decoration bgTex = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bgTex);

            Decoration groundTex = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(groundTex);

            Decoration platBTex = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(platBTex);

            Decoration platLTex = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(platLTex);

            Decoration platMTex = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(platMTex);

            Decoration platRTex = EntityFactory.getInstance().makeDecoration(TEXTURE10, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(platRTex);



            Decoration midTex = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(midTex);

            Decoration rightTex = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(rightTex);
            

            Decoration fgTex = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(fgTex);

            // The ceiling covers the full width; the wall under it ends at 133 + 289 = 422,
            // leaving the left edge open down to the ground at y 612.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 2000, 132, fgTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 133), 48, 289, fgTex));

            // Three ground blocks span x 0 to 344, 349 to 1684 and 1686 to 2000.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 612), 344, 924, groundTex));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(349, 1368), 1335, 168, groundTex));


            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1686, 613), 314, 923, groundTex));


            // Fills the left-edge gap from y 426 to 611 between the upper wall and the ground.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 426), 32, 185));


            // Two zones, each 221 wide over y 135 to 609, one per enemy colour and each tied to
            // its own decoration; a pass-through platform sits directly under each at y 611.
            roomList.Add(EntityFactory.getInstance().makeRestrictedZone(new Vector2(655, 135), 221, 474, EnemyColour.Yellow, midTex));
            roomList.Add(EntityFactory.getInstance().makeRestrictedZone(new Vector2(1142, 135), 221, 474, EnemyColour.Red, rightTex));
            

            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(655, 611), 221, 41, platLTex));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(1142, 611), 221, 41, platRTex));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(1468, 804), 217, 41, platMTex));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(1468, 1095), 217, 41, platBTex));
            

             // Door on the right edge, since 1968 + 32 = 2000; the player arrives in Level63_11 at
             // (1.5 * 40, 13 * 40) = (60, 520).
             roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1968, 133), 32, 479, "Level63_11", new Vector2(1.5f * 40, 13 * 40), true));
             

            base.LoadContent();
        }

        /// <summary>
        /// Countdowns in milliseconds. A spawner fires once its timer passes -500, so the first
        /// spawns come after 1000 ms and 1500 ms, and each later one 1500 ms after its timer is
        /// reset to 1000.
        /// </summary>
        private float magnetTimer1 = 500;
        private float magnetTimer2 = 1000;
        Random shakeRand = new Random();
        /// <summary>
        /// Starts the first shake once it falls below zero, after 1200 ms.
        /// </summary>
        private float shakeTimer = 1200;

        public override void doExtraStuff(GameTime gameTime)
        {
            // ElapsedGameTime.Milliseconds is only the millisecond component of the TimeSpan (0 to
            // 999), not its total length.
            magnetTimer1 -= gameTime.ElapsedGameTime.Milliseconds;
            magnetTimer2 -= gameTime.ElapsedGameTime.Milliseconds;
            shakeTimer -= gameTime.ElapsedGameTime.Milliseconds;
            

         

            //--------------TIMED SPAWNING------------------:

            //Timed spawn (capped at two at once)
            if (magnetTimer1 < -500)
            {
                // Counts every active E_Magnet, including those from the other spawner, so neither
                // point adds one while two are active; the timer resets even when nothing spawns.
                if (EntityFactory.getInstance().HowManyActive<E_Magnet>() < 2)
                {
                    E_Magnet newMagnet = EntityFactory.getInstance().makeEnemy_MagnetDynamic(new Vector2(973, 438));
                    EntityFactory.getInstance().makeFX_explosion(newMagnet);
                }
                magnetTimer1 = 1000;
            }
           

            //Timed spawn (capped at two at once)
            if (magnetTimer2 < -500)
            {
                if (EntityFactory.getInstance().HowManyActive<E_Magnet>() < 2)
                {
                    E_Magnet newMagnet = EntityFactory.getInstance().makeEnemy_MagnetDynamic(new Vector2(603, 860));
                    EntityFactory.getInstance().makeFX_explosion(newMagnet);
                }
                magnetTimer2 = 1000;
            }

            if (shakeTimer < 0)
            {
                // The else-if chain runs at most one step per frame. Past -200 a rumble plays and
                // offset 4 is set; past -400 the offset drops to 2, then to 1 past -800. Past
                // -1600 the flags and offset clear and a new delay is drawn. Once a step's flag is
                // set, frames before the next threshold match no branch.
                if (shakeTimer < -200 && !shake1)
                {
                    // Volume is 0.7 scaled by sfxVolume times 0.1; with sfxVolume 5 this gives
                    // 0.35.
                    sfxRumble.Play(0.7f * (game.sfxVolume * 0.1f), 0, 0);

                    game.shakeOffset = 4;
                    shake1 = true;
                }
                else if (shakeTimer < -400 && !shake2)
                {
                    game.shakeOffset = 2;
                    shake2 = true;
                }
                else if (shakeTimer < -800 && !shake3)
                {
                    game.shakeOffset = 1;
                    shake3 = true;
                }
                else if (shakeTimer < -1600)
                {
                    shake1 = false;
                    shake2 = false;
                    shake3 = false;
                    game.shakeOffset = 0;

                    // Random.Next excludes its upper bound, so the next shake begins 1500 to 2999
                    // ms later.
                    shakeTimer = shakeRand.Next(1500, 3000);
                }
                
            }
            
            
        }

        public static String TEXTUREBG = "Levels\\Level 6-1\\L6_BG";
    }
}
