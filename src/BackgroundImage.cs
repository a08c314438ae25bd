/*
 * A background layer that adds itself to the game's components; each Update asks the shared camera
 * to turn its position and scroll speed into a screen position, and customDraw draws the untinted
 * texture there.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace XBOX_Platforming_Test
{
    public class BackgroundImage : DrawableGameComponent
    {
        private Vector2 position;
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }
        private Vector2 drawPosition = Vector2.Zero;

        Texture2D texture;

        public int scrollSpeed = 1;

        public BackgroundImage(Game game, Vector2 position, Texture2D texture, float scrollSpeed)
            : base(game)
        {
            this.position = position;
            this.texture = texture;
            // The float is truncated toward zero, so 1.9 becomes 1 and 0.5 becomes 0.
            this.scrollSpeed = (int)scrollSpeed;

            game.Components.Add(this);
        }

        public override void Update(GameTime gameTime)
        {
            drawPosition = Game1.Camera.ApplyBGTransformations(position, scrollSpeed);
            base.Update(gameTime);
        }

        public void customDraw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, drawPosition, null, Color.White); 
        }
    }
}
