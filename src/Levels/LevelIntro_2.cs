/*
 * Builds the 1400 by 720 intro room, with eight translucent decorations that drift across it
 * horizontally. customLoadContent adds five background drifters between the backdrop and the room
 * art and three foreground drifters after it, and records all eight in decoList. It then adds the
 * walls, a blocking volume, a room changer and the background. doExtraStuff adds up elapsed time
 * and, once more than 1200 milliseconds have built up, respawns the first drifter it finds outside
 * the room at a random side, speed and height.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    public class LevelIntro_2 : World
    {
        public static string TEXTUREBG2 = @"Levels\Level 5-1\L5_BG2";
        Texture2D TEXTURE0;
        Texture2D TEXTURE1;
        Texture2D TEXTURE2;
        Texture2D fx1L;
        Texture2D fx2L;
        Texture2D fx1S;
        Texture2D fx2S;

        Random fxRand = new Random();

        /// <summary>
        /// Holds the same eight decorations that are also in roomList; doExtraStuff repositions
        /// only these.
        /// </summary>
        List<Decoration> decoList = new List<Decoration>();

        int lolRand;

        /// <summary>
        /// Milliseconds since the last respawn; it is reset only when a drifter is actually moved.
        /// </summary>
        float decoTimer;

        Decoration fgFX1;
        Decoration fgFX2;
        Decoration fgFX3;

        Decoration bgFX1;
        Decoration bgFX2;
        Decoration bgFX3;
        Decoration bgFX4;
        Decoration bgFX5;

        public LevelIntro_2(Game1 game, string wName)
            : base(game, wName)
        {
            this.Length = 1400;
            this.Height = 720;
        }

        protected override void customLoadContent()
        {
            TEXTURE0 = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\tutBG");
            TEXTURE1 = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen2_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen2_Ground");

            fx1L = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen2_fx1_L");
            fx2L = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen2_fx2_L");
            fx1S = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen2_fx1_S");
            fx2S = game.worldContent.Load<Texture2D>(@"Levels\Tutorial\TScreen2_fx2_S");

            Decoration Tutorial0 = EntityFactory.getInstance().makeDecoration(TEXTURE0, new Vector2(0, 0), new Color(255, 255, 255), false);
            this.roomList.Add(Tutorial0);



            // Background drifters use alpha 10 and foreground ones alpha 20, and each is given a
            // purely horizontal velocity.
            bgFX1 = EntityFactory.getInstance().makeDecoration(fx1S, new Vector2(1200, 64), new Color(255, 255, 255, 10), false);
            bgFX1.Velocity = new Vector2(110, 0);
            this.roomList.Add(bgFX1);

            bgFX2 = EntityFactory.getInstance().makeDecoration(fx2S, new Vector2(350, 192), new Color(255, 255, 255, 10), false);
            bgFX2.Velocity = new Vector2(-100, 0);
            this.roomList.Add(bgFX2);

            bgFX3 = EntityFactory.getInstance().makeDecoration(fx1S, new Vector2(700, 320), new Color(255, 255, 255, 10), false);
            bgFX3.Velocity = new Vector2(-150, 0);
            this.roomList.Add(bgFX3);

            bgFX4 = EntityFactory.getInstance().makeDecoration(fx2S, new Vector2(200, 512), new Color(255, 255, 255, 10), false);
            bgFX4.Velocity = new Vector2(90, 0);
            this.roomList.Add(bgFX4);

            bgFX5 = EntityFactory.getInstance().makeDecoration(fx1S, new Vector2(900, 576), new Color(255, 255, 255, 10), false);
            bgFX5.Velocity = new Vector2(-120, 0);
            this.roomList.Add(bgFX5);



            Decoration Tutorial1 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(Tutorial1);
            Decoration Tutorial2 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(Tutorial2);



            fgFX1 = EntityFactory.getInstance().makeDecoration(fx1L, new Vector2(1000, 64), new Color(255, 255, 255, 20), true);
            fgFX1.Velocity = new Vector2(-128, 0);
            this.roomList.Add(fgFX1);

            fgFX2 = EntityFactory.getInstance().makeDecoration(fx2L, new Vector2(256, 550), new Color(255, 255, 255, 20), true);
            fgFX2.Velocity = new Vector2(-96, 0);
            this.roomList.Add(fgFX2);

            fgFX3 = EntityFactory.getInstance().makeDecoration(fx2L, new Vector2(-400, 320), new Color(255, 255, 255, 20), true);
            fgFX3.Velocity = new Vector2(80, 0);
            this.roomList.Add(fgFX3);

            decoList.Add(bgFX1);
            decoList.Add(bgFX2);
            decoList.Add(bgFX3);
            decoList.Add(bgFX4);
            decoList.Add(bgFX5);
            decoList.Add(fgFX1);
            decoList.Add(fgFX2);
            decoList.Add(fgFX3);

            // 289 wide from y 228 and 492 tall, so it ends at y 720. The next two walls, 337 by
            // 324 at (290, 396) and 772 by 156 at (628, 564), also end at y 720, and the last one
            // ends at x 1400.
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 228), 96 * 3 + 1, 164 * 3, Tutorial2));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(96 * 3 + 2, 264 + 132), 112 * 3 + 1, 108 * 3, Tutorial2));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(96 * 3 + 112 * 3 + 4, 188 * 3), 257 * 3 + 1, 52 * 3, Tutorial2));
            this.roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 0), 64, 720));
            this.roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1368, 0), 32, 563, @"LevelIntro_3", new Vector2(64, 415), true));

            this.Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG2), 2));

            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            decoTimer = decoTimer + gameTime.ElapsedGameTime.Milliseconds;

            // Example: with 16 ms ticks the timer first passes 1200 on the 76th tick (1216). If no
            // drifter is outside the room then, the timer keeps growing and the next tick checks
            // again.
            if (decoTimer > 1200)
            {
                foreach (Decoration e in decoList)
                {
                    // A drifter counts as outside when it is above y -150, at least 75 past its
                    // own width to the left (for a 300-wide texture, X <= -375), or more than 75
                    // past Length (X > 1475).
                    if (e.DrawPosition.Y < -150 || e.DrawPosition.X <= -e.texture.Width - 75 || e.DrawPosition.X > (this.Length + 75))
                    {
                        // Random.Next excludes its upper bound, so this gives 0 or 1, and the
                        // speeds below fall in -160 to -97 or 96 to 159.
                        lolRand = fxRand.Next(0, 2);

                        if (lolRand == 0)
                        {
                            e.Velocity = new Vector2(fxRand.Next(-160, -96), 0);
                            // Re-entering at x = Length (1400) is not past 1475, and x = -Width
                            // below is not at or past -Width - 75, so a respawned drifter is not
                            // caught again at once. The height is drawn from -64 to 655.
                            e.Position = new Vector2(Length, fxRand.Next(-64, Height - 64));
                        }
                        else
                        {
                            e.Velocity = new Vector2(fxRand.Next(96, 160), 0);
                            e.Position = new Vector2(-e.texture.Width, fxRand.Next(-64, Height - 64));
                        }

                        decoTimer = 0;

                        // Stops after one respawn, so at most one drifter moves per cycle and any
                        // others outside wait for later ticks.
                        break;
                    }
                }
            }
        }
    }
}
