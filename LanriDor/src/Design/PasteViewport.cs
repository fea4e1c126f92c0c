/*
 * Presents a paste preview as a viewport whose points are offset by a fixed Origin from a base
 * viewport. Bounds, snap distance and slow-running state are read from BaseViewport. Coordinate
 * conversion goes through a CompositeCoordinateSystem that is built with this object as one layer,
 * and the base viewport's system is linked as the other layer when BaseViewport is set.
 */
using System;
using Vrf;
using Vrf.Design;

namespace LanriDor.Design
{
    /// <summary>
    /// Used to perform paste operations. Coordinates in a paste viewport are relative
    /// to a base viewport but will be translated by a fixed origin.
    /// </summary>
    public sealed class PasteViewport : IViewport, ICoordinateSystem
    {
        // Properties ----------------------------------------------------------------

        public Vrf.Point2D Origin { get; set; }

        public ICoordinateSystem CoordinateSystem { get { return _coordinateSystem; } }
        public IViewport BaseViewport
        {
            get { return _baseViewport; }
            set
            {
                // Setting null leaves the composite's previous base coordinate system in place.
                _baseViewport = value;
                if (null != _baseViewport)
                    _coordinateSystem.BaseCoordinateSystem = _baseViewport.CoordinateSystem;
            }
        }

        /// <summary>
        /// These properties read from BaseViewport and throw NullReferenceException until it is
        /// set.
        /// </summary>
        public Vrf.Rectangle Bounds { get { return BaseViewport.Bounds; } }
        public double SnapDistance { get { return BaseViewport.SnapDistance; } }
        public bool IsRunningSlowly { get { return BaseViewport.IsRunningSlowly; } }
        public bool IsSlowRenderMode { get; set; }

        // Constructor ---------------------------------------------------------------

        public PasteViewport() { _coordinateSystem = new CompositeCoordinateSystem(this, null); }

        // Public methods ------------------------------------------------------------

        public void MoveToPoint(Point2D worldPoint, Point2D? screenPoint = null)
        {
            // A paste viewport cannot be moved; every call throws.
            throw new InvalidOperationException();
        }

        // CoordinateSystem implementations -------------------------------------

        Size2D ICoordinateSystem.ToWorld(Size2D screenSize) { return screenSize; }
        /// <summary>
        /// Only points involve Origin: ToWorld combines a point with it through
        /// MathExtensions.Subtract and ToLocal through MathExtensions.Add. Sizes and vectors are
        /// returned unchanged.
        /// </summary>
        Point2D ICoordinateSystem.ToWorld(Point2D screenPoint) { return MathExtensions.Subtract(screenPoint, Origin); }
        Vector2D ICoordinateSystem.ToWorld(Vector2D screenVector) { return screenVector; }
        Vrf.Size2D ICoordinateSystem.ToLocal(Vrf.Size2D worldSize) { return worldSize; }
        Vrf.Point2D ICoordinateSystem.ToLocal(Vrf.Point2D worldPoint) { return MathExtensions.Add(worldPoint, Origin); }
        Vrf.Vector2D ICoordinateSystem.ToLocal(Vrf.Vector2D worldVector) { return worldVector; }

        // Private members -----------------------------------------------------------

        private readonly CompositeCoordinateSystem _coordinateSystem;
        private IViewport _baseViewport;
    }
}
