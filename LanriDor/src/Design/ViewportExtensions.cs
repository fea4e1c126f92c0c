/*
 * Animates a viewport's origin and zoom from their current values to target values over 0.4
 * seconds with a cubic ease-out, handing each interpolated origin and zoom pair to a method
 * supplied by the caller.
 */
using System;
using Vrf;
using Vrf.Design.Animations;
using Vrf.Design.Animations.Easing;
using Vrf.Design.Animations.Interpolation;

namespace LanriDor.Design
{
    internal static class ViewportExtensions
    {
        public static void AnimateOriginZoom(this IViewport viewport, Vrf.Point2D origin, double zoom, Action<Vrf.Point2D, double> method)
        {
            // The cast throws InvalidCastException unless the viewport's coordinate system is a
            // Vrf.Design.CoordinateSystem, whose Origin and Zoom supply the starting values.
            var coordinateSystem = (Vrf.Design.CoordinateSystem)viewport.CoordinateSystem;
            var originTransition = new Vrf.Design.Animations.FromToTransition<Vrf.Point2D>(coordinateSystem.Origin, origin, new Vrf.Design.Animations.Interpolation.Point2DLinear());
            var zoomTransition = new Vrf.Design.Animations.FromToTransition<double>(coordinateSystem.Zoom, zoom, new Vrf.Design.Animations.Interpolation.DoubleLinear());
            var animation = new Vrf.Design.Animations.DelegateAnimation<Vrf.Point2D, double>(method, originTransition, zoomTransition, System.TimeSpan.FromSeconds(0.4));
            animation.EasingFunction = new Vrf.Design.Animations.Easing.CubicEase { EasingMode = Vrf.Design.Animations.Easing.EasingMode.EaseOut };
            animation.Run();
        }
    }
}
