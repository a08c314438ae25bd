namespace XBOX_Platforming_Test
{
    /// <summary>
    /// Wall whose top is a slope from one bottom corner of its box to the opposite top corner.
    /// Player and Enemy place whatever stands on it from Positive and slopeRatio.
    /// </summary>
    public class SlopedFloor : Wall
    {
        /// <summary>
        /// True: low at the left edge, rising to the right. False: low at the right edge.
        /// </summary>
        public bool Positive;

        /// <summary>
        /// Rise per pixel across: the box height over its width, so the slope runs corner to
        /// corner.
        /// </summary>
        public float slopeRatio;

        public SlopedFloor(Game1 game)
            : base(game)
        {
        }
    }
}
