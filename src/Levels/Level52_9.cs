/*
 * Builds one 1920 by 1152 room. It has a blue restricted zone with its own decoration layer,
 * concrete, building, crate and flower layers that double as wall colours, and walls, two edge
 * room changers, four shielded magnet enemies with one Z_EnemyHelper each, and a single
 * background. Textures are loaded through game.worldContent, except the background, which comes
 * from the texture dictionary. base.LoadContent runs after everything is added.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using XBOX_Platforming_Test.Enemies;


namespace XBOX_Platforming_Test.Levels
{
    class Level52_9:World
    {
 
        /// <summary>
        /// This room has only one dictionary background path, used once at the end with no vertical
        /// offset.
        /// </summary>
        public static string TEXTUREBG = "Levels\\Level 5-1\\L5_BG";
        
        Texture2D TEXTURE1;
        Texture2D TEXTURE2;
        Texture2D TEXTURE3;
        Texture2D TEXTURE4;
        Texture2D TEXTURE5;
        Texture2D TEXTURE6;
        Texture2D dZone;

        public Level52_9(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1920;
            Height = 1152;
        }

        protected override void customLoadContent()
        {
            //Texture loading specific to the level.
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S9_Building");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S9_ConcB");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S9_ConcT");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S9_Crate");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S9_FlowersL");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S9_FlowersR");
            dZone = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S9_dZone");

            // The zone decoration is created first because makeRestrictedZone needs it; the zone
            // spans (254, 94) to (1602, 1064) and is tied to EnemyColour.Blue.
            Decoration dZoneD = EntityFactory.getInstance().makeDecoration(dZone, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(dZoneD);
            roomList.Add(EntityFactory.getInstance().makeRestrictedZone(new Vector2(254, 94), 1348, 970, EnemyColour.Blue, dZoneD));
            //ROOM1 - PLAYER START
            Decoration FG = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(FG);
            Decoration FG2 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(FG2);
            // The building layer is added after the concrete layers and is the colour source for
            // the right-hand wall at (1561, 506).
            Decoration BG = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(BG);

            Decoration crateColour = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(96, 104, 175), false);
            roomList.Add(crateColour);
            Decoration flowersL = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(186, 183, 69), false);
            roomList.Add(flowersL);
            Decoration flowersR = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(170, 92, 92), false);
            roomList.Add(flowersR);

            // The right flower wall starts at (1562, 506), one pixel inside the building wall at
            // (1561, 506), so the two overlap along their top edge.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(642, 545), 37, 172, flowersL));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1562, 506), 167, 43, flowersR));
            
            // The ceiling is full width and 174 tall, which is why both room changers start at y
            // 175.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1920, 174, FG2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(644, 175), 548, 311, FG2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(643, 488), 175, 230, FG2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 498), 287, 585, FG));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(290, 995), 1020, 157, FG));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1075, 770), 485, 223, crateColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1561, 506), 359, 514, BG));


            //ROOM CHANGERS
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 175), 32, 321, "Level52_8", new Vector2(1700, 1470), true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1889, 175), 32, 331, "Level52_10", new Vector2(70, 292), true));
            
            //Enemies
            Z_EnemyHelper helper = EntityFactory.getInstance().makeEnemyHelper();
            roomList.Add(helper);
            Z_EnemyHelper helper4 = EntityFactory.getInstance().makeEnemyHelper();
            roomList.Add(helper4);
            Z_EnemyHelper helper2 = EntityFactory.getInstance().makeEnemyHelper();
            roomList.Add(helper2);
            Z_EnemyHelper helper3 = EntityFactory.getInstance().makeEnemyHelper();
            roomList.Add(helper3);
            // The magnets are Yellow, Blue, Blue and Red, all EnemyType.Sheild; the Red one at x
            // 1562 sits at the right wall's edge.
            roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(538, 604), EnemyColour.Yellow, EnemyType.Sheild, helper));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(1275, 694), EnemyColour.Blue, EnemyType.Sheild, helper4));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(1209, 424), EnemyColour.Blue, EnemyType.Sheild, helper2));
            roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(1562, 424), EnemyColour.Red, EnemyType.Sheild, helper3));

            // The only background layer sits at the origin with 2 as its trailing integer.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));

            // The base load runs last, once the zone, walls, exits and enemies are all in
            // roomList.
            base.LoadContent();
        }
    }
}
