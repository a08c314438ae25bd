/*
 * Builds one room of a level, 1800 wide by 1700 tall, when its content is loaded.
 * customLoadContent loads seven textures, wraps each in a tinted decoration and then places
 * collision walls, a gravity zone with a particle emitter, enemies and two room exits into
 * roomList. Each wall is passed the decoration it belongs to. The enemy set depends on
 * game.GameType. Backgrounds come from game.TextureDictionary under the two static keys rather
 * than from worldContent. base.LoadContent runs last, once everything is added.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace XBOX_Platforming_Test.Levels
{
    class Level42_11 : World
    {
        /// <summary>
        /// Keys for the two parallax layers, looked up in game.TextureDictionary near the end of
        /// customLoadContent.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        public static string TEXTUREMG = "Levels\\Level 4-1\\L4_MG";

        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;
        private Texture2D TEXTURE7;

        public Level42_11(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1800;
            Height = 1700;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S11_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S11_BarrelL");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S11_BarrelR");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S11_Crate");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S11_GroundL");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S11_GroundR");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S11_GThing");

            //Create the decorations
            Decoration BG = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(BG);
            Decoration ground = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(ground);
            Decoration barrelR = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(96, 104, 175), false);
            roomList.Add(barrelR);
            Decoration barrelL = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(170, 92, 92), false);
            roomList.Add(barrelL);
            Decoration crate = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(186, 183, 69), false);
            roomList.Add(crate);
            Decoration wall = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(wall);

            Decoration gThing = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(238, 95, 27), true);
            roomList.Add(gThing);

            //Create the walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 32 + 1001 + 32 + 1 + 18), 1022, 100, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 177, 0 + 813 + 373), 88, 456, ground));
            // Bottom floor at x 266 (177+89), y 1553, running right from the 88-wide block placed
            // just before it.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 89 + 177, 0 + 932 + 621), 1534, 89, ground));

            // This block (x 1331..1475) and the next (x 573..1329) both have their top at y 452,
            // forming one upper ledge from 573 to 1475.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 1144 + 187, 0 + 420 + 32), 144, 1099, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 49 + 524, 0 + 452), 756, 103, ground));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 1145 + 332, 0 + 649 + 32), 57, 62, ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 1145 + 332, 0 + 1238 + 32), 57, 62, ground));

            // Wall tied to the gThing decoration at x 314..584, y 1506; the gravity zone below
            // ends at y 1504, two pixels above it.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 265 + 49, 0 + 1506), 270, 46, gThing));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 1031 + 131, 0 + 1463 + 32), 103, 55, barrelL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 1067 + 200, 0 + 1174 + 159 + 29), 59, 188, barrelR));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 93 + 272, 0 + 0 + 856 + 1), 483, 225, crate));

            // Right boundary wall, x 1742..1800 (the room's Length) from y 0 down to 1337, where
            // the right-hand room changer begins.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 1677 + 65, 0 + 0), 58, 1337, wall));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + 1625 + 58, 0 + 980), 57, 62, wall));

            //Create the gravity anomaly
            GravityZone gravZone = EntityFactory.getInstance().makeGravityZone(new Vector2(0 + 224 + 16 + 48 + 30, 131 + 133), 270, 1240, gThing);
            roomList.Add(gravZone);

            // The emitter is given the gravity zone, along with a zero position and a zero vector.
            roomList.Add(EntityFactory.getInstance().makeFX_l4ParticleEmitter(game, Vector2.Zero, 64, 64, Vector2.Zero, gravZone));


            // Hopper starts at x 318, the zone's left edge, at y 1438, inside the zone's vertical
            // span.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(0 + 224 + 16 + 48 + 30, 1438), EnemyColour.Blue, EnemyType.Normal, null));


            // Stoppers at y 547 and 1349 share x 1593, with the patroller starting between them at
            // (1589, 980).
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1593, 547)));
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1593, 1349)));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(1589, 936 + 42 + 2), EnemyColour.Black, false));

            // In Normal games, stoppers 64 above the ledge top (452 - 64 = 388) at x 580 and 1424
            // bracket a walker starting at x 980. In other modes, a melee enemy starts at x 1100
            // and no extra stoppers are added.
            if (game.GameType == GameType.Normal)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(0 + 571 + 9, 0 + 452 - 64)));
                roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(0 + 571 + 852 + 1, 0 + 452 - 64)));

                roomList.Add(EntityFactory.getInstance().makeEnemy_Walker(new Vector2(0 + 571 + 177 + 232, 311), EnemyColour.Red, EnemyType.Normal, null));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Melee(new Vector2(0 + 571 + 177 + 352, 311), EnemyColour.Red, EnemyType.Normal, null));
            }

            // Left exit: a 32-wide strip from y 0 to 1083 leading to Level42_10, with the point
            // (1720, 760) passed along.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 32 + 1000 + 32 + 19, "Level42_10", new Vector2(32 + 1656 + 32, 1280 + 32 - 552), true));

            // Right exit at x 1768..1800, y 1337..1552 (168+17+30 = 215 tall). This overload also
            // takes the "L4: Nemosyne" string before the target room Level4B_12 and the point (58,
            // 422).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0 + 1768, 0 + 1337), 32, 168 + 17 + 30, "L4: Nemosyne", "Level4B_12", new Vector2(0 + 58, 360 + 31 + 31), true));

            // Both layers use a -128 vertical offset and differ only in texture and the last
            // argument (3 versus 2).
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -128), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -128), game.TextureDictionary.getTexture(TEXTUREMG), 2));

            //Run engine preperations
            base.LoadContent();
        }
    }
}
