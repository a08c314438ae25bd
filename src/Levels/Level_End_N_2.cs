/*
 * Builds the 3840 by 1440 ending room from art shared through TextureDictionary. The constructor
 * fixes the size and the spawn point. customLoadContent adds the Callahan figure and ten art
 * layers as decorations, then the walls, slopes and triggers, then three background images, and
 * ends with base.LoadContent. The texture paths are public static so a level entry can register
 * them with TextureDictionary.addTexture beforehand, as Level6B2 does for Level6B_9's paths; this
 * room only reads them back with getTexture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    /// <summary>
    /// Second room of the normal-mode ending, laid out like Level_End_W_2; Callahan waits here and
    /// the normal ending's conversation plays.
    /// </summary>
    public class Level_End_N_2 : World
    {
        public static string TEXTURE1 = "Levels\\Intermission\\IO_BG";
        public static string TEXTURE2 = "Levels\\Intermission\\IO_Midground";
        public static string TEXTURE3 = "Levels\\Intermission\\IO_Details";
        public static string TEXTURE4 = "Levels\\Intermission\\IO_GrassL";
        public static string TEXTURE5 = "Levels\\Intermission\\IO_GrassR";
        public static string TEXTURE6 = "Levels\\Intermission\\IO_Building";
        public static string TEXTURE7 = "Levels\\Intermission\\IO_Dirt";
        public static string TEXTURE8 = "Levels\\Intermission\\IO_FG";
        public static string TEXTURE9 = "Levels\\Intermission\\IO_Flowers";
        public static string TEXTURE10 = "Levels\\Intermission\\IO_PoleL";
        public static string TEXTURE11 = "Levels\\Intermission\\IO_PoleR";
        public static string TEXTURE12 = "Levels\\Intermission\\IO_Sign";
        public static string TEXTURE13 = "Levels\\Intermission\\IO_Top";

        public Level_End_N_2(Game1 game, string wName) : base(game, wName)
        {
            Length = 3840;
            Height = 1440;

            // Puts the player at x 3224, the left edge of the building wall whose top is at y
            // 1240, 156 pixels below this point.
            loadedVector = new Vector2(3224, 1084);
        }

        protected override void customLoadContent()
        {
            Decoration tempDeco;
            // The Callahan figure comes from Game1.commonTextures rather than TextureDictionary,
            // and it is the first decoration added.
            tempDeco = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(900, 1043), new Color(128, 128, 128), false);
            this.roomList.Add(tempDeco);

            Decoration building = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(building);
            Decoration top = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE13), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(top);
            Decoration sign = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE12), new Vector2(0, 0), new Color(187, 79, 78), false);
            this.roomList.Add(sign);
            Decoration poleL = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE10), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(poleL);
            Decoration poleR = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE11), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(poleR);
            Decoration dirt = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE7), new Vector2(0, 0), new Color(128, 128, 128), false);
            this.roomList.Add(dirt);
            // Both grass layers use the tint (42, 204, 46), which ColourEngine reads as full
            // yellow and full blue, so walls tied to them count as the correct colour for Yellow
            // and for Blue in isCorrectColour.
            Decoration grassR = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(2183, 1255), new Color(42, 204, 46), true);
            this.roomList.Add(grassR);
            Decoration deco1 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(821, 1154), new Color(42, 204, 46), true);
            this.roomList.Add(deco1);
            tempDeco = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE8), new Vector2(0, 0), new Color(192, 192, 192), true);
            this.roomList.Add(tempDeco);
            tempDeco = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE9), new Vector2(0, 0), new Color(187, 79, 78), true);
            this.roomList.Add(tempDeco);

            // tempDeco was last set to the flowers layer, so this wall belongs to that layer, not
            // to the Callahan figure or the foreground.
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(967, 1210), 223, 19, tempDeco));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(872, 1210), 368, 43, deco1));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1239, 1306), 640, 32, deco1));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2279, 1308), 1342, 32, grassR));

            // Building; the spawn point sits on the first of these three walls.
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3224, 1240), 223, 70, building));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3389, 1019), 39, 222, building));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(3350, 647), 490, 393, building));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1953, 1004), 88, 217, poleL));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2040, 1212), 151, 54, dirt));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2140, 1134), 90, 81, poleR));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2083, 633), 109, 59, top));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2162, 498), 154, 134, top));
            this.roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(2317, 403), 987, 220, top));

            // Spans y -200 to 650 at the right edge (3775 + 66 = 3841), reaching just past the top
            // of the building wall at y 647, so the gap over the building toward the room's edge
            // is shut.
            this.roomList.Add(EntityFactory.getInstance().makeBlockingVolume(new Vector2(3775, -200), 66, 850));
            // A PassThruWall is stood on only from above, so the player can jump up through the
            // sign and land on it.
            this.roomList.Add(EntityFactory.getInstance().makePassThruWall(new Vector2(2441, 957), 524, 127, sign));

            // Walking past Callahan starts the normal ending's conversation.
            this.roomList.Add(EntityFactory.getInstance().makeEndGameConvo(new Vector2(1100, 0), 88, 1203, "NEND000", true));

            // Positive is true, so the slope is low at the left (y 1311) and rises to y 1240 at x
            // 3228, level with the top of the spawn wall; its slopeRatio is 71 / 120, about 0.59.
            this.roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(3108, 1240), 120, 71, true, building));
            this.roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2227, 1134), 321, 177, false, poleR));
            this.roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1672, 1125), 285, 187, true, dirt));
            // Positive is false, so the slope is high at the left at y 1210, level with the ledge
            // wall that ends at x 1240, and low at the right at y 1310, 4 below the floor top at
            // 1306, which joins the ledge to that floor.
            this.roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1239, 1210), 202, 100, false, deco1));
            this.roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(2188, 403), 133, 97, true, top));

            // Player enters Level_End_N_1 at (64, 1677).
            this.roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(3379, 1043), 7, 195, "Level_End_N_1", new Vector2(64, 1677), true));

            Backgrounds.Add(new BackgroundImage(game, new Vector2(-1024, 0), game.TextureDictionary.getTexture(TEXTURE1), 4));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(1280, 384), game.TextureDictionary.getTexture(TEXTURE2), 2));
            Backgrounds.Add(new BackgroundImage(game, new Vector2(0, 0), game.TextureDictionary.getTexture(TEXTURE3), 1));
            // Runs last, after roomList and Backgrounds are both filled.
            base.LoadContent();
        }
    }
}
