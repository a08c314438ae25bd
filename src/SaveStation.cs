/*
 * Acts as a station that the player uses by pushing up while standing in it. Doing so switches the
 * game into the Saving state and sets up Game1.saveScreen. onCollision handles that, while
 * goToNextRoom flips an internal flag so that only every other call sets the Loading state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test
{
    public class SaveStation : Entity
    {
        Game1 game;

        bool simpleStation;

        /// <summary>
        /// Destination data kept public; a non-simple station passes itself to the save screen, so
        /// these fields can be read through that reference.
        /// </summary>
        public string nextRoom, nextLevel;

        public Vector2 destVector;

        bool loading;
        

        public SaveStation(Game1 game, bool simpleStation, string nextRoom, string nextLevel, Vector2 destVector)
            :base(game)
        {
            this.game = game;

            weight = 0;

            this.simpleStation = simpleStation;
            this.nextRoom = nextRoom;
            this.nextLevel = nextLevel;
            this.destVector = destVector;
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            if (other.Alive == true)
            {
                if (other is Player)
                {
                    Player player = (Player)other;

                    // The player must be pushing up, must have readyToInteract set (it is re-armed
                    // once up is let go), and must have zero vertical velocity. The zero velocity
                    // means they are not jumping or falling.
                    if (player.yDir == YDir.Up)
                    {
                        if (player.readyToInteract == true)
                        {
                            if (player.Velocity.Y == 0)
                            {
                                if (simpleStation == true)
                                {
                                    // A simple station leaves saveScreen.saveStation as it was;
                                    // only the other branch points it at this station.
                                    Game1.saveScreen.simpleStation = true;
                                }
                                else if (simpleStation == false)
                                {
                                    Game1.saveScreen.simpleStation = false;
                                    Game1.saveScreen.saveStation = this;
                                }

                                // Volume scales with sfxVolume: a value of 10 gives 1.0 and 5
                                // gives 0.5.
                                Game1.commonTextures.sfx_teleBegin.Play(1f * (game.sfxVolume * 0.1f), 0f, 0f);

                                // Clearing the flag here stops the following frames of contact
                                // from opening the save screen again while up is still held.
                                player.readyToInteract = false;
                                Game1.saveScreen.pickerPos.Y = 290;
                                player.yDir = YDir.Center;

                                game.GameState = GameState.Saving;
                            }
                        }
                    }
                }
            }
        }

        public void goToNextRoom()
        {
            // The first call sets Loading and marks loading; the next call only clears the flag,
            // so a third call sets Loading again.
            if (loading == false)
            {
                game.GameState = GameState.Loading;
                loading = true;
            }
            else
            {
                loading = false;
            }
        }
    }
}
