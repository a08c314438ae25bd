using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test.Enemies
{
    /// <summary>
    /// Ground enemy that walks back and forth, turning at enemy stoppers and at walls it runs
    /// into. It has E_Melee's body and sprites, without the blade.
    /// </summary>
    public class E_Walker : Enemy
    {
        private const int MAX_VEL = 128;

        Texture2D spriteSheetT;

        float aTimer = 0.0f;

        public E_Walker(Game1 game, EnemyColour colour, EnemyType type)
            : base(game, colour, type)
        {
            width = 37;
            height = 141;
            health = 40;
            damage = 15;
            weight = 1;
            defeatedWeight = 1;
            ignoreWalls = false;
        }

        public override void customLoadContent()
        {
            spriteSheet = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_meleeB");
            spriteSheetT = game.levelContent.Load<Texture2D>("Sprites\\Enemies\\e_meleeT");
        }

        public override void blackLoadContent()
        {
            spriteSheet = Game1.commonTextures.empty;
            spriteSheetT = Game1.commonTextures.empty;
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            // Turns away from a stopper, or from a solid wall that pushes it sideways (slopes,
            // one-way platforms and open beams let it through). Facing is set, not toggled, so
            // staying in contact for several frames does not turn it back.
            if (State != EnemyState.Defeated)
            {
                if (other is EnemyStopper)
                {
                    Right = other.Position.X < Position.X;
                }
                else if (displacement.X != 0
                    && (other is Wall && !(other is SlopedFloor) && !(other is PassThruWall)
                        || other is BlockingVolume && !((BlockingVolume)other).passable))
                {
                    Right = displacement.X > 0;
                }
            }
            base.onCollision(other, displacement);
        }

        public override void Update(GameTime gameTime)
        {
            if (game.GameState != GameState.Playing)
            {
                return;
            }

            if (!Alive)
            {
                return;
            }

            if (State == EnemyState.Defeated)
            {
                base.Update(gameTime);
                defeatedUpdate(gameTime);
                return;
            }

            if (Type != EnemyType.Normal)
            {
                specialUpdate(gameTime);
            }

            velocity.X = Right ? MAX_VEL : -MAX_VEL;

            aTimer += gameTime.ElapsedGameTime.Milliseconds;
            // The two leg frames swap roughly every 62 ms.
            if (aTimer > 62)
            {
                frame = frame == 1 ? 0 : 1;
                aTimer = 0;
            }
            base.Update(gameTime);
        }

        public override void customDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            // Legs, then the body: frame 0 faces left, 1 right, 2 is the defeated picture.
            spriteBatch.Draw(spriteSheet,
                new Rectangle((int)drawPosition.X - 42 + damageOffset, (int)this.DrawPosition.Y + 62, 120, 80),
                    new Rectangle(frame * 120, 0, 120, 80),
                    Colour);

            int frameT = State == EnemyState.Defeated ? 2 : (Right ? 1 : 0);
            spriteBatch.Draw(spriteSheetT,
                new Rectangle((int)drawPosition.X - 42 + damageOffset, (int)this.DrawPosition.Y - 18, 120, 80),
                    new Rectangle(frameT * 120, 0, 120, 80),
                   Colour);

            if (State != EnemyState.Defeated && Type != EnemyType.Normal && Type != EnemyType.Cloak)
            {
                drawFX(spriteBatch, new Vector2(-56, 0));
            }
        }
    }
}
