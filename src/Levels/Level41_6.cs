/*
 * Builds an 1800 by 900 room whose floor rises in three steps from left to right.
 * customLoadContent loads six worldContent textures, adds decorations, then walls bound to them,
 * one jumper enemy chosen by game.GameType, two room changers and two backgrounds, and calls
 * base.LoadContent last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level41_6 : World
    {
        #region Declarations

        //level Textures 
        Texture2D TEXTURE1, TEXTURE2, TEXTURE3, TEXTURE4, TEXTURE5, TEXTURE6;

        /// <summary>
        /// Shared level-wide background and midground paths, fetched through game.TextureDictionary
        /// rather than loaded here.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        public static string TEXTUREMG = "Levels\\Level 4-1\\L4_MG";

        #endregion

        #region Constructor/Init

        public Level41_6(Game1 game, string wName): base(game,wName)
        {
            this.Length = 1800;
            this.Height = 900;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S6_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S6_CrateL");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S6_CrateM");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S6_CrateR");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S6_GroundL");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S6_GroundR");

            //Make Decorations
            Decoration d = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128),false);
            this.roomList.Add(d);

            Decoration groundL = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(groundL);

            Decoration groundR = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(groundR);

            // The three crate decorations receive distinct tint colours; the ground and backdrop
            // use the neutral grey (128,128,128).
            Decoration crateL = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(186, 183, 69), false);
            this.roomList.Add(crateL);

            Decoration crateM = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(170, 92, 92), false);
            this.roomList.Add(crateM);

            Decoration crateR = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(96, 104, 175), false);
            this.roomList.Add(crateR);

            //Make Walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 686), 164, 59, groundL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(166, 686), 485, 59, crateL));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(654, 566), 485, 131, crateM));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1142, 450), 485,131, crateR));
            // 1628 + 172 = 1800, so the last ground piece ends at the room's right edge.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1628, 450), 172, 131, groundR));

            
            //Make Enemies
            if (game.GameType == GameType.Normal)
            {
                // The jumper spawns at (881,446), above the middle crate whose top is y 566; only
                // colour and EnemyType differ between modes.
                this.roomList.Add(EntityFactory.getInstance().makeEnemy_Jumper(new Vector2(881, 446), EnemyColour.Yellow, EnemyType.Normal,null));

            }
            else
            {
                this.roomList.Add(EntityFactory.getInstance().makeEnemy_Jumper(new Vector2(881, 446), EnemyColour.Black, EnemyType.Black,null));

            }

            //Room Changers
            this.roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0,0),32,684,"Level41_5",new Vector2(1700, 169), true));
            // x 1768 is 1800 minus the 32-pixel width and the trigger ends at y 448, above the 450
            // step. Like Level31_6's exit, it passes a level name, "L4: Checkpoint", before the
            // room name.
            this.roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1768, 0), 32, 448, "L4: Checkpoint","Level42_7", new Vector2(52, 1012), true));

            //Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -450), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -450), game.TextureDictionary.getTexture(TEXTUREMG), 2));

            base.LoadContent();
        }

        #endregion
    }


}
