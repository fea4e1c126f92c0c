/*
 * Draws a reference segment between two world points and derives a scale factor from a
 * user-supplied actual length. Rendering draws the segment and a hollow cross at each end. The
 * crosses are sized in screen pixels and converted to world offsets, so they keep the same
 * on-screen size at any zoom.
 */
using Vrf;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;

using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace LanriDor.Design.Visuals.Mounting
{
    internal sealed class ScaleLine : Visual
    {
        public ScaleLine(Drawing drawing, Layer layer) : base(drawing, layer)
        {
        }

        public Point2D StartPoint { get; set; }

        public Point2D EndPoint { get; set; }

        public double Length
        {
            get { return StartPoint.Distance(EndPoint); }
        }

        /// <summary>
        /// Null until assigned, so ActualLength falls back to the measured Length and Scale stays
        /// 1.
        /// </summary>
        private double? _actualLength;
        public double ActualLength
        {
            get { return _actualLength ?? Length; }
            set { _actualLength = value; }
        }

        /// <summary>
        /// Entered length over measured length: StartPoint (0,0), EndPoint (3,4) and ActualLength
        /// 10 give Length 5 and Scale 2.
        /// </summary>
        public double Scale
        {
            get { return ActualLength / Length; }
        }

        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            return null;
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            viewport.DrawLine(g, Pens.DodgerBlue, StartPoint, EndPoint);

            Point2D[] pointsOfCrossLines = GetPointsOfCrossLines(viewport);
            // Each consecutive pair of points is one tick. The eight points give four ticks per
            // end, each running 5 to 10 pixels out, so the end point itself stays uncovered.
            for (int i = 0; i < pointsOfCrossLines.Length - 1; i += 2)
            {
                viewport.DrawLine(g, Pens.DodgerBlue, pointsOfCrossLines[i].Add(StartPoint), pointsOfCrossLines[i + 1].Add(StartPoint));
                viewport.DrawLine(g, Pens.DodgerBlue, pointsOfCrossLines[i].Add(EndPoint), pointsOfCrossLines[i + 1].Add(EndPoint));
            }
        }

        private Point2D[] GetPointsOfCrossLines(IViewport viewport)
        {
            // Offsets are taken around the origin's screen position and mapped back to world. The
            // results are world vectors of fixed pixel length, which RenderVisual adds to each end
            // point.
            var center = viewport.ToScreen(Point2D.Empty);
            Point2D[] screenPs =
            {
                center.Add(5,0),
                center.Add(10,0),
                center.Add(-5,0),
                center.Add(-10,0),
                center.Add(0,5),
                center.Add(0,10),
                center.Add(0,-5),
                center.Add(0,-10),
            };
            return viewport.ToWorld(screenPs).ToArray();
        }
    }
    
}
