using Microsoft.Xna.Framework.Graphics;


namespace XBOX_Platforming_Test
{
    /// <summary>
    /// This class will form the basis of our camera system for our first game. 
    /// Currently, it simply defines the position of the camera, and provides
    /// the ApplyTransformations() method to ensure that all entities are
    /// drawn correctly (i.e. move accordingly when the camera is moved)
    /// </summary>
    public class Camera2D
    {
        //The spritebatch object which we will use to do our drawing
        private SpriteBatch spriteRenderer;

        //The 2d position of the camera
        private Microsoft.Xna.Framework.Vector2 cameraPosition;

        /// <summary>
        /// Gets or sets the position of the camera.
        /// </summary>
        public Microsoft.Xna.Framework.Vector2 Position
        {
            get { return cameraPosition; }
            set { cameraPosition = value; }
        }

        /// <summary>
        /// Creates a camera.
        /// </summary>
        /// <param name="renderer">The spritebatch object which the camera can use to DRAW</param>
        public Camera2D(SpriteBatch renderer)
        {
            this.spriteRenderer = renderer;

            //Initialise the camera at (0,0)
            cameraPosition = new Microsoft.Xna.Framework.Vector2(0, 0);
        }

        /// <summary>
        /// This method takes the position of an entity as a parameter, and
        /// applies any transformations (i.e. camera movements) necessary
        /// to ensure that item is drawn in the correct place, taking
        /// camera movements into account.
        /// </summary>
        /// <param name="entityPosition"></param>
        /// <returns></returns>
        public Microsoft.Xna.Framework.Vector2 ApplyTransformations(Microsoft.Xna.Framework.Vector2 entityPosition)
        {
            // Screen position = world position minus camera, e.g. entity (500, 300) with camera
            // (200, 0) draws at (300, 300).
            Microsoft.Xna.Framework.Vector2 newPos = entityPosition - cameraPosition; 
            return newPos;
        }

        /// <summary>
        /// Parallax: only X is divided, so with scrollSpeed 2 a layer moves at half camera speed
        /// while Y follows the camera fully. scrollSpeed must not be 0.
        /// </summary>
        public Microsoft.Xna.Framework.Vector2 ApplyBGTransformations(Microsoft.Xna.Framework.Vector2 entityPosition, int scrollSpeed)
        {
            Microsoft.Xna.Framework.Vector2 newPos = ApplyTransformations(entityPosition);
            newPos.X = newPos.X / scrollSpeed;
            
            return newPos;
        }
    }
}
