/*
 * Builds a 2240 by 1920 room: customLoadContent loads five room-specific textures from
 * worldContent and fetches the rest from game.TextureDictionary by the static path strings. It
 * adds decorations to roomList, then walls tied to those decorations, a powered beam, a blocking
 * volume, two room changers and enemies. Several placements branch on game.GameType, and
 * base.LoadContent runs only after every entity and background has been added.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level31_6 : World
    {
        #region Declarations

        //level Textures 
        Texture2D TEXTURE5, TEXTURE6, TEXTURE95,TEXTURE12,TEXTUREX;

        public static string TEXTUREBG = "Levels\\Level 3-1\\L3_BG";
        public static string TEXTUREPB = "Levels\\Level 3-1\\L3_BeamPower";
        public static string TEXTUREHBEL = "Levels\\Level 3-1\\L3_HBeamEmitterL";
        public static string TEXTUREHBER = "Levels\\Level 3-1\\L3_HBeamEmitterR";
        public static string TEXTUREVBE = "Levels\\Level 3-1\\L3_VBeamEmitter";
        public static string TEXTURE7 = "Levels\\Level 3-1\\L3S6_RocksLB";
        public static string TEXTURE8 = "Levels\\Level 3-1\\L3S6_RocksLT";
        public static string TEXTURE9 = "Levels\\Level 3-1\\L3S6_RocksM";
        public static string TEXTURE10 = "Levels\\Level 3-1\\L3S6_RocksB";
        public static string TEXTURE11 = "Levels\\Level 3-1\\L3S6_Shroom";

        #endregion

        #region Constructor/Init

        /// <summary>
        /// Length and Height set the room bounds; the right room changer and the right-hand walls
        /// are placed against the 2240 edge.
        /// </summary>
        public Level31_6(Game1 game, string wName): base(game,wName)
        {
            this.Length = 2240;
            this.Height = 1920;
        }

        protected override void customLoadContent()
        {
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S6_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S6_Moss");
            TEXTURE95 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S6_RocksR");
            TEXTURE12 = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S6_Water");
            TEXTUREX = game.worldContent.Load<Texture2D>("Levels\\Level 3-1\\L3S6_Beam");

            //Make Decorations
            Decoration d = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128),false);
            this.roomList.Add(d);
            Decoration rocksLB = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE7), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(rocksLB);
            Decoration rocksLT = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE8), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(rocksLT);
            Decoration rocksR = EntityFactory.getInstance().makeDecoration(TEXTURE95, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(rocksR);
            Decoration rocksB = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE10), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(rocksB);
            Decoration beam = EntityFactory.getInstance().makeDecoration(TEXTUREX, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(beam);
            // The only decoration placed off the origin; the wall for it starts at (1002,516), 50
            // pixels right and 19 down from this position.
            Decoration emitter = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREHBER), new Vector2(952,497), new Color(128, 128, 128), false);
            this.roomList.Add(emitter);
            Decoration rocksM = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE9), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(rocksM);

            // Declared outside the branch because both the holster wall and the powered beam need
            // this decoration whichever game type is chosen.
            Decoration c2;
            if (game.GameType == GameType.Normal)
            {
                c2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPB), new Vector2(279, 1670), new Color(128, 128, 128), false);
            }
            else
            {
                c2 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREPB), new Vector2(1675, 1358), new Color(128, 128, 128), false);
            }
            this.roomList.Add(c2);

            Decoration shroom = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE11), new Vector2(0, 0), new Color(187, 79, 78), false);
            this.roomList.Add(shroom);

            d = EntityFactory.getInstance().makeDecoration(TEXTURE12, new Vector2(0, 0), new Color(82, 95, 193), false);
            this.roomList.Add(d);

            Decoration c = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(42, 204, 46), false);
            this.roomList.Add(c);


            

            //Make Walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1002, 516), 67, 113, emitter));
            // Must match the c2 branch above: in Normal the 131 by 71 wall sits at (281,1672), 2
            // pixels inside the decoration at (279,1670), so it covers x 281 to 412 and y 1672 to
            // 1743; otherwise both share (1675,1358).
            if (game.GameType == GameType.Normal)
            {
                roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(281, 1672), 131, 71, c2));//power beam holster
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1675, 1358), 131, 71, c2));//power beam holster
            }
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(710, 487), 291, 54, c));//Ground on the way to the beam emitter
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(467, 1742), 180, 27, d));

            // 177 tall from y 1743 reaches the 1920 room bottom; the wall above it ends at 1425 +
            // 316 = 1741.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1743), 1231, 177, rocksLB));//Bottom
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1051, 1425), 180, 316, rocksLB));//Top of Bottom
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(923, 1661), 127, 81, shroom));
            // 1788 + 452 = 2240 and 2018 + 222 = 2240, so both right-hand walls end flush with the
            // room's right edge; the second starts at y 935, just under the first's bottom at 488
            // + 445 = 933.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1788, 488), 452, 445, rocksR));////Right
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2018, 935), 222, 186, rocksR));////Right
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(711, 541), 289, 118, rocksM));//Ground trailing into hallway

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 488), 454, 934, rocksLT));//left outside
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(454, 806), 181, 617, rocksLT));//Lower right hand corner of left side

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(635, 1123), 176, 299, rocksLT));//Inside bottom left section, blocking door entrance
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1528, 1434), 293, 186, rocksB));

            // Takes the holster decoration c2 and the beam decoration, so the beam is linked to
            // whichever c2 position the game type chose; it spans x 1070 to 1787, ending one pixel
            // short of the right rock wall at 1788.
            roomList.Add(EntityFactory.getInstance().makePoweredBeam(new Vector2(1070, 536), 717,75, c2,beam));

            // 32 wide at x 0, running from y 1424 to 1743, where the bottom wall begins.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 1424), 32, 319));//Bottom Right
            // Starts at y -500 so the 988-tall trigger covers the left edge from above the room
            // down to y 488, where the left rock wall begins.
            this.roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0,-500),32,988,"Level31_5",new Vector2(1454, 280), true));
            // x 2208 is 2240 minus the 32-pixel width; the extra "L3: Black" argument matches
            // Level32's LevelName and "Level32_7" its firstRoom.
            this.roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(2208, -500), 32, 988, "L3: Black", "Level32_7", new Vector2(137, 469), false));


            // Same spawn positions in both modes; only colours and the hopper's EnemyType change,
            // while the filler stays EnemyType.Normal.
            if (game.GameType == GameType.Normal)
            {
                this.roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(2032, 422), EnemyColour.Red, EnemyType.Normal, null));
                this.roomList.Add(EntityFactory.getInstance().makeEnemy_Filler(new Vector2(1498, 51), EnemyColour.Blue, EnemyType.Normal));
            }
            else
            {
                this.roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(2032, 422), EnemyColour.Black, EnemyType.Black, null));
                this.roomList.Add(EntityFactory.getInstance().makeEnemy_Filler(new Vector2(1498, 51), EnemyColour.Yellow, EnemyType.Normal));
            }

            //Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 960), game.TextureDictionary.getTexture(TEXTUREBG), 2));

            base.LoadContent();
        }

        #endregion

    }
}
