/*
 * Builds a 2240 by 1024 room. Its five textures are loaded with game.worldContent into instance
 * fields, while the scrolling background still comes from game.TextureDictionary through the
 * static TEXTUREBG path. The decorations are made first so that the walls and particle emitters
 * can take them as arguments. Two room changers, two red flyers and the background are added after
 * them, and then base.LoadContent runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level52_10 : World
    {
        public static string TEXTUREBG = @"Levels\Level 5-1\L5_BG";
        /// <summary>
        /// These texture fields stay null until customLoadContent assigns them, so nothing may read
        /// them earlier.
        /// </summary>
        Texture2D TEXTURE1;
        Texture2D TEXTURE2;
        Texture2D TEXTURE3;
        Texture2D TEXTURE4;
        Texture2D TEXTURE5;

        public Level52_10(Game1 game, string wName)
            : base(game, wName)
        {
            this.Length = 2240;
            this.Height = 1024;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>(@"Levels\Level 5-2\L5S10_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>(@"Levels\Level 5-2\L5S10_Building");
            TEXTURE3 = game.worldContent.Load<Texture2D>(@"Levels\Level 5-2\L5S10_RockL");
            TEXTURE4 = game.worldContent.Load<Texture2D>(@"Levels\Level 5-2\L5S10_RockR");
            TEXTURE5 = game.worldContent.Load<Texture2D>(@"Levels\Level 5-2\L5S10_Sign");

            Decoration World15_0 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(World15_0);
            Decoration World15_1 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(World15_1);
            // FG1 and FG3 get their own tints, unlike the (128, 128, 128) used for the other three
            // decorations.
            Decoration World15_FG1 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(42, 204, 46), false);
            this.roomList.Add(World15_FG1);
            Decoration World15_FG2 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(World15_FG2);
            Decoration World15_FG3 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(227, 153, 33), false);
            this.roomList.Add(World15_FG3);

            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 441), 358, 188 * 2, World15_1));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(727, 463), 130, 315, World15_FG3)); // top
            // 188 * 6.5f = 1222, so this wall covers x 1222 to 1498, which takes in the emitter at
            // x 1272 that shares World15_FG1.
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(188 * 6.5f, 473), 276, 211, World15_FG1)); // p2
            // 1855 + 385 = 2240, so this wall reaches the room's right edge, and the emitter at x
            // 1908 shares its decoration.
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1855, 477), 385, 183, World15_FG2)); // p1

            this.roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(1272, 740), 181, 71, new Vector2(0, 64), World15_FG1));
            this.roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(1908, 707), 333, 73, new Vector2(0, 64), World15_FG2)); 

            // Covers x 0 to 32 over the top 440 pixels, just above the wall that starts at y 441.
            this.roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 440, @"Level52_9", new Vector2(1830, 357), true));
            // At x 2208 and 32 wide it ends at the 2240 right edge, which mirrors the left
            // changer.
            this.roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(2208, 0), 32, 476, @"Level52_11", new Vector2(70, 178), true));

            this.roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(1094, 148), EnemyColour.Red, EnemyType.Normal));
            this.roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(1820, 131), EnemyColour.Red, EnemyType.Normal));

            this.Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));

            base.LoadContent();
        }
    }
}
