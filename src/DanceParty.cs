/*
 * Collectible tied to one of game's four found flags, DP1 to DP4. The constructor spawns it dead
 * if its flag is already set, and touching the player sets the flag, plays a sound and removes it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace XBOX_Platforming_Test
{
    /// <summary>
    /// A collectible entity that marks its dance party as found and plays a sound when the player touches it.
    /// </summary>
    public class DanceParty : Entity
    {
        Texture2D sprite;
        Game1 game;
        /// <summary>
        /// Overwritten by the constructor; a number outside 1 to 4 matches no flag, so collecting
        /// that one only plays the sound.
        /// </summary>
        int dancePartyNumber = 10;
        public DanceParty(Game1 game, int dpNumber) : base(game)
        {
            sprite = game.levelContent.Load<Texture2D>("Sprites\\Friendly\\dParty");
            weight = 0;
            width = 200;
            height = 200;
            // For a number outside 1 to 4, Alive is left as the base constructor set it.
            if (dpNumber == 1)
            {
                if (game.DP1)
                {
                    Alive = false;
                }
                else
                {
                    Alive = true;
                }
            }
            else if (dpNumber == 2)
            {
                if (game.DP2)
                {
                    Alive = false;
                }
                else
                {
                    Alive = true;
                }
            }
            else if (dpNumber == 3)
            {
                if (game.DP3)
                {
                    Alive = false;
                }
                else
                {
                    Alive = true;
                }
            }
            else if (dpNumber == 4)
            {
                if (game.DP4)
                {
                    Alive = false;
                }
                else
                {
                    Alive = true;
                }
            }
            dancePartyNumber = dpNumber;
            this.game = game;
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {            
            // Collisions with anything other than a Player do nothing, and base.onCollision is
            // never called here.
            if (other is Player)
            {
                //Play Nice Music Jingle Noise Thing.
                if (dancePartyNumber == 1)
                {
                    game.DP1 = true;
                }
                else if (dancePartyNumber == 2)
                {
                    game.DP2 = true;
                }
                else if (dancePartyNumber == 3)
                {
                    game.DP3 = true;
                }
                else if (dancePartyNumber == 4)
                {
                    game.DP4 = true;
                }
                // Plays at game.sfxVolume times 0.1, with no further reduction.
                Game1.commonTextures.sfx_teleEnd.Play(1f * (game.sfxVolume * 0.1f), 0, 0);
                Alive = false;
            }
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
            // Draws the whole texture at DrawPosition without scaling; the width and height of 200
            // set in the constructor are not used here.
            spriteBatch.Draw(sprite, DrawPosition, Color.White);
        }
    }
}
