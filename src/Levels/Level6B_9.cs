/*
 * Sets up a 1280 by 720 boss room. customLoadContent loads four room textures from worldContent
 * and builds decorations, solid walls, two doors, a save station, a particle emitter and an exit,
 * then creates the boss and hands it three of those decorations. The boss is kept in a field so
 * that doExtraStuff can, on each update, register it as game.Boss while it is not defeated and the
 * slot is empty.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XBOX_Platforming_Test.Enemies;
using XBOX_Platforming_Test.Bosses;

namespace XBOX_Platforming_Test.Levels
{
    public class Level6B_9 : World
    {
        public static string TEXTUREBG = "Levels\\Level 6-1\\L6_BG";

        public static string TEXTUREDOOR = "Sprites\\Bosses\\BDoor";

        Texture2D TEXTURE1;//background
        Texture2D TEXTURE2;//conc
        Texture2D TEXTURE3;//ground
        Texture2D TEXTURE4;//Dangzone

        Decoration ground;
        Decoration conc;

        B_Blackv2 boss;

        public Level6B_9(Game1 game, String wName)
            : base(game, wName)
        {
			Length = 1280;
			Height = 720;

            loadedVector = new Vector2(140, 475);
        }

        protected override void customLoadContent()
        {
            //Textures
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 6-B\\L6S7_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 6-B\\L6S7_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 6-B\\L6S7_Ground");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 5-B\\L5S13_dZone");
            // This room clears any overlay set earlier.
            game.Overlay = null;

            // Particle emitter at (178, 629) with extents 795 and 53 and a further vector (640,
            // -1500).
            roomList.Add(EntityFactory.getInstance().makeFX_l6ParticleEmitter(game, new Vector2(178, 629), 795, 53, new Vector2(640, -1500)));

            Decoration deco = EntityFactory.getInstance().makeDecoration(
                TEXTURE1,
                new Vector2(0, 0),
                new Color(128, 128, 128),
                false);
            roomList.Add(deco);

            // Built with alpha 0 so it starts invisible; it is handed to the boss below.
            Decoration deco1 = EntityFactory.getInstance().makeDecoration(
                TEXTURE4,
                new Vector2(0, 0),
                new Color(128, 128, 128,0),
                false);
            roomList.Add(deco1);

            ground = EntityFactory.getInstance().makeDecoration(
                TEXTURE3,
                new Vector2(0, 0),
                new Color(128, 128, 128),
                false);
            roomList.Add(ground);

            Decoration door1 = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTUREDOOR),
                new Vector2(1174, 402),
                new Color(128, 128, 128),
                false);
            roomList.Add(door1);

            Decoration door2 = EntityFactory.getInstance().makeDecoration(
                game.TextureDictionary.getTexture(TEXTUREDOOR),
                new Vector2(67, 402),
                new Color(128, 128, 128),
                false);
            roomList.Add(door2);

            conc = EntityFactory.getInstance().makeDecoration(
                TEXTURE2,
                new Vector2(0, 0),
                new Color(128, 128, 128),
                false);
            roomList.Add(conc);

            // A ceiling across the full width, then left and right upper walls tied to conc, and
            // the floor from y 626 tied to ground.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1280, 36, conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 38), 107, 400, conc));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1170, 37), 110, 402, conc));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 626), 1280, 94, ground));
            // Blocks the left side of the floor-level opening from y 440 to 625; the right side,
            // at x 1248 with the same 32 by 185 extents, is the exit.
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 440), 32, 185));

            // The left door is a plain wall linked to door2, while the right one is an enemy door
            // linked to door1.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(44, 394), 64, 233, door2));
            roomList.Add(EntityFactory.getInstance().makeEnemyDoor(new Vector2(1174, 394), 173, door1));

            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(222, 218), 115, 212, true,null,null,Vector2.Zero));

            // Exit carrying a label, the room key "Level63_10" and the point (50, 462).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248, 440), 32, 185, "L6: Escape 1", "Level63_10", new Vector2(50, 462), true));

            // The boss receives the hidden deco1 along with the conc and ground decorations.
            boss = EntityFactory.getInstance().makeBoss_BlackV2(new Vector2(800, 300),deco1,conc,ground);
            roomList.Add(boss);

            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            // Sets game.Boss only while it is empty, so an already registered boss is not
            // replaced, and stops setting it once this boss is defeated; this method never clears
            // it.
            if (boss != null)
            {
                if (boss.State != BossState.Defeated)
                {
                    if (game.Boss == null)
                    {
                        game.Boss = boss;
                    }
                }
            }
        }
    }
    
}
