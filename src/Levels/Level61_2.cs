/*
 * Builds the 1650 by 900 second room of level 6-1: three scenery layers, six walls tied to them,
 * two exits and six Thwomp enemies, all added to roomList before base.LoadContent runs. Unlike the
 * level 5 rooms, the constructor sets no loadedVector.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    public class Level61_2 : World
    {
        new public static String TEXTUREBG = "Levels\\Level 6-1\\L6_BG";

        Texture2D TEXTURE1;
        Texture2D TEXTURE2;
        Texture2D TEXTURE3;

        public Level61_2(Game1 game, String wName) :
            base(game, wName)
        {
            Length = 1650;
            Height = 900;

        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S2_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S2_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 6-1\\L6S2_Ground");
            game.Overlay = null;

            // This emitter is added before the scenery decorations and, unlike the level 5
            // emitters, is not handed a decoration.
            Entity chimneyThing = EntityFactory.getInstance().makeFX_l6ParticleEmitter(game, new Vector2(347, 407), 89, 240, new Vector2(1200, 0));
            roomList.Add(chimneyThing);

            Decoration bg = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg);
            Decoration walls = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(walls);
            Decoration walls2 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(walls2);

            Entity bl1 = EntityFactory.getInstance().makeWall(new Vector2(0, 242), 427, 270, walls);
            roomList.Add(bl1);
            Entity bl2 = EntityFactory.getInstance().makeWall(new Vector2(385, 58), 156, 182, walls);
            roomList.Add(bl2);
            // Ceiling strip from x 481 to 1152 that ends at y 57; the row of Thwomps below hangs
            // just under it.
            Entity bl3 = EntityFactory.getInstance().makeWall(new Vector2(481, 0), 671, 57, walls);
            roomList.Add(bl3);
            Entity bl4 = EntityFactory.getInstance().makeWall(new Vector2(1111, 58), 539, 73, walls);
            roomList.Add(bl4);


            Entity bl7 = EntityFactory.getInstance().makeWall(new Vector2(1483, 458), 167, 442, walls2);
            roomList.Add(bl7);
            Entity bl8 = EntityFactory.getInstance().makeWall(new Vector2(0, 732), 1482, 168, walls2);
            roomList.Add(bl8);


            // Right-edge exit back to Level61_1, arriving at (60, 400). H2 on the left edge leads
            // on to Level61_3 at (1170, 1215).
            Entity H1 = EntityFactory.getInstance().makeRoomChanger(new Vector2(1618, 132), 32, 324, "Level61_1", new Vector2(60, 400), true);
            roomList.Add(H1);
            Entity H2 = EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 513), 32, 218, "Level61_3", new Vector2(1170, 1215), true);
            roomList.Add(H2);

            // Five Thwomps sit in a row at y 63, about 114 pixels apart from x 1001 down to 546.
            // All are black, with null as the last argument.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(1001, 63), EnemyColour.Black, EnemyType.Black, null));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(888, 63), EnemyColour.Black, EnemyType.Black, null));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(774, 63), EnemyColour.Black, EnemyType.Black, null));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(660, 63), EnemyColour.Black, EnemyType.Black, null));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(546, 63), EnemyColour.Black, EnemyType.Black, null));
            // The sixth sits at x 430 and y 242, the top of wall bl1, just under the bl2 block
            // that spans x 385 to 541.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(430, 242), EnemyColour.Black, EnemyType.Black, null));
            
            
            base.LoadContent();
        }
    }
}
