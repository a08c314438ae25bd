/*
 * Builds a 2000 by 840 room with two thwomp enemies and runs a repeating screen-shake event.
 * customLoadContent loads a rumble sound and three textures, clears game.Overlay, lays out
 * ceiling, floor, left seal and right exit, then calls base.LoadContent(). Each frame,
 * doExtraStuff counts shakeTimer down; once it passes zero, the method steps game.shakeOffset
 * through 4, 2 and 1, returns it to 0, and draws a new random delay.
 */
using System;
using XBOX_Platforming_Test.Levels;
using XBOX_Platforming_Test;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace XBOX_Platforming_Test.Levels
{
    public class Level63_11 : World
    {
        public static string TEXTUREBG = "Levels\\Level 6-1\\L6_BG";

        #region Texture2Ds

        private Texture2D TEXTURE1;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        #endregion

        #region Sound Effects
        /// <summary>
        /// Loaded in customLoadContent and played by doExtraStuff, so content has to be loaded
        /// before the timer reaches its first rumble stage.
        /// </summary>
        private SoundEffect sfxRumble;
        #endregion

        public Level63_11(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 2000;
            Height = 840;
        }

        #region Booleans

        /// <summary>
        /// One flag per shake stage. Each stage fires once per cycle, and all three flags are
        /// cleared together at the reset.
        /// </summary>
        private bool shake1 = false;
        private bool shake2 = false;
        private bool shake3 = false;

        #endregion
        Random shakeRand = new Random();
        /// <summary>
        /// Milliseconds left before the next shake. The first cycle starts after 1200 ms; later
        /// cycles start after 1500 to 2999 ms.
        /// </summary>
        private float shakeTimer = 1200;

        protected override void customLoadContent()
        {
            // The sound comes from levelContent while the textures below come from worldContent.
            sfxRumble = game.levelContent.Load<SoundEffect>("SFX\\Level\\Rumble");

            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S5_BG");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S5_Conc");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S5_Ground");

            // Disable the overlay:
            game.Overlay = null;

            Decoration bg = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg);
            Decoration fg = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(fg);
            Decoration edge2 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(edge2);

            // Quick temp addition for ceilings/tops
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 516, 328, fg));
            // The six ceiling pieces run from x 0 to 2000 with bottoms at differing heights, from
            // y 105 to y 421.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(518, 0), 233, 419, fg));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(753, 0), 542, 105, fg));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1297, 0), 128, 421, fg));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1427, 0), 414, 250, fg));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1843, 0), 157, 376, fg));

            // The floor covers the full 2000-pixel width from y 671 down to the bottom edge at
            // 840.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 671), 2000, 169, edge2)); // floor

            // Covers x 0 to 32 from y 329 to 670, from just under the first ceiling piece (ends y
            // 328) to just above the floor. The exit added next fills the same role on the right,
            // from y 377 under the last ceiling piece.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 329), 32, 341));

            // Went to next level
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1968, 377), 32, 293, "Level63_12", new Vector2(60, 437), true));

            // Both thwomps start inside ceiling gaps: x 1178 falls in the piece ending at y 105,
            // and x 1726 in the piece ending at y 250.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(1178, 111), EnemyColour.Black, EnemyType.Black));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(1726, 258), EnemyColour.Black, EnemyType.Black));
            
            base.LoadContent();
        }

        #region Masamune Event
        public override void doExtraStuff(GameTime gameTime)
        {
            // Milliseconds is the millisecond part of the frame's elapsed time, so a 16 ms frame
            // takes 16 off the timer.
            shakeTimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (shakeTimer < 0)
            {
                // The branches form an else-if chain guarded by the flags, so stages fire in order
                // and at most one per frame. The reset is reached only after all three flags are
                // set. Starting from 1200: below -200 the rumble plays and the offset becomes 4,
                // below -400 it drops to 2, below -800 to 1, and below -1600 it returns to 0. That
                // is about 1.6 s after the timer first passed zero.
                if (shakeTimer < -200 && !shake1)
                {
                    // Volume is 0.07 times sfxVolume, so an sfxVolume of 5 gives 0.35; pitch and
                    // pan stay at 0.
                    sfxRumble.Play(.7f * (game.sfxVolume * .1f), 0, 0);
                    game.shakeOffset = 4;
                    shake1 = true;
                }
                else if (shakeTimer < -400 && !shake2)
                {
                    game.shakeOffset = 2; shake2 = true;
                }
                else if (shakeTimer < -800 && !shake3)
                {
                    game.shakeOffset = 1; shake3 = true;
                }
                else if (shakeTimer < -1600)
                {
                    shake1 = false;
                    shake2 = false; shake3 = false;
                    game.shakeOffset = 0;
                    // Random.Next excludes the upper bound, so the next quiet wait is 1500 to 2999
                    // ms.
                    shakeTimer = shakeRand.Next(1500, 3000);
                }
            }
        }
        #endregion
    }
}
