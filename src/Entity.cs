using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace XBOX_Platforming_Test
{
    /// <summary>
    /// Base for every positioned game object; the position and bounding box have to move together.
    /// </summary>
    public abstract class Entity : DrawableGameComponent
    {
        /// <summary>
        /// The sprite's width and height
        /// </summary>
        public int width;
        public int height;

        protected BoundingBox boundingBox;


        /// <summary> 
        /// The sprite's position and drawPosition
        /// </summary>
        protected Vector2 position;
        protected Vector2 drawPosition;

        /// <summary> 
        /// Comprised of this sprites texture
        /// </summary>
        protected Texture2D texure;

        /// <summary> 
        /// The sprite's velocity
        /// </summary>
        protected Vector2 velocity = Vector2.Zero;

        /// <summary>
        /// Determines when director updates my velocity.
        /// </summary>
        protected float weight = 1;

        /// <summary>
        /// A gray tint (128) that subclasses may replace.
        /// </summary>
        protected Color colour = new Color(128, 128, 128);  // Gray

        protected bool alive = true;
        
  
        public Vector2 DrawPosition
        {
            get { return drawPosition; }
            set { drawPosition = value; }
        }
        public bool Alive
        {
            get { return alive; }
            set { alive = value; }
        }

        public Color Colour
        {
            get { return colour; }
            set { colour = value; }
        }

        public BoundingBox BoundingBox
        {
            get { return boundingBox; }
            set { boundingBox = value; }
        }

        public Vector2 Position
        {
            get { return position; }
            // Setting Position goes through Teleport, so the bounding box follows the position.
            set { Teleport(value); }
        }

        public Vector2 Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }

        public float Weight
        {
            get { return weight; }
           set { weight = value; }
        }


        public Entity(Game1 game)
            : base(game)
        {


        }


        /// <summary>
        /// Every Entity has a specific position. To teleport an Entity, call this method
        /// </summary>
        public void Teleport(Vector2 position)
        {
            // Position and bounding box are set together; assigning only one would separate
            // collision from drawing.
            this.position = position;

            boundingBox.Teleport(position);
        }

        /// <summary>
        /// Every Entity has a bounding box.They can be stationary or
        /// not dependaning on if 'Colliding' is true. Move() is what
        /// moving an entity normally.
        /// 
        /// NOTE: Call this method on any moving Entity. Do NOT move
        /// the Bounding Box independantly.
        /// </summary>
        public void Move(Vector2 adjustment)
        {
            position += adjustment;

            boundingBox.Move(adjustment);


        }

        /// <summary>
        /// This method gets called whenever this entity collides with another entity
        /// </summary>
        public virtual void onCollision(Entity other, Vector2 displacement)
        {

        }

        /// <summary>
        /// Dead entities skip the update, so their draw position stops being refreshed.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (!Alive)
                return;


                // Draw position is screen space, the world position after the camera
                // transformations.
                drawPosition = Game1.Camera.ApplyTransformations(Position);
                
            base.Update(gameTime);
        }

        /// <summary>
        /// Left empty; drawing happens through customDraw with a shared SpriteBatch.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
        }

        /// <summary>
        /// By default draws the empty texture at the bounding-box size, tinted by Colour.
        /// </summary>
        public virtual void customDraw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Game1.commonTextures.empty, new Rectangle((int)drawPosition.X,
                                                        (int)drawPosition.Y,
                                (int)this.BoundingBox.Width, (int)this.BoundingBox.Height), new Rectangle(0,0,(int)this.BoundingBox.Width, (int)this.BoundingBox.Height), Colour);
        }

        /// <summary>
        /// Uses the width and height fields, not the bounding box. Integer division rounds down, so
        /// a width of 5 gives an offset of 2.
        /// </summary>
        public Vector2 centerOf(Entity entity)
        {
            return new Vector2(entity.Position.X + (entity.width/2),
                                            entity.Position.Y + (entity.height/2));
        }
    }

}
