/*
 * Snapshots a system part's background placement (reference, scale, origin, rotation) together
 * with optional bounds, and gives it value equality so two snapshots match when all five fields
 * match.
 */
using Vrf.Presentation.ViewModels.Mounting;
using System;
namespace LanriDor.Classes.structs
{


    public struct BackgroundInfo:IEquatable<BackgroundInfo>
    {
        public static bool operator ==(BackgroundInfo left, BackgroundInfo right)
        {

            return left.Equals(right);
        }

        public static bool operator !=(BackgroundInfo left, BackgroundInfo right)
        {

            return  !left.Equals(right);
        }

        /// <summary>
        /// Reads the four placement values from the part once, and no member sets them afterwards.
        /// </summary>
        public BackgroundInfo(SystemViewModel.SystemPart systemPart, Vrf.Rectangle? bounds)
            : this()
        {
            BackgroundRef = systemPart.BackgroundRef;
            Scale = systemPart.Scale;
            Origin = systemPart.Origin;
            Rotation = systemPart.Rotation;
            Bounds = bounds;
        }

        public Vrf.Presentation.IBackgroundRef BackgroundRef { get; private set; }

        public Vrf.Rectangle? Bounds { get; private set; }

        public double Scale { get; private set; }

        public Vrf.Point2D Origin { get; private set; }

        public double Rotation { get; private set; }

        public bool Equals(BackgroundInfo other)
        {

            // Static object.Equals on BackgroundRef treats two nulls as equal and doesn't throw on
            // one null; nullable Bounds are equal when both are null.
            return Equals(BackgroundRef, other.BackgroundRef) && Bounds.Equals(other.Bounds) && Origin.Equals(other.Origin) && Rotation.Equals(other.Rotation) && Scale.Equals(other.Scale);
        }

        public override bool Equals(object obj)
        {

            if (ReferenceEquals(null, obj)) return false;
            return obj is BackgroundInfo && Equals((BackgroundInfo)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null reference hashes to 0, which agrees with Equals; each later field is
                // folded in by multiplying by 397 and XOR-ing, and unchecked lets the products
                // wrap.
                int hashCode = (BackgroundRef != null ? BackgroundRef.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Bounds.GetHashCode();
                hashCode = (hashCode * 397) ^ Origin.GetHashCode();
                hashCode = (hashCode * 397) ^ Rotation.GetHashCode();
                hashCode = (hashCode * 397) ^ Scale.GetHashCode();
                return hashCode;
            }
        }
    }
}
