/*
 * Builds a 1280 by 720 save room. customLoadContent looks up every texture by its string key in
 * game.TextureDictionary. It adds a background, two rock walls, a teleporter and a grass floor as
 * decorations, then solid walls tied to them. It also adds a blocking volume along the left edge
 * and a save station set inside the teleporter. Two background layers are added before the base
 * LoadContent is called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace XBOX_Platforming_Test.Levels
{
    class Level3B_15 : World
    {
        public Level3B_15(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;
            // This point, (920, 425), lies inside the save station's rectangle, which spans x 873
            // to 990 and y 362 to 576.
            loadedVector = new Vector2(920, 425);
        }

        public static String TEXTUREBG = "Levels\\Level 2-1\\L2_BG";
        public static String TEXTUREMG = "Levels\\Level 2-1\\L2_MG";
        /// <summary>
        /// These keys are static strings rather than loaded Texture2D fields, so each is resolved
        /// through the shared texture dictionary when the room loads.
        /// </summary>
        public static String TEXTURE0 = "Levels\\ALL_Teleporter";

        public static String TEXTURE1 = "Levels\\Level 3-B\\L3S15_BG";        
        public static String TEXTURE2 = "Levels\\Level 3-B\\L3S15_Grass";
        public static String TEXTURE3 = "Levels\\Level 3-B\\L3S15_RocksL";
        public static String TEXTURE4 = "Levels\\Level 3-B\\L3S15_RocksR";

        protected override void customLoadContent()
        {
            //backgrounds
            Decoration background = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE1), new Vector2(0, 0), new Color(128, 128, 128),false);
            roomList.Add(background);

            //walls & floor
            Decoration wallLeft = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(wallLeft);
            Decoration wallRight = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(wallRight);

            Decoration teleporter = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE0), new Vector2(812, 190), new Color(128, 128, 128),true);
            roomList.Add(teleporter);

            Decoration floor = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE2), new Vector2(0, 0), new Color(113, 187, 71), true);
            roomList.Add(floor);

            // The left rock wall is split into y 0 to 330 and y 586 to 627, leaving an opening
            // between them. The blocking volume added below covers the whole left strip.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0 + 105, 330, wallLeft));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1198, 0), 1280 - 1198, 627, wallRight));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 586), 0 + 105, 627 - 586, wallLeft));
            // The floor starts at y 628, one pixel below where the right wall and the lower left
            // wall end at 627, and is 32 deep.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 628), 1280, 32, floor));
            // The teleporter's two solid parts sit at y 275 to 361 and y 577 to 627. The save
            // station, from y 362 to 576, fits exactly in the space between them.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(854, 275), 151, 86, teleporter));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(866, 577), 130, 50, teleporter));

            // This uses the Height set in the constructor, so the 32-pixel-wide volume spans the
            // full 720 of the room.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(Vector2.Zero, 32, Height));
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(873, 362), 117, 214, false, "Level4I_1", "L4: Pre-Mission",new Vector2(1222,1415)));

            //------------------
            // BG
            //------------------
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0-256 ), game.TextureDictionary.getTexture(TEXTUREBG), 3));//main bg
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0-256 ), game.TextureDictionary.getTexture(TEXTUREMG), 2));//main bg

            base.LoadContent();
        }
    }
}
