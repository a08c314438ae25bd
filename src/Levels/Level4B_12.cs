/*
 * Builds a closed room with a save station: four room textures become decorations, walls outline a
 * floor, ceiling and two side pillars, and two more walls frame the save station. The left edge is
 * sealed by a blocking volume, so the only exit is a room changer on the right. The constructor
 * also sets loadedVector alongside the room size.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    internal class Level4B_12 : World
    {
        /// <summary>
        /// Reuses the Level 4-1 background path, even though this room's own art comes from the
        /// Level 4-B folder.
        /// </summary>
        new public static String TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        new public static String TEXTUREMG = "Levels\\Level 4-1\\L4_MG";

        private Texture2D TEXTURE1, TEXTURE2, TEXTURE3, TEXTURE4;

        public Level4B_12(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;
            // Set here only, not in the other rooms; the point (628, 380) lies inside the save
            // station, which spans x 585-700 and y 310-527.
            loadedVector = new Vector2(628, 380);
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S12_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S12_GroundB");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S12_GroundT");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S12_Tele");

            Decoration BG = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(BG);
            Decoration GroundB = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(GroundB);
            Decoration GroundT = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(GroundT);
            // This is the only decoration in the room created with true as its final argument.
            Decoration Wall = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(Wall);
            // These two walls lie above (y 224-308) and below (y 529-571) the save station's box
            // at y 310-527.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(562, 224), 161, 85, Wall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(571, 529), 141, 43, Wall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 573), 1280, 69, GroundB));
            // The two pillars hang from the ceiling (y 0-55) down to y 358 at each side, leaving
            // an opening down to the floor at y 573.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 57), 155, 302, GroundT));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1280, 56, GroundT));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1125, 57), 155, 302, GroundT));
            // A full-height 32-pixel strip on the left edge in place of a room changer, which
            // closes off that side.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0,0), 32, 720));
            // Built with true, two nulls and a zero vector, and not tied to any decoration.
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(585,310), 116, 218, true, null,null, new Vector2(0,0)));
            // Fills the right opening exactly: from y 359, the bottom of the right pillar (57 +
            // 302), down 213 pixels to y 572, just above the floor.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 359), 32, 213, "Level4B_13", new Vector2(133, 477), true));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(Level4B_12.TEXTUREBG), 2));
            base.LoadContent();
        }
    }
}
