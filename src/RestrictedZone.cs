/*
 * Marks a coloured zone that hurts a player of any other colour. The constructor picks a
 * half-transparent tint for red, blue or yellow. Update then pulses the alpha and copies the tint
 * to the linked decoration, which is how the zone shows, since customDraw draws nothing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace XBOX_Platforming_Test
{
    public class RestrictedZone : Entity
    {

        EnemyColour restrictedColour;
        Decoration deco;
        byte glowAlpha = 128;
        Boolean glowIn = true;

        public RestrictedZone(Game1 game, EnemyColour restrictedColour, int width, int height, Decoration deco)
            : base(game)
        {
            weight = 0;

            this.width = width;
            this.height = height;
            this.deco = deco;
            // Any other colour leaves Colour as set by the base class.
            if (restrictedColour == EnemyColour.Red) Colour = new Color(227, 44, 44, 128);
            else if (restrictedColour == EnemyColour.Blue) Colour = new Color(54, 75, 234, 128);
            else if (restrictedColour == EnemyColour.Yellow) Colour = new Color(255, 246, 0, 128);
            this.restrictedColour = restrictedColour;
        }

        public override void Update(GameTime gameTime)
        {
            // Alpha climbs by 4 from 128 to 224 in 24 updates, holds one update while glowIn
            // flips, then falls back to 128 the same way, for a cycle of 50 updates. It stays
            // within a byte's range.
            if (glowIn)
            {
                if (glowAlpha < 224) glowAlpha += 4;
                else glowIn = false;
            }
            else
            {
                if (glowAlpha > 128) glowAlpha -= 4;
                else glowIn = true;
            }
            Colour = new Color(Colour.R, Colour.G, Colour.B, glowAlpha);
            deco.targetColour = new Color(Colour.R, Colour.G, Colour.B, glowAlpha);
            base.Update(gameTime);
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            if (other is Player)
            {
                Player playerElement = (Player)other;
                // A player already flagged Damaged, or one whose colour matches the zone's, takes
                // nothing. Otherwise TakeDamage gets the zone's colour and 15.
                if (!playerElement.Damaged && playerElement.enemyColour != restrictedColour)
                {
                    playerElement.TakeDamage(restrictedColour, 15);
                }
            }
        }

        public override void customDraw(SpriteBatch spriteBatch)
        {
        }
    }
}
