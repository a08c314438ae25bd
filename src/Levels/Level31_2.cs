/*
 * Builds an 1800 by 720 room of solid blocks tied to decorations, with exits to Level31_1 on the
 * left and Level31_3 on the right and one enemy whose kind depends on the game type.
 * customLoadContent loads its six textures from worldContent and makes a decoration from each. It
 * then adds the walls, exits and enemy, places the same background texture twice and calls the
 * base load last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level31_2 : World
    {
        public static string TEXTUREBG = "Levels\\Level 3-1\\L3_BG";
        Texture2D TEXTURE5;
        Texture2D TEXTURE6;
        Texture2D TEXTURE7;
        Texture2D TEXTURE8;
        Texture2D TEXTURE9;
        Texture2D TEXTURE10;

        public Level31_2(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1800;      // In Pixels
            Height = 720;      // In Pixels
 
        }

        protected override void customLoadContent()
        {
            game.Overlay = null;
           
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S2_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S2_Moss");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S2_RocksL");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S2_RocksM");
            TEXTURE9 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S2_RocksR");
            TEXTURE10 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S2_Water");


            Decoration deco5 = EntityFactory.getInstance().makeDecoration(TEXTURE5,
                                      new Vector2(0, 0), new Color(128, 128, 128), false);

            roomList.Add(deco5);

            Decoration deco7 = EntityFactory.getInstance().makeDecoration(TEXTURE7,
                        new Vector2(0, 0), new Color(128, 128, 128), false);

            roomList.Add(deco7);


            Decoration deco8 = EntityFactory.getInstance().makeDecoration(TEXTURE8,
            new Vector2(0, 0), new Color(128, 128, 128), false);

            roomList.Add(deco8);

            Decoration deco9 = EntityFactory.getInstance().makeDecoration(TEXTURE9,
            new Vector2(0, 0), new Color(128, 128, 128), false);

            roomList.Add(deco9);


            Decoration deco10 = EntityFactory.getInstance().makeDecoration(TEXTURE10,
            new Vector2(0, 0), new Color(82,95,193), false);

            roomList.Add(deco10);


            Decoration deco6 = EntityFactory.getInstance().makeDecoration(TEXTURE6,
                                       new Vector2(0, 0), new Color(42,204,46), false);

            roomList.Add(deco6);

            // walls


            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(214, 458),
                                                183, 47, deco10));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(795, 458),
                                                304, 66, deco6));

            // The left block covers x 0 to 432 from y 457 down to the room's bottom edge at 720.
            // The deco10 wall above sits inside it, at x 214 to 397 and y 458 to 505.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 457),
                                                432 , 263, deco7));

            // The deco6 wall (y 458 to 524) and this one (y 524 to 648) stack into one block
            // between x 795 and 1099.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(796, 524),
                                                302, 124, deco8));

            // The right block covers x 1423 to the room's right edge at 1800, from y 331 to 720.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1423, 331),
                                                377, 389, deco9));

         

            // Each exit strip reaches from above the room down to the top of the block beside it:
            // −300 + 757 = 457 on the left and −600 + 931 = 331 on the right.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, -300),
                                         32, 757, "Level31_1", new Vector2(1190, 86),true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1768, -600),
                                         32, 931, "Level31_3", new Vector2(60, 281), true));

            // A Normal game places a blue Filler here. Any other game type puts a black Flyer at
            // the same point.
            if (game.GameType == XBOX_Platforming_Test.GameType.Normal)
            {

                roomList.Add(EntityFactory.getInstance().makeEnemy_Filler(new Vector2(1134, 57),
                                           EnemyColour.Blue, EnemyType.Normal));
            }
            else
                roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(1134, 57),
                                           EnemyColour.Black, EnemyType.Black));


            // The second copy of the background starts 1280 pixels to the right of the first.
            this.Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2.0f));
            this.Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2.0f));

            base.LoadContent();
        }
    }
}
