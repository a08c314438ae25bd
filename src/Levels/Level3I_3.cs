/*
 * Builds a 1472 by 1920 intermission room whose player start is (192, 1632). Its art comes from
 * textures already registered in game.TextureDictionary and from Game1.commonTextures.
 * Decorations, walls, slopes, conversation triggers, a save station and a single left-edge exit
 * are added to roomList in customLoadContent. The game type decides which conversation keys are
 * used and whether an extra hurt figure appears. doExtraStuff acts only while wasPreviouslyTrial
 * is true: it retires trialConvo and creates a dynamic save station and conversation with the same
 * geometry as the static ones. It therefore relies on customLoadContent having run first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Levels
{
    class Level3I_3 : World
    {
        /// <summary>
        /// Public static so other level classes can register them; Level4I adds TEXTUREFX to its
        /// own texture set, so this effect texture is shared across levels.
        /// </summary>
        public static string TEXTURE3 = "Levels\\Intermission\\II_BG";
        public static string TEXTURE4 = "Levels\\Intermission\\II_FG";
        public static string TEXTURE5 = "Levels\\Intermission\\II_Teleporter";
        public static string TEXTURE6 = "Levels\\Intermission\\II_Walls";
        public static string TEXTUREFX = "Levels\\Intermission\\II_TeleFX";

        /// <summary>
        /// Created in customLoadContent but not added to roomList; doExtraStuff dereferences it, so
        /// it must not be null when the flag is set.
        /// </summary>
        ConvoTest trialConvo;
        /// <summary>
        /// Defaults to false; when true, doExtraStuff performs its swap once and clears it.
        /// </summary>
        bool wasPreviouslyTrial;
        public Level3I_3(Game1 game, string wName)
            : base(game, wName)
        {
            Length = 1472;
            Height = 1920;
            // This start point lies just inside the left exit, whose strip runs from y 1613 to
            // 1834 above the floor wall at y 1834.
            loadedVector = new Vector2(192, 1632);
        }

        protected override void customLoadContent()
        {
            // The overlay is cleared before anything is built, so whatever overlay was active
            // before this room is dropped.
            game.Overlay = null;

            //ROOM 1
            //Floor
            Decoration bgGraphic = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(bgGraphic);
            Decoration wallColour = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE6), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(wallColour);
            Decoration teleColour = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE5), new Vector2(0, 0), new Color(128, 128, 128), false);
            roomList.Add(teleColour);
            Decoration teleFX = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTUREFX), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(teleFX);
            //Characters
            if (game.GameType == GameType.White)
            {
                Decoration chemist = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya, new Vector2(730, 1489), new Color(128, 128, 128), false);
                roomList.Add(chemist);
                Decoration biologist = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(811, 722), new Color(128, 128, 128), false);
                roomList.Add(biologist);
                Decoration physicist = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(1105, 722), new Color(128, 128, 128), false);
                roomList.Add(physicist);
                Decoration aphollo = EntityFactory.getInstance().makeDecoration(Game1.commonTextures.apolloHurt, new Vector2(746, 1509), new Color(205, 63, 63), false);
                roomList.Add(aphollo);
            }
            else
            {
                Decoration chemist = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.illya, new Vector2(730, 1489), new Color(128, 128, 128), false);
                roomList.Add(chemist);
                Decoration biologist = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.cal, new Vector2(811, 722), new Color(128, 128, 128), false);
                roomList.Add(biologist);
                Decoration physicist = EntityFactory.getInstance().makeFacingDecoration(Game1.commonTextures.ian, new Vector2(1105, 722), new Color(128, 128, 128), false);
                roomList.Add(physicist);
            }
            //Final details
            Decoration fgGraphic = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE4), new Vector2(0, 0), new Color(128, 128, 128), true);
            roomList.Add(fgGraphic);


            //Walls
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 1472, 395, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1389,394), 83, 1441, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 394), 94, 64, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(153, 707), 425, 40, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 395), 153, 956, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1351), 225, 260, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 1669), 789, 165, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 1834), 614, 86, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1551), 90, 60, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(225, 1513), 256, 38, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(707, 901), 683, 193, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(614, 1158), 94, 96, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(592, 998), 116, 159, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(315, 1156), 299, 39, wallColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 0, 0, wallColour));

            // These two walls belong to the teleporter layer; the pad at (1151, 1574), 161 wide,
            // is flanked by the teleColour slopes starting at x 1074 and x 1309.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1103, 1103), 248, 87, teleColour));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1151, 1574), 161, 95, teleColour));

            //Convos
            trialConvo = EntityFactory.getInstance().makeConvoTest(new Vector2(1158, 1403), 160, 160, "DBPEND1", false);
            // The save station spans y 1203 to 1563, covering the conversation rectangle (y 1403
            // to 1563); its destination arguments match those in doExtraStuff.
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(1158, 1203), 160, 360, false, "Level31_1", "L3: Caves", new Vector2(236, 378)));
            roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1158, 1403), 160, 160, null, false));
            // White gets two zones keyed "3ISC500" with true as the last argument, plus one
            // trigger near each character decoration, e.g. (819, 742) against the biologist at
            // (811, 722); other game types get only the character triggers, with different keys.
            if (game.GameType == GameType.White)
            {
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(346, 1205), 259, 250, "3ISC500", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(609, 1259), 93, 409, "3ISC500", true));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(819, 742), 120, 160, "3ICA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1113, 742), 120, 160, "3IzA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(728, 1509), 110, 160, "3IIL000", false));
            }
            else
            {
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(819, 742), 120, 160, "3WCA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(1113, 742), 120, 160, "3WIA000", false));
                roomList.Add(EntityFactory.getInstance().makeConvoTest(new Vector2(728, 1509), 110, 160, "3WIL000", false));
            }
            
            //Inner Walls
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(422, 1669), 174, 168, true, wallColour));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(222, 1351), 155, 165, false, wallColour));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(450, 998), 145, 162, true, wallColour));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1074, 1574), 80, 100, true, teleColour));
            roomList.Add(EntityFactory.getInstance().makeSlopedFloor(new Vector2(1309, 1572), 66, 100, false, teleColour));


            //ROOM CHANGERS
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(0, 1613), 32, 221, "Level3I_2", new Vector2(3342, 1084), true));
            
            // The base load runs only after every entity has been added to roomList.
            base.LoadContent();
        }

        /// <summary>
        /// Sets trialConvo.Alive to false, then builds the save station and conversation again
        /// through the makeDynamic factory methods with the same arguments as the static ones;
        /// their return values are not added to roomList here. Clearing the flag afterwards keeps
        /// this from repeating on later calls.
        /// </summary>
        public override void doExtraStuff(GameTime gameTime)
        {
            if (wasPreviouslyTrial)
            {
                trialConvo.Alive = false;
                
                EntityFactory.getInstance().makeDynamicSaveStation(new Vector2(1158, 1203), 160, 360, false, "Level31_1", "L3: Caves", new Vector2(236, 378));
                EntityFactory.getInstance().makeDynamicConvo(new Vector2(1158, 1403), 160, 160, null, false);
                wasPreviouslyTrial = false;
            }
        }
    }
}
