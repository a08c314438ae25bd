/*
 * Builds one room by loading six room textures, wrapping each in a decoration, and then adding
 * walls, gravity zones, particle emitters, an enemy, room changers and parallax backgrounds to
 * roomList. Every wall and gravity zone is handed one of those decorations as its last argument,
 * so the decorations are created first. Each emitter is handed one of the zones, so the zones are
 * created before the emitters. Which enemy appears depends on game.GameType, and base.LoadContent
 * runs only after the whole roomList is filled.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    internal class Level41_4 : World
    {
        new public static String TEXTUREBG = "Levels\\Level 4-1\\L4_BG";
        new public static String TEXTUREMG = "Levels\\Level 4-1\\L4_MG";

        /// <summary>
        /// Kept as fields only so customLoadContent can hand them to the decorations it builds.
        /// </summary>
        private Texture2D TEXTURE1, TEXTURE2, TEXTURE3, TEXTURE4, TEXTURE5, TEXTURE6;

        public Level41_4(Game1 game, String wName)
            : base(game, wName)
        {
            // Room size in pixels; the right-hand room changer at x 1760 with width 32 ends
            // exactly at 1792.
            Length = 1792;
            Height = 976;
        }

        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S4_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S4_Barrel");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S4_Crate");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S4_Ground");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S4_GThingL");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 4-1\\L4S4_GThingR");

            // Decorations are added before the walls and zones that take them as arguments; each
            // gets a tint colour, mostly the mid grey (128, 128, 128).
            Decoration BG = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(BG);
            Decoration Ground = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(Ground);
            Decoration barrel = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(96, 104, 175), false);
            roomList.Add(barrel);
            Decoration crates = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(186, 183, 69), false);
            roomList.Add(crates);
            // Unlike the other decorations, these two are shifted sideways, by 20 pixels for
            // gthingL and -40 for gthingR.
            Decoration gthingL = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(20, 0), new Color(128, 128, 128), false);
            roomList.Add(gthingL);
            Decoration gthingR = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(-40, 0), new Color(233, 83, 83), false);
            roomList.Add(gthingR);
            // Walls take position, width and height; this crate block spans x 0-161 and y 336-562,
            // which stops just above the ground wall that starts at y 565.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 336), 162, 227, crates));
            // The floor steps down and back up: y 565 for x 0-756, y 716 for x 758-871, y 863 for
            // x 873-1231, then y 508 from x 1234 to the right edge.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 565), 757, 183, Ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(758, 716), 114, 186, Ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(873, 863), 359, 39, Ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1234, 508), 558, 414, Ground));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1352, 449), 97, 57, barrel));
            // The two gravity zones cover x 543-810 and x 958-1225, which lie over the lower floor
            // sections; each zone is tied to one of the offset decorations.
            GravityZone gravL = EntityFactory.getInstance().makeGravityZone(new Vector2(543, 0), 268, 776, gthingL);
            roomList.Add(gravL);
            GravityZone gravR = EntityFactory.getInstance().makeGravityZone(new Vector2(958, 0), 268, 922, gthingR);
            roomList.Add(gravR);
            // Both emitters get zero position and zero vector and take a gravity zone as their
            // last argument, so they must be built after gravL and gravR.
            roomList.Add(EntityFactory.getInstance().makeFX_l4ParticleEmitter(game, Vector2.Zero, 64, 64, Vector2.Zero, gravL));
            roomList.Add(EntityFactory.getInstance().makeFX_l4ParticleEmitter(game, Vector2.Zero, 64, 64, Vector2.Zero, gravR));
            // A White game puts a red normal Filler at (1370, 156); any other type puts a black
            // Flyer at the same spot.
            if (game.GameType == GameType.White) { roomList.Add(EntityFactory.getInstance().makeEnemy_Filler(new Vector2(1370, 156), EnemyColour.Red, EnemyType.Normal)); }
            else { roomList.Add(EntityFactory.getInstance().makeEnemy_Flyer(new Vector2(1370, 156), EnemyColour.Black, EnemyType.Black)); }
            // The left strip, 32 wide and 334 tall, leads to Level41_3 with (1454, 397) as the
            // target position. The right strip at x 1760 leads to Level41_5 with (44, 270).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 0), 32, 334, "Level41_3", new Vector2(1454, 397), true));
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1760, 0), 32, 505, "Level41_5", new Vector2(44, 270), true));
            // Both layers are raised 240 pixels; the background gets 3 as its last argument and
            // the midground gets 2.
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -240), game.TextureDictionary.getTexture(Level41_4.TEXTUREBG), 3));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -240), game.TextureDictionary.getTexture(Level41_4.TEXTUREMG), 2));
            // Called last so that the base class sees the complete roomList.
            base.LoadContent();
        }
    }
}
