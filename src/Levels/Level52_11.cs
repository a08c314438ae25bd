/*
 * Builds a tall 1280 by 1920 screen. customLoadContent loads eight textures through
 * game.worldContent and wraps each in a decoration. It then adds two restricted zones, seven walls
 * and three particle emitters, each tied to one of those decorations, plus two room changers. A
 * yellow flyer appears only in the White game type. A single background layer is added last, and
 * the base LoadContent runs once all entities are in roomList and Backgrounds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using XBOX_Platforming_Test;

//Level5-2 Screen 11

namespace XBOX_Platforming_Test.Levels
{
    class Level52_11 : World
    {
        //--------------------------------------
        // Constructor
        // Just set the length/height and world name, everything else is custom created on a level to level basis
        //--------------------------------------
        public Level52_11(Game1 game,String wName)
            : base(game,wName)
        {
            Length = 1280;
            // This is the bottom edge that both the long left wall and the bottom wall reach.
            Height = 1920;
        }

        //--------------------------------------
        // Specific Level Textures
        //--------------------------------------
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;
        private Texture2D TEXTURE6;

        /// <summary>
        /// These two textures are used only by the decorations that the two restricted zones are
        /// tied to, not by any wall.
        /// </summary>
        private Texture2D dZoneT;
        private Texture2D dZoneB;

        public static String TEXTUREBG = "Levels\\Level 5-1\\L5_BG";

        //--------------------------------------
        // customLoadContent
        // Loads all of the world and level specific content we need.
        // Decorations, walls, doors, backgrounds etc
        // The code in LoadContent() which this calls reorders the draw depth so all backgrounds are at the back etc
        //--------------------------------------
        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S11_ConcL");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S11_ConcR");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S11_Crate");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S11_Road");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S11_RockL");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S11_RockR");

            dZoneT = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S11_dZoneT");
            dZoneB = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S11_dZoneB");

            Decoration dZoneTop = EntityFactory.getInstance().makeDecoration(dZoneT, new Vector2(0, 0), new Color(128, 128, 128),false);
            roomList.Add(dZoneTop);

            // The bottom zone decoration is drawn 32 pixels higher than the top one.
            Decoration dZoneBottom = EntityFactory.getInstance().makeDecoration(dZoneB, new Vector2(0, -32), new Color(128, 128, 128),false);
            roomList.Add(dZoneBottom);

            //spawn zones
            roomList.Add(EntityFactory.getInstance().makeRestrictedZone(new Vector2(0, 420), 1280, 258, EnemyColour.Red,dZoneTop));            
            // Both restricted zones run the full 1280 width. The red one spans y 420 to 678 and
            // the blue one y 1147 to 1408, and each is tied to its own decoration.
            roomList.Add(EntityFactory.getInstance().makeRestrictedZone(new Vector2(0, 1147), 1280, 261, EnemyColour.Blue, dZoneBottom));            

            Decoration lZoneTop = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(lZoneTop);

            Decoration rZoneTop = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(rZoneTop);

            // lZoneMid is the only decoration shifted, 40 pixels up. It and rZoneBottom are also
            // the only ones tinted with a colour other than (128, 128, 128).
            Decoration lZoneMid = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0-40), new Color(205, 200, 51), false);
            roomList.Add(lZoneMid);

            Decoration rightMid = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(rightMid);

            Decoration lZoneBottom = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(lZoneBottom);

            Decoration rZoneBottom = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(82, 95, 193), false);
            roomList.Add(rZoneBottom);

            //walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 328), 352, 229, lZoneBottom));//L bottom
            // This wall spans y 560 to 1920 (560 + 1360), so it reaches the room's bottom edge.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 560), 162, 1360, lZoneTop));//L long left
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(163, 919), 225, 221, lZoneMid));//L long right

            // Since 163 + 1117 = 1280 and 1739 + 181 = 1920, this wall fills the bottom of the
            // room out to its right edge.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(163, 1739), 1117, 181, lZoneTop));//L bottom

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(561, 1297), 353, 244, rightMid));//M drop
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(892, 678), 262, 184, rZoneBottom));//R bottom

            // The right wall ends at y 1194, one pixel above where the lower room changer starts.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1156, 0), 124, 1194, rZoneTop));//R left

            //wall particle emitters
            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(175, 513), 144, 75, new Vector2(0, 64), lZoneBottom));
            // Each emitter reuses the decoration of a wall near it: lZoneBottom, rZoneBottom and
            // rightMid. All three pass the same Vector2(0, 64).
            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(967, 929), 136, 77, new Vector2(0, 64), rZoneBottom));
            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(560, 1570), 353, 48, new Vector2(0, 64), rightMid));

            // The upper changer covers y 0 to 327, ending just above the wall that starts at y
            // 328.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 327, "Level52_10",new Vector2(2154,328),true));
            // This call uses the overload with an extra string before the target room name. Its
            // height of 543 spans y 1195 to 1738, between the right wall above and the bottom wall
            // starting at 1739.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 1195), 32, 543, "L5: Nemesis", "Level5B_12", new Vector2(70, 451),true));

            if (game.GameType == GameType.White)
            {
                roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(637, 927), EnemyColour.Yellow, EnemyType.Normal));
            }

            //Backgrounds
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));//main bg

            //super overloaded :D
            base.LoadContent();
        }
    }
}
