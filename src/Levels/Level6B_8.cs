/*
 * Builds a 1280 by 720 room. customLoadContent loads three textures, clears game.Overlay and adds
 * decorations, walls, a blocking volume, an enemy door on the right, an exit to Level6B_9 and a
 * boss-controls entity to roomList. It then calls base.LoadContent.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    public class Level6B_8 : World
    {
        public static string TEXTUREBG = "Levels\\Level 6-1\\L6_BG";
        public static string TEXTUREDOOR = "Sprites\\Bosses\\BDoor";

        Texture2D TEXTURE1;
        Texture2D TEXTURE2;
        Texture2D TEXTURE3;

        public Level6B_8(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-B\\L6S8_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-B\\L6S8_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 6-B\\L6S8_Ground");

            game.Overlay = null;
            Decoration d1 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d1);
            Decoration d2 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d2);
            //Level Geometry
            Decoration d15 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREDOOR), new Vector2(1174, 402),
                Color.Gray, false);
            roomList.Add(d15);

            Decoration d5 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d5);
            // The ceiling is 33 high. The upper-left wall from (4, 35) ends at x 274 and y 418,
            // and the block below it at (0, 420) ends at x 108 and y 624.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1280, 33, d5));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(4, 35), 270, 383, d5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 420), 108, 204, d5));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1168, 34), 112, 406, d5));

            // The floor starts at y 626 and its 93 pixels fill the room down to 719.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 626), 1280, 93, d2));

            //Blocking
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(220, 563), 53, 62));

            //Enter Blocker
            EnemyDoor randomGameZero = EntityFactory.getInstance().makeEnemyDoor(new Vector2(1174, 394), 173, d15);
            // The blocking volume covers x 220 to 273 and y 563 to 625, resting on the floor under
            // the right end of the upper-left wall. This door sits eight pixels above where its
            // decoration d15 is drawn.
            roomList.Add(randomGameZero);

            ///////////////////////////////
            //Room Changer
            roomList.Add(
                EntityFactory.getInstance().makeRoomChanger(
                    new Vector2(1248, 441), 32, 184, "L6: Black Fight", "Level6B_9", new Vector2(140, 475), true)
            );
            // Placed at x 108, the right edge of the block at (0, 420).
            roomList.Add(EntityFactory.getInstance().makeBoss_Controls(new Vector2(108, 422)));

            base.LoadContent();
        }
    }
}
