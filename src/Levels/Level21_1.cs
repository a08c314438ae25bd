/*
 * Builds a 1280 by 720 room with a teleporter save station, a floor that steps down to the right
 * and an exit to Level21_2 on the right edge, and plays a title overlay on the first visit.
 * customLoadContent loads textures, turns them into decorations, pins the walls to them, adds the
 * save station, the exit and two background layers, and calls the base load last. doExtraStuff
 * runs the title: it keeps the player frozen while the title is held, then fades it out and sets
 * the game's titleDone flag, so later visits hide it at once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level21_1 : World
    {
        public static string TEXTURE0 = "Levels\\ALL_Teleporter";
        public static string TEXTUREPS = "Levels\\Level 2-1\\L2_PDoorSlot";
        public static string TEXTUREPD = "Levels\\Level 2-1\\L2_PDoor";

        public static string TEXTUREBG = "Levels\\Level 2-1\\L2_BG";
        public static string TEXTUREMG = "Levels\\Level 2-1\\L2_MG";
        
 
        Texture2D TITLE;
        Decoration title;

        Texture2D TEXTURE5;
        Texture2D TEXTURE6;
        Texture2D TEXTURE7;
        Texture2D TEXTURE8;
        Texture2D TEXTURE1;
        Texture2D TEXTURE2;
        Texture2D TEXTURE3;
        Texture2D TEXTURE4;
        Texture2D TEXTURE4S;

        float titleTimer = 1500;
        byte titleAlpha = 255;
       
        public Level21_1(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1280;      // In Pixels
            Height = 720;      // In Pixels
            // The point (409, 268) lies inside the save station's area, which runs from x 372 to
            // 489 and y 207 to 422.
            loadedVector = new Vector2(409, 268);

            // Only a visit made before the title has finished asks the game to fade in.
            if(!game.titleDone)
            {
                game.fadeIn(true);
            }
        }

        protected override void customLoadContent()
        {

            game.Overlay = null;
            
            // This image becomes the decoration title, whose alpha doExtraStuff animates.
            TITLE = game.worldContent.Load<Texture2D>("Menus\\Overlays\\L2");

            // This area

            TEXTURE5 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S1_BG");
            TEXTURE6 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S1_GrassL");
            TEXTURE7 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S1_GrassR");
            TEXTURE8 = game.worldContent.Load<Texture2D>("Levels\\Level 2-1\\L2S1_Ground");
            TEXTURE1 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower1");
            TEXTURE2 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Flower2");
            TEXTURE3 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Light");
            TEXTURE4 = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_Wood");
            TEXTURE4S = game.extraContent.Load<Texture2D>("Levels\\Level 2-1\\L2_SmallWood");

            Decoration deco5 = EntityFactory.getInstance().makeDecoration(TEXTURE5,
                                      new Vector2(0, 0), new Color(128,128,128), false);

            roomList.Add(deco5);

            Decoration deco8 = EntityFactory.getInstance().makeDecoration(TEXTURE8,
                                       new Vector2(0, 0), new Color(170, 151, 91), false);

            roomList.Add(deco8);


            Decoration deco0 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE0),
                                                       new Vector2(311, 37), new Color(128, 128, 128), true);

            roomList.Add(deco0);

            Decoration deco6 = EntityFactory.getInstance().makeDecoration(TEXTURE6,
                                       new Vector2(0, 400), new Color(113, 187, 71), true);

            roomList.Add(deco6);


            Decoration deco7 = EntityFactory.getInstance().makeDecoration(TEXTURE7,
                        new Vector2(700, 500), new Color(113, 187, 71), true);

            roomList.Add(deco7);


            title = EntityFactory.getInstance().makeDecoration(TITLE,
                                       new Vector2(0, 0), new Color(255, 255, 255), true);

            roomList.Add(title);
 

            // walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0),
                                                232, 496, deco8));

            // This wall covers x 701 to 787 and y 502 to 720. It joins the ledge above, which ends
            // at x 787, to the lower floor, which starts at x 786 at y 622.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(701, 502),
                                                                86, 218, deco8));

            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(223, 471),
                                                                564, 31, deco6));
    
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(786, 622),
                                                              494, 31, deco7));

                  // The two deco0 walls are the teleporter's base (top at y 422) and roof (bottom
                  // at y 207). The save station fills the 215-pixel gap between them exactly.
                  roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(369, 422),
                                                               125, 49, deco0));
            

                roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(354, 123),
                                                               153, 84, deco0));
            
        

            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(372, 207),
                117, 215, true, null, null, Vector2.Zero));


   

                // The exit strip covers x 1240 to 1272 from the top of the room down to y 622, the
                // height of the lower floor.
                roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1240, 0),
                                       32, 622, "Level21_2", new Vector2(58, 594), true));


          



            // Both background layers start 290 pixels above the room's top edge.
            this.Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -290), game.TextureDictionary.getTexture(TEXTUREBG), 3.0f));
            this.Backgrounds.Add(new BackgroundImage(game, new Vector2(0, -290), game.TextureDictionary.getTexture(TEXTUREMG), 2.0f));

            base.LoadContent();
        }

        public override void doExtraStuff(GameTime gameTime)
        {
            if (game.titleDone)
            {
                // Once the title has finished, every update keeps it fully transparent.
                title.Colour = new Color(0, 0, 0, 0);
            }
            else
            {
                // The title is held for 1500 ms of elapsed game time, with the player frozen.
                if (titleTimer > 0)
                {
                    titleTimer -= gameTime.ElapsedGameTime.Milliseconds;
                    game.FreezePlayer = true;
                }
                else
                {


                    // After the hold, alpha drops by 2 per update. The subtraction is done as an
                    // int, so the byte cannot wrap. From 255 it reaches 1 after 127 updates and is
                    // clamped to 0 on the 128th, which also marks the title done.
                    if (titleAlpha - 2 <= 0)
                    {
                        titleAlpha = 0;
                        game.titleDone = true;
                    }
                    else
                    {
                        titleAlpha -= 2;
                    }

                    // Control returns when alpha falls to 160 or below. Since 255 − 2 × 48 = 159,
                    // the player is freed on the 48th fading update, while the title is still
                    // partly visible.
                    if (titleAlpha > 160)
                    {
                        game.FreezePlayer = true;
                    }
                    else
                    {
                        game.FreezePlayer = false;
                    }

                    title.Colour = new Color(title.Colour.R, title.Colour.G, title.Colour.B, titleAlpha);
                }
            }
        }
    }
}
