/*
 * Builds a room with two exploding walls and two black cannons, and adds a timed rule in
 * doExtraStuff. Every 500 ms of game time the rule checks the active counts in EntityFactory. When
 * exactly one ExplodingWall and no E_Magnet are active, it spawns a dynamic Magnet at (378, 370)
 * together with an explosion effect. magnetTimer is the only state shared between frames.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    public class Level62_5 : World
    {
        public static String TEXTUREBG = "Levels\\Level 6-1\\L6_BG";

        private Texture2D TEXTURE1, TEXTURE2, TEXTURE3, TEXTURE4, TEXTURE5, MAGNET;

        /// <summary>
        /// Countdown in milliseconds until the next spawn check; doExtraStuff resets it to 500.
        /// </summary>
        private float magnetTimer = 500;

        public Level62_5(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 2000;
            Height = 840;
        }

        protected override void customLoadContent()
        {
            // Loaded through levelContent, unlike the room art, which comes from worldContent.
            MAGNET = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_magnet");
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S5_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S5_breakWallL");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S5_breakWallR");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S5_Conc");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S5_Ground");
            // Clears any overlay left on the game when this room loads.
            game.Overlay = null;
            Decoration BG = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(BG);
            Decoration Conc = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Conc);
            Decoration Ground = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Ground);
            Decoration breakWallL = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(breakWallL);
            Decoration breakWallR = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(breakWallR);
            // The ceiling is split into six walls of different depths that together span x 0-1999;
            // the two deepest, at x 518 and x 1297, reach y 418 and y 420.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 516, 328, Conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(518, 0), 233, 419, Conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(753, 0), 542, 105, Conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1297, 0), 128, 421, Conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1427, 0), 414, 250, Conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1843, 0), 157, 376, Conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 671), 2000, 169, Ground));
            // Each breakable wall is 82 wide and runs from y 423 to y 667, closing the gap between
            // a deep ceiling section and the floor at y 671.
            roomList.Add(EntityFactory.getInstance().makeExplodingWall(new Vector2(541, 423), 82, 245, breakWallL));
            roomList.Add(EntityFactory.getInstance().makeExplodingWall(new Vector2(1318, 423), 82, 245, breakWallR));
            // The right exit leads to Level62_4 and the left exit to Level62_6; each sits between
            // the ceiling above it and the floor.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1968, 377), 32, 293, "Level62_4", new Vector2(60, 437), true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 329), 32, 341, "Level62_6", new Vector2(1920, 464), true));
            roomList.Add(EntityFactory.getInstance().makeEnemy_CannonR(new Vector2(1432, 251), EnemyColour.Black, EnemyType.Black));
            roomList.Add(EntityFactory.getInstance().makeEnemy_CannonR(new Vector2(757, 104), EnemyColour.Black, EnemyType.Black));
            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            // Only the Milliseconds part (0-999) of the elapsed time is subtracted. For example,
            // at 16 ms per frame, 500 drops below zero after 32 frames, at -12.
            magnetTimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (magnetTimer < 0)
            {
                // The spawn needs exactly one active exploding wall; with two or none, or with a
                // Magnet still alive, nothing is spawned.
                if (EntityFactory.getInstance().HowManyActive<ExplodingWall>() == 1 && EntityFactory.getInstance().HowManyActive<E_Magnet>() == 0)
                {
                    // The spawn point is left of the left breakable wall at x 541, and the
                    // explosion effect is attached to the new Magnet.
                    E_Magnet mag = EntityFactory.getInstance().makeEnemy_MagnetDynamic(new Vector2(378, 370));
                    EntityFactory.getInstance().makeFX_explosion(mag);
                }
                // Reset to a flat 500, so any overshoot below zero is dropped instead of carried
                // into the next interval.
                magnetTimer = 500;
            }
        }
    }
}
