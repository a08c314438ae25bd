/*
 * Builds a 1536 by 1536 room with walls, three pass-through platforms, three Thwomp enemies and an
 * exit to Level64_13, then drives two timers each frame from doExtraStuff. One timer spawns a
 * magnet enemy with an explosion effect at a fixed point while fewer than five are active. The
 * other runs a repeating rumble cycle: it plays a sound, steps game.shakeOffset from 4 to 2 to 1
 * to 0, then waits a random time. The timers and the three shake flags persist across frames and
 * change only in doExtraStuff.
 */
using System;
using XBOX_Platforming_Test;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Enemies;
using Microsoft.Xna.Framework.Audio;

namespace XBOX_Platforming_Test.Levels
{
    public class Level63_12 : World
    {
        public static string TEXTUREBG = "Levels\\Level 6-1\\L6_BG";
        /// <summary>
        /// Counts down in milliseconds. Starting at 500, the first magnet check passes once it
        /// drops below -500, about 1000 ms in. Later resets to 1000 give 1500 ms between checks.
        /// </summary>
        float magnetTimer1 = 500;

        /// <summary>
        /// Each flag marks one shake step already done in the current cycle; all three are cleared
        /// together when the cycle ends.
        /// </summary>
        private bool shake1 = false;
        private bool shake2 = false;
        private bool shake3 = false;
        private Random shakeRand = new Random();
        /// <summary>
        /// Milliseconds until the next rumble cycle. The first step fires once this passes -200,
        /// about 1400 ms after the room starts.
        /// </summary>
        private float shakeTimer = 1200f;

        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D MAGNET;
        private SoundEffect sfxRumble;

        public Level63_12(Game1 game, String wName) : base(game, wName)
        {
            Length = 1536;
            Height = 1536;
        }

        protected override void customLoadContent()
        {
            // The sound and the magnet texture come from levelContent; the room art comes from
            // worldContent.
            sfxRumble = game.levelContent.Load<SoundEffect>("SFX\\Level\\Rumble");
            MAGNET = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_magnet");

            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S4_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S4_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S4_Ground");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S12_PlatT");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S12_PlatM");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S12_PlatB");
            
            game.Overlay = null;

            //Scene 4
            Decoration backdrop1 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(backdrop1);

            Decoration d2_1 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d2_1);

            Decoration d2_2 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d2_2);

            Decoration d2_3 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d2_3);

            Decoration d2_4 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d2_4);

            Decoration d2_5 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d2_5);

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0 + 415, 31 + 175, d2_1));
            // Height 31 - 8 = 23 makes a thin strip from x 416 to 761, filling the gap between the
            // two taller top walls.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(416, 0), 0 + 345, 31 - 8, d2_1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 763, 0), 0 + 773, 31 + 128, d2_1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 763, 0 + 161), 0 + 361, 31 + 345, d2_1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 923, 0 + 538), 0 + 201, 31 + 538, d2_1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 766, 0 + 859), 0 + 155, 31 + 217, d2_1));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0 + 587), 0 + 411, 31 + 156, d2_2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0 + 776), 0 + 263, 31 + 283, d2_2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0 + 1093), 0 + 411, 31 + 412, d2_2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(412, 0 + 1366), 0 + 892, 31 + 139, d2_2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 1306, 0 + 485), 0 + 230, 31 + 1020, d2_2));

            // Three 179-wide platforms sit at y 486, 781 and 1079 between x 1125 and 1304, each
            // drawn with its own decoration.
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(1125, 0 + 486), 179, 31 + 12, d2_3));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(1125, 0 + 781), 179, 31 + 12, d2_4));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(1125, 0 + 1079), 179, 31 + 12, d2_5));

            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 207), 32, 379));

            // The right-edge exit (1504 + 32 = 1536) covers y 161 to 483. It uses the overload
            // that also takes a display name.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0 + 1504, 0 + 161), 32, 322, "L6: Escape 2", "Level64_13", new Vector2(55, 334), true));

            // The three Thwomps are at x 649, 536 and 422, all at y 31 - 4 = 27.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(0 + 649, 31 + -4), EnemyColour.Black, EnemyType.Black, null));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(0 + 536, 31 + -4), EnemyColour.Black, EnemyType.Black, null));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(0 + 422, 31 + -4), EnemyColour.Black, EnemyType.Black, null));

            //Scene 4 End

            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            // ElapsedGameTime.Milliseconds is the millisecond component of the TimeSpan, 0 to 999,
            // so each timer loses at most 999 per frame.
            magnetTimer1 -= gameTime.ElapsedGameTime.Milliseconds;
            shakeTimer -= gameTime.ElapsedGameTime.Milliseconds;

            #region magnet makers
            if (magnetTimer1 < -500)
            {

                // Spawning is capped at five active magnets. The timer resets whether or not a
                // magnet was made, so a full cap just skips this turn.
                if (EntityFactory.getInstance().HowManyActive<E_Magnet>() < 5)
                {
                    E_Magnet magnet2 = EntityFactory.getInstance().makeEnemy_MagnetDynamic(new Vector2(305, 810));

                    // The explosion effect is placed on the newly made magnet.
                    EntityFactory.getInstance().makeFX_explosion(magnet2);

                }
                magnetTimer1 = 1000;
            }

            #endregion

            // Only one branch runs per frame. Even if the timer passes several thresholds at once,
            // the steps still happen in order on successive frames. Between thresholds no branch
            // matches and nothing changes.
            if (shakeTimer < 0)
            {
                if (shakeTimer < -200 && !shake1)
                {
                    // Volume is 0.7 * sfxVolume * 0.1, so 0.7 when sfxVolume is 10; pitch and pan
                    // are 0.
                    sfxRumble.Play(0.7f * (game.sfxVolume * 0.1f), 0f, 0f);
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
                    // Random.Next excludes its upper bound, so the wait is 1500 to 2999 ms. A full
                    // cycle lasts that wait plus about 1600 ms.
                    shakeTimer = shakeRand.Next(1500, 3000);
                }
            }

        }
    }
}
