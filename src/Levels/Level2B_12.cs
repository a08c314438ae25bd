/*
 * Builds a 1280 by 720 teleporter room. The constructor sets the size and loadedVector.
 * customLoadContent adds three full-room decoration layers and a teleporter decoration, then walls
 * tied to those decorations, a 32 by 720 blocking volume on the left edge, a save station with no
 * destination, and a room changer on the right edge, before calling base.LoadContent.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XBOX_Platforming_Test.Enemies;
using System.Xml.Serialization;

namespace XBOX_Platforming_Test.Levels
{
    class Level2B_12 : World
    {
        //use static here to save time, may need to modify when changing world appearance or swapping it out
        public static string TEXTURE0 = "Levels\\ALL_Teleporter";
        /// <summary>
        /// TEXTURE0 lies outside the Level 2-B folder, while these three are this room's own
        /// layers.
        /// </summary>
        public static string TEXTURE1 = "Levels\\Level 2-B\\L2S12_BG";
        public static string TEXTURE2 = "Levels\\Level 2-B\\L2S12_Bottom";
        public static string TEXTURE3 = "Levels\\Level 2-B\\L2S12_Top";
        
        public Level2B_12(Game1 game, string wName) : base(game, wName)
        {
            //remember, side scrollers work in PIXELS
            Length = 1280;
            Height = 720;
            // Fixed here, independently of any position passed in from a room changer.
            loadedVector = new Vector2(630f, 393f);
        }

        protected override void customLoadContent()
        {
            //first: the backgrounds/foregrounds
            Decoration bgTexture = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE1),
                                                                                                new Vector2(0f, 0f), Color.Gray, false);
            roomList.Add(bgTexture);
            Decoration fgTexture = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE2),
                                                                                                new Vector2(0f, 0f), Color.Gray, false);
            roomList.Add(fgTexture);
            Decoration topTexture = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE3),
                                                                                                new Vector2(0f, 0f), Color.Gray, false);
            roomList.Add(topTexture);
            // Only the teleporter decoration is positioned away from the origin, at (521, 157),
            // and only it passes true as the final argument.
            Decoration door0 = EntityFactory.getInstance().makeDecoration(game.TextureDictionary.getTexture(TEXTURE0),
                                                                                                new Vector2(521f, 157f), Color.Gray, true);
            roomList.Add(door0);
            //base boundaries
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 0), 185, 368, topTexture));
            // The three top pieces run from X 0 to 1280. The outer two drop to Y 368, leaving a
            // central opening below Y 39.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(186, 0), 909, 39, topTexture));
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(1096, 0), 184, 368, topTexture));
            // The floor spans the full 1280 width from Y 591 down to 720, the room's Height.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(0, 591), 1280, 129, fgTexture));
            //special block over the teleporters
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(580, 542), 125, 47, door0));
            // Both teleporter blocks are tied to door0. They sit at the base (Y 542–589) and
            // across the middle (Y 241–325) of the teleporter.
            roomList.Add(EntityFactory.getInstance().makeWall(new Vector2(564, 241), 147, 84, door0));

            //third: a blocking volume
            roomList.Add(EntityFactory.getInstance().makeBlockingVolume(Vector2.Zero, 32, 720));
            
            //fourth: save/recovery peg
            roomList.Add(EntityFactory.getInstance().makeSaveStation(new Vector2(589, 300), 115, 216, true, null, null, Vector2.Zero));
            
            // At X 1248 and 32 wide, the changer reaches the right edge at 1280. Its Y 370 plus
            // 221 meets the floor at 591. The matching left edge gets the blocking volume instead.
            roomList.Add(EntityFactory.getInstance().makeRoomChanger(new Vector2(1248f, 370f), 32, 221, "Level2B_13", new Vector2(126, 479), true));
            
            //finally, trigger off the parent's class load: this loads the entity file as well as the song file.
            base.LoadContent();
        }
    }
}
