/*
 * Builds the intermission room, 1472 by 1920 pixels. The constructor resets the player, starts a
 * fade-in whose key depends on the game type, and sets loadedVector. customLoadContent fills
 * roomList with layered decorations, walls, slopes, a save station, conversation areas and one
 * room changer, then calls base.LoadContent. doExtraStuff then fades in the computer arrow by one
 * alpha step per tick of at least 126 ms. The arrow is added to the room only in the Normal game
 * type, but doExtraStuff updates its colour in either type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XBOX_Platforming_Test.Enemies;
using System.Xml.Serialization;

namespace XBOX_Platforming_Test.Levels
{
    public class Level1I_1_Indoor : World
    {
        //use static here to save time, may need to modify when changing world appearance or swapping it out
        public static string TEXTURE3 = "Levels\\Intermission\\II_BG";
        /// <summary>
        /// These paths are resolved through game.TextureDictionary in customLoadContent. As public
        /// static fields, they are shared by every instance.
        /// </summary>
        public static string TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static string TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static string TEXTURE6 = "Levels\\Intermission\\II_Walls";
        public static string TEXTUREFX = "Levels\\Intermission\\II_TeleFX";

        //special FX stuff for the arrow on the computer
        private float fxFloat;
        /// <summary>
        /// Rises from 0 by one per tick and is capped at 255. At about 128 ms per tick, the arrow
        /// takes roughly half a minute to become opaque.
        /// </summary>
        private byte fxAlpha;
        private bool openingStarted;
        /// <summary>
        /// doExtraStuff dereferences this, so customLoadContent must have set it before
        /// doExtraStuff runs.
        /// </summary>
        private Decoration arrow;
        /// <summary>
        /// Loaded directly from game.levelContent rather than through the TextureDictionary used
        /// for the other layers.
        /// </summary>
        private Texture2D ARROW;

        public Level1I_1_Indoor(Game1 game, string wName) : base(game, wName)
        {
            //remember, side scrollers work in PIXELS
            Length = 1472;
            Height = 1920;
            // Player state is changed in the constructor, so simply creating this room alters the
            // static player.
            Game1.Player.Right = false;
            loadedVector = new Vector2(1030f, 1514f);
            fxFloat = 0;
            fxAlpha = 0;
            // openingStarted is a fresh instance field and is always false here, so this block runs on
            // every construction.
            if (!openingStarted)
            {
                // Runs on every construction, so each time this room is built the player is reset.
                Game1.Player.resetPlayer();
                // The same Normal/other split selects the conversation key in customLoadContent.
                if (game.GameType == GameType.Normal)
                {
                    game.fadeIn("GSSC001", true);
                }
                else
                {
                    game.fadeIn("WSSC000", true);
                }
                openingStarted = true;
            }
        }

        protected override void customLoadContent()
        {
            ARROW = game.levelContent.Load<Texture2D>("Levels\\Intermission\\ArrowR");
            //first: the backgrounds/foregrounds
            Decoration bgTexture = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3),
                                                                                                new Vector2(0f, 0f), Color.Gray, false);
            // Layers are added in this order: background, machines, teleporter columns, teleporter
            // FX, arrow, the three figures, then foreground. The final argument is true only for
            // the FX layer and the foreground.
            roomList.Add(bgTexture);
            Decoration machinesTexture = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6),
                                                                                                new Vector2(0f, 0f), Color.Gray, false);
            roomList.Add(machinesTexture);
            Decoration columnTexture = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5),
                                                                                                new Vector2(0f, 0f), Color.Gray, false);
            roomList.Add(columnTexture);
            Decoration telefxTexture = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREFX),
                                                                                                new Vector2(0f, 0f), Color.Gray, true);
            roomList.Add(telefxTexture);
            // fxAlpha is still 0 here, so the arrow starts fully transparent and only doExtraStuff
            // raises its alpha.
            arrow = EntityFactory.getInstance().makeDecoration(ARROW, new Vector2(925f, 1368f), new Color(255,255,255,(int)fxAlpha), false);
            // Outside Normal the arrow is still built and faded, but it never enters roomList.
            if (game.GameType == GameType.Normal)
            {
                roomList.Add(arrow);
            }
            
            // The three figures use the shared common textures and stand at X 596, 730 and 864,
            // 134 pixels apart on the same Y.
            Decoration ianBody = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian,
                                                                                                new Vector2(596f, 1489f), Color.Gray, false);
            roomList.Add(ianBody);
            Decoration illyaBody = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya,
                                                                                                new Vector2(730f, 1489f), Color.Gray, false);
            roomList.Add(illyaBody);
            Decoration calBody = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal,
                                                                                                new Vector2(864f, 1489f), Color.Gray, false);
            roomList.Add(calBody);
            
            Decoration fgTexture = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4),
                                                                                                new Vector2(0f, 0f), Color.Gray, true);
            roomList.Add(fgTexture);
            
            //second: the walls, batched by texture
            //base walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0f, 0f), 1472f, 395f, machinesTexture));
            // Reading the numbers as width and height, this wall spans X 1389 to 1472, the room's
            // full Length, and Y 394 to 1835.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1389, 394), 83, 1441, machinesTexture));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614f, 394f), 94, 64, machinesTexture));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(153f, 707f), 425f, 40f, machinesTexture));
            // The left wall covers X 0–153 down to Y 1351. The next block continues the left edge
            // from 1351 to 1611, 225 wide.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0f, 395), 153, 956, machinesTexture));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0f, 1351), 225, 260, machinesTexture));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 1669), 789, 165, machinesTexture));
            // Fills Y 1834 to 1920, the bottom of the room's Height, but only up to X 614.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1834), 614, 86, machinesTexture));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1551), 90, 60, machinesTexture));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1513), 256, 38, machinesTexture));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(707, 901), 683, 193, machinesTexture));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 1158), 94, 96, machinesTexture));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 998), 116, 159, machinesTexture));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(315, 1156), 299, 39, machinesTexture));
            //a 0x0 wall
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0, 0, machinesTexture));
            //special boundaries for the teleporter machines
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1103, 1103), 248, 87, columnTexture));
            // The teleporter walls are tied to columnTexture instead of machinesTexture, as are
            // the two irregular slopes below.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1151, 1574), 161, 95, columnTexture));
            // Sends to "Level11_1" with label "L1: City" and position (429, 353). The region spans
            // Y 1203 to 1563.
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(1158f, 1203f), 160, 360, false, "Level11_1",
                                                                                            "L1: City", new Vector2(429f, 353f)));
            // This null-key conversation area shares X 1158 and width 160 with the save station.
            // It covers that station's lower 160 pixels, Y 1403 to 1563.
            roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1158f, 1403f), 160, 160, null, false));
            // The same area at (607, 1500) gets a GS or WS key depending on the game type.
            if (game.GameType == GameType.Normal)
            {
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(607f, 1500f), 382, 178, "GSIL000", false));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(607f, 1500f), 382, 178, "WSIL000", false));
            }
            
            
            //base slopes
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(422f, 1669f), 174, 168, true, machinesTexture));
            // Spans X 222–377 and Y 1351–1516. Its left edge overlaps the 225-wide wall block at
            // the same Y by 3 pixels.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(222f, 1351f), 155, 165, false, machinesTexture));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(450f, 998f), 145, 162, true, machinesTexture));
            //irregular slopes
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1074f, 1574f), 80, 100, true, columnTexture));
            // The two irregular slopes flank the lower teleporter block at X 1151–1312. The left
            // one covers 1074–1154 and the right one covers 1309–1375.
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1309f, 1572f), 66, 100, false, columnTexture));
            
            //finally, exits
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0f, 1613f), 32, 221, "Level1I_2", new Vector2(3342, 1084), true));
            
            //finally, trigger off the parent's class load: this loads the entity file as well as the song file.
            base.LoadContent();
        }

        /// <summary>
        /// Resets forceLoadMessage on every call, then advances the arrow fade.
        /// </summary>
        public override void doExtraStuff(GameTime gameTime)
        {
            game.forceLoadMessage = false;
            // Milliseconds accumulate across frames. A tick fires once the total passes 125, so at
            // 16 ms per frame a tick comes every 8 frames, at 128 ms.
            fxFloat += gameTime.ElapsedGameTime.Milliseconds;
            if (fxFloat > 125)
            {
                if (fxAlpha < 255)
                {
                    // The sum is computed as int, so 254 + 1 does not wrap the byte. Reaching 254
                    // sets 255, after which the outer check stops further growth.
                    if (fxAlpha + 1 >= 255)
                    {
                        fxAlpha = 255;
                    }
                    else
                    {
                        fxAlpha += 1;
                    }
                }
                // Keeps the arrow's RGB and replaces only its alpha. This still runs on every tick
                // after alpha reaches 255.
                arrow.Colour = new Color(arrow.Colour.R, arrow.Colour.G, arrow.Colour.B, fxAlpha);
                // The timer resets to 0 rather than subtracting 125, so any overshoot is dropped;
                // 128 ms loses 3 ms.
                fxFloat = 0f;
            }
        }
    }
}
