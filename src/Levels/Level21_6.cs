/*
 * Builds one 1280 by 848 room. customLoadContent loads the room's textures and wraps them in
 * decorations. It then places walls, an exploding wall, a pass-through platform, three room
 * changers and an enemy, adding all of them to roomList before handing over to base.LoadContent.
 * Two more textures are loaded and not kept.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test.Levels
{
    class Level21_6 : World
    {
        /// <summary>
        /// Set only in customLoadContent, from game.worldContent for this room's own art and from
        /// game.extraContent for the shared art further down.
        /// </summary>
        private Texture2D TEXTURE5; //LobbyBG
        private Texture2D TEXTURE6; //BreakWall
        private Texture2D TEXTURE7; //ConcBL
        private Texture2D TEXTURE8; //ConcBR
        private Texture2D TEXTURE9; //ConcT
        private Texture2D TEXTURE1;   //Flower1
        private Texture2D TEXTURE2;   //Flower2
        private Texture2D TEXTURE3;   //Light
        private Texture2D TEXTURE4;   //Wood
        private Texture2D TEXTURE4S; //SmallWood

        /// <summary>
        /// Makes a new level
        /// </summary>
        /// <param name="game">the game</param>
        /// <param name="wName">name</param>
        public Level21_6(Game1 game, string wName)
            : base(game, wName)
        {
            // The wall rectangles fill these bounds exactly: the right wall starts at x 1100 and
            // is 180 wide, so it ends at 1280, and the floor starts at y 729 and is 119 high, so
            // it ends at 848.
            Length = 1280;
            Height = 848;
        }

        protected override void customLoadContent()
        {
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S6_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S6_BreakWall");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S6_ConcBL");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S6_ConcBR");
            TEXTURE9 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S6_ConcT");

            TEXTURE1 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower1");
            TEXTURE2 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower2");
            TEXTURE3 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Light");
            TEXTURE4 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Wood");
            TEXTURE4S = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_SmallWood");

            //For the next level
            game.extraContent.Load<Texture2D>("Levels\\Level 2-2\\L2S11_BG");
            // These Load results are discarded, so the calls only leave the assets in
            // game.extraContent's cache.
            game.extraContent.Load<Texture2D>("Levels\\Level 2-2\\L2S11_Conc");

            // Each decoration is bound to a local because the wall calls below take it as their
            // last argument: bg5 backs the three top walls, bg3 and bg4 the two floor halves, and
            // bg2 the exploding wall.
            Decoration bg = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0,0), new Color(128, 128, 128), false);
            roomList.Add(bg);
            Decoration bg2 = EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(bg2);
            Decoration bg3 = EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 700), new Color(128, 128, 128), false);
            roomList.Add(bg3);
            Decoration bg4 = EntityFactory.getInstance().makeDecoration(TEXTURE8, new Vector2(700, 700), new Color(128, 128, 128), false);
            roomList.Add(bg4);
            Decoration bg5 = EntityFactory.getInstance().makeDecoration(TEXTURE9, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg5);

            Decoration texture1 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(511, 347), new Color(128, 128, 128), false);
            roomList.Add(texture1);

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 183, 487, bg5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(187, 0), 910, 37, bg5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1100, 0), 180, 490, bg5));
            // The two floor pieces leave a gap from x 513 to 768, and the exploding wall at 515
            // with width 251 covers it up to 766.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 729), 513, 119, bg3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(768, 729), 512, 119, bg4));
            roomList.Add(EntityFactory.getInstance().makeExplodingWall(new Vector2(515, 743), 251, 70, bg2));

            // Placed 19 right of and 10 below the light decoration it is tied to.
            roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(530, 357), 215, 34, texture1));

            // Covers the left opening from y 487 to 729, between the bottom of the left wall (0 +
            // 487) and the top of the floor; the arguments after the size are the target room and
            // a position in that room.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0,487), 32, 242, "Level21_5", new Vector2(1723,770), true));
            // Lies under the exploding wall's gap and spans y 816 to 848, which is the room's
            // bottom edge.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(514,816), 253, 32, "Level2_S", new Vector2(627,37), false));
            // Unlike the other two changers, this call also passes a level name: "L2: Checkpoint"
            // and "Level22_7" equal Level22's LevelName and firstRoom, so this exit ties into that
            // level.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1249,491), 32, 239, "L2: Checkpoint", "Level22_7", new Vector2(68,755), true));

            roomList.Add(EntityFactory.getInstance().makeEnemy_Magnet(new Vector2(613, 92), EnemyColour.Blue, EnemyType.Normal, null));


            // Called last, once roomList holds every entity built above.
            base.LoadContent();
        }

    }
}
