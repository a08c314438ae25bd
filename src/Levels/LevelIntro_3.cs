/*
 * Builds a single 1280 by 720 tutorial room and animates its drifting light effects.
 * customLoadContent loads the art into roomList: a static backdrop, five faint background effect
 * sprites, three grey scenery layers and two brighter foreground effects. It then adds walls tied
 * to the ground and wall art, a left blocking volume, two red target enemies and an exit to
 * LevelIntro_4, adds a parallax background read from the texture dictionary, and only then calls
 * base.LoadContent. doExtraStuff adds up elapsed time and, at most once per 1.2 seconds, sends one
 * effect sprite that has left the screen back in from a random side and height.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace XBOX_Platforming_Test.Levels
{
    public class LevelIntro_3 : World
    {
        public static string TEXTUREBG2 = "Levels\\Level 5-1\\L5_BG2";

        Texture2D TEXTURE0, TEXTURE1, TEXTURE2, TEXTURE3;
        Texture2D fx1L, fx2L, fx1S, fx2S;

        /// <summary>
        /// fxRand picks the respawn side, speed and height. lolRand holds the side choice, which is
        /// 0 or 1.
        /// </summary>
        Random fxRand = new Random();
        int lolRand;
        /// <summary>
        /// Milliseconds since the last respawn. It is reset only when a sprite is recycled, so it
        /// keeps growing past 1200 while every sprite is still on screen.
        /// </summary>
        float decoTimer;

        Decoration fgFX1, fgFX3;
        Decoration bgFX1, bgFX2, bgFX3, bgFX4, bgFX5;

        /// <summary>
        /// Only the seven moving effect sprites go in this list, so doExtraStuff never moves the
        /// static backdrop and scenery layers.
        /// </summary>
        List<Decoration> decoList = new List<Decoration>();

        public LevelIntro_3(Game1 game, String wName)
            :
            base(game, wName)
        {
            Length = 1280;
            Height = 720;
        }

        protected override void customLoadContent()
        {
            TEXTURE0 = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\tutBG");
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen3_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen3_Ground");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen3_Wall");

            fx1L = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen3_fx1_L");
            fx2L = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen3_fx2_L");
            fx1S = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen3_fx1_S");
            fx2S = game.worldContent.Load<Texture2D>("Levels\\Tutorial\\TScreen3_fx2_S");

            Decoration bg = EntityFactory.getInstance().makeDecoration(TEXTURE0, new Vector2(0, 0), new Color(255, 255, 255), false);
            roomList.Add(bg);

            // Initialize BG decorations
            bgFX1 = EntityFactory.getInstance().makeDecoration(fx1S, new Vector2(1200, 64), new Color(255, 255, 255, 10), false);
            // Each background effect has its own horizontal speed and direction, so the five
            // sprites drift apart. Alpha 10 keeps them faint, and their last makeDecoration
            // argument is false, unlike the two foreground effects.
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

            bgFX5 = EntityFactory.getInstance().makeDecoration(fx1S, new Vector2(900, 576), new Color(255,255,255,10), false);
            bgFX5.Velocity = new Vector2(-120, 0);
            roomList.Add(bgFX5);

            // Initialize MG decorations
            Decoration bgMG = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128,128,128), false);
            roomList.Add(bgMG);

            // Initialize FG decorations
            Decoration bgFG = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128,128,128), false);
            roomList.Add(bgFG);

            Decoration bgFA = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128,128,128), false);
            roomList.Add(bgFA);

            // Foreground effects use the large textures, alpha 20 and true as the last
            // makeDecoration argument.
            fgFX1 = EntityFactory.getInstance().makeDecoration(fx1L, new Vector2(1000, 64), new Color(255, 255, 255, 20), true);
            fgFX1.Velocity = new Vector2(-128, 0);
            roomList.Add(fgFX1);

            // Starts at x = -400, left of the screen, and moves right at 80 so it drifts into
            // view.
            fgFX3 = EntityFactory.getInstance().makeDecoration(fx2L, new Vector2(-400, 320), new Color(255, 255, 255, 20), true);
            fgFX3.Velocity = new Vector2(80, 0);
            roomList.Add(fgFX3);

            // Create decoration list
            decoList.Add(bgFX1);
            decoList.Add(bgFX2);
            decoList.Add(bgFX3);
            decoList.Add(bgFX4);
            decoList.Add(bgFX5);
            
            decoList.Add(fgFX1);
            decoList.Add(fgFX3);

            //physics
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 565), 1280, 155, bgFG));
            // These walls cover the ground strip (y 565 to 720, full width) and the right wall art
            // (x 1162 to 1280, y 0 to 366). The 197-high exit at x 1248 fills the gap between
            // them, from y 367 to 564.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1162, 0), 118, 366, bgFA));

            // A 64 by 720 volume along the left edge, for the full height of the room.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 0), 64, 720));

            //enemies~!
            roomList.Add(EntityFactory.getInstance().makeEnemy_Target(new Vector2(551, 250), EnemyColour.Red, EnemyType.Normal));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Target(new Vector2(951, 400), EnemyColour.Red, EnemyType.Normal));

            //to next room
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 367), 32, 197, "LevelIntro_4", new Vector2(80, 415), true));

            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG2), 2));

            // Runs last, once roomList and Backgrounds are filled.
            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            // Adds the millisecond part of the frame's elapsed time. At 60 frames per second that
            // is about 16 per frame, so the check below passes after roughly 72 frames.
            decoTimer += gameTime.ElapsedGameTime.Milliseconds;
            if (decoTimer > 1200)
            {
                foreach (Decoration deco in decoList)
                {
                    // A sprite counts as gone when it is above y = -150, more than 75 pixels past
                    // the left edge counting its full width, or more than 75 pixels beyond the
                    // right edge. For example, a 300-wide texture must reach x <= -375. Only the
                    // first such sprite in list order is handled on each pass.
                    if (deco.DrawPosition.Y < -150 || deco.DrawPosition.X <= -deco.texture.Width - 75 || deco.DrawPosition.X > Length + 75)
                    {
                        // Next(0, 2) returns 0 or 1. A 0 respawns the sprite at the right edge
                        // moving left, and a 1 respawns it off the left edge moving right.
                        lolRand = fxRand.Next(0, 2);
                        if (lolRand == 0)
                        {
                            // Next's upper bound is exclusive, so the speed is 96 to 159 leftward.
                            // The height is -64 to Height - 65, which here is -64 to 655.
                            deco.Velocity = new Vector2(fxRand.Next(-160, -96), 0);
                            deco.Position = new Vector2(Length, fxRand.Next(-64, Height - 64));
                        }
                        else
                        {
                            deco.Velocity = new Vector2(fxRand.Next(96, 160), 0);
                            // Placed a full texture width left of x = 0 so it enters the screen
                            // from fully hidden.
                            deco.Position = new Vector2(-deco.texture.Width, fxRand.Next(-64, Height - 64));
                        }

                        // Resetting here and breaking caps recycling at one sprite per 1200 ms,
                        // which spaces out the arrivals.
                        decoTimer = 0;
                        break;
                    }
                }
            }
        }
    }
}
