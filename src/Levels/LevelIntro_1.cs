/*
 * Builds the opening title room and animates it. A title card and a full-opacity copy of the
 * backdrop are held for 1200 ms and then faded out, and the player is frozen until they are mostly
 * gone. Eight faint streak decorations drift sideways, and once the fade has begun, any streak
 * that leaves the screen is respawned on a random side at a random speed and height, at most one
 * per 1200 ms. The exit on the right leads to LevelIntro_2.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
#endregion

using Microsoft.Xna.Framework.Input;
namespace XBOX_Platforming_Test.Levels
{
    public class LevelIntro_1 : World
    {

        private bool openingStarted;

        /// <summary>
        /// These textures come straight from game.worldContent, not from the texture dictionary;
        /// only the far background uses the dictionary.
        /// </summary>
        private Texture2D TEXTURE0;
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D fx1L;
        private Texture2D fx2L;
        private Texture2D fx1S;
        private Texture2D fx2S;
        /// <summary>
        /// Holds the 0-or-1 coin flip choosing which side a streak respawns from.
        /// </summary>
        private int lolRand;
        private Random fxRand = new Random();

        /// <summary>
        /// Starts counting only once the title hold is over. It is reset only when a streak is
        /// respawned.
        /// </summary>
        private float decoTimer;

        public static string TEXTUREBG2 = "Levels\\Level 5-1\\L5_BG2";

        /// <summary>
        /// The eight moving streaks checked for respawn: five background streaks at alpha 10 and
        /// three foreground streaks at alpha 20.
        /// </summary>
        private List<Decoration> decoList = new List<Decoration>();

        private Decoration fgFX1;
        private Decoration fgFX2;
        private Decoration fgFX3;

        private Decoration bgFX1;
        private Decoration bgFX2;
        private Decoration bgFX3;
        private Decoration bgFX4;
        private Decoration bgFX5;

        /// <summary>
        /// Shared alpha of the title card and backdrop copy, from 255 down to 0 in steps of 2.
        /// </summary>
        private byte fxAlpha;
        /// <summary>
        /// Milliseconds the title is held before the fade starts.
        /// </summary>
        private float fxTimer;

        /// <summary>
        /// A second full-opacity copy of tutBG whose alpha falls with the title's.
        /// </summary>
        private Decoration fxBG;
        private Decoration FGtitle;


        public LevelIntro_1(Game1 game, String wName)
            : base(game,wName)
        {
            Length = 1280;
            Height = 720;
            // The spawn point used when this room is loaded directly.
            loadedVector = new Vector2(0,0);
            
            // openingStarted is a fresh instance field, so it is always false here and fadeIn runs for
            // every new instance of this room.
            if (!openingStarted)
            {
                game.fadeIn(true);
                openingStarted = true;
            }

            fxAlpha = 255;
            fxTimer = 1200;
        }

        protected override void customLoadContent()
        {
            TEXTURE0 = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\tutBG");
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen1_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen1_Ground");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen1_Title");

            fx1L = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen1_fx1_L");
            fx2L = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen1_fx2_L");
            fx1S = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen1_fx1_S");
            fx2S = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen1_fx2_S");

            Decoration dec = EntityFactory.getInstance().makeDecoration(TEXTURE0, new Vector2(0, 0), new Color(255,255,255), false);
            roomList.Add(dec);

            // Each background streak gets a fixed start and speed; after leaving the screen its
            // speed and height are re-rolled.
            bgFX1 = EntityFactory.getInstance().makeDecoration(fx1S, new Vector2(1200, 64), new Color(255, 255, 255, 10), false);
            bgFX1.Velocity = new Vector2(110, 0);
            roomList.Add(bgFX1);

            bgFX2 = EntityFactory.getInstance().makeDecoration(fx2S, new Vector2(350, 192), new Color(255, 255, 255, 10), false);
            bgFX2.Velocity = new Vector2(-100, 0);
            roomList.Add(bgFX2);

            bgFX3 = EntityFactory.getInstance().makeDecoration(fx1S, new Vector2(700, 320), new Color(255, 255, 255, 10), false);
            bgFX3.Velocity = new Vector2(-150,0);
            roomList.Add(bgFX3);

            bgFX4 = EntityFactory.getInstance().makeDecoration(fx2S, new Vector2(200, 512), new Color(255, 255, 255, 10), false);
            bgFX4.Velocity = new Vector2(90, 0);
            roomList.Add(bgFX4);

            bgFX5 = EntityFactory.getInstance().makeDecoration(fx1S, new Vector2(900, 576), new Color(255, 255, 255, 10), false);
            bgFX5.Velocity = new Vector2(-120, 0);
            roomList.Add(bgFX5);


            dec = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(dec);

            Decoration ground = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(ground);

            // fgFX3 starts at x = -400, off the left edge, and drifts right into view.
            fgFX1 = EntityFactory.getInstance().makeDecoration(fx1L, new Vector2(1000, 64), new Color(255, 255, 255, 20), true);
            fgFX1.Velocity = new Vector2(-128, 0);
            roomList.Add(fgFX1);

            fgFX2 = EntityFactory.getInstance().makeDecoration(fx2L, new Vector2(256, 550), new Color(255, 255, 255, 20), true);
            fgFX2.Velocity = new Vector2(-96, 0);
            roomList.Add(fgFX2);

            fgFX3 = EntityFactory.getInstance().makeDecoration(fx2L, new Vector2(-400, 320), new Color(255, 255, 255, 20), true);
            fgFX3.Velocity = new Vector2(80, 0);
            roomList.Add(fgFX3);

            fxBG = EntityFactory.getInstance().makeDecoration(TEXTURE0, new Vector2(0, 0), new Color(255, 255, 255), true);
            roomList.Add(fxBG);

            FGtitle = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(255, 255, 255), true);
            roomList.Add(FGtitle);

            decoList.Add(bgFX1);
            decoList.Add(bgFX2);
            decoList.Add(bgFX3);
            decoList.Add(bgFX4);
            decoList.Add(bgFX5);
            decoList.Add(fgFX1);
            decoList.Add(fgFX2);
            decoList.Add(fgFX3);



            // A 114-wide wall over the full height closes the left side, and the floor is the
            // second wall from y 564 down.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 114, 720, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(116, 564), 1165, 94, ground));
            
            // The exit covers the right edge from y 0 to 563, just above the floor at 564.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 0), 32, 563, "LevelIntro_2", new Vector2(240, 80), true));

            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG2), 2));
            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            // While the title is held, fxAlpha stays at 255, so the player stays frozen.
            if (fxAlpha > 128)
            {
                game.FreezePlayer = true;
            }
            else
            {
                game.FreezePlayer = false;
            }
            if (fxTimer <= 0)
            {
                if (fxAlpha != 0)
                {
                    // From 255 in steps of 2, alpha reaches 127 after 64 calls, which releases the
                    // player. It reaches 1 after 127 calls and is clamped to 0 on the 128th.
                    if (fxAlpha - 2 <= 0)
                    {
                        fxAlpha = 0;
                    }
                    else
                    {
                        fxAlpha -= 2;
                    }
                }

                // Only alpha changes; the existing RGB of each decoration is kept.
                fxBG.Colour = new Color((int)fxBG.Colour.R, (int)fxBG.Colour.G, (int)fxBG.Colour.B, (int)fxAlpha);
                FGtitle.Colour = new Color((int)FGtitle.Colour.R, (int)FGtitle.Colour.G, (int)FGtitle.Colour.B, (int)fxAlpha);

                if (fxAlpha > 128)
                {
                    game.FreezePlayer = true;
                }
                else
                {
                    game.FreezePlayer = false;
                }

                decoTimer += gameTime.ElapsedGameTime.Milliseconds;

                // If no streak is off screen, decoTimer keeps growing and the scan repeats every
                // call until one is.
                if (decoTimer > 1200)
                {
                    foreach (Decoration deco in decoList)
                    {
                        // A streak counts as gone once it is above y -150, fully past the left
                        // edge by 75 pixels, or more than 75 pixels past the right edge.
                        if ((deco.DrawPosition.Y < -150) || (deco.DrawPosition.X <= (-deco.texture.Width - 75) || deco.DrawPosition.X > Length + 75))
                        {
                            lolRand = fxRand.Next(0, 2);
                            if (lolRand == 0)
                            {
                                // Next's upper bound is exclusive, so leftward speeds are -160 to
                                // -97 and rightward speeds 96 to 159.
                                deco.Velocity = new Vector2(fxRand.Next(-160, -96), 0);
                                // The height is chosen from -64 up to Height - 65, which is 655
                                // for this 720-high room.
                                deco.Position = new Vector2(Length, fxRand.Next(-(64), Height - 64));
                            }
                            else
                            {
                                deco.Velocity = new Vector2(fxRand.Next(96, 160), 0);
                                // A rightward streak starts one texture width left of x 0, so it
                                // enters fully from off screen.
                                deco.Position = new Vector2(-deco.texture.Width, fxRand.Next(-(64), Height - 64));
                            }
                            // Only the first off-screen streak found is respawned, then the timer
                            // restarts, so respawns are at least 1200 ms apart.
                            decoTimer = 0;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Until the hold ends, only this countdown runs and the streaks keep their initial
                // motion.
                fxTimer -= gameTime.ElapsedGameTime.Milliseconds;
            }
        }
    }
}
