/*
 * Builds room 4-1's first screen. customLoadContent loads its textures and fills roomList with
 * decorations, walls, a left-edge blocking volume, a save station and an exit to Level41_2. It
 * then adds two background layers and calls base.LoadContent. On the first visit, doExtraStuff
 * runs a title card: it keeps the player frozen for a timed delay, then fades the title decoration
 * out and sets game.titleDone, which both the constructor and doExtraStuff check so the card plays
 * only once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level41_1 : World
    {
        /// <summary>
        /// These public static paths are read back through game.TextureDictionary.getTexture in
        /// customLoadContent, so they must already be registered there, the way Level5B's
        /// loadTextures adds the paths its rooms use.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        public static string TEXTUREMG = "Levels\\Level 4-1\\L4_MG";
        private Texture2D TITLE; //  "Menus\\Overlays\\L4"
        private Decoration title;
        /// <summary>
        /// Milliseconds left before the fade starts; doExtraStuff subtracts each frame's elapsed
        /// time from it.
        /// </summary>
        private float titleTimer = 1500;
        /// <summary>
        /// Alpha of the title card, lowered by 2 per call once titleTimer has run out.
        /// </summary>
        private byte titleAlpha = 255;
        private Texture2D TEXTURE1; //  "Levels\\Level 4-1\\L4S1_BG"
        private Texture2D TEXTURE2; //  "Levels\\Level 4-1\\L4S1_Crate"
        private Texture2D TEXTURE3; //  "Levels\\Level 4-1\\L4S1_Ground"
        private Texture2D TEXTURE4; //  "Levels\\Level 4-1\\L4S1_Tele"

        public Level41_1(Game1 game, string wName) : base(game, wName)
        {
            Length = 1280;
            Height = 720;

            loadedVector = new Vector2(131, 373);

            if (!game.titleDone)
                game.fadeIn(true);
        }

        protected override void customLoadContent()
        {
            TITLE = game.worldContent.Load<Texture2D>("Menus\\Overlays\\L4");
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S1_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S1_Crate");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S1_Ground");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S1_Tele");

            Decoration toload = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128,128,128),false);
            this.roomList.Add(toload);

            Decoration ground = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128,128,128), false);
            this.roomList.Add(ground);

            Decoration crate = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(186, 183, 69), false);
            this.roomList.Add(crate);

            // Reassigning toload here means the first two walls below are tied to this TEXTURE4
            // decoration, not to the TEXTURE1 one added above.
            toload = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), true);
            this.roomList.Add(toload);

            title = EntityFactory.getInstance().makeDecoration(TITLE, new Vector2(0, 0), new Color(255,255,255), true);
            this.roomList.Add(title);

            //walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(68, 225), 150, 83, toload));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(82, 526), 125, 46, toload));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 574), 941, 71, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(880, 349), 220, 223, crate));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1102, 349), 178, 121, ground));

            // A 32 wide strip along the left edge, 1000 tall so it covers the whole 720 room
            // height.
            this.roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 0), 32, 1000));

            //save station
            this.roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(90, 309), 113, 216, true, null, null, Vector2.Zero));

            //room changers
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 0), 32, 347, "Level41_2", new Vector2(45, 706), true));


            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -496), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -496), game.TextureDictionary.getTexture(TEXTUREMG), 2));
            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            if (game.titleDone)
            {
                // Once the card has finished, the title is kept fully transparent on every call.
                title.Colour = new Color(0, 0, 0, 0);
            }
            else
            {
                if (titleTimer > 0 )
                {
                    // While the delay runs, the player stays frozen and the fade does not start;
                    // at 16 ms per frame, the 1500 ms take 94 calls.
                    titleTimer -= gameTime.ElapsedGameTime.Milliseconds;

                    this.game.FreezePlayer = true;
                    return;
                }
                // The test is done on the int result so the byte never wraps. From 255 the odd
                // values step 253, 251 and so on down to 1; at 1 the test sees -1, so alpha is
                // clamped to 0 and the card ends after 128 fading calls.
                if (titleAlpha - 2 <= 0)
                {
                    titleAlpha = 0;
                    game.titleDone = true;
                }
                else
                {
                    titleAlpha -= 2;
                }
                // The player is released partway through the fade: after 47 steps alpha is 161 and
                // the player is still frozen, and the 48th step gives 159 and frees movement.
                if (titleAlpha > 160)
                {
                    this.game.FreezePlayer = true;
                }
                else
                {
                    this.game.FreezePlayer = false;
                }
                // Only alpha changes; red, green and blue are carried over from the current
                // colour.
                title.Colour = new Color((int)title.Colour.R, (int)title.Colour.G, (int)title.Colour.B, (int)titleAlpha);
            }
        }
    }
}
