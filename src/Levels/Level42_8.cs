/*
 * Builds one 1800 by 848 room from six layer textures loaded through game.worldContent. Three
 * tinted crate layers also serve as wall colours. Three rows of black patrollers are each bounded
 * by enemy stoppers at both ends. The White game type adds one extra hopper, and the room also
 * gets two edge room changers and two backgrounds from the texture dictionary. As in sibling
 * rooms, the constructor sets only the size and customLoadContent builds everything before calling
 * base.LoadContent.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level42_8 : World
    {
        public static string TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        public static string TEXTUREMG = "Levels\\Level 4-1\\L4_MG";
        /// <summary>
        /// Unlike TEXTUREBG/TEXTUREMG, these are instance fields loaded from worldContent each time
        /// customLoadContent runs rather than taken from the texture dictionary.
        /// </summary>
        Texture2D TEXTURE1;
        Texture2D TEXTURE2;
        Texture2D TEXTURE3;
        Texture2D TEXTURE4;
        Texture2D TEXTURE5;
        Texture2D TEXTURE6;

        public Level42_8(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1800;
            Height = 848;
        }

        protected override void customLoadContent()
        {
            //Texture loading specific to the level.
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S8_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S8_CrateL");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S8_CrateM");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S8_CrateR");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S8_GroundB");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 4-2\\L4S8_GroundT");

            //ROOM 1 - PLAYER START
            Decoration BG = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(BG);
            Decoration FG = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(FG);
            // The three crate layers share one origin and differ only in texture and tint; each
            // crate wall below passes its own crate decoration as its colour source.
            Decoration CrateCL = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(96, 104, 175), false);
            roomList.Add(CrateCL);
            Decoration CrateCM = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(186, 183, 69), false);
            roomList.Add(CrateCM);
            Decoration CrateCR = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(170, 92, 92), false);
            roomList.Add(CrateCR);
            Decoration FG2 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(FG2);

            // The ceiling is 1478 wide, leaving x 1478 to 1800 open at the top, where the right
            // room changer spans y 0 to 496 above the right crate at y 500.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1478, 206, FG2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(251, 728), 1270, 56, FG));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 498), 263, 226, CrateCL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(773, 500), 216, 223, CrateCM));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1496, 500), 304, 225, CrateCR));


            //Enemies
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(160, 234)));
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(160, 329)));
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(160, 420)));

            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1553, 234)));
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1553, 329)));
            roomList.Add(EntityFactory.getInstance().makeEnemyStopper(new Vector2(1553, 420)));

            // All three patrollers start at x 1478, inside the span between their row's stoppers.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(1478, 234), EnemyColour.Black, true));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(1478, 327), EnemyColour.Black, true));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Patroller(new Vector2(1478, 419), EnemyColour.Black, true));


            // Only the White game type adds a yellow hopper, placed at the same point as the top
            // patroller; other types get no extra enemy here.
            if (game.GameType == GameType.White)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Hopper(new Vector2(1478, 234), EnemyColour.Yellow, EnemyType.Normal, null));
            }

            //ROOM CHANGERS
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 206), 32, 290, "Level42_7", new Vector2(1450, 783), true));
            
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1769, 0), 32, 496, "Level42_9", new Vector2(76, 528), true));
            // Both layers are offset 368 pixels above the room origin and differ only in texture
            // and the trailing integer.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -368), game.TextureDictionary.getTexture(TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -368), game.TextureDictionary.getTexture(TEXTUREMG), 2));
            base.LoadContent();
        }
    }
}
