/*
 * Sets up a 1280 by 720 room from five textures loaded through game.worldContent, each wrapped in
 * a Decoration placed at the origin. Walls, a dance-party entity, a sloped floor and a room
 * changer leading to Level11_1 are then added to roomList. Two background images are read from
 * game.TextureDictionary using the static path strings this class exposes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    //Level 1 Chapter 1, BEFORE the run
    //This chapter will also be the "training" chapter wherein no enemies are killed, only razorbacks are shot.
    public class Level1_S : World
    {
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;

        public static string TEXTUREBG = @"Levels\Level 1-1\L1_BG";
        public static string TEXTURE0 = @"Levels\Level 1-1\L1_BG2";

        public Level1_S(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S_BuildingL");
            TEXTURE3 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S_BuildingR");
            TEXTURE4 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S_Road");
            TEXTURE5 = game.worldContent.Load<Texture2D>(@"Levels\Level 1-1\L1S_Van");

            Decoration d1 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d1);

            Decoration d2 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d2);

            Decoration d3 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d3);

            Decoration d4 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d4);

            Decoration d5 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d5);

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 91, 554, d3));
            // The ground strip covers y 555 to 718, and both van walls end on it (470 + 85 and 401
            // + 154 are both 555).
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 555), 1280, 163, d2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(732, 470), 75, 85, d5));
            // The tall van wall starts at x 913 with its top at y 401. The slope added later spans
            // x 799 to 916 and y 401 to 472, joining this top to the short van wall's top at 470.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(913, 401), 216, 154, d5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1129, 102), 153, 451, d4));

            roomList.Add(EntityFactory.getInstance().makeDanceParty(new Vector2(114, 338), 1));

            //Add the sloped wall in with proper texture
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(799, 401), 117, 71, true, d5));

            // The changer spans y -1000 to 101, so it sits just above the right building wall (top
            // at y 102) and reaches far above the room's top edge.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, -1000), 32, 1101, "Level11_1", new Vector2(70, -64), true));

            // Both backgrounds start at y -770, above the room, at the same position; only their
            // textures and their last arguments (3 and 2) differ.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -770), game.TextureDictionary.getTexture(Level1_S.TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -770), game.TextureDictionary.getTexture(Level1_S.TEXTURE0), 2));

            // Call the base class's LoadContent
            // This is important, it calls the loading of all the platforms and sets any currently loaded content
            base.LoadContent();
        }
    }
}
