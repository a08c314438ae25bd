/*
 * Builds one room of a 1280 by 848 world. The constructor fixes its size, then customLoadContent
 * loads four room textures and wraps each in a Decoration. It then adds walls, a pass-through
 * platform, a dance-party entity and one exit, all placed on that grid, and calls base.LoadContent
 * last. Each wall and the platform is handed one of the decorations built just before them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test.Levels
{
    public class Level2_S : World
    {
        private Texture2D TEXTURE1;         //background
        private Texture2D TEXTURE2;         //Concrete L
        private Texture2D TEXTURE3;         //Concrete R
        private Texture2D TEXTURE4;         //Lights

        /// <summary>
        /// Path used as a key into game.TextureDictionary for the background layer below; it names
        /// L2_BG, a different asset from the L2S_BG room texture loaded into TEXTURE1.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 2-1\\L2_BG";

        public Level2_S(Game1 game, string wName)
            : base(game, wName)
        {
            // The placements below are sized to these bounds. For example, the floor wall starts
            // at (103, 729) and spans 1177 by 119, so it ends at x 1280 and y 848.
            Length = 1280;
            Height = 848;
        }

        protected override void customLoadContent()
        {

            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S_ConcL");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S_ConcR");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S_Lights");

            Decoration dBG = EntityFactory.getInstance().makeDecoration(TEXTURE1,
                                                                        new Vector2(0, 0),
                                                                        new Color(128, 128, 128),
                                                                        false);
            roomList.Add(dBG);

            Decoration dCL = EntityFactory.getInstance().makeDecoration(TEXTURE2,
                                                                        new Vector2(0, 0),
                                                                        new Color(128, 128, 128),
                                                                        false);
            roomList.Add(dCL);
            Decoration dCR = EntityFactory.getInstance().makeDecoration(TEXTURE3,
                                                                        new Vector2(0, 0),
                                                                        new Color(128, 128, 128),
                                                                        false);
            roomList.Add(dCR);

            Decoration dL = EntityFactory.getInstance().makeDecoration(TEXTURE4,
                                                                        new Vector2(0, 0),
                                                                        new Color(128, 128, 128),
                                                                        false);
            roomList.Add(dL);

            //Make Zones
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 506, 129, dCL));
            // The left wall runs from y 132 down 716 to y 848. Together with the top strip ending
            // at x 506 and the right strips ending at x 1280 (761 + 519 and 1096 + 184), it
            // encloses the room.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 132), 102, 716, dCL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(103, 729), 1177, 119, dCL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(761, 0), 519, 131, dCR));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1096, 133), 184, 399, dCR));
            roomList.Add(EntityFactory.getInstance().makeDanceParty(new Vector2(132, 502), 2));
            // The pass-through platform is given the lights decoration dL, while the solid walls
            // are given dCL or dCR.
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(205, 346), 215, 41, dL));

            // At x 1248 with width 32 it fills the last 32 pixels before x 1280; its 195 height
            // spans y 533 to 728, just above the floor wall at 729. This overload takes an extra
            // string before the target room name.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 533), 32, 195, "L2: Checkpoint", "Level22_7", new Vector2(68, 755), true));


            // Placed 256 pixels above the room top; the texture comes from TextureDictionary by
            // path rather than from worldContent.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -256), game.TextureDictionary.getTexture(Level2_S.TEXTUREBG), 2));

            // Called only after roomList and Backgrounds are filled.
            base.LoadContent();
        }
    }
}
