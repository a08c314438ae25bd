/*
 * Builds one room by loading five textures, placing them as tinted decorations and tying solid
 * walls to those decorations. It then closes the left edge, puts an exit along the right edge and
 * adds one flying enemy and a background layer. Every entity goes into roomList, and
 * base.LoadContent() is called last, once the list is complete.
 */
using XBOX_Platforming_Test.Levels;
using XBOX_Platforming_Test;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace XBOX_Platforming_Test.Levels
{
    class Level52_7 : World
    {
        public static string TEXTUREBG = "Levels\\Level 5-1\\L5_BG";

        #region Texture2Ds
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        #endregion

        public Level52_7(Game1 game, string wName)
            : base(game, wName)
        {
            // The room is 1536 by 848. The dirt floor (690 + 846) and the third ceiling (1145 +
            // 391) both end exactly at x 1536.
            Length = 1536;
            Height = 848;
            // This point sits in the open gap between the first ceiling (bottom at y 343) and the
            // road (top at y 605), to the right of the 32-wide blocking strip at x 0.
            loadedVector = new Vector2(95, 460);
        }

        protected override void customLoadContent()
        {
            // These textures come straight from worldContent, not through game.TextureDictionary.
            // Only the background below is looked up by its path string.
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S7_Conc");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S7_CrateL");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S7_CrateR");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S7_Dirt");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S7_Road");

            #region BG
            // Every decoration is placed at (0, 0) and differs only in texture and tint. Each wall
            // below takes one of these as its last argument, so the decorations must exist first.
            Decoration ceiling = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(ceiling);
            Decoration crateL = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(96, 104, 175), false);
            roomList.Add(crateL);
            Decoration crateR = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(186, 183, 69), false);
            roomList.Add(crateR);
            Decoration road = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(road);
            Decoration dirt = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(177, 136, 81), false);
            roomList.Add(dirt);


            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 202, 343, ceiling)); // ceiling 1
            // The road (x 0 to 688, top y 605) and the dirt (x 690 to 1536, top y 649) form the
            // floor, which drops 44 pixels after x 688.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 605), 688, 128, road));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(690, 649), 846, 84, dirt));

            


            // The two crate ceilings run from x 665 to 1143 and from 1145 to 1536. Their bottoms
            // are at y 178 and y 181.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(665, 0), 478, 178, crateL)); // ceiling 2
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1145, 0), 391, 181, crateR)); // ceiling 3
            #endregion

            // Fills x 0 to 32 from y 344 to 604. That is exactly the gap between the first
            // ceiling's bottom (343) and the road's top (605), so the left side is closed.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 344), 32, 260));

            // Spans x 1503 to 1535 and y 182 to 648, from just under the third ceiling (ends y
            // 181) to just above the dirt (y 649). The whole right opening therefore leads to
            // Level52_8 at (70, 901).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1503, 182), 32, 466, "Level52_8", new Vector2(70, 901), true));

            // The flyer starts at (650, 265), below the first crate ceiling's bottom at y 178 and
            // above the road.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(650, 265), EnemyColour.Red, EnemyType.Normal));

            // Unlike the five textures above, TEXTUREBG is read by its path from
            // game.TextureDictionary.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));

            base.LoadContent();
        }
    }
}
