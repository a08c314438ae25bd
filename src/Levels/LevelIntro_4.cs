/*
 * Builds a 1280x720 tutorial room with a five-coloured floor, side walls, a left blocking volume
 * and an exit on the right. It also adds seven translucent drifting decorations: five background
 * pieces at alpha 10 and two foreground pieces at alpha 20. The drifters are also kept in
 * decoList. Each time doExtraStuff finds at least 1200 ms accumulated, it moves the first drifter
 * found off screen back to a random side edge with a new random speed.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Levels
{
    public class LevelIntro_4 : World
    {

        public static string TEXTUREBG2 = @"Levels\Level 5-1\L5_BG2";

        // Associated textures for this level.
        private Texture2D TEXTURE0;
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE8;
        private Texture2D fx1L, fx2L;   
        private Texture2D fx1S, fx2S;

        /// <summary>
        /// Holds the latest 0-or-1 side choice made in doExtraStuff.
        /// </summary>
        private int lolRand;

        // Stuffs for the deco
        private Random fxRand = new Random();
        private List<Decoration> decoList = new List<Decoration>();
        /// <summary>
        /// Milliseconds accumulated since the last respawn. It is cleared only when a decoration
        /// actually respawns.
        /// </summary>
        private float decoTimer;

        // decoration
        private Decoration fgFX1, fgFX3;
        private Decoration bgFX1, bgFX2, bgFX3, bgFX4, bgFX5;

        public LevelIntro_4(Game1 game, String wName) : base(game, wName)
        {
            this.Length = 1280;
            this.Height = 720;
        }

        protected override void customLoadContent()
        {
            // Load the textures
            TEXTURE0 = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\tutBG");
            TEXTURE1 = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen4_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen4_GroundL");
            TEXTURE3 = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen4_WallL");
            TEXTURE4 = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen4_WallR");
            TEXTURE5 = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen4_GroundLM");
            TEXTURE6 = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen4_GroundM");
            TEXTURE7 = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen4_GroundRM");
            TEXTURE8 = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen4_GroundR");
            fx1L = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen4_fx1_L");
            fx2L = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen4_fx2_L");
            fx1S = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen4_fx1_S");
            fx2S = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen4_fx2_S");

            /*
             * Level content.
             */
            // Backgrounds.
            Decoration bg = EntityFactory.getInstance().makeDecoration(TEXTURE0, new Vector2(0, 0), new Color(255, 255, 255), false);
            roomList.Add(bg);
            // The background drifters start spread over heights 64 to 576, with speeds between 90
            // and 150 in either direction and alpha 10.
            bgFX1 = EntityFactory.getInstance().makeDecoration(fx1S, new Vector2(1200, 64), new Color(255, 255, 255, 10), false);
            bgFX1.Velocity = new Vector2(110, 0);
            roomList.Add(bgFX1);
            bgFX2 = EntityFactory.getInstance().makeDecoration(fx2S, new Vector2(350, 192), new Color(255, 255, 255, 10), false);
            bgFX2.Velocity = new Vector2(-100, 0);
            roomList.Add(bgFX2);
            bgFX3 = EntityFactory.getInstance().makeDecoration(fx1S, new Vector2(700, 320), new Color(255, 255, 255, 10), false);
            bgFX3.Velocity = new Vector2(-150, 0);
            roomList.Add(bgFX3);
            bgFX4 = EntityFactory.getInstance().makeDecoration(fx2S, new Vector2(200, 512), new Color(255, 255, 255, 10), false);
            bgFX4.Velocity = new Vector2(90, 0);
            roomList.Add(bgFX4);
            bgFX5 = EntityFactory.getInstance().makeDecoration(fx1S, new Vector2(900, 576), new Color(255, 255, 255, 10), false);
            bgFX5.Velocity = new Vector2(-120, 0);
            roomList.Add(bgFX5);

            Decoration bgU = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bgU);
            Decoration bgL = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bgL);
            Decoration bgR = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bgR);
            Decoration wA = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(wA);
            Decoration wB = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(54, 75, 234), false);
            roomList.Add(wB);
            Decoration wC = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(255, 246, 0), false);
            roomList.Add(wC);
            Decoration wD = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(227, 44, 44), false);
            roomList.Add(wD);
            Decoration wE = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(wE);

            // The foreground drifters use the large textures at alpha 20. fgFX3 starts at x -400,
            // left of the screen, moving right at 80.
            fgFX1 = EntityFactory.getInstance().makeDecoration(fx1L, new Vector2(1000, 64), new Color(255, 255, 255, 20), true);
            fgFX1.Velocity = new Vector2(-128, 0);
            roomList.Add(fgFX1);
            fgFX3 = EntityFactory.getInstance().makeDecoration(fx2L, new Vector2(-400, 320), new Color(255, 255, 255, 20), true);
            fgFX3.Velocity = new Vector2(80, 0);
            roomList.Add(fgFX3);

            // Make Decolist.
            decoList.Add(bgFX1);
            // decoList holds exactly the seven drifters, so the static backdrop and wall
            // decorations are never recycled.
            decoList.Add(bgFX2);
            decoList.Add(bgFX3);
            decoList.Add(bgFX4);
            decoList.Add(bgFX5);
            decoList.Add(fgFX1);
            decoList.Add(fgFX3);

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 117, 366, bgL));
            // The side walls are 117 wide and 366 tall. The exit under the right wall spans y 367
            // to 563, meeting the floor at 564, and targets LevelIntro_5 at (80, 302).
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1163, 0), 117, 366, bgR));
            // The floor top is y 564, and its 156 height reaches the bottom at 720. The segments
            // run 0-159, 160-481, 482-803, 804-1125 and 1127-1281, each tied to its own tinted
            // decoration.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 564), 159, 156, wA));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(160, 564), 321, 156, wB));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(482, 564), 321, 156, wC));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(804, 564), 321, 156, wD));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1127, 564), 154, 156, wE));

            // Blocking on left
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 0), 64, 720));

            // Level transition.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 367), 32, 196,
                "LevelIntro_5", new Vector2(80, 302), true));

            /*
             * Background Images.
             */
            Backgrounds.Add(new BackgroundImage(this.game,
                new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG2), 2));
            base.LoadContent();
        }

        /*
         * Update stuff for the intro levels.
         */
        public override void doExtraStuff(GameTime gameTime)
        {
            // Every 1.2 seconds or so, change one of te decorations.
            decoTimer += gameTime.ElapsedGameTime.Milliseconds;

            // If no drifter is off screen the timer is not reset, so the scan repeats on each
            // later update until one is. The break limits each scan to one respawn.
            if (decoTimer > 1200)
            {
                // Example with a 200-wide texture: it counts as off the left at X <= -275 and off
                // the right past 1355. Respawning at X -200 or 1280 stays inside those limits, and
                // a respawn Y of at least -64 never meets the Y < -150 test, so it is not recycled
                // again at once.
                foreach (Decoration d in decoList)
                {
                    // Respawn a decoration that has left the screen
                    if ((d.DrawPosition.Y < -150) || (d.DrawPosition.X <= -d.texture.Width - 75) || (d.DrawPosition.X > Length + 75))
                    {
                        // Next(0, 2) excludes its upper bound, so the result is 0 or 1.
                        lolRand = fxRand.Next(0, 2);

                        if (lolRand == 0)
                        {
                            // Side 0 enters at the right edge, x = Length (1280), moving left at
                            // 96 to 159. Y is drawn from -64 to Height-65 (655).
                            d.Velocity = new Vector2(fxRand.Next(-160, -96), 0);
                            d.Position = new Vector2(Length, fxRand.Next(-64, Height - 64));
                        }

                        else
                        {
                            // Side 1 starts one texture width left of 0, so it slides in from the
                            // left moving right at 96 to 159.
                            d.Velocity = new Vector2(fxRand.Next(96, 160), 0);
                            d.Position = new Vector2(-d.texture.Width, fxRand.Next(-64, Height - 64));
                        }

                        decoTimer = 0;
                        break;
                    }
                }
            }
        }
    }
}
