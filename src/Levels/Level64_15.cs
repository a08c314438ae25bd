/*
 * Two room classes build their scenes in customLoadContent. They load textures, add decorations,
 * collision walls and other entities to roomList through EntityFactory, then call base.LoadContent
 * once the list is filled. Level64_15 is a single 1280 by 720 screen holding a save station
 * labelled GAME COMPLETE - White Mode. Through doExtraStuff, it also runs a screen shake that
 * repeats at random intervals. Level42_9 is an 1800 by 1024 room with two gravity zones, an enemy
 * layout chosen by game.GameType, and room changers on both side edges.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    public class Level64_15 : World
    {

        public static String TEXTUREBG = "Levels\\Level 6-1\\L6_BG";
        private Random shakeRand = new Random();
        /// <summary>
        /// Countdown in milliseconds to the next shake. Starting at 1200 puts the first rumble
        /// about 1.4 s after loading.
        /// </summary>
        private float shakeTimer = 1200;

        private SoundEffect sfxRumble;
        /// <summary>
        /// One flag per shake step, so each offset is applied once per cycle.
        /// </summary>
        private Boolean shake1 = false;
        private Boolean shake2 = false;
        private Boolean shake3 = false;

        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;

        public Level64_15(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;
            loadedVector = new Vector2(840, 353);
        }

        protected override void customLoadContent() 
        {
            sfxRumble = game.levelContent.Load<SoundEffect>("SFX\\Level\\Rumble");

            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S1_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S1_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S1_Dirt");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S1_FG");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S1_Ground");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S1_Tele");

            game.Overlay = null;
            roomList.Add(EntityFactory.getInstance().makeFX_l6ParticleEmitter(game, new Vector2(0, 487 - 1), 954, 48, new Vector2(640, 0 - 1500)));

            // Every wall below is tied to one of these decorations, so the decorations are created
            // first.
            Decoration background1 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(background1);
            Decoration ground = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(ground);
            Decoration backgroundDirt = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(backgroundDirt);
            Decoration backgroundConc = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(backgroundConc);
            Decoration foreground1 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(foreground1);
            Decoration tele1 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(tele1);

            // The walls form a ceiling across the top, a right-hand column in two pieces, a floor
            // from y 550, and two parts of the tele structure. The save station sits between those
            // two parts, spanning y 289 to 501.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(   0f,   0f), 1280, 126, backgroundConc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1080f, 127f), 199, 134, backgroundConc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1080f, 262f), 199, 286, backgroundDirt));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(   0f, 550f),1280, 170, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2( 796f, 503f), 126, 45, tele1));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2( 784f, 203f), 145, 84, tele1));

            // A blocking strip 32 pixels wide along the left edge, from y 127 to 549, between the
            // ceiling and the floor.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0f, 127), 32, 422));

            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(802, 289), 115, 212, false, "Level_End_W_1", "GAME COMPLETE - White Mode", new Vector2(1222, 1415)));

            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            // Once the countdown passes zero, the else-if chain applies at most one step per
            // update. At -200 ms the rumble plays and the shake is 4, at -400 it drops to 2, and
            // at -800 to 1. Past -1600 it stops, and the next countdown is drawn from 1500 to 2999
            // ms, since Random.Next excludes its upper bound. Example: on the first cycle, shaking
            // runs from about 1.4 s to 2.8 s after loading.
            shakeTimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (shakeTimer < 0)
            {
                if (shakeTimer < -200 && !shake1)
                {
                    // The rumble plays at 0.7 of the sfxVolume setting scaled by a tenth.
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
                    shakeTimer = shakeRand.Next(1500, 3000);
                }
            }
        }
    }
    /// <summary>
    /// Builds a room whose TEXTUREBG and TEXTUREMG paths supply the two background images added at
    /// the end of loading.
    /// </summary>
    class Level42_9 : World
    {
        public static String TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        public static String TEXTUREMG = "Levels\\Level 4-1\\L4_MG";
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;

        public Level42_9(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1800;
            Height = 1024;
        }

        protected override void customLoadContent()
        {
            // Room textures come from the Level 4-2 folder, while the background paths point at
            // Level 4-1.
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S9_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S9_CrateL");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S9_CrateR");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S9_Ground");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S9_GThingL");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S9_GThingR");

            Decoration background = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(background);
            Decoration ground = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(ground);
            // The left crate is tinted red and the right one blue. The two ground pieces share an
            // orange tint and pass true.
            Decoration crateL = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(170, 92, 92), false);
            roomList.Add(crateL);
            Decoration crateR = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(96, 104, 175), false);
            roomList.Add(crateR);

            Decoration groundL = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(238, 95, 27), true);
            roomList.Add(groundL);
            Decoration groundR = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(238, 95, 27), true);
            roomList.Add(groundR);
            
            // The walls are the left crate ledge, the main floor from y 908, two slabs at y 861,
            // two pillars from y 417 down to 905, and the right crate ledge.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(   0f, 678), 292, 229, crateL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2( 210f, 908), 1139, 102, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2( 421f, 861), 267, 44, groundL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1010f, 861), 267, 46, groundR));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2( 717f, 417), 86, 488, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1307f, 417), 86, 488, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1396f, 679), 404, 68, crateR));

            // Each gravity zone fills the column above its slab, from the top of the room down to
            // y 862.
            GravityZone gzL = EntityFactory.getInstance().makeGravityZone(new Vector2(419, 0), 267, 862, groundL);
            roomList.Add(gzL);
            GravityZone gzR = EntityFactory.getInstance().makeGravityZone(new Vector2(1010, 0), 267, 862, groundR);
            roomList.Add(gzR);

            // Each particle emitter takes its gravity zone as the last argument.
            roomList.Add(EntityFactory.getInstance().makeFX_l4ParticleEmitter(game, Vector2.Zero, 64, 64, Vector2.Zero, gzL));
            roomList.Add(EntityFactory.getInstance().makeFX_l4ParticleEmitter(game, Vector2.Zero, 64, 64, Vector2.Zero, gzR));

            // Normal games place two stoppers above each pillar, at y 390 and 255, with a
            // patroller between them at y 340. Other game types instead use three stoppers along y
            // 338 and pass true to both patrollers.
            if (game.GameType == GameType.Normal)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(744, 390)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1336, 390)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(744, 255)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1336, 255)));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(739, 340), EnemyColour.Black, false));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(1333, 340), EnemyColour.Black, false));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1430, 338)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(850, 338)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(300, 338)));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(739, 340), EnemyColour.Black, true));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(1333, 340), EnemyColour.Black, true));
            }

            // Room changers are 32-pixel strips, 677 high, on the left and right edges. They lead
            // to Level42_8 and Level42_10 with the given arrival points.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 677, "Level42_8", new Vector2(1720, 349), true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1768, 0), 32, 677, "Level42_10", new Vector2(50, 168), true));

            // Both backgrounds start 192 pixels above the room origin. Their last argument
            // differs: 3 for TEXTUREBG and 2 for TEXTUREMG.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -192), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -192), game.TextureDictionary.getTexture(TEXTUREMG), 2));

            // base.LoadContent runs last, after every entity is in roomList.
            base.LoadContent();
        }
    }
}
