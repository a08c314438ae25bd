/*
 * Builds a single-screen 1280 by 720 boss room. The constructor fixes the room size and the start
 * position. customLoadContent loads this room's rock and wood art straight from game.worldContent
 * and fetches the shared background and door art from game.TextureDictionary by the static keys.
 * It then fills roomList with decorations, walls, a floor blocking volume, the Black V boss and an
 * exit room changer before handing off to base.LoadContent. The three wood decorations, the floor
 * volume and eight invisible slot decorations go to the boss factory, so the boss holds the same
 * instances that are in roomList.
 */
using Microsoft.Xna.Framework;
using XBOX_Platforming_Test.Levels;

using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level32_7 : World
    {
        /// <summary>
        /// Public static so other code can use the same key. Here it is passed to
        /// game.TextureDictionary.getTexture for both background copies, and Level34_11 uses the
        /// same path string.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 3-1\\L3_BG";
        /// <summary>
        /// Key for the door sprite, fetched twice from game.TextureDictionary for the left and
        /// right door decorations at x 61 and x 1174.
        /// </summary>
        public static string TEXTUREDOOR = "Sprites\\Bosses\\BDoor";


        /// <summary>
        /// Room-specific textures loaded in customLoadContent from game.worldContent rather than
        /// from the shared dictionary, so they stay null until that method runs.
        /// </summary>
        Texture2D TEXTURE5;
        Texture2D TEXTURE6;
        Texture2D TEXTURE7;
        Texture2D TEXTURE8;
        Texture2D TEXTURE9;
        Texture2D TEXTURE10;
        Texture2D TEXTURE11;
        Texture2D TEXTURE12;

        /// <summary>
        /// Kept as fields, unlike the other decorations, so they can be handed to the boss factory.
        /// woodB and woodM are created with alpha 0 (a fully transparent tint), while woodG is
        /// created at alpha 255.
        /// </summary>
        Decoration woodB;
        Decoration woodM;
        Decoration woodG;

        //player pos 137 469
        public Level32_7(Game1 game, string wName) : base(game, wName)
        {
            // Exactly one screen, matching the 1280-wide top wall and the side walls built in
            // customLoadContent that reach x 1280.
            Length = 1280;
            Height = 720;

            loadedVector = new Vector2(137, 469);
        }

        protected override void customLoadContent()
        {
            // Each Load reads one asset from the Level 3-2 content folder; ContentManager.Load
            // throws if an asset cannot be found, so every path here must exist in the built
            // content.
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S7_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S7_RocksB");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S7_RocksL");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S7_RocksR");
            TEXTURE9 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S7_RocksT");
            TEXTURE10 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S7_WoodB");
            TEXTURE11 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S7_WoodG");
            TEXTURE12 = game.worldContent.Load<Texture2D>("Levels\\Level 3-2\\L3S7_WoodM");


            //create textures and objects
            Decoration bg = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(bg);
            Decoration bottom = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(bottom);
            woodB = EntityFactory.getInstance().makeDecoration(TEXTURE10, new Vector2(0, 0), new Color(128, 128, 128, 0), false);
            this.roomList.Add(woodB);
            woodM = EntityFactory.getInstance().makeDecoration(TEXTURE12, new Vector2(0, 0), new Color(128, 128, 128, 0), false);
            this.roomList.Add(woodM);
            woodG = EntityFactory.getInstance().makeDecoration(TEXTURE11, new Vector2(0, 0), new Color(128, 128, 128, 255), false);
            this.roomList.Add(woodG);
            Decoration woodL = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREDOOR), new Vector2(61, 383), new Color(128, 128, 128), false);
            this.roomList.Add(woodL);
            Decoration woodR = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREDOOR), new Vector2(1174, 383), new Color(128, 128, 128), false);
            this.roomList.Add(woodR);
            Decoration top = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(top);
            Decoration left = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(left);
            Decoration right = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(right);

            //Blocks for boss
            Decoration slot1 = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.empty, new Vector2(114, 720-117), new Color(128, 128, 128, 0), false);
            this.roomList.Add(slot1);
            Decoration slot2 = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.empty, new Vector2(256, 720 - 117), new Color(128, 128, 128, 0), false);
            this.roomList.Add(slot2);
            Decoration slot3 = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.empty, new Vector2(398, 720 - 117), new Color(128, 128, 128, 0), false);
            this.roomList.Add(slot3);
            Decoration slot4 = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.empty, new Vector2(540, 720 - 117), new Color(128, 128, 128, 0), false);
            this.roomList.Add(slot4);
            Decoration slot5 = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.empty, new Vector2(682, 720 - 117), new Color(128, 128, 128, 0), false);
            this.roomList.Add(slot5);
            Decoration slot6 = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.empty, new Vector2(824, 720 - 117), new Color(128, 128, 128, 0), false);
            this.roomList.Add(slot6);
            Decoration slot7 = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.empty, new Vector2(966, 720 - 117), new Color(128, 128, 128, 0), false);
            this.roomList.Add(slot7);
            Decoration slot8 = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.empty, new Vector2(1108, 720 - 117), new Color(128, 128, 128, 0), false);
            this.roomList.Add(slot8);

            //Walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1280, 56, top));
            // The rock and door walls on each side stack from top to floor. The left rock runs
            // from y 58 (720 - 662) to 432, and the left door wall starts at 720 - 286 = 434 and
            // ends at 720. On the right, the rock spans y 57 to 433 above its door wall.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 720 - 662), 107, 374, left));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1170, 720 - 663), 110, 376, right));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 720 - 286), 110, 286, woodL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1170, 720 - 286), 110, 286, woodR));
            // Spans x 107 to 1170, between the left rock wall's right edge and the x where the
            // right walls start, at y 620. It is held in a local because the boss factory needs it
            // as well.
            BlockingVolume bBottom = EntityFactory.getInstance().makeBlockingVolume(new Vector2(107, 720 - 100), 1063, 49);
            // After the floor volume, the boss is built at (800, 200) with the wood, floor and
            // slot references. Then comes an exit room changer along the bottom strip, x 70 to
            // 1201 and y 678 to 720, leading to Level33_8 at (850, 0).
            roomList.Add(bBottom);

            //Black V
            roomList.Add(EntityFactory.getInstance().makeBoss_BlackV1(new Vector2(800, 200), woodG, woodM, woodB, bBottom, slot1, slot2, slot3, slot4, slot5, slot6, slot7, slot8));

            //roomchangers
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(70, 720-42), 1131, 42, "L3: Cave-In", "Level33_8", new Vector2(850, 0), false));

            //Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(Level32_7.TEXTUREBG), 2));
            // Second copy of the same background, placed at x 1280 (the room's width) with the
            // same last argument, 2, as the first.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 0), game.TextureDictionary.getTexture(Level32_7.TEXTUREBG), 2));

            // Runs only after roomList and Backgrounds are filled, so it works on the complete
            // room.
            base.LoadContent();
        }
    }
}
