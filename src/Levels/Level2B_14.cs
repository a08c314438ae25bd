/*
 * Builds a 1536 by 1024 room with walls on the left and right, a ground floor, three pass-through
 * platforms and a teleporter save station configured with the room name Level3I_1.
 * customLoadContent loads the grass textures from levelContent and takes the rest from the game's
 * texture dictionary. It then makes the decorations, adds the walls and platforms pinned to them
 * and two background layers, and calls the base load last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level2B_14 : World
    {
        public static string TEXTUREBG = "Levels\\Level 2-1\\L2_BG";
        public static string TEXTUREMG = "Levels\\Level 2-1\\L2_MG";
        public static string TEXTURE0 = "Levels\\ALL_Teleporter";

        public static string TEXTURE1 = "Levels\\Level 2-B\\L2S14_BG";
        public static string TEXTURE2 = "Levels\\Level 2-B\\L2S14_ConcL";
        public static string TEXTURE3 = "Levels\\Level 2-B\\L2S14_ConcR";


        Texture2D TEXTURE4;
        Texture2D TEXTURE5;
        Texture2D TEXTURE6;
        Texture2D TEXTURE7;

        public Level2B_14(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1536;      // In Pixels
            Height = 1024;      // In Pixels
            // The point (525, 287) lies inside the save station's area, which runs from x 473 to
            // 590 and y 222 to 437.
            loadedVector = new Vector2(525, 287);
        }

        protected override void customLoadContent()
        {
            TEXTURE4 = game.levelContent.Load<Texture2D>("Levels\\Level 2-B\\L2S14_GrassB");
            TEXTURE5 = game.levelContent.Load<Texture2D>("Levels\\Level 2-B\\L2S14_GrassMB");
            TEXTURE6 = game.levelContent.Load<Texture2D>("Levels\\Level 2-B\\L2S14_GrassMT");
            TEXTURE7 = game.levelContent.Load<Texture2D>("Levels\\Level 2-B\\L2S14_GrassT");

            Decoration deco1 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE1),
                                                        new Vector2(0, 0), new Color(128, 128, 128), false);

            roomList.Add(deco1);

            Decoration deco2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE2),
                                      new Vector2(0, 0), new Color(128, 128, 128), false);

            roomList.Add(deco2);

            Decoration deco3 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3),
                      new Vector2(0, 0), new Color(128, 128, 128), false);

            roomList.Add(deco3);


            Decoration deco4 = EntityFactory.getInstance().makeDecoration(TEXTURE4,
                      new Vector2(0, 0), new Color(113, 187, 71), true);

            roomList.Add(deco4);

            Decoration deco5 = EntityFactory.getInstance().makeDecoration(TEXTURE5,
               new Vector2(0, 0), new Color(113, 187, 71), false);

            roomList.Add(deco5);

            Decoration deco6 = EntityFactory.getInstance().makeDecoration(TEXTURE6,
               new Vector2(0, 0), new Color(113, 187, 71), false);

            roomList.Add(deco6);

            Decoration deco0 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE0),
                                                      new Vector2(413, 53), new Color(128, 128, 128), false);

            roomList.Add(deco0);


            Decoration deco7 = EntityFactory.getInstance().makeDecoration(TEXTURE7,
    new Vector2(0, 0), new Color(113, 187, 71), false);

            roomList.Add(deco7);

            // The left wall covers x 0 to 138 down to y 648. The right wall covers x 1411 to 1537
            // down to y 921, and the floor below starts at y 923.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0),
                                                                    138, 648, deco2));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1411, 0),
                                                                    126, 921, deco3));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 923),
                                                              1536, 61, deco4));

            // The pass-through platforms step upward: first at y 780 from x 723, then at y 636
            // from x 1028, then a 675-wide one at y 486 from x 426 to 1101.
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(723, 780),
                                                             231, 30, deco5));

            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(1028, 636),
                                                          231, 30, deco6));


            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(426, 486),
                                                    675, 34, deco7));

            // The teleporter's base wall (top at y 438) and roof wall (bottom at y 221) frame the
            // save station, which runs from y 222 to 437.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(468, 438),
                                                              129, 46, deco0));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(456, 136),
                                                               148, 85, deco0));

            // A 32-pixel blocking volume runs the full 1024-pixel height of the left edge,
            // including the stretch below y 648 where the left wall stops.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(Vector2.Zero,
                                                  32, 1024));


            // Level21_1's station gets true, two nulls and Vector2.Zero. This one instead gets
            // false, the room name Level3I_1, a label text and a position.
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(473, 222 ),
                117, 215, false, "Level3I_1", "L3: Pre-Mission" ,new Vector2(1222, 1415)));


            // These are the same two layer textures Level21_1 uses, placed here at the origin
            // rather than 290 pixels up.
            this.Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 3.0f));
            this.Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREMG), 2.0f));

            base.LoadContent();
        }
    }
}
