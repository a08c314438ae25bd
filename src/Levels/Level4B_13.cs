/*
 * Builds a boss room 1280 by 720 pixels in customLoadContent. It loads five room textures and
 * wraps them in decorations, each created before the walls or zones that take it as an argument.
 * It then adds the walls, an enemy door, a gravity zone with the Nemosyne boss bound to it, and an
 * exit to Level4B_14 at the right edge, before handing off to base.LoadContent. The White game
 * type also gets a spike decoration with a black restricted zone over it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    class Level4B_13 : World
    {
        public static string TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        public static string TEXTUREDOOR = "Sprites\\Bosses\\BDoor";

        Texture2D TEXTURE1;
        Texture2D TEXTURE2;
        Texture2D TEXTURE3;
        Texture2D TEXTURE4;
        Texture2D TEXTURE5;

        public Level4B_13(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S13_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S13_GroundB");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S13_GroundT");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S13_gThings");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S13_Spikes");

            Decoration d0 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d0);

            Decoration d1 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d1);

            // Created in every game type; only White adds it to roomList and passes it to the
            // restricted zone further down.
            Decoration d5 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0),
                Color.Gray, false);
            //Random Challenge
            if (game.GameType == GameType.White)
            {
                roomList.Add(d5);
            }

            //Decorations
            Decoration d15 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREDOOR), new Vector2(1174, 402),
                Color.Gray, false);
            roomList.Add(d15);


            Decoration d11 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREDOOR), new Vector2(35+32, 402),
                Color.Gray, false);
            roomList.Add(d11);

            Decoration d10 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d10);

            Decoration d101 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d101);


            //Random Challenge
            if (game.GameType == GameType.White)
            {
                // Spans x 112 to 1166 and y 60 to 102, just inside the side walls that end at x
                // 107 and begin at 1171.
                roomList.Add(EntityFactory.getInstance().makeRestrictedZone(new Vector2(112, 60), 1054, 42, EnemyColour.Black, d5));
            }

            //Level Geometry
            //Bottom Corners
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 632), 101, 94, d1));
            // 1173 + 107 = 1280, so this corner meets the room's right edge.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1173, 632), 107, 94, d1));
            //Bottom Middle
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0 + (32 * 3) + 6, 632), 32 * 33 + 13, 94, d101));


            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 58), 107, 380, d10));
            // The ceiling is 32 + 24 = 56 high, and the side walls begin just below it at y 58 and
            // 57.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 32 * 40, 32 + 24, d10));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1171, 56+1), 110, 382, d10));

            // Spans x 47 to 111 from y 394, under the left door decoration d11 drawn at x 35 + 32
            // = 67.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(47, 394), 64, 233, d11));

            // Uses the right door decoration d15 and its x of 1174, eight pixels above where d15
            // is drawn.
            EnemyDoor trotfrosting55 = EntityFactory.getInstance().makeEnemyDoor(
                new Vector2(1174, 394), 173, d15);
            roomList.Add(trotfrosting55);

            GravityZone hangTen = EntityFactory.getInstance().makeGravityZone(
                new Vector2(121, 70),
                1031,
                563, d101);
            roomList.Add(hangTen);
            // Takes the gravity zone as an argument, tying the boss to the area from (121, 70)
            // that is 1031 by 563.
            XBOX_Platforming_Test.Bosses.B_Nemosyne taminasHouse = EntityFactory.getInstance().makeBoss_Nemosyne(
                new Vector2(1035, 500),
                hangTen
                );
            roomList.Add(taminasHouse);


            ///////////////////////////////
            //Room Changer
            roomList.Add(
                EntityFactory.getInstance().makeRoomChanger(
                    new Vector2(1248, 440), 32, 184, "Level4B_14", new Vector2(84, 444), true)
            );

            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0),
                game.TextureDictionary.getTexture(TEXTUREBG), 2));

            // Runs after roomList and Backgrounds are filled, so the base method sees the finished
            // room.
            base.LoadContent();
        }
    }
}
