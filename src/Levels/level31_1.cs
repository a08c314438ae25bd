/*
 * Builds the opening room of level 3 and plays its title card: a teleporter pad with a save
 * station, rock and moss terrain, and an exit to Level31_2. The constructor sets the spawn point
 * and starts a fade-in while the title is pending. doExtraStuff then holds the title for 1500 ms
 * with the player frozen and fades it by 2 alpha per frame. It releases the player once alpha
 * falls to 160 or below and sets game.titleDone at zero, so later visits hide the card
 * immediately.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using XBOX_Platforming_Test.fxObjects;
using XBOX_Platforming_Test.Enemies;

namespace XBOX_Platforming_Test.Levels
{
    class Level31_1 : World
    {
        #region FIELDS
        public static String TEXTURE0 = @"Levels\ALL_Teleporter";
        public static String TEXTUREBG = @"Levels\Level 3-1\L3_BG";
        public static String TEXTUREPB = @"Levels\Level 3-1\L3_BeamPower";
        public static String TEXTUREHBEL = @"Levels\Level 3-1\L3_HBeamEmitterL";
        public static String TEXTUREHBER = @"Levels\Level 3-1\L3_HBeamEmitterR";
        public static String TEXTUREVBE = @"Levels\Level 3-1\L3_VBeamEmitter";
        Texture2D TITLE;
        Decoration title;
        /// <summary>
        /// Milliseconds the title stays fully opaque before fading starts.
        /// </summary>
        float titleTimer = 1500;
        /// <summary>
        /// Title opacity, which falls 2 per frame from 255 to 0 over 128 frames.
        /// </summary>
        byte titleAlpha = 255;
        Texture2D TEXTURE5;
        Texture2D TEXTURE6;
        Texture2D TEXTURE7;
        #endregion

        public Level31_1(Game1 game, String wName)
            : base(game, wName)
        {
            Length = 1280;
            Height = 720;
            loadedVector = new Vector2(233, 374); //changes where you start of the level
            if (!game.titleDone)
                game.fadeIn(true);
        }

        protected override void customLoadContent() {
            // These textures come from worldContent rather than levelContent.
            TITLE = game.worldContent.Load<Texture2D>(@"Menus\Overlays\L3");
            TEXTURE5 = game.worldContent.Load<Texture2D>(@"Levels\Level 3-1\L3S1_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>(@"Levels\Level 3-1\L3S1_Moss");
            TEXTURE7 = game.worldContent.Load<Texture2D>(@"Levels\Level 3-1\L3S1_Rock");

            Decoration d_decoration = (Decoration)EntityFactory.getInstance().makeDecoration(TEXTURE5, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d_decoration);
            Decoration d_decoration3 = (Decoration)EntityFactory.getInstance().makeDecoration(TEXTURE7, new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(d_decoration3);
            Decoration d_decoration2 = (Decoration)EntityFactory.getInstance().makeDecoration(TEXTURE6, new Vector2(0, 0), new Color(42, 204, 46), false);
            roomList.Add(d_decoration2);
            Decoration d_decoration4 = (Decoration)EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(Level31_1.TEXTURE0), new Vector2(130, 141), new Color(128, 128, 128), true);
            roomList.Add(d_decoration4);
            // The title overlay is kept in a field so doExtraStuff can change its alpha.
            title = (Decoration)EntityFactory.getInstance().makeDecoration(TITLE, new Vector2(0, 0), new Color(255, 255, 255), true);
            roomList.Add(title);
            // The walls cover the teleporter's top and bottom, a moss ledge, a rock block from x
            // 769 to the right edge, and the floor.
            roomList.Add((Wall)EntityFactory.getInstance().makeWall(new Vector2(174, 224), 154, 86, d_decoration4));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(183, 526), 132, 54, d_decoration4));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(768, 235), 347, 61, d_decoration2));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(769, 236), 511, 340, d_decoration3));
            

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(96, 581), 767, 139, d_decoration3));

            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(190, 311), 118, 215, true, null, null, Vector2.Zero));
            // Runs from y -700 down to y 236, meeting the top of the rock block, so the exit
            // triggers along the right edge above the rock. It sends the player to Level31_2 at
            // (55,306).
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1249, -700), 32, 936, "Level31_2", new Vector2(55, 306), true));

            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTUREBG), 2));

            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime) {
            if (game.titleDone)
                title.Colour = new Color(0, 0, 0, 0);
            else if (titleTimer > 0) {
                titleTimer -= gameTime.ElapsedGameTime.Milliseconds;
                game.FreezePlayer = true;
            }
            else {
                // The subtraction is done in int, so the byte cannot wrap below zero; a value of 1
                // goes to 0 instead of 255.
                if (titleAlpha - 2 <= 0) {
                    titleAlpha = 0;
                    game.titleDone = true;
                }
                else
                    titleAlpha -= 2;

                // The player stays frozen for the first 48 fade frames, until alpha reaches 159.
                if (titleAlpha > 160)
                    game.FreezePlayer = true;
                else
                    game.FreezePlayer = false;
                
                title.Colour = new Color(title.Colour.R, title.Colour.G, title.Colour.B, titleAlpha);
            }
        }

    } //ENDCLASS
}
