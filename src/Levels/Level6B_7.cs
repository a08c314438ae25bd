using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    /// <summary>
    /// First room of "L6: Virus", 1280 by 720, with the same art as Level6B_9. The player comes in
    /// from Level62_6 on the right and leaves on the left for Level6B_8.
    /// </summary>
    public class Level6B_7 : World
    {
        public static string TEXTUREBG = "Levels\\Level 6-1\\L6_BG";

        Texture2D TEXTURE1;//background
        Texture2D TEXTURE2;//conc
        Texture2D TEXTURE3;//ground

        public Level6B_7(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-B\\L6S7_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-B\\L6S7_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 6-B\\L6S7_Ground");

            // Clears any overlay left by the previous room.
            game.Overlay = null;

            Decoration bg = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg);
            Decoration ground = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(ground);
            Decoration conc = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(conc);

            // Ceiling, side walls and floor as in Level6B_9; the openings under the side walls run
            // from y 440 to 625.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1280, 36, conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 38), 107, 400, conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1170, 37), 110, 402, conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 626), 1280, 94, ground));

            // The edge strip on the right: players from Level62_6 land just left of it, at x 1220.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(1248, 440), 32, 185));

            // Left exit; the player lands in Level6B_8 in front of its closed right-hand door.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 440), 32, 185, "Level6B_8", new Vector2(1108, 475), true));

            base.LoadContent();
        }
    }
}
