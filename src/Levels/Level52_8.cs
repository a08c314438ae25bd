/*
 * Builds a room of 1800 by 1900. customLoadContent loads six per-room textures from the Level 5-2
 * folder through game.worldContent and wraps each in a tinted decoration, then builds walls, a
 * particle emitter and a sloped floor against those decorations. Three room changers on the left
 * and right edges lead to other rooms. Two enemies are always placed and a third only for the
 * White game type, and base.LoadContent runs once everything is added.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    class Level52_8 : World
    {
        /// <summary>
        /// Background path from the Level 5-1 folder, resolved through game.TextureDictionary at
        /// the end of customLoadContent.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 5-1\\L5_BG";

        /// <summary>
        /// Per-room textures set in customLoadContent; TEXTURE5 is the dirt asset and TEXTURE6 the
        /// rock, and their decorations are created in the reverse order of those numbers.
        /// </summary>
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;

        public Level52_8(Game1 game, string wName) : base(game, wName)
        {
            Length = 1800;
            Height = 1900;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S8_ConcB");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S8_ConcT");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S8_CrateL");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S8_CrateR");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S8_Dirt");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S8_Rock");

            //Backgrounds
            Decoration concreteBottom = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(concreteBottom);

            Decoration concreteTop = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(concreteTop);

            Decoration crateL = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(170, 92, 92), false);
            roomList.Add(crateL);

            Decoration crateR = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(186, 183, 69), false);
            roomList.Add(crateR);

            Decoration rock = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(227, 153, 33), false);
            roomList.Add(rock);

            Decoration dirt = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(177, 136, 81), false);
            roomList.Add(dirt);

            // Walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1051), 319, 192, dirt));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(677, 824), 113, 114, dirt));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(792, 824), 416, 323, rock));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1174, 204), 626, 322, concreteTop));
            // Ends at y 1278 (528 plus 750); the right-edge changer to Level52_9 starts at 1279
            // and reaches 1619, filling the gap down to the concreteBottom wall at 1620.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1496, 528), 384, 750, concreteTop));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1511, 1620), 289, 316, concreteBottom));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1359, 1620), 150, 228, crateR));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(872, 1620), 485, 228, crateL));

            //Particle Emitters
            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(15, 1217), 881, 86, new Vector2(0, 64), dirt));

            // Sloped Floors
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(308, 825), 372, 231, true, dirt));

            // Room Changers
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 1050, "Level52_7", new Vector2(1444, 500), true));
            // Each right-side changer starts at x 1768 and is 32 wide, ending at the 1800 Length.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1768, 1279), 32, 340, "Level52_9", new Vector2(70, 350), true));
            // Starts at y -500, above the top of the map, and with 692 it ends at y 192, just
            // above the concreteTop wall at y 204.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1768, -500), 32, 692, "Level5_S", new Vector2(64, 518), true));

            // Enemies:
            roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(912, 1553), EnemyColour.Blue, EnemyType.Normal, null));
            // The Hopper and Jumper are added in every game type; all three enemies pass null as
            // the last argument.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Jumper(new Vector2(743, 704), EnemyColour.Yellow, EnemyType.Normal, null));
            if (game.GameType == GameType.White)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Thwomp(new Vector2(1375, 528), EnemyColour.Yellow, EnemyType.Normal, null));
            }

            // Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));

            // Runs last, after the background image, so the base class sees the complete lists.
            base.LoadContent();
        }
    }
}
