/*
 * Builds the first room of the level-6 set and plays its title card. The constructor sets the room
 * size and starts a fade-in when the title hasn't been shown yet. customLoadContent lays out
 * layered decorations, walls, a teleporter around a save station, and a left exit. doExtraStuff,
 * run each update, holds the title, fades it out and keeps the player frozen for most of that
 * time. game.titleDone decides whether the title sequence runs, and it is set once the fade
 * finishes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XBOX_Platforming_Test.fxObjects;

namespace XBOX_Platforming_Test.Levels
{
    /// <summary>
    /// This is the entire L6-1 room 
    /// </summary>
    public class Level61_1 : World
    {
        public static string TEXTUREBG = "Levels\\Level 6-1\\L6_BG";

        // Title Content
        private Texture2D TITLE;
        /// <summary>
        /// Kept so doExtraStuff can change the title's colour after loading.
        /// </summary>
        private Decoration title;
        /// <summary>
        /// Milliseconds the title is held fully opaque before fading starts.
        /// </summary>
        float titleTimer = 1500;
        /// <summary>
        /// Lowered by 2 on each update once the hold ends.
        /// </summary>
        byte titleAlpha = 255;

        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;

        public Level61_1(Game1 game, string wName)
                : base(game, wName)
        {
            Length = 1280;
            Height = 720;

            loadedVector = new Vector2(840, 353);

            //Transition
            if (!game.titleDone)
            {
                game.fadeIn(true);
            }
        }

        protected override void customLoadContent()
        {
            TITLE = game.worldContent.Load<Texture2D>("Menus\\Overlays\\L6");
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S1_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S1_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S1_Dirt");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S1_FG");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S1_Ground");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S1_Tele");

            // Clears game.Overlay before the room's entities are built.
            game.Overlay = null;
            roomList.Add(EntityFactory.getInstance().makeFX_l6ParticleEmitter(game, new Vector2(-200, 254),83,208,new Vector2(1200,0)));

            //This level has multiple backgrounds, blehhh
            Decoration L6S1_BG = EntityFactory.getInstance()
                .makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(L6S1_BG);

            Decoration L6S1_Ground = EntityFactory.getInstance()
                .makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(L6S1_Ground);


            Decoration L6S1_Wall = EntityFactory.getInstance()
                .makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(L6S1_Wall);

            Decoration L6S1_WallC = EntityFactory.getInstance()
                .makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(L6S1_WallC);


            Decoration L6S1_FG = EntityFactory.getInstance()
                .makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(L6S1_FG);

            Decoration L6S1_Teleporter = EntityFactory.getInstance()
                .makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(L6S1_Teleporter);


            //The title.
            title = EntityFactory.getInstance()
                .makeDecoration(TITLE, new Vector2(0, 0), new Color(255, 255, 255), true);
            roomList.Add(title);


            // Ground!
            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(0, 0), 1280, 126, L6S1_WallC));


            //Top platform
            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(1080, 127), 199, 134, L6S1_WallC));

            // Together with the platform above it, this forms a 199-pixel-wide column at x 1080
            // running from y 127 down to 547.
            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(1080, 262), 199, 286, L6S1_Wall));

            // Floor from y 550 to the bottom of the room at 720.
            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(0, 550), 1280, 170, L6S1_Ground));



            //Teleporter Parts
            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(796, 503), 126, 45, L6S1_Teleporter));
            // The upper teleporter piece ends at y 287 and the lower one starts at 503. The save
            // station below fits between them, from y 289 to 500.
            roomList.Add(EntityFactory.getInstance()
                .makeWall(new Vector2(784, 203), 145, 84, L6S1_Teleporter));
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(802, 289), 115, 212, true, null,null, Vector2.Zero));


            // Left exit strip between the top wall, which ends at y 126, and the floor, which
            // starts at 550. It leads to Level61_2 with the player at (1570, 308).
            roomList.Add(EntityFactory.getInstance()
                .makeRoomChanger(new Vector2(0, 127), 32, 422, "Level61_2", new Vector2(1570, 308), true));

            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            // Once the title is done, every update sets it fully transparent, whatever alpha the
            // fade left.
            if (game.titleDone)
            {
                title.Colour = new Color(0, 0, 0, 0);
            }

            else
            {
                // Hold phase: counts the 1500 ms down by elapsed time and keeps the player frozen.
                if (titleTimer > 0)
                {
                    titleTimer -= gameTime.ElapsedGameTime.Milliseconds;
                    game.FreezePlayer = true;
                }

                else
                {
                    // The subtraction is done as an int, so the byte never wraps. From 1, the next
                    // step gives -1, which sets 0 and marks the title done. Starting from 255,
                    // this takes 128 fading updates.
                    if (titleAlpha - 2 <= 0)
                    {
                        titleAlpha = 0;
                        game.titleDone = true;
                    }

                    else
                    {
                        titleAlpha -= 2;
                    }

                    // The freeze lasts while the title is mostly opaque. After 47 steps the alpha
                    // is 161 and the player is still held; at step 48 it is 159 and control
                    // returns. The step is fixed per update rather than per millisecond, so the
                    // fade's length follows the update rate.
                    if (titleAlpha > 160)
                    {
                        game.FreezePlayer = true;
                    }

                    else
                    {
                        game.FreezePlayer = false;
                    }

                    // Keeps the tint's RGB and replaces only its alpha.
                    title.Colour = new Color(title.Colour.R, title.Colour.G, title.Colour.B, titleAlpha);
                }
            }
        }
    }
}
