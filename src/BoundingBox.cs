using System.Linq;
using Microsoft.Xna.Framework;

namespace XBOX_Platforming_Test
{
    /// <summary>
    /// Axis-aligned box kept as min and max corners. Width and Height give its size.
    /// </summary>
    public class BoundingBox
    {
        #region Declarations
        protected Vector2 min;
        protected Vector2 max;
        protected float width;
        protected float height;
        #endregion
        #region Properties
        public Vector2 Min
        {
            get { return min; }
        }
        public Vector2 Max
        {
            get { return max; }
        }
        public float Width
        {
            get { return width; }
            // Changing the size does not move max. It takes effect on the next Teleport.
            set { width = value; }
        }
        public float Height
        {
            get { return height; }
            set { height = value; }
        }
        #endregion

        #region Constructors
        public BoundingBox(Vector2 position, float width, float height)
        {
            this.width = width;
            this.height = height;
            // Sets both corners from the position and the size just stored.
            this.Teleport(position);
        }
        public BoundingBox(float width, float height)
            : this(Vector2.Zero, width, height)
        {
        }
        #endregion

        /// <summary>
        /// Removes the bounding box from it's current location, and
        /// teleports the bounding box to the new position.
        /// </summary>
        /// <param name="position">The position
        /// the minimum (upper-left) corner of the bounding box</param>
        public void Teleport(Vector2 position)
        {
            min.X = position.X;
            min.Y = position.Y;
            max.X = position.X + width;
            max.Y = position.Y + height;
        }
        /// <summary>
        /// Moves the bounding box on the screen by the amount specified
        /// </summary>
        /// <param name="adjustment">The adjustment vector2 to be added to 
        /// the current bounding box's position</param>
        public void Move(Vector2 adjustment)
        {
            // Shifts both corners equally, so the size is unchanged.
            min += adjustment;
            max += adjustment;
        }

        /// <summary>
        /// Returns the shortest push along one axis that moves left out of right. It returns zero
        /// when the boxes are apart. Boxes that only touch give a zero push but do not return
        /// early. Example: left at (0,0) and right at (8,2), both 10x10. The four overlaps are 2,
        /// 18, 8 and 12, so the result is (-2,0).
        /// </summary>
        public static Vector2 CalculateMinimumTranslationDistance(BoundingBox left, BoundingBox right)
        {
            Vector2 translationDistance = Vector2.Zero;
            float minDistance = 0.0f;        // Distance to push out of the box
            float temp = 0.0f;               // Temporary distance to push

            // Min Dimension on whether this is pushed a width or height
            int dimension = 0;
            // Direction of the push (+1 or -1)
            int sign = 0;

            //////// Is This On The Left
            temp = left.Max.X - right.Min.X;
            if (temp < 0) { return Vector2.Zero; }
            minDistance = temp;
            dimension = 0;                      // X-Coordinate
            sign = -1;                          // Sign (Negative, so that it gets pushed left)

            //////// Is This On The Right
            temp = right.Max.X - left.Min.X;
            if (temp < 0) { return Vector2.Zero; }
            // The comparison is strict, so on a tie the earlier candidate wins. X is chosen over
            // Y, and pushing left or up is chosen over right or down.
            if (temp < minDistance)
            {
                minDistance = temp;
                dimension = 0;                  // X-Coordinate
                sign = 1;                       // Sign (Positive, so it gets pushed right)
            }

            //////// Is This On The Bottom
            temp = left.Max.Y - right.Min.Y;
            if (temp < 0) { return Vector2.Zero; }
            if (temp < minDistance)
            {
                minDistance = temp;
                dimension = 1;                  // Y-Coordinate
                sign = -1;                       // Sign (Negative, so that it gets pushed up)
            }

            //////// Is This On The Top
            temp = right.Max.Y - left.Min.Y;
            if (temp < 0) { return Vector2.Zero; }
            if (temp < minDistance)
            {
                minDistance = temp;
                dimension = 1;                  // Y-Coordinate
                sign = 1;                       // Sign (Positive, so it gets pushed down)
            }

            // Translation Distance
            if (dimension == 1)
            {
                translationDistance.Y = sign * minDistance;
            }
            else
            {
                translationDistance.X = sign * minDistance;
            }

            // Return Translation Distance
            return translationDistance;
        }  
    }
}
