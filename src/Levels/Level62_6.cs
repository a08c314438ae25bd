/*
 * Builds a 2000 by 1536 room with three coloured restricted zones hanging under the ceiling, a
 * particle emitter, and exits at the top right back to Level62_5 and at the left into Level6B_7.
 * customLoadContent loads ten textures, clears game.Overlay and adds the emitter, decorations,
 * walls, zones, pass-through ledges and room changers to roomList. It then calls base.LoadContent.
 * Each wall, zone and ledge takes a decoration made earlier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    public class Level62_6 : World
    {
        public static string TEXTUREBG = "Levels\\Level 6-1\\L6_BG";

        Texture2D TEXTURE1;
        Texture2D TEXTURE2;
        Texture2D TEXTURE3;
        Texture2D TEXTURE4;
        Texture2D TEXTURE5;
        Texture2D TEXTURE6;
        Texture2D TEXTURE7;
        Texture2D TEXTURE8;
        Texture2D TEXTURE9;
        Texture2D TEXTURE10;

        public Level62_6(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 2000;
            Height = 1536;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_dZoneL");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_dZoneM");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_dZoneR");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_Ground");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_PlatformB");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_PlatformL");
            TEXTURE9 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_PlatformM");
            TEXTURE10 = game.worldContent.Load<Texture2D>("Levels\\Level 6-2\\L6S6_PlatformR");

            game.Overlay = null;

            ///////////////////////////////
            //FX
            roomList.Add(EntityFactory.getInstance().makeFX_l6ParticleEmitter(game, new Vector2(198, 974), 128-20, 256-10, new Vector2(1200, 0)));
            
            ///////////////////////////////
            //Decorations
            Decoration d0 = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d0);

            Decoration d1 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d1);

            //d4
            Decoration d4 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d4);
            //d5
            Decoration d5 = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d5);
            //d6
            Decoration d6 = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d6);
            //d7
            Decoration d7 = EntityFactory.getInstance().makeDecoration(TEXTURE10, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d7);
            //d8
            Decoration d8 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), Color.Gray, false); //Left
            roomList.Add(d8);
            //d9
            Decoration d9 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), Color.Gray, false); //middle
            roomList.Add(d9);
            //d10
            Decoration d10 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), Color.Gray, false); //right
            roomList.Add(d10);

            Decoration d12 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), Color.Gray, false);
            roomList.Add(d12);



            ///////////////////////////////
            //Geometry
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 2000, 132, d12));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 133), 48, 289, d12));

            ////////////
            //Left Side
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 612), 344, 924, d1));
            // The floor spans x 349 to 1684, between the left block ending at 344 and the right
            // block starting at 1686, and runs from y 1368 down to the room's Height of 1536.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(349, 1368), 1335, 168, d1));

            ////////////
            //Right Side
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1686, 613), 314, 923, d1));


            ///////////////////////////////
            //Restricted Zones
            RestrictedZone rz1 = EntityFactory.getInstance().makeRestrictedZone( //Blue
                new Vector2(32*3+26, 135), 221, 474, EnemyColour.Blue, d8);
            roomList.Add(rz1);
            // Like the blue zone, this one and the red one are 221 wide and run from y 135 to 609;
            // the blue zone starts at x 32 * 3 + 26 = 122.
            RestrictedZone rz2 = EntityFactory.getInstance().makeRestrictedZone( //Yellow
                new Vector2(655, 135), 221, 474, EnemyColour.Yellow, d9);
            roomList.Add(rz2);
            RestrictedZone rz3 = EntityFactory.getInstance().makeRestrictedZone( //Red
                new Vector2(1142, 135), 221, 474, EnemyColour.Red, d10);
            roomList.Add(rz3);

            ///////////////////////////////
            //Passthrus
            roomList.Add(EntityFactory.getInstance().makePassThruWall(
                new Vector2(655, 611), 221, 32 + 9, d5));
            // Each ledge is 32 + 9 = 41 high. The ledges at x 655 and 1142 start at y 611, just
            // under the yellow and red zones that end at 609. The two at x 1468 reach 1468 + 217 =
            // 1685, one pixel short of the right block.
            roomList.Add(EntityFactory.getInstance().makePassThruWall(
                new Vector2(1142, 611), 221, 32 + 9, d7));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(
                new Vector2(1468, 804), 217, 32 + 9, d6));
            roomList.Add(EntityFactory.getInstance().makePassThruWall(
                new Vector2(1468, 1095), 217, 32 + 9, d4));

            ///////////////////////////////
            //Room Changer
            roomList.Add(
                EntityFactory.getInstance().makeRoomChanger(
                    new Vector2(2000-32, 133), 32, 479, "Level62_5", new Vector2(60, 520), true)
            );

            // Covers y 426 to 611 on the left edge, below the upper-left wall and above the left
            // block at 612. The other exit, at x 2000 - 32 = 1968, spans y 133 to 612, from under
            // the ceiling down to the right block at 613.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 426), 32, 185,
                "L6: Virus", "Level6B_7", new Vector2(1248-28, 473), true));

            base.LoadContent();
        }
    }
}
