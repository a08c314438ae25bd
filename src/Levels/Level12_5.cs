/*
 * Builds a single room 1536 wide and 1280 high. customLoadContent loads its textures, creates
 * decorations, and then adds walls and platforms that each take one of those decorations as their
 * last argument. It then adds two exits, the enemy stoppers and the enemies chosen by
 * game.GameType, plus two background layers, and hands over to base.LoadContent. Every entity
 * comes from the EntityFactory singleton and is appended to the inherited roomList.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    class Level12_5 : World
    {
        #region Texture Strings
        /// <summary>
        /// Textures for the decorations built in customLoadContent; each starts null and is
        /// assigned there before any decoration uses it.
        /// </summary>
        private Texture2D TEXTURE2 = null;
        private Texture2D TEXTURE0 = null;

        private Texture2D TEXTURE3 = null;
        private Texture2D TEXTURE4 = null;
        private Texture2D TEXTURE5 = null;
        private Texture2D TEXTURE6 = null;
        private Texture2D TEXTURE7 = null;
        private Texture2D TEXTURE8 = null;

        private Texture2D TEXTURE10 = null;
        private Texture2D TEXTURE11 = null;
        private Texture2D TEXTURE12 = null;
        private Texture2D TEXTURE13 = null;
        private Texture2D TEXTURE14 = null;
        #endregion

        public Level12_5(Game1 game, string wName)
            : base(game, wName)
        {
            // Room size, in the same units as entity positions; the outer walls end exactly at
            // these edges, e.g. 822 + 714 = 1536 and 1112 + 168 = 1280.
            Length = 1536;
            Height = 1280;
        }

        protected override void customLoadContent()
        {
            // These two are loaded through levelContent, while the rest come from worldContent.
            // Level12.preloadTextures preloads each asset into the same manager, so these Load
            // calls can return the cached copy.
            TEXTURE7 = game.levelContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_BrickR");
            TEXTURE5 = game.levelContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_BG");
            
            TEXTURE0 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1_BG2");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 1-1\\L1_BG");

            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_AwningL");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_AwningR");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_BrickL");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_Dirt");
            TEXTURE10 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_RoadL");
            TEXTURE11 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_RoadR");
            TEXTURE12 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_SignL");
            TEXTURE13 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_SignR");
            TEXTURE14 = game.worldContent.Load<Texture2D>("Levels\\Level 1-2\\L1S11_Van");

            //Background and Foreground Decorations
            Decoration dec4 = EntityFactory.getInstance().makeDecoration(
                TEXTURE5,
                new Vector2(0, 0),
                new Color(128, 128, 128), false);
            // Decorations are kept in locals because the walls and platforms below each take one
            // of them as their last argument.
            roomList.Add(dec4);

            Decoration dec52 = EntityFactory.getInstance().makeDecoration(
                TEXTURE10,
                new Vector2(0, 1000),
                new Color(128, 128, 128), false);
            roomList.Add(dec52);

            Decoration dec53 = EntityFactory.getInstance().makeDecoration(
                TEXTURE11,
                new Vector2(800, 1000),
                new Color(128, 128, 128), false);
            roomList.Add(dec53);

            Decoration dec5t = EntityFactory.getInstance().makeDecoration(
                TEXTURE6,
                new Vector2(0, 0),
                new Color(128, 128, 128), false);
            roomList.Add(dec5t);

            Decoration dec5r = EntityFactory.getInstance().makeDecoration(
                TEXTURE7,
                new Vector2(1300, 0),
                new Color(128, 128, 128), false);
            roomList.Add(dec5r);

            Decoration dec57 = EntityFactory.getInstance().makeDecoration(
                TEXTURE8,
                new Vector2(400, 1200),
                new Color(177, 136, 81), false);
            roomList.Add(dec57);

            Decoration dec52t = EntityFactory.getInstance().makeDecoration(
                TEXTURE12,
                new Vector2(200, 600),
                new Color(187, 79, 78), false);
            roomList.Add(dec52t);

            Decoration dec533 = EntityFactory.getInstance().makeDecoration(
                TEXTURE13,
                new Vector2(700, 800),
                new Color(113, 170, 95), false);
            roomList.Add(dec533);

            Decoration dec544r = EntityFactory.getInstance().makeDecoration(
                TEXTURE14,
                new Vector2(900, 900),
                new Color(82, 95, 193), false);
            roomList.Add(dec544r);

            Decoration dec55 = EntityFactory.getInstance().makeDecoration(
                TEXTURE3,
                new Vector2(500, 500),
                new Color(187, 79, 78), false);
            roomList.Add(dec55);

            Decoration dec56 = EntityFactory.getInstance().makeDecoration(
                TEXTURE4,
                new Vector2(900, 400),
                new Color(187, 79, 78), false);
            roomList.Add(dec56);

            //Walls
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(0, 0),
                296, 322, dec5t));
            // The left side is solid from y 0 to 322 and then from 323 to 877 (323 + 554); the gap
            // from 877 down to the floor at 1111 is covered by the room changer to Level12_4.
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(41, 323),
                90, 554, dec5t));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(0, 1111),
                435, 169, dec52));
            // This strip starts at y 1232 and is 48 high, so the ground between x 438 and 819 sits
            // lower than the floor segments on either side, which start at 1111 and 1112.
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(438, 1232),
                381, 48, dec57));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(822, 1112),
                714, 168, dec53));
            // The two right wall pieces leave an opening from y 206 to 441; the exit at (1504,
            // 207), 232 high, fills it down to 439.
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(1340, 441),
                196, 670, dec5r));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(1340, 0),
                196, 206, dec5r));
            // Both van walls use dec544r; the sloped floor at (1171, 970), 88 by 69, runs from the
            // top of the first block (x 947 to 1174, y 970) down to y 1039, beside the second
            // block whose top is at 1036.
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(947, 970),
                227, 130, dec544r));
            roomList.Add(EntityFactory.getInstance().makeWall(
                new Vector2(1248, 1036),
                90, 66, dec544r));

            // Pass-through platforms sit on the sign and awning decorations, with boxes offset
            // from where those are drawn, e.g. the sign drawn at (200, 600) has its platform at
            // (240, 680).
            roomList.Add(EntityFactory.getInstance().makePassThruWall(
                new Vector2(240, 680),
                315, 127, dec52t));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(
                new Vector2(725, 812),
                112, 111, dec533));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(
                new Vector2(551, 537),
                270, 25, dec55));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(
                new Vector2(981, 451),
                270, 25, dec56));

            roomList.Add(
                EntityFactory.getInstance().makeSlopedFloor(
                new Vector2(1171, 970),
                88, 69, false, dec544r));

            //Room changers
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 877), 32, 234, "Level12_4", new Vector2(1179, 218), true));
            // This overload also takes a level name in the same form as Level12's LevelName, so
            // this exit leads to room Level1B_12 of another level, while the left exit changes
            // room only.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1504, 207), 32, 232, "L1: Apollo", "Level1B_12", new Vector2(213, 417), true));

            // These two stoppers are added in every game type, at x 419 and 806, next to the steps
            // at x 435 and 822 around the lowered strip.
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(806, 1169)));
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(419, 1169)));

            // Normal and White get different enemy sets; any other GameType value gets no enemies
            // and only the two stoppers above.
            if (game.GameType == GameType.Normal)
            {
                // These stoppers at y 682 sit on either side of the Patroller spawned at x 984,
                // one at 660 and one at 1133.
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1133, 682)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(660, 682)));

                roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(984, 681), 
                    EnemyColour.Red, true));

                roomList.Add(EntityFactory.getInstance().makeEnemy_Walker(new Vector2(722, 1091), EnemyColour.Yellow, EnemyType.Normal, null));

                roomList.Add(EntityFactory.getInstance().makeEnemy_Filler(new Vector2(723, 256), EnemyColour.Red, EnemyType.Normal));
            }
            else if (game.GameType == GameType.White)
            {
                // The helper is added to the room itself and also passed to the shielded Walker;
                // in Normal the Walker gets null instead.
                Z_EnemyHelper thisHelp = EntityFactory.getInstance().makeEnemyHelper();
                roomList.Add(thisHelp);

                roomList.Add(EntityFactory.getInstance().makeEnemy_Walker(new Vector2(722, 1091), EnemyColour.Yellow, EnemyType.Sheild, thisHelp));

                // White puts Flyers at the same two spawn points that Normal gives the Patroller
                // and the Filler.
                roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(984, 681), EnemyColour.Red, EnemyType.Normal));
                roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(723, 256), EnemyColour.Blue, EnemyType.Normal));

            }

            // Both layers share the same offset and differ only in texture and the trailing
            // number.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -256), TEXTURE2, 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -256), TEXTURE0, 2));
            
            // base.LoadContent runs last, once roomList and Backgrounds are fully populated.
            base.LoadContent();
        }
    }
}
