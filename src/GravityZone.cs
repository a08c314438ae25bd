/*
 * A translucent zone whose alteredWeight follows the target colour of an attached decoration. Each
 * Update sums that colour with ColourEngine.getTotalColour, maps the sum to one of five weights
 * from 0.6 to 1.6, and copies the decoration's current RGB at half alpha. Without a decoration,
 * the zone keeps its last weight (1 at first) and its grey tint.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;
using XBOX_Platforming_Test;

namespace XBOX_Platforming_Test
{
    public class GravityZone : Entity
    {
        public Decoration decoration;
        private int totalColour;

        public float alteredWeight = 1f;
        
        public GravityZone(Game1 game) :
            base(game)
        {
            weight = 0f;
            colour = new Color(128, 128, 128, 128);
        }

        public override void Update(GameTime gameTime)
        {
            //modify the colour to match the colour of the attached decoration, if given
            if (decoration == null)
            {
                base.Update(gameTime);
                return;
            }
            totalColour = ColourEngine.getTotalColour(decoration.targetColour);
            // The bands are 48 apart. For example, a total of 400 passes 384 but not 432, so the
            // weight is 1. A total of 500 is above 480, so it gets 1.6.
            if (totalColour <= 336)
            {
                alteredWeight = .6f;
            }
            else if (totalColour <= 384)
            {
                alteredWeight = .8f;
            }
            else if (totalColour <= 432)
            {
                alteredWeight = 1f;
            }
            else if (totalColour <= 480)
            {
                alteredWeight = 1.3f;
            }
            else
            {
                alteredWeight = 1.6f;
            }
            // The tint uses the decoration's current Colour while the weight uses its
            // targetColour, so the two can differ while the decoration is still changing.
            Colour = new Color(decoration.Colour.R, decoration.Colour.G, decoration.Colour.B, (byte)128);
            base.Update(gameTime);
        }
    }
}
