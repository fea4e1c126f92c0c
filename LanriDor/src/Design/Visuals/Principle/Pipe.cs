/*
 * Draws a pipe in a principle drawing and builds the text label for its segments. The pipe colour
 * is chosen from the view model's direction state first, then from whether the pipe is an
 * extension, then from whether it is three-way. RenderVisual repeats that colour choice and lets
 * zero-length highlighting override it. It also draws outlines for outdoor paths and, for
 * outdoor-side pipes, a brown oil line beside the segments. FormatSegmentInfo combines the pipe
 * code, the segment length and upsizing notes according to the drawing system's paint settings.
 */
using System;
using System.Drawing;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Principle;

namespace LanriDor.Design.Visuals.Principle
{
    [Tool(typeof (PipeEditTool))]
    [SplitTool(typeof (SplitPipeEditTool))]
    internal sealed class Pipe : PrincipleCommunication
    {
        public Pipe(PrincipleDrawing drawing, Layer layer, PipeViewModel model)
            : base(drawing, layer, model)
        {}

        /// <summary>
        /// Casts the base view model, which the constructor passes in as a PipeViewModel.
        /// </summary>
        public new PipeViewModel ViewModel { get { return (PipeViewModel)base.ViewModel; } }

        protected override Color HighlightedColor
        {
            get { return Color.IndianRed; }
        }

        public override Color Color
        {
            get
            {
                // Undefined and Erroneous take precedence over the extension and three-way
                // colours; every other state falls through to those checks.
                switch (ViewModel.State)
                {
                    case DirectionState.Undefined:
                        return Color.Orange;
                    case DirectionState.Erroneous:
                        return Color.Red;
                }
                if (ViewModel.IsExtension())
                    return Color.DarkGray;
                return ViewModel.Is3Way ? Color.DarkOrchid : Color.Blue;
            }
        }

        public override String FormatSegmentInfo(double length)
        {
            var builder = new System.Text.StringBuilder();

            String code = ViewModel.Code;
            // Example: with codes and lengths both painted, code "A1", length 2.5 and only liquid
            // upsized, the result is "A1; 2.50; " followed by text 755.
            if (Drawing.System.PaintPipeCodes && !String.IsNullOrEmpty(code))
            {
                // The "; " separator is added only when a length will follow, so a code shown
                // alone has no trailing separator.
                string s = Drawing.System.PaintPipeLengths ? "{0}; " : "{0}";
                builder.AppendFormat(s, code);
            }
            if (Drawing.System.PaintPipeLengths)
                builder.AppendFormat("{0:N2}", length);
            // The semicolon is added only when code or length text already exists, so a label
            // holding only upsizing notes starts with a space; each note brings its own leading
            // space.
            if (builder.Length > 0)
                if (ViewModel.LiquidUpsized || ViewModel.SuctionDischargeUpsized)
                    builder.Append(";");
            if (ViewModel.LiquidUpsized)
                builder.AppendFormat(" {0}", TSApplication.Instance.translator.getString(755));
            if (ViewModel.SuctionDischargeUpsized)
                builder.AppendFormat(" {0}", TSApplication.Instance.translator.getString(756));

            return builder.ToString();
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            base.RenderVisual(g, viewport);
            // Mirrors the extension and three-way part of the Color property; the Undefined and
            // Erroneous cases are handled in the switch below.
            Color color = ViewModel.Is3Way ? Color.DarkOrchid : Color.Blue;
            if (ViewModel.IsExtension())
                color = Color.DarkGray;

            // Zero-length highlighting replaces the extension and three-way colour.
            if (HighlightZeroLength)
                color = ZeroLengthColor;

            // Outdoor path outlines are drawn before the main stroke, one call with last argument
            // 2 and one with -2, so the main stroke is painted over them.
            if (ViewModel.IsInLongPathToOutdoor)
                RenderSegments(g, viewport, new Pen(Color.IndianRed, 1), true, 2);
            if (ViewModel.IsInShortPathToOutdoor)
                RenderSegments(g, viewport, new Pen(Color.Red, 1), true, -2);

            if (Highlighted)
            {
                // For a main riser or main pipe, a wider stroke in the highlighted colour goes
                // down first and a yellow stroke is drawn on top of it. The widths are 5 and 3
                // when the pipe is selected, or 4 and 2 otherwise.
                if (ViewModel.IsMainRiser || ViewModel.IsMainPipe)
                {
                    RenderSegments(g, viewport, new Pen(HighlightedColor, (ViewModel.Selected ? 3 : 2) + 2), true, 0);
                    RenderSegments(g, viewport, new Pen(Color.Yellow, ViewModel.Selected ? 3 : 2), false, 0);
                }
                else if (ViewModel.State == DirectionState.OutdoorSide)
                {
                    RenderOilPipe(g, viewport);
                    RenderSegments(g, viewport, new Pen(HighlightedColor, PenSize), false, 0);
                }
                else
                    RenderSegments(g, viewport, new Pen(HighlightedColor, PenSize), false, 0);
            }
            else if (ViewModel.IsMainRiser || ViewModel.IsMainPipe)
            {
                // Example: a selected pipe with zero-length highlighting gets 3 + 2 + 2 = 7; an
                // unselected pipe without it gets 4. The cyan inner stroke is 3 or 2.
                float thickness = (ViewModel.Selected ? 3 : 2) + (HighlightZeroLength ? 2 : 0) + 2;
                RenderSegments(g, viewport, new Pen(color, thickness), true, 0);
                RenderSegments(g, viewport, new Pen(Color.Cyan, ViewModel.Selected ? 3 : 2), false, 0);
            }
            else
            {
                // Undefined and Erroneous ignore the extension and three-way colour; Erroneous
                // also ignores zero-length highlighting.
                switch (ViewModel.State)
                {
                    case DirectionState.Undefined:
                        RenderSegments(g, viewport, new Pen(HighlightZeroLength ? ZeroLengthColor : Color.Orange, PenSize), false, 0);
                        break;
                    case DirectionState.Erroneous:
                        RenderSegments(g, viewport, new Pen(Color.Red, PenSize), false, 0);
                        break;
                    case DirectionState.OutdoorSide:
                        // The oil line is drawn first so the pipe stroke lies on top of it.
                        RenderOilPipe(g, viewport);
                        RenderSegments(g, viewport, new Pen(color, PenSize), false, 0);
                        break;
                    default:
                        RenderSegments(g, viewport, new Pen(color, PenSize), false, 0);
                        break;
                }
            }

        }

        internal override ItemViewModelBase CreateBranchViewModelInstance(Point2D location)
        {
            // The new branch's location is snapped to the minor grid rather than kept at the raw
            // point.
            return new PipeBranchViewModel() { Location = Drawing.SnapToMinorGrid(location) };
        }

        /// <summary>
        /// Draws a brown line between each pair of consecutive points, with each point offset
        /// through Add(3). Ends at interior points are pulled back by r so rounded corners can join
        /// the straight parts, while the start and end points stay in place. A pair that is neither
        /// vertical nor horizontal gets no straight line.
        /// </summary>
        private void RenderOilPipe(Graphics g, IViewport viewport)
        {
            if (ViewModel.Points.Count > 1)
            {
                var pen = new Pen(Color.Brown) { DashStyle = DashStyle };
                int i = 0, j = 1;
                // r is twice the communication point radius and serves as both the trim length and
                // the corner radius.
                double r = CommunicationPoints.GetRadius(null) * 2;
                for (; j < ViewModel.Points.Count && i < ViewModel.Points.Count; i++, j++)
                {
                    Point2D l = ViewModel.Points[i].Location.Add(3);
                    Point2D r1 = ViewModel.Points[j].Location.Add(3);
                    if (MathUtils.Equals(l.X, r1.X))
                    {
                        // Going toward larger Y, the first end moves forward and the second moves
                        // back, so both trims shorten the segment toward its middle. The branch
                        // below mirrors this for decreasing Y, and equal Y values leave both ends
                        // unchanged.
                        if (l.Y < r1.Y)
                        {
                            if (ViewModel.Points[i] != ViewModel.StartPoint)
                                l.Y += r;
                            if (ViewModel.Points[j] != ViewModel.EndPoint)
                                r1.Y -= r;
                        }
                        else if (l.Y > r1.Y)
                        {
                            if (ViewModel.Points[i] != ViewModel.StartPoint)
                                l.Y -= r;
                            if (ViewModel.Points[j] != ViewModel.EndPoint)
                                r1.Y += r;
                        }
                        viewport.DrawLine(g, pen, new Pair<Point2D>(l, r1));
                    }
                    else if (MathUtils.Equals(l.Y, r1.Y))
                    {
                        if (l.X < r1.X)
                        {
                            if (ViewModel.Points[i] != ViewModel.StartPoint)
                                l.X += r;
                            if (ViewModel.Points[j] != ViewModel.EndPoint)
                                r1.X -= r;
                        }
                        else if (l.X > r1.X)
                        {
                            if (ViewModel.Points[i] != ViewModel.StartPoint)
                                l.X -= r;
                            if (ViewModel.Points[j] != ViewModel.EndPoint)
                                r1.X += r;
                        }
                        viewport.DrawLine(g, pen, new Pair<Point2D>(l, r1));
                    }
                    // From the second point onward, a rounded segment is drawn at point i between
                    // its previous and next neighbours. For example, with three points, the corner
                    // at index 1 is drawn on the second pass.
                    if (i - 1 != -1)
                        viewport.RenderRoundSegment(g, pen, ViewModel.Points[i].Location.Add(3), ViewModel.Points[i - 1].Location.Add(3),
                            ViewModel.Points[j].Location.Add(3), r);
                }
                if (i < ViewModel.Points.Count && i - 1 != 0 && i + 1 < ViewModel.Points.Count)
                    viewport.RenderRoundSegment(g, pen, ViewModel.Points[i].Location.Add(3), ViewModel.Points[i - 1].Location.Add(3),
                        ViewModel.Points[i + 1].Location.Add(3), r);
            }
        }
    }
}
