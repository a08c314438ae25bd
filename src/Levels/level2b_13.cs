/*
 * Builds a single-screen 1280 by 720 boss room holding the boss Artemis. The room has a sealed
 * left doorway, an enemy-controlled door on the right, and an exit to Level2B_14 behind that door.
 * customLoadContent creates the decorations first, because each wall and the door take a
 * decoration as their visual. It then adds the collision walls, the door, the boss and the room
 * changer. base.LoadContent runs last, after roomList is fully populated.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using XBOX_Platforming_Test;
using XBOX_Platforming_Test.Enemies;
using XBOX_Platforming_Test.fxObjects;

namespace XBOX_Platforming_Test.Levels {
    class Level2B_13 : World {
        #region FIELDS
        public static String TEXTURE1 = @"Levels\Level 2-B\L2S13_BG";
        public static String TEXTURE2 = @"Levels\Level 2-B\L2S13_Floor";
        public static String TEXTURE3 = @"Levels\Level 2-B\L2S13_Left";
        /// <summary>
        /// Loaded directly from levelContent in customLoadContent, unlike the string paths, which
        /// are looked up through the texture dictionary.
        /// </summary>
        public Texture2D TEXTURE4;
        public Texture2D TEXTURE5;
        public static String TEXTUREDOOR = @"Sprites\Bosses\BDoor";
        #endregion

        public Level2B_13(Game1 game, String wName) : base(game, wName) {
            Length = 1280;
            Height = 720;
        }

        protected override void customLoadContent() {
            TEXTURE4 = game.levelContent.Load<Texture2D>(@"Levels\Level 2-B\L2S13_Right");
            TEXTURE5 = game.levelContent.Load<Texture2D>(@"Levels\Level 2-B\L2S13_Top");

            Decoration d_decoration = (Decoration)EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level2B_13.TEXTURE1), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d_decoration);
            Decoration d_decoration2 = (Decoration)EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level2B_13.TEXTURE2), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d_decoration2);
            Decoration d_decoration3 = (Decoration)EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level2B_13.TEXTUREDOOR), new Vector2(1174, 394), new Color(128, 128, 128), false);
            roomList.Add(d_decoration3);
            Decoration d_decoration4 = (Decoration)EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level2B_13.TEXTUREDOOR), new Vector2(67, 394), new Color(128, 128, 128), false);
            roomList.Add(d_decoration4);
            Decoration d_decoration5 = (Decoration)EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level2B_13.TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d_decoration5);
            Decoration d_decoration6 = (Decoration)EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d_decoration6);
            Decoration d_decoration7 = (Decoration)EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d_decoration7);

            // Walls, in order: ceiling strip, left wall above the doorway, floor from y 627, right
            // wall above the doorway, and a block filling the left doorway from y 394 down to the
            // floor.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1280, 42, d_decoration7));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 43), 111, 363, d_decoration5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 627), 1280, 93, d_decoration2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1174, 43), 106, 363, d_decoration6));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(67, 394), 44, 233, d_decoration4));

            // Sits in the right doorway beneath the right wall, reusing the same door art as the
            // left block.
            roomList.Add(EntityFactory.getInstance().makeEnemyDoor(new Vector2(1174, 394), 173, d_decoration3));
            roomList.Add(EntityFactory.getInstance().makeBoss_Artemis(new Vector2(1035, 500)));

            // Spans y 407 to 626 at the right edge, so it is reachable only through the enemy
            // door. It sends the player to Level2B_14 at (159,776).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1249, 407), 32, 219, "Level2B_14", new Vector2(159, 776), true));

            base.LoadContent();
        }
    } //ENDCLASS
}
