/*
 * Builds a room made of a ground layer and five crate layers, each a full-room image at the
 * origin. Walls tied to those decorations provide the collision, and they line up along a shared
 * floor height. A mode-dependent enemy and two room changers, to Level41_2 and Level41_4, are
 * added. Two background images are then added, both offset upward, before base.LoadContent is
 * called.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test.Enemies;
#endregion

namespace XBOX_Platforming_Test.Levels
{
    class Level41_3 : World
    {
        public static string TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        public static string TEXTUREMG = "Levels\\Level 4-1\\L4_MG";

        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;

        public Level41_3(Game1 game, string wName)
            : base(game, wName)
        {
            // The room is 1536 wide and 848 high.
            Length = 4 * 384;
            Height = 848;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S3_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S3_Crate1");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S3_Crate2");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S3_Crate3");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S3_Crate4");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S3_Crate5");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S3_Ground");

            // Every decoration here is placed at (0, 0) with only its tint varying. The image
            // content sets where each piece appears, and the walls below match it.
            Decoration bg = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg);

            Decoration ground = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(ground);

            Decoration crate3 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(186, 183, 69), false);
            roomList.Add(crate3);

            Decoration crate1 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(170, 92, 92), false);
            roomList.Add(crate1);

            Decoration crate2 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(170, 92, 92), false);
            roomList.Add(crate2);

            Decoration crate4 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(96, 104, 175), false);
            roomList.Add(crate4);

            Decoration crate5 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(186, 183, 69), false);
            roomList.Add(crate5);

            // This wall spans y 319 to 545 at the left edge. The left room changer covers y 0 to
            // 318, directly above it.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 319), 180, 226, crate1));
            // The floor walls sit at y 548.032 (8.563 * 64) and are 65 high. In order, they span x
            // 171 to 427, 431.3 to 916.3, 920.06 to 1141.06, and 1141.76 to 1536, the room's right
            // edge.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(171, 8.563f * 64), 4 * 64, 65, crate3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(6.739f * 64, 8.563f * 64), 485, 65, crate2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(14.376f * 64, 8.563f * 64), 3.453f * 64, 65, crate4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(17.84f * 64, 8.563f * 64), 6.16f * 64, 65, crate5));

            // The same spawn point is used in both cases. Normal mode places a black hopper, and
            // every other mode places a yellow melee enemy.
            if (game.GameType == GameType.Normal)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1206, 481), EnemyColour.Black, EnemyType.Black));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Melee(new Vector2(1206, 481), EnemyColour.Yellow, EnemyType.Normal));
            }
            // The right strip at x 1504 is 547 high, ending just above the floor walls at y
            // 548.03.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 318, "Level41_2", new Vector2(1454, 247), true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1504, 0), 32, 547, "Level41_4", new Vector2(56, 184), true));

            // Both background images are shifted up by 368 and differ in texture and final
            // argument.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -368), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -368), game.TextureDictionary.getTexture(TEXTUREMG), 2));

            base.LoadContent();
        }
    }
}
