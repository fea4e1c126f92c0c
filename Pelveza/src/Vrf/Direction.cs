namespace Vrf
{
    /// <summary>
    /// Изначальное направление движения.
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// Chooses which axis the first segment of a route follows in IPathRouter.GetPathPoints.
        /// </summary>
        HorizontalFirst,
        VerticalFirst
    }
}
