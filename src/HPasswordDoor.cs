/*
 * A sliding door that opens only when three decorations all hold their expected target colours.
 * Each Update compares deco1–deco3 with targetColour1–targetColour3, then moves Position.X 2
 * pixels toward openWidth on a full match or toward closedWidth otherwise. All three decorations
 * are dereferenced on every Update, so each must be set before the first one. As a BlockingVolume
 * it also stops bullets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XBOX_Platforming_Test;

namespace XBOX_Platforming_Test
{
    public class HPasswordDoor : BlockingVolume
    {
        public Decoration deco1;
        public Color targetColour1;
        public Decoration deco2;
        public Color targetColour2;
        public Decoration deco3;
        public Color targetColour3;

        /// <summary>
        /// closedWidth and openWidth are read as X positions, not as widths.
        /// </summary>
        public int closedWidth;
        public int openWidth;

        /// <summary>
        /// Recomputed on every Update, so the door closes again as soon as any colour stops
        /// matching.
        /// </summary>
        private bool isOpen;
        
        public HPasswordDoor(Game1 game) :
            base(game)
        {
            weight = 0f;
            colour = Color.White;
        }

        public override void Update(GameTime gameTime)
        {
            if (deco1.targetColour == targetColour1 && deco2.targetColour == targetColour2 && deco3.targetColour == targetColour3)
            {
                isOpen = true;
            }
            else
            {
                isOpen = false;
            }
            // The step is a fixed 2 pixels. For example, X 100 with target 106 arrives after three
            // Updates and then stops. X only lands exactly on a target an even distance away.
            if (isOpen == false && Position.X != closedWidth)
            {
                if (Position.X > closedWidth)
                {
                    Position = new Vector2(Position.X - 2f, Position.Y);
                }
                else if (Position.X < closedWidth)
                {
                    Position = new Vector2(Position.X + 2f, Position.Y);
                }
            }
            else if (isOpen == true && Position.X != openWidth)
            {
                if (Position.X > openWidth)
                {
                    Position = new Vector2(Position.X - 2f, Position.Y);
                }
                else if (Position.X < openWidth)
                {
                    Position = new Vector2(Position.X + 2f, Position.Y);
                }
            }
            base.Update(gameTime);
        }
    }
}
