/*
 * Holds the four corners of a print area as a value type, compares areas corner by corner in
 * order, and turns an optional area into a four-element array, or null when there is no area, for
 * saving.
 */
using System;

namespace Vrf.Presentation
{
    /// <summary>
    /// A four-cornered area of a plan part chosen for printing, corners in drawing order.
    /// </summary>
    public struct SelectionArea : IEquatable<SelectionArea>
    {
        /// <summary>
        /// Takes the first four elements as corners 1 to 4 and ignores any further ones; an array
        /// with fewer than four elements throws IndexOutOfRangeException.
        /// </summary>
        public SelectionArea(Point2D[] points)
            : this()
        {
            Point1 = points[0];
            Point2 = points[1];
            Point3 = points[2];
            Point4 = points[3];
        }

        public Point2D Point1 { get; set; }

        public Point2D Point2 { get; set; }

        public Point2D Point3 { get; set; }

        public Point2D Point4 { get; set; }

        /// <summary>
        /// The corners as saved with a part; no area gives null.
        /// </summary>
        public static implicit operator Point2D[](SelectionArea? area)
        {
            return area.HasValue ? new[] { area.Value.Point1, area.Value.Point2, area.Value.Point3, area.Value.Point4 } : null;
        }

        public static bool operator ==(SelectionArea left, SelectionArea right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SelectionArea left, SelectionArea right)
        {
            return !left.Equals(right);
        }

        public bool Equals(SelectionArea other)
        {
            // Order matters: the same four corners listed from a different starting corner compare
            // unequal.
            return Point1.Equals(other.Point1) && Point2.Equals(other.Point2) && Point3.Equals(other.Point3) && Point4.Equals(other.Point4);
        }

        public override bool Equals(object obj)
        {
            return obj is SelectionArea && Equals((SelectionArea)obj);
        }

        public override int GetHashCode()
        {
            // Mixes only corners 1 and 3; areas that are equal under Equals still get equal
            // hashes, because Equals checks all four corners.
            return Point1.GetHashCode() ^ Point3.GetHashCode();
        }
    }
}
