/*
 * Builds a 1280 by 720 room from tutorial art and keeps eight translucent effect decorations
 * drifting across it. customLoadContent creates static backdrop, ground and wall art, five faint
 * background effects and three stronger foreground ones, each with a horizontal velocity. It then
 * adds walls, a left blocking volume and a right exit. The eight moving effects are also kept in
 * decoList. doExtraStuff, called each update, respawns one effect at a time after it leaves the
 * screen, so the scene keeps moving.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;
using System.Collections.Generic;

namespace XBOX_Platforming_Test.Levels
{
    public class LevelIntro_5 : World
    {
        public static string TEXTUREBG2 = "Levels\\Level 5-1\\L5_BG2";

        private Texture2D TEXTURE0;
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D fx1L;
        private Texture2D fx2L;
        private Texture2D fx1S;
        private Texture2D fx2S;

        /// <summary>
        /// Holds the coin flip that chooses which side a recycled effect enters from.
        /// </summary>
        private int lolRand;
        /// <summary>
        /// A single Random serves every respawn, so flips, speeds and heights all come from one
        /// sequence.
        /// </summary>
        Random fxRand = new Random();

        /// <summary>
        /// Milliseconds since the last respawn, or since the room was created.
        /// </summary>
        float decoTimer;
        /// <summary>
        /// Holds only the drifting effects; the static art added to roomList is never recycled.
        /// </summary>
        List<Decoration> decoList = new List<Decoration>();

        Decoration fgFX1;
        Decoration fgFX2;
        Decoration fgFX3;
        Decoration bgFX1;
        Decoration bgFX2;
        Decoration bgFX3;
        Decoration bgFX4;
        Decoration bgFX5;

        public LevelIntro_5(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;
        }

        protected override void customLoadContent()
        {
            TEXTURE0 = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\tutBG");
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen5_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen5_Ground");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen5_Wall");
            fx1L = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen5_fx1_L");
            fx2L = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen5_fx2_L");
            fx1S = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen5_fx1_S");
            fx2S = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen5_fx2_S");

            // Loads the decorations
            Decoration level5_1_BG = EntityFactory.getInstance()
                .makeDecoration(TEXTURE0, new Vector2(0, 0), new Color(255, 255, 255), false);
            roomList.Add(level5_1_BG);

            //Loads the sprite
            bgFX1 = EntityFactory.getInstance()
                .makeDecoration(fx1S, new Vector2(1200, 64), new Color(255, 255, 255, 10), false);
            bgFX1.Velocity = new Vector2(110, 0);
            roomList.Add(bgFX1);

            bgFX2 = EntityFactory.getInstance()
                .makeDecoration(fx2S, new Vector2(350, 192), new Color(255, 255, 255, 10), false);
            bgFX2.Velocity = new Vector2(-100, 0);
            roomList.Add(bgFX2);

            bgFX3 = EntityFactory.getInstance()
                .makeDecoration(fx1S, new Vector2(700, 320), new Color(255, 255, 255, 10), false);
            bgFX3.Velocity = new Vector2(-150, 0);
            roomList.Add(bgFX3);

            bgFX4 = EntityFactory.getInstance()
                .makeDecoration(fx2S, new Vector2(200, 512), new Color(255, 255, 255, 10), false);
            bgFX4.Velocity = new Vector2(90, 0);
            roomList.Add(bgFX4);

            bgFX5 = EntityFactory.getInstance()
                .makeDecoration(fx1S, new Vector2(900, 576), new Color(255, 255, 255, 10), false);
            bgFX5.Velocity = new Vector2(-120, 0);
            roomList.Add(bgFX5); 

            Decoration Level5_1_TS = EntityFactory.getInstance()
                .makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Level5_1_TS);

            Decoration Level5_1_TGround = EntityFactory.getInstance()
                .makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Level5_1_TGround);

            Decoration Level5_1_TWall = EntityFactory.getInstance()
                .makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Level5_1_TWall);

            //foreground effect
            fgFX1 = EntityFactory.getInstance()
                .makeDecoration(fx1L, new Vector2(1000, 64), new Color(255, 255, 255, 20), true);
            fgFX1.Velocity = new Vector2(-128, 0);
            roomList.Add(fgFX1);

            fgFX2 = EntityFactory.getInstance()
                .makeDecoration(fx2L, new Vector2(256, 550), new Color(255, 255, 255, 20), true);
            fgFX2.Velocity = new Vector2(-96, 0);
            roomList.Add(fgFX2);

            fgFX3 = EntityFactory.getInstance()
                .makeDecoration(fx2L, new Vector2(-400, 320), new Color(255, 255, 255, 20), true);
            // Starts at x -400, left of the room, and drifts right into view.
            fgFX3.Velocity = new Vector2(80, 0);
            roomList.Add(fgFX3);

            decoList.Add(bgFX1);
            decoList.Add(bgFX2);
            decoList.Add(bgFX3);
            decoList.Add(bgFX4);
            decoList.Add(bgFX5);

            decoList.Add(fgFX1);
            decoList.Add(fgFX2);
            decoList.Add(fgFX3);

            // Loads the walls
            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(0, 450), 292, 270, Level5_1_TGround));

            // The lower floor continues from x 293 to the right edge, starting at y 620.
            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(293, 620), 987, 100, Level5_1_TGround));

            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(0, 0), 119, 254, Level5_1_TWall));

            // Loads the blockingVolumes/door transitions
            roomList.Add(EntityFactory.getInstance()
                .makeBlockingVolume(new Vector2(0, 0), 64, 720));
            // Right exit strip from y 0 to 618, above the lower floor. It leads to Level1I_1 with
            // the label "L1: Pre-Mission" and places the player at (860, 1510).
            roomList.Add(EntityFactory.getInstance()
                .makeRoomChanger(new Vector2(1248, 0), 32, 619, "L1: Pre-Mission", "Level1I_1", new Vector2(860, 1510), false));

            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG2), 2));

            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            // Keeps growing until a respawn resets it. If nothing is off screen, the check simply
            // repeats on later updates.
            decoTimer += gameTime.ElapsedGameTime.Milliseconds;

            // At most one effect is recycled per 1200 ms window, which staggers the respawns.
            if (decoTimer > 1200)
            {
                foreach (Decoration d in decoList)
                {
                    // Off screen means more than 150 pixels above the top, more than 75 pixels
                    // past the left edge beyond the texture's own width, or more than 75 pixels
                    // past the right edge.
                    if (d.DrawPosition.Y < -150 || d.DrawPosition.X <= -d.texture.Width - 75
                        || d.DrawPosition.X > Length + 75)
                    {
                        // Next(0, 2) returns 0 or 1.
                        lolRand = fxRand.Next(0, 2);

                        if (lolRand == 0)
                        {
                            // Next's upper bound is exclusive, so leftward speeds fall between
                            // -160 and -97. Heights fall between -64 and 655 for the 720-high
                            // room.
                            d.Velocity = new Vector2(fxRand.Next(-160, -96), 0);
                            // x = Length is below the Length + 75 threshold tested above, so a
                            // fresh respawn doesn't match the right-edge test at once.
                            d.Position = new Vector2(Length, fxRand.Next(-64, Height - 64));
                        }

                        else
                        {
                            // Rightward speeds fall between 96 and 159. Starting at minus the
                            // texture width places the effect just left of the room, short of the
                            // 75-pixel margin.
                            d.Velocity = new Vector2(fxRand.Next(96, 160), 0);
                            d.Position = new Vector2(-d.texture.Width, fxRand.Next(-64, Height - 64));
                        }

                        decoTimer = 0;
                        // Stops after the first match, so only one effect moves per window.
                        break;
                    }
                }
            }
        }
    }
}
