/*
 * Builds a 1280 by 720 room with two decorated floors, a blocking volume on the right, an exit off
 * the left edge to "LevelT_1", and one enemy held in place by enemy stoppers. Textures come from
 * the TextureDictionary by short keys, and the class overrides no per-update method.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    public class LevelT_2 : World
    {
        //Begin declaration of textures
        public static string T_BG = "TL_BG";
        public static string T_TEX1 = "TL_Deco1";
        public static string T_TEX2 = "TL_Deco2";
        public static string T_TEX3 = "TL_Deco3";
        //End declaration of textures

        public LevelT_2(Game1 game, String wName)
            : base(game, wName)
        {
			Length = 1280;
			Height = 720;

            loadedVector = new Vector2(200, 200);
        }

        protected override void customLoadContent()
        {
            // This lower floor decoration backs a wall from x 32 to 32 + 720 = 752, which overlaps
            // the raised platform starting at x 720.
            Decoration deco = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(T_TEX3),
                new Vector2(32, 592),
                new Color(155,184,174),
                true);
            roomList.Add(deco);

            Decoration fg1 = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(T_TEX2),
                new Vector2(704, 554),
                new Color(113, 170, 95),
                true);
            roomList.Add(fg1);

            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(32, 608),
                720,
                112,
                deco));

            // Platform wall from x 720 to 720 + 512 = 1232, where the blocking volume begins.
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(720, 576),
                512,
                32,
                fg1));

            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(
                new Vector2(1232, 0),
                48,
                720)
            );

            // The exit sits off screen from x -64 to 0, with room key "LevelT_1" and the point
            // (1216, 352).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(
                new Vector2(-64, 400),
                64,
                256,
                "LevelT_1",
                new Vector2(1216, 352),
                true));


            // The enemy helper is added ahead of the stoppers and the enemy.
            Z_EnemyHelper helper = EntityFactory.getInstance().makeEnemyHelper();
            roomList.Add(helper);

            // Two stoppers at y 512 mark the platform near x 720 and 1200; the third is high up at
            // (720, 64).
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(720, 512)));
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1200, 512)));
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(720, 64)));

            // One yellow Filler enemy of normal type at (950, 192), between the two lower
            // stoppers.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Filler(new Vector2(950, 192), EnemyColour.Yellow, EnemyType.Normal));

            Texture2D tBG = game.TextureDictionary.getTexture(T_BG);
            // A single background layer with last argument 2.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), tBG, 2f));

            base.LoadContent();
        }
    }
}
