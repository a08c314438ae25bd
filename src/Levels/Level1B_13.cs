/*
 * Builds a closed 1280x720 boss room with a floor, ceiling and walls, a sealed left door and an
 * exit at the bottom right. In Normal mode it adds a fighting Apollo and an enemy door on the
 * right. In every other mode it adds a no-fight Apollo that is handed a full-screen overlay
 * decoration. doExtraStuff then reads that boss's fade fields to freeze or release the player.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using XBOX_Platforming_Test.Enemies;
using XBOX_Platforming_Test.Bosses;

namespace XBOX_Platforming_Test.Levels
{
    class Level1B_13 : World
    {
        public static String TEXTURE1 = "Levels\\Level 1-B\\L1S13_BG";
        public static String TEXTUREDOOR = "Sprites\\Bosses\\BDoor";
        private Texture2D TEXTURE2;
        private Texture2D TEXTURE3;
        private Texture2D TEXTURE4;
        private Texture2D TEXTURE5;

        private Texture2D FADE;

        private Decoration bDoor;
        private B_Apollo_NoFight boss;

        public Level1B_13(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;
        }

        protected override void customLoadContent()
        {
            // The overlay texture is loaded once here and used only by the fadetoBlack decoration.
            FADE = game.worldContent.Load<Texture2D>("Menus\\Overlays\\L1");
            TEXTURE2 = game.worldContent.Load<Texture2D>("Levels\\Level 1-B\\L1S13_Floor");
            TEXTURE3 = game.worldContent.Load<Texture2D>("Levels\\Level 1-B\\L1S13_Left");
            TEXTURE4 = game.worldContent.Load<Texture2D>("Levels\\Level 1-B\\L1S13_Right");
            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 1-B\\L1S13_Top");

            Decoration bg1 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE1), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bg1);
            Decoration d2 = EntityFactory.getInstance().makeDecoration(TEXTURE2, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d2);
            // bDoor is created only in Normal mode and stays null otherwise, which the enemy-door
            // check relies on.
            if (game.GameType == GameType.Normal)
            {
                bDoor = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREDOOR), new Vector2(1169, 397), new Color(128, 128, 128), false);
                roomList.Add(bDoor);
            }
            // The left door is drawn in every mode, and the wall at (68,397), 44 wide and 233
            // tall, makes it solid.
            Decoration d1 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREDOOR), new Vector2(68, 397), new Color(128, 128, 128), false);
            roomList.Add(d1);
            Decoration d3 = EntityFactory.getInstance().makeDecoration(TEXTURE3, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d3);
            Decoration d4 = EntityFactory.getInstance().makeDecoration(TEXTURE4, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d4);
            Decoration d5 = EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d5);


            // The overlay starts as Color(0,0,0,0), fully transparent. It is passed to the
            // no-fight boss below.
            Decoration fadetoBlack = EntityFactory.getInstance().makeDecoration(FADE, new Vector2(0, 0), new Color(0, 0, 0, 0), true);
            roomList.Add(fadetoBlack);

            // The walls enclose the room. The ceiling covers y 0–60, the side walls span y 61–439,
            // and the floor covers 630–720, so 630+90 equals the Height.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1280, 60, d5));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 61), 112, 378, d3));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1169, 61), 111, 378, d4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 630), 1280, 90, d2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(68, 397), 44, 233, d1));

            if(game.GameType == GameType.Normal && bDoor != null)
                roomList.Add(EntityFactory.getInstance().makeEnemyDoor(new Vector2(1169, 397), 173, bDoor));
            // Normal gets the fighting boss. Every other type takes the else branch, so boss is
            // set whenever doExtraStuff can use it.
            if (game.GameType == GameType.Normal)
                roomList.Add(EntityFactory.getInstance().makeBoss_Apollo(new Vector2(1035, 500)));
            else
            {
                boss = EntityFactory.getInstance().makeBoss_Apollo_NoFight(new Vector2(1035, 500), fadetoBlack);
                roomList.Add(boss);
            }


            // The exit spans y 441 to 630 at the right edge, ending at the floor.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1249, 441), 32, 189, "Level1B_14", new Vector2(121, 485), true));
            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            // Only White with a boss changes FreezePlayer here. For example, with fadeToBlack
            // false, fadeAlpha 200 freezes the player and 100 releases them. Normal mode leaves
            // FreezePlayer untouched.
            if (game.GameType == GameType.White && boss != null)
            {
                if (boss.fadeToBlack)
                {
                    game.FreezePlayer = true;
                    return;
                }
                if (boss.fadeAlpha > 160)
                {
                    game.FreezePlayer = true;
                    return;
                }
                game.FreezePlayer = false;
            }
        }
    }
}
