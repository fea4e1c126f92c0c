/*
 * Builds a communication polyline on a mounting drawing, one mouse click at a time. MouseUp snaps
 * each click and records it as the start or last snap point. It then ends the drawing, steps back
 * one point, or adds a point. Right clicks ask event handlers which kind of point to insert.
 * MouseMove keeps a free end point under the cursor and drags the loose half of a freshly inserted
 * break. DoRender draws the target and a dashed line to that end point. All three share the
 * inherited StartSnapPoint, LastSnapPoint, LastCreatedPoint and HasBreakWithoutPair state.
 */
using System;
using System.Windows.Forms;
using Vrf;
using Vrf.Core;
using LanriDor.Design.Visuals;
using Vrf.Design;
using Vrf.Design.Snaps;
using System.Drawing;

namespace LanriDor.Design.Tools.Mounting
{
    internal abstract class VrfMountingCommunicationCreateTool<TVrfCommunication, TCommunicationModel> : VrfCommunicationCreateTool<TVrfCommunication, TCommunicationModel>
        where TVrfCommunication : VrfCommunication<TCommunicationModel>, IVrfCommunication<TCommunicationModel>
        where TCommunicationModel : IVrfCommunicationModel
    {
        #region Constructors

        protected VrfMountingCommunicationCreateTool(MountingDrawing drawing, TVrfCommunication visual) : base(drawing, visual)
        {
        }

        #endregion

        #region Public Methods


        public override bool MouseUp(MouseArgs mouseEventArgs, IViewport viewport)
        {
            Point2D point = mouseEventArgs.Location;
            bool waitWhileZoom = true;
            // Snap candidates are narrowed by SnapPointFilters.FilterConnectedEndPoints against
            // the target. When nothing snaps, the raw click location is used further down.
            SnapPoint snapPoint = this.GetSnapPoint(point, viewport.SnapDistance,
                                                    snapPoints =>
                                                    SnapPointFilters.FilterConnectedEndPoints(snapPoints, this.Target),
                                                    waitWhileZoom);
            // The click after a break is inserted adds nothing. It only clears the flag, so the
            // break's second point stays where MouseMove last put it. This check comes before the
            // snap points are stored, so that click changes neither StartSnapPoint nor
            // LastSnapPoint.
            if (HasBreakWithoutPair)
            {
                this.HasBreakWithoutPair = false;
                return true;
            }

            // While the target has no points, the click defines the start. Every later click
            // overwrites LastSnapPoint, so EndDrawing sees the snap under the most recent click.
            if (this.Target.Model.Points.Count == 0)
            {
                StartSnapPoint = snapPoint;
            }
            else
            {
                LastSnapPoint = snapPoint;
            }

            Point2D snapPointLocation = snapPoint != null ? snapPoint.Location : point;

            // Clicking again on the point just placed finishes the drawing instead of adding a
            // duplicate point.
            if (LastCreatedPoint != null && this.Target.CommunicationPoints.HitTestCommunicationPoint(snapPointLocation, viewport, LastCreatedPoint))
            {
                EndDrawing(viewport);
                return true;
            }
            // Clicking on the point before the last works as a one-step undo. The last point is
            // removed, and the previous one becomes LastCreatedPoint; its setter also moves
            // BeforeLastCreatedPoint one point back.
            if (BeforeLastCreatedPoint != null && this.Target.CommunicationPoints.HitTestCommunicationPoint(snapPointLocation, viewport, BeforeLastCreatedPoint))
            {
                LastCreatedPoint = BeforeLastCreatedPoint;
                var model = this.Target.Model;
                model.RemoveLastPoint();
                return true;
            }

            CommunicationPointModel communicationPoint = null;
            // If both buttons are reported, the right-button branch below replaces this point.
            if (mouseEventArgs.Button.HasBit(MouseButtons.Left))
            {
                communicationPoint = new CommunicationPointModel(this.Target.System, PointType.Normal, snapPointLocation);
            }

            bool drawingIsFinish = false;
            // Handlers receive the click location and the current point count. They return the
            // chosen point type and whether to finish after this point.
            if (mouseEventArgs.Button.HasBit(MouseButtons.Right))
            {
                PointTypeEventArgs eventArgs = new PointTypeEventArgs(point);
                eventArgs.PointsCount = this.Target.Model.Points.Count;

                this.OnNeedPointTypeToInsert(eventArgs);
                drawingIsFinish = eventArgs.FinishDrawing;

                switch (eventArgs.SelectedPointType)
                {
                    case PointType.Break:
                        // A break holds two normal points at the same spot. The flag lets
                        // MouseMove drag the second one until the next click.
                        communicationPoint = new BreakPointModel(this.Target.System,
                                                                                new CommunicationPointModel(this.Target.System, PointType.Normal, snapPointLocation),
                                                                                new CommunicationPointModel(this.Target.System, PointType.Normal, snapPointLocation));
                        this.HasBreakWithoutPair = true;
                        break;

                    case PointType.Normal:
                        communicationPoint = new CommunicationPointModel(this.Target.System, PointType.Normal, snapPointLocation);
                        break;
                    case PointType.Elevation:
                        // An elevation point is stored with type Normal and then handed to
                        // OnGetEvelation.
                        communicationPoint = new CommunicationPointModel(this.Target.System, PointType.Normal, snapPointLocation);
                        this.OnGetEvelation(communicationPoint);
                        break;

                    default:
                        // Any other selection ends the drawing without a point. Clearing
                        // LastSnapPoint first keeps EndDrawing from connecting the end or
                        // continuing from an object there.
                        LastSnapPoint = null;
                        EndDrawing(viewport);
                        return true;
                }
            }

            if (communicationPoint != null)
            {
                this.Target.AddPointLast(communicationPoint);
                LastCreatedPoint = communicationPoint;

                // Reaching a valid end object finishes the drawing automatically, but only for a
                // point whose Type is Normal.
                if (drawingIsFinish || (this.MustEndDrawingHere(StartSnapPoint, LastSnapPoint) && communicationPoint.Type == PointType.Normal))
                {
                    EndDrawing(viewport);
                }
                Drawing.Refresh();

                return true;
            }
            else
            {
                // No point is created when neither the left nor the right button bit is set; the
                // base tool handles such clicks.
                return base.MouseUp(mouseEventArgs, viewport);
            }
        }

        #endregion

        public override bool MouseMove(MouseArgs mouseEventArgs, IViewport viewport)
        {

            Point2D point = mouseEventArgs.Location;
            bool waitWhileZoom = false;
            // Snap lookup matches MouseUp, except that waitWhileZoom is false here.
            SnapPoint snapPoint = this.GetSnapPoint(point, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, this.Target), waitWhileZoom);
            if (snapPoint != null)
            {
                point = snapPoint.Location;
            }

            ObjectSnapPoint snapObject = snapPoint as ObjectSnapPoint;
            if (snapObject != null)
            {
                // The object under the cursor is highlighted unless it belongs to the same owner
                // as the start snap.
                if (!(this.StartSnapPoint is ObjectSnapPoint) || !ReferenceEquals(((ObjectSnapPoint)this.StartSnapPoint).Owner, snapObject.Owner))
                {
                    this.HighlightVisual(snapObject);
                }
            }

            // Before the first point exists, there is nothing to stretch a rubber-band line from.
            if (this.Target.Model.Points.Count > 0)
            {
                this.LocalEndPoint = point;

                // While a break waits for its closing click, its second point follows the cursor.
                if (this.HasBreakWithoutPair)
                {
                    BreakPointModel breakPoint = this.Target.Model.Points.Last.Value as BreakPointModel;
                    if (breakPoint != null)
                    {
                        breakPoint.SecondPoint.Location = point;
                    }
                }
                Drawing.Refresh();
            }
            return true;
        }

        protected override void DoRender(Graphics g, IViewport viewport)
        {
            base.DoRender(g, viewport);
            // The pen uses the inverse of the background colour, so the dashed preview stays
            // visible on any background.
            Pen pen = new System.Drawing.Pen(Drawing.BackgroundColor.Inverse());
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.Target.Render(g, viewport);

            if (!this.HasBreakWithoutPair && this.LocalEndPoint != null)
            {
                // If the last point is a break, the preview starts from the break's second point
                // rather than its location.
                BreakPointModel breakPointModel = this.Target.Model.Points.Last.Value as BreakPointModel;
                viewport.DrawLine(g, pen,
                                  breakPointModel == null ? this.Target.Model.Points.Last.Value.Location : breakPointModel.SecondPoint.Location,
                                  this.LocalEndPoint.Value);
            }
        }

        /// <summary>
        /// Set by MouseMove once the target has points; it marks the cursor end of the dashed
        /// preview line.
        /// </summary>
        protected Point2D? LocalEndPoint
        {
            get;
            set;
        }
    }
}
