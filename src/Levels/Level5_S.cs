/*
 * Builds a 1536 by 848 room. customLoadContent loads five textures straight from worldContent and
 * turns them into decorations. It then adds collision built on those decorations, a dance party, a
 * particle emitter, a left blocking volume and a right-edge exit to Level52_9. Finally it adds a
 * background taken from TextureDictionary and calls base.LoadContent.
 */
using System;
using XBOX_Platforming_Test;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    public class Level5_S : World
    {
        private Texture2D TEXTURE1;
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;

        /// <summary>
        /// Only TEXTUREBG is read here, through TextureDictionary.getTexture, so it has to be
        /// registered before this room loads.
        /// </summary>
        public static String TEXTUREBG = "Levels\\Level 5-1\\L5_BG";
        public static String TEXTUREBG2 = "Levels\\Level 5-1\\L5_BG2";

        public Level5_S(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1536;
            Height = 848;
        }
        protected override void customLoadContent()
        {
            TEXTURE1 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S_BG");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S_Conc");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S_CrateL");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S_CrateR");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 5-2\\L5S_Sign");



            Decoration backdrop = EntityFactory.getInstance().makeDecoration(TEXTURE1, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(backdrop);

            Decoration darkWall = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(darkWall);

            Decoration crateL = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(crateL);

            Decoration crateR = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(crateR);

            Decoration sign = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(sign);

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0 + 447, 31 + 161, crateR));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(32 + 418, 0), 0 + 481, 31 + 140, crateL));
            // The floor starts at y 670 and is 31 + 147 = 178 tall, so it ends at 848, the room's
            // Height. It spans the full 1536 width.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0 + 670), 0 + 1536, 31 + 147, darkWall));

            roomList.Add(EntityFactory.getInstance().makeDanceParty(new Vector2(726, 332), 4));

            // The emitter area is 282 by 62 at (632, 202). Like the second wall, it is tied to the
            // crateL decoration.
            roomList.Add(EntityFactory.getInstance().makeFX_l5ParticleEmitter(game, new Vector2(632, 202), 282, 62, new Vector2(0, 64), crateL));
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(0, 0), 32, 720));
            // This pass-through wall uses the sign decoration and covers x 131 to 448 and y 363 to
            // 491.
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(131, 0 + 363), 317, 31 + 97, sign));
            // x 1504 plus width 32 puts the exit flush with the right edge at 1536.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0 + 1504, 0), 32, 668, "Level52_9", new Vector2(66,348), true));

            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 3));

            base.LoadContent();

        }
    }
}
