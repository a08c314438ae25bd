/*
 * Builds one 1280 by 1536 room from nine layered decorations, walls each tied to one of those
 * decorations, two powered beams, four black thwomps and a room changer, then runs a repeating
 * camera shake each frame. customLoadContent creates everything and keeps the two box decorations
 * in fields, because doExtraStuff later sets their targetColour back to grey once the player is
 * high enough. doExtraStuff also counts a timer down through three shake strengths guarded by
 * flags, then restarts it after a random delay.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace XBOX_Platforming_Test.Levels
{
    public class Level64_13 : World
    {
        public static string TEXTUREBG = "Levels\\Level 6-1\\L6_BG";
        
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE8;
        private Texture2D TEXTURE9;
        
        Decoration pBox1;
        Decoration pBox2;
        
        private Random shakeRand = new Random();
        /// <summary>
        /// Milliseconds before the first shake cycle; with 1200 the rumble first plays once 1400 ms
        /// have passed, since the first stage waits for the timer to drop below -200.
        /// </summary>
        private float shakeTimer = 1200;
        /// <summary>
        /// Each flag marks that its stage has already fired in the current cycle, so each stage
        /// runs once; all three are cleared together when the cycle ends.
        /// </summary>
        private bool shake1, shake2, shake3;

        private Microsoft.Xna.Framework.Audio.SoundEffect sfxRumble;

        public Level64_13(Game1 game, string wName)
            : base(game, wName)
        {
            // These match the outer walls below: the top wall is 1280 wide, and the left ground
            // wall runs from y 486 down 1050 pixels to 1536.
            Length = 1280;
            Height = 1536;

            loadedVector = new Vector2(55, 334);

         }

        /// <summary>
        /// Where the ground and platforms are loaded.
        /// </summary>
        protected override void customLoadContent()
        {
            sfxRumble = game.levelContent.Load<Microsoft.Xna.Framework.Audio.SoundEffect>("SFX\\Level\\Rumble");
            
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_Ground");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_pBeam1");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_pBeam2");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_pBox1");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_pBox2");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_pEmitter1");
            TEXTURE9 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S3_pEmitter2");

            //Remove flowers
            game.Overlay = null;

            {
                roomList.Add(EntityFactory.getInstance().makeFX_l6ParticleEmitter(game, new Vector2(480, 650), 342, 62, new Vector2(640, -1500)));

            }

            Decoration BG = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(BG);
            Decoration Con = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Con);
            Decoration Gro = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Gro);
            Decoration Pil = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Pil);
            Decoration Piw = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Piw);
            // pBox1 and pBox2 are fields rather than locals because each is passed to a wall and
            // to a powered beam here, and doExtraStuff sets their targetColour later.
            pBox1 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(pBox1);
            pBox2 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(pBox2);
            Decoration Ce = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Ce);
            Decoration Cw = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Cw);

            
            // Each wall takes a decoration as its last argument; the pBeam walls use the box and
            // emitter layers instead of the concrete or ground ones.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1280, 160, Con));        //top
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1113, 162), 167, 545, Con));  //tower1

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1203, 1098), 77, 74, Con));   //tower2

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1112, 709), 90, 164, Ce));  //pBeam1col
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1112, 874), 56, 140, pBox1));  //pBeam1
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1112, 1015), 90, 157, Cw));  //pBeam2col
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(275, 1296), 132, 68, pBox2));  //pBeam2

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(276, 1366), 1005, 170, Gro));  //gro floor
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 486), 274, 1050, Gro));      //left gro wall
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 161), 32, 323));   //wild boney vale

            // Each beam spans x 276 to 1111 (276 + 835), from just right of the left ground wall,
            // which ends at x 274, to the pBeam columns at x 1112, and receives both its box
            // decoration and its pillar layer.
            roomList.Add(EntityFactory.getInstance().makePoweredBeam(new Vector2(276, 753), 835, 77, pBox1, Pil));     //powBeam1
            roomList.Add(EntityFactory.getInstance().makePoweredBeam(new Vector2(276, 1058), 835, 77, pBox2, Piw));    //powBeam2

            // The changer covers y 1172 to 1365 at the right edge, just above the floor that
            // starts at y 1366, and sends the player to Level64_14 at (55, 580).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248 , 1172), 32, 193, "Level64_14", new Vector2(55, 580), true));

            // The four thwomps share y 861 and sit 114 pixels apart at x 633, 747, 861 and 975,
            // between the bottom of powBeam1 (830) and the top of powBeam2 (1058).
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(633, 861), EnemyColour.Black, EnemyType.Black, null));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(747, 861), EnemyColour.Black, EnemyType.Black, null));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(861, 861), EnemyColour.Black, EnemyType.Black, null));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(975, 861), EnemyColour.Black, EnemyType.Black, null));


            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            shakeTimer -= gameTime.ElapsedGameTime.Milliseconds;



            // Screen Y grows downward, so a Y of 700 or less means the player is at or above that
            // height; the colour is written only when it differs from grey (128, 128, 128).
            if (Game1.Player.Position.Y <= 700)
            {
                if (pBox1.targetColour != new Color(128, 128, 128))
                {
                    pBox1.targetColour = new Color(128, 128, 128);
                }

            }
            // Same check for pBox2 at y 1000, so a player at or above 700 passes both checks and
            // both boxes are set back.
            if (Game1.Player.Position.Y <= 1000)
            {
                if (pBox2.targetColour != new Color(128, 128, 128))
                {
                    pBox2.targetColour = new Color(128, 128, 128);
                }

            }

            // The branches form an else-if chain, so at most one stage runs per frame, and nothing
            // happens while the timer is between 0 and -200; from a start of 1200 the offset
            // becomes 4 at 1400 ms, 2 at 1600, 1 at 2000, and everything resets at 2800 ms.
            if (shakeTimer < 0)
            {
                if (shakeTimer < -200 && shake1 == false)
                {
                    // Volume is 0.7 times a tenth of sfxVolume, so an sfxVolume of 10 plays at
                    // 0.7; pitch and pan stay at 0.
                    sfxRumble.Play(0.7f * (game.sfxVolume * 0.1f), 0.0f, 0.0f);
                    game.shakeOffset = 4;
                    shake1 = true;
                }
                else if (shakeTimer < -400 && shake2 == false)
                {
                    game.shakeOffset = 2;
                    shake2 = true;
                }
                else if (shakeTimer < -800 && shake3 == false)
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
                    // Random.Next excludes its upper bound, so the next cycle begins after 1500 to
                    // 2999 ms.
                    shakeTimer = shakeRand.Next(1500, 3000);
                }
            }
        }

    }
}
