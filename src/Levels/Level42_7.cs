/*
 * Builds one room of the game world. The constructor sets the map size of 1536 by 1280 and sets
 * loadedVector. customLoadContent loads eight per-room textures from the Level 4-2 folder through
 * game.worldContent and wraps each in a tinted decoration, then hands those decorations to walls
 * and the gravity zone, so they must exist before the entities that reference them. The gravity
 * zone in turn feeds the particle emitter. One patrol encounter is added only for the White game
 * type, and base.LoadContent runs last over the filled lists.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    class Level42_7 : World
    {
        /// <summary>
        /// Both background paths point into the Level 4-1 folder and are resolved through
        /// game.TextureDictionary at the end of customLoadContent, unlike the per-room textures
        /// loaded from the Level 4-2 folder.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        public static string TEXTUREMG = "Levels\\Level 4-1\\L4_MG";

        /// <summary>
        /// Per-room textures filled by customLoadContent; each decoration below picks one by
        /// number, so read the Load lines to see which asset a decoration actually shows.
        /// </summary>
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;
        private Texture2D TEXTURE8;

        public Level42_7(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1536;   //Size of the map (Length x Height)
            Height = 1280;
            loadedVector = new Vector2(52, 1010);
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S7_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S7_Crate1");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S7_Crate2");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S7_Crate3");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S7_Crate4");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S7_Ground");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S7_GThing");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S7_Wall");

            // Backgrounds
            Decoration vertDim = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(vertDim);

            Decoration ground = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(ground);

            // whiteCrate shows TEXTURE4, the Crate3 asset, and uses the same tint values as
            // yellowCrate below.
            Decoration whiteCrate = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(186, 183, 69), false);
            roomList.Add(whiteCrate);

            Decoration redCrate = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(170, 92, 92), false);
            roomList.Add(redCrate);

            Decoration yellowCrate = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(186, 183, 69), false);
            roomList.Add(yellowCrate);

            Decoration blueCrate = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(96, 104, 175), false);
            roomList.Add(blueCrate);

            Decoration vertGrating = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(238, 95, 27), true);
            roomList.Add(vertGrating);

            Decoration horzDim = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(horzDim);

            // Walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1162), 802, 61, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(396, 1116), 270, 44, vertGrating));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(687, 472), 486, 232, yellowCrate));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(688, 708), 486, 224, redCrate));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(689, 935), 157, 224, whiteCrate));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1137, 932), 399, 56, blueCrate));
            // This wall at x 1478 is 58 wide, ending at 1536, the map Length, and spans y 0 to
            // 606; the right-side room changer added below starts at y 607, just under it, with x
            // 1504 plus 32 also reaching 1536.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1478, 0), 58, 606, horzDim));
            
            // Gravity Zone
            GravityZone grav = EntityFactory.getInstance().makeGravityZone(new Vector2(394, 234), 300, 891, vertGrating);
            // By its position and size the zone spans x 394 to 694 and y 234 to 1125; it is passed
            // to the particle emitter, so it has to be built before that emitter.
            roomList.Add(grav);

            //Particles
            roomList.Add(EntityFactory.getInstance().makeFX_l4ParticleEmitter(game, Vector2.Zero, 64, 64, Vector2.Zero, grav));

            // Blocking
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(Vector2.Zero, 32, 1400));

            // Enemy Stoppers
            if (game.GameType == GameType.White)
            {
                // The stoppers at x 350 and 640 bracket the patroller at x 502, 152 to its left
                // and 138 to its right, at nearly the same y; all three exist only in the White
                // game type.
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(350, 540)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(640, 540)));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(502, 542), EnemyColour.Black, true));
            }

            //Roomchanger: right side
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1504, 607), 32, 323, "Level42_8",
                new Vector2(47, 348), true));

            // Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -64), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -64), game.TextureDictionary.getTexture(TEXTUREMG), 2));

            // Runs after every entity and background has been added, so the base class works on
            // the complete lists.
            base.LoadContent();
        }
    }
}
