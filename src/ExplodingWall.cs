/*
 * A grey, weightless wall that is destroyed, together with its linked decoration, when a live
 * Z_Explosion touches it; the base Wall collision handling still runs afterwards in every case.
 */
namespace XBOX_Platforming_Test
{
    using XBOX_Platforming_Test.Enemies;

    using Microsoft.Xna.Framework;

    public class ExplodingWall : Wall
    {
        public ExplodingWall(Game1 game) 
            : base(game)
        {
            this.weight = 0;
            this.colour = new Color(128, 128, 128);
            this.Alive = true;
        }

        public override void onCollision(Entity other, Vector2 displacement)
        {
            if (other.Alive && other is Z_Explosion)
            {
                this.Alive = false;
                decoration.Alive = false;
            }

            base.onCollision(other, displacement);
        }   
    }
}
