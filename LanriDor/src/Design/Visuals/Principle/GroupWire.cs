/*
 * Draws a group wire on a principle drawing as a line through its points. The line is dashed by
 * default, drawn in dark slate gray, or in the highlight color while highlighted. Break points
 * split the line: each segment is cut short at the break's two halves, and each half is drawn as a
 * circle that can carry the group id. The wire reports the grid points it covers and gives a
 * segment label only in one case. It returns no branch view model and no snap point.
 */
namespace LanriDor.Design.Visuals.Principle {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Vrf;
    using Vrf.Core;
    using Vrf.Design;
    using static Vrf.Design.Drawing;
    using Vrf.Design.Snaps;
    using Vrf.Presentation.ViewModels;
    using Vrf.Presentation.ViewModels.Principle;

    /// <summary>
    /// The GroupWire.
    /// </summary>
    internal sealed class GroupWire : PrincipleCommunication {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupWire"/> class.
        /// </summary>
        /// <param name="drawing">The drawing.</param>
        /// <param name="layer">The layer.</param>
        /// <param name="model">The model.</param>
        public GroupWire(PrincipleDrawing drawing, Layer layer, GroupWireViewModel model)
            : base(drawing, layer, model) {
        }

        /// <summary>
        /// Gets the ViewModel.
        /// </summary>
        internal new GroupWireViewModel ViewModel {
            // A cast, so a base view model of any other type throws InvalidCastException.
            get { return (GroupWireViewModel)base.ViewModel; }
        }

        /// <summary>
        /// Gets the Color.
        /// </summary>
        public override Color Color {
            get 
            { 
                if (Highlighted)
                {
                    return HighlightedColor;
                }

                return Color.DarkSlateGray;
            }
        }

        /// <inherited />
        public override IEnumerable<Point> GetOccupiedPoints() {
            // Each segment is expanded into points spaced at the minor grid step between its two
            // ends, and the results are flattened into one sequence.
            return ViewModel.EnumerateSegments().SelectMany(segment => MathExtensions.EnumeratePointsOnGrid(segment.First.Location, segment.Second.Location, Drawing.System.MinorGridStep));
        }

        /// <inherited />
        public override String FormatSegmentInfo(Double length) {
            // The label needs pipe codes turned on, an assigned group and no break point anywhere
            // on the wire; otherwise it is empty.
            if (Drawing.System.PaintPipeCodes && ViewModel.Group != null)
            {
                if (ViewModel.Points.All(point => !(point is BreakPointViewModel)))
                    return String.Format("{0} {1}", TSApplication.Instance.translateString(241), ViewModel.Group.Id);
            }

            return String.Empty;
        }
		
        /// <inherited />
        protected override void RenderVisual(Graphics g, IViewport viewport) {
            base.RenderVisual(g, viewport);

            // A new pen is built on each render from the current Color, so highlighting takes
            // effect, and it is drawn with the dashed style and no offset.
            RenderSegments(g, viewport, new Pen(Color, this.PenSize), false, 0);
        }

        /// <inherited />
        protected override void RenderSegments(Graphics g, IViewport viewport, Pen pen, Boolean useSolidStyle = false, Double offset = 0.0d) {
            // With zero or one point, nothing is drawn, not even a point marker.
            if (this.ViewModel.Points.Count > 1)
            {
                if (!useSolidStyle) {
                    // This sets the dash style on the pen the caller passed in.
                    pen.DashStyle = DashStyle;
                }

                Int32 index = 0;
                // The variable spigot always stays one ahead of index, so the loop visits the
                // pairs (0,1) … (Count-2, Count-1) and stops with index at Count-1.
                for (Int32 spigot = 1; spigot < this.ViewModel.Points.Count && index < this.ViewModel.Points.Count; index++, spigot++)
                {
                    var bPt1 = ViewModel.Points[index] as BreakPointViewModel;
                    var bPt2 = ViewModel.Points[spigot] as BreakPointViewModel;

                    // A break point as the start uses its second half, and one as the end uses its
                    // first half, so the line stops at the break circles. With points A, Break, C,
                    // the segments are A to Break.FirstPoint and Break.SecondPoint to C.
                    var segment = new Pair<Vrf.Point2D>( bPt1 == null ? ViewModel.Points[index].Location : bPt1.SecondPoint.Location, bPt2 == null ? ViewModel.Points[spigot].Location : bPt2.FirstPoint.Location);

                    viewport.DrawLine(g, pen, segment);

                    RenderCommunicationPoint(g, viewport, ViewModel.Points[index], pen);
                }

                if (index < ViewModel.Points.Count)
                {
                    // The loop only marks the start of each segment, so the last point is marked
                    // here.
                    RenderCommunicationPoint(g, viewport, ViewModel.Points[index], pen);
                }
            }
        }

        /// <inherited />
        internal override ItemViewModelBase CreateBranchViewModelInstance(Point2D location) {
            return null;
        }

        /// <inherited />
        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, Double snapDistance) {
            return null;
        }

        #region Methods

        /// <summary>
        /// Renders the communication point.
        /// </summary>
        /// <param name="g">The Graphics.</param>
        /// <param name="viewport">The Viewport.</param>
        /// <param name="model">The CommunicationPointViewModel.</param>
        /// <param name="pen">The Pen.</param>
        public void RenderCommunicationPoint(Graphics g, IViewport viewport, CommunicationPointViewModel model, Pen pen) {
            // Only break points get a marker; every other point type draws nothing.
            switch (model.Type)
            {
                case PointType.Break:
                    var bpModel = (BreakPointViewModel)model;
                    DrawPoint(g, viewport, bpModel, bpModel.FirstPoint, pen);
                    DrawPoint(g, viewport, bpModel, bpModel.SecondPoint, pen);
                    break;
            }
        }

        #endregion

        #region Service methods

        private void DrawPoint(Graphics g, IViewport viewport, BreakPointViewModel model, CommunicationPointViewModel point, Pen pen) {
            // A half that is the owner's start or end point, where that end is not connected, is
            // outlined in red. The text brush then turns red too.
            if ((point == model.Owner.StartPoint && !model.Owner.IsStartPointConnected) ||
                (point == model.Owner.EndPoint && !model.Owner.IsEndPointConnected))
            {
                pen = Pens.Red;
            }

            Brush brush = new SolidBrush(pen.Color);
            var radius = CommunicationPoints.GetRadius(model);

            viewport.DrawCircle(g, pen, Brushes.White, point.Location, radius);
            // The group number is drawn only when the wire has a group assigned.
            if (ViewModel.Group != null)
            {
                // The id is centered on the circle in size 10, over a half-transparent white
                // backing.
                viewport.DrawText(g, point.Location, ViewModel.Group.Id.ToString(), brush, 10, new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center }, new SolidBrush(Color.FromArgb(127, 255, 255, 255)));
            }
        }

        #endregion
    }
}
