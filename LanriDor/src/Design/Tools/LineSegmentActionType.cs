namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Line segment action typ.
    /// </summary>
    internal enum LineSegmentActionType
    {
        /// <summary>
        /// The edit requested on a line segment.
        /// </summary>
        None,
        Insert,
        Remove
    }
}
