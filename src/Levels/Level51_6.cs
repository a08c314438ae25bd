/*
 * Builds a tall room, 1280 by 1800 pixels, with an exit at the top left back to Level51_5 and one
 * at the lower right into Level52_7. customLoadContent loads seven textures and makes decorations
 * for two danger zones, concrete, crates and a barrel. It then adds two coloured restricted zones,
 * the walls that use those decorations and both room changers. The White game type also gets a red
 * walker between two enemy stoppers. Two backgrounds and base.LoadContent come last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    class Level51_6 : World
    {
        public static string TEXTUREBG = "Levels\\Level 5-1\\L5_BG";
        public static string TEXTUREBG2 = "Levels\\Level 5-1\\L5_BG2";

        Texture2D TEXTURE0;
        Texture2D TEXTURE1;
        Texture2D TEXTURE2;
        Texture2D TEXTURE3;
        Texture2D TEXTURE4;
        Texture2D dZoneT;
        Texture2D dZoneB;
        public Level51_6(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 1800;
        }

        protected override void customLoadContent()
        {
            TEXTURE0 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S6_Barrel");
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S6_ConcL");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S6_ConcR");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S6_CrateL");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S6_CrateR");
            dZoneT = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S6_dZoneT");
            dZoneB = game.worldContent.Load<Texture2D>("Levels\\Level 5-1\\L5S6_dZoneB");

            Decoration d1 = EntityFactory.getInstance().makeDecoration(dZoneT, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d1);
            Decoration d2 = EntityFactory.getInstance().makeDecoration(dZoneB, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d2);

            // The red zone spans x 181 to 1135 and y 389 to 600; the yellow one spans x 205 to 573
            // and y 811 to 1698, each with its own zone decoration.
            roomList.Add(EntityFactory.getInstance().makeRestrictedZone(new Vector2(181, 389), 954, 211, EnemyColour.Red, d1));
            roomList.Add(EntityFactory.getInstance().makeRestrictedZone(new Vector2(205, 811), 368, 887, EnemyColour.Yellow, d2));


            Decoration d5 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d5);
            Decoration d6 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d6);

            //Crates
            Decoration d3 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(205, 200, 51), false);
            roomList.Add(d3);
            Decoration d4 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(205, 200, 51), false);
            roomList.Add(d4);
            //barrel
            Decoration d0 = EntityFactory.getInstance().makeDecoration(TEXTURE0, new Vector2(0, 0), new Color(82, 95, 193), false);
            roomList.Add(d0);

            //Level Geometry

            ////////////////
            //Left Side
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 370), 202, 1430, d5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(203, 1661), 1077, 139, d5));

            ////////////
            //Right Side
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1115, 0), 165, 1315, d6));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(576, 1192), 536, 125, d6));

            // The crates sit side by side at y 604, from x 205 to 433 and from 438 to 666, just
            // below the red zone's bottom at 600; the barrel wall starts at 667.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(205, 604), 228, 218, d3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(438, 604), 228, 218, d4));
            //Crate Wall
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(667, 605), 100, 59, d0));

            ///////////////////////////////
            //Room Changer
            roomList.Add(
                EntityFactory.getInstance().makeRoomChanger(
                    new Vector2(0, 0), 32, 369, "Level51_5", new Vector2(1705, 733), true)
            );

            // Spans y 1316 to 1660 at the right edge, filling the gap between the right wall and
            // the floor at 1661; this overload takes a name string in the same form as the
            // LevelName values that the Level classes set.
            roomList.Add(
                EntityFactory.getInstance().makeRoomChanger(
                    new Vector2(1248, 1316), 32, 344, "L5: Checkpoint", "Level52_7", new Vector2(70, 465), true)
            );

            // Only White adds these. The walker starts at x 1145, between the stoppers at x 620
            // and 1222, which sit at y 1597, 64 pixels above the floor.
            if (game.GameType == GameType.White)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Walker(
                   new Vector2(1145, 1518), EnemyColour.Red,
                       EnemyType.Normal, null));
                roomList.Add(
                    EntityFactory.getInstance().makeEnemyStopper(new Vector2(620, 1597))
                    );
                roomList.Add(
                    EntityFactory.getInstance().makeEnemyStopper(new Vector2(1222, 1597))
                    );
            }

            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0),
                game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0),
                game.TextureDictionary.getTexture(TEXTUREBG2), 2));

            base.LoadContent();
        }
    }
}
