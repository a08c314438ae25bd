/*
 * Builds a 1280 by 720 room whose main feature is a save station boxed between two walls drawn
 * with the same decoration. The constructor also sets loadedVector, and customLoadContent adds
 * decorations, walls bound to them, side blocking volumes, the save station and backgrounds,
 * calling base.LoadContent last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level4B_14 : World
    {
        #region Declarations

        //level Textures 
        Texture2D TEXTURE1, TEXTURE2, TEXTURE3, TEXTURE4, TEXTURE5, TEXTURE6, TEXTURE7, TEXTURE8;

        public static string TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        public static string TEXTUREMG = "Levels\\Level 4-1\\L4_MG";

        #endregion

        #region Constructor/Init

        public Level4B_14(Game1 game, string wName): base(game,wName)
        {
            this.Length = 1280;
            this.Height = 720;

            // (1074,427) falls inside the save station's area, x 1029 to 1142 and y 363 to 576.
            this.loadedVector = new Vector2(1074, 427);
        }

        protected override void customLoadContent()
        {
            // These textures come from the "Level 4-B" folder, while the background paths above
            // use "Level 4-1".
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S14_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S14_BarrelL");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S14_BarrelR");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S14_Crate");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S14_GroundB");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S14_GroundT");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S14_Tele");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 4-B\\L4S14_Wood");

            //Make Decorations
            Decoration d = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128),false);
            this.roomList.Add(d);

            Decoration barrelL = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(96, 104, 175), false);
            this.roomList.Add(barrelL);

            Decoration barrelR = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(96, 104, 175), false);
            this.roomList.Add(barrelR);

            Decoration crate = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(186, 183, 69), false);
            this.roomList.Add(crate);

            Decoration groundB = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(groundB);

            Decoration groundT = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(groundT);

            Decoration wood = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(0, 0), new Color(182, 171, 72), false);
            this.roomList.Add(wood);

            // The only decoration in these rooms created with true as the last argument; both
            // walls around the save station are bound to it.
            Decoration tele = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), true);
            this.roomList.Add(tele);

            //Make Walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 596), 116, 114, groundB));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 107, 404, groundT));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(117, 626), 1163, 53, wood));
            // The lower wall starts at y 577, just under the station's bottom (363 + 213 = 576);
            // the upper one ends at 272 + 91 = 363, the station's top.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1019, 577), 132, 48, tele));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1003, 272), 167, 91, tele));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(546, 0), 504, 184, crate));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(431, 226), 108, 74, barrelR));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(261, 147), 72, 101, barrelL));

            //Make Blocking Volumes
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(1248, 0), 32, 623));
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 0), 32, 720));

            //Make Save Stations
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(1029, 363 ), 113, 213,false,"Level5I_1","L5: Pre-Mission",new Vector2(1222,1415)));

            //Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -450), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -450), game.TextureDictionary.getTexture(TEXTUREMG), 2));

            base.LoadContent();
        }

        #endregion

    }


}
