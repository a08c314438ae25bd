namespace XBOX_Platforming_Test
{
    /// <summary>
    /// One-way platform: a wall that Player and Enemy let through from below and the sides and
    /// only stand on from above.
    /// </summary>
    public class PassThruWall : Wall
    {
        public PassThruWall(Game1 game)
            : base(game)
        {
        }
    }
}
