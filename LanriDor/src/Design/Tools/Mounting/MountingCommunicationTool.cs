/*
 * Lets the user draw a mounting wire point by point. Left clicks add plain points. Right clicks
 * ask a handler for the kind of point to insert. Moving the mouse updates a dashed preview line
 * from the last point to the cursor. Single left or right clicks, and drags released with either
 * button, are routed into ProcessMouseClick, and the base handles the input only when that method
 * declines. The shared state (StartSnapPoint, LastSnapPoint, LastCreatedPoint,
 * BeforeLastCreatedPoint, HasBreakWithoutPair, LocalEndPoint) ties the click, move and render
 * paths together. The group wire tool also decides from snap targets when a wire ends by itself,
 * and it finishes inside one undoable transaction.
 */
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Mounting;
using MouseEventArgs = Vrf.Actions.Input.MouseInputData;

namespace LanriDor.Design.Tools.Mounting
{
    internal abstract class MountingCommunicationCreateTool<TVrfCommunication, TCommunicationModel> : CommunicationCreateTool<TVrfCommunication, TCommunicationModel>
        where TVrfCommunication : MountingCommunication
        where TCommunicationModel : CommunicationViewModel
    {
        protected MountingCommunicationCreateTool(MountingDrawing drawing, TVrfCommunication visual) : base(drawing, visual) { }
        
        public override bool MouseClick(MouseInputData mouseEventArgs, IViewport viewport)
        {
            // Only a single click of the left or right button reaches ProcessMouseClick; a middle
            // click or a double click goes straight to the base. Even a handled button falls back
            // to the base when ProcessMouseClick returns false.
            return ((mouseEventArgs.Button & (MouseButtons.Left | MouseButtons.Right)) == 0 || mouseEventArgs.Clicks != 1)
                ? base.MouseClick(mouseEventArgs, viewport)
                : ProcessMouseClick(mouseEventArgs, viewport) || base.MouseClick(mouseEventArgs, viewport);
        }

        public override bool MouseMove(Point2D mouseLocation, IViewport viewport)
        {
            // Moving and dragging both feed the same preview update and always report the input as
            // handled, so the base move handling is not used by this tool.
            MoveLastPoint(mouseLocation, viewport);
            return true;
        }

        public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            MoveLastPoint(mouseArgs.Location, viewport);
            return true;
        }

        public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            // A drag released with the left or right button is treated as a click at the release
            // point, so a slightly moved press still places a point. Clicks is not checked on this
            // path.
            return ((mouseArgs.Button & (MouseButtons.Left | MouseButtons.Right)) == 0)
                ? base.MouseEndDrag(mouseArgs, viewport)
                : ProcessMouseClick(mouseArgs, viewport) || base.MouseEndDrag(mouseArgs, viewport);
        }


        private bool ProcessMouseClick(MouseInputData mouseEventArgs, IViewport viewport)
        {
            var mouseLocation = mouseEventArgs.Location;
            var snapPoint = GetSnapPoint(mouseLocation, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target));

            // After a break is inserted, the next click only clears the flag and is consumed
            // without adding a point. Until then MoveLastPoint has been dragging the break's
            // second point, so this click fixes where that point stays.
            if (HasBreakWithoutPair)
            {
                HasBreakWithoutPair = false;
                return true;
            }

            // The snap under the very first point is kept as StartSnapPoint, and each later click
            // overwrites LastSnapPoint. Both are later passed to MustEndDrawingHere.
            if (Target.ViewModel.Points.Count == 0)
            {
                StartSnapPoint = snapPoint;
            }
            else
            {
                LastSnapPoint = snapPoint;
            }

            var location = snapPoint != null ? snapPoint.Location : mouseLocation;

            // Clicking again on the point just created finishes the wire. Clicking on the point
            // before it removes the last point and steps LastCreatedPoint back one.
            if (LastCreatedPoint != null && Target.CommunicationPoints.HitTestCommunicationPoint(location, viewport, LastCreatedPoint))
            {
                EndDrawing(viewport);
                return true;
            }

            if (BeforeLastCreatedPoint != null && Target.CommunicationPoints.HitTestCommunicationPoint(location, viewport, BeforeLastCreatedPoint))
            {
                LastCreatedPoint = BeforeLastCreatedPoint;
                Target.ViewModel.RemoveLastPoint();
                return true;
            }

            CommunicationPointViewModel point = null;

            // A left click always yields a plain point at the snapped or raw location.
            if (mouseEventArgs.Button == MouseButtons.Left)
            {
                point = new CommunicationPointViewModel(Drawing.System, location);
            }


            bool finishDrawing = false;

            if (mouseEventArgs.Button == MouseButtons.Right)
            {
                // The handler receives the current point count, and it can both pick the point
                // type and ask for drawing to finish after this point.
                var pointTypeEventArgs = new PointTypeEventArgs { PointsCount = Target.ViewModel.Points.Count };
                OnNeedPointTypeToInsert(pointTypeEventArgs);

                finishDrawing = pointTypeEventArgs.FinishDrawing;

                switch (pointTypeEventArgs.SelectedPointType)
                {
                    case PointType.Break:
                        // A break is built from two points at the same spot. The second point then
                        // follows the cursor until the next click pairs it.
                        point = new BreakPointViewModel(Drawing.System, new CommunicationPointViewModel(Drawing.System, location), new CommunicationPointViewModel(Drawing.System, location));
                        HasBreakWithoutPair = true;
                        break;

                    case PointType.Simple:
                        point = new CommunicationPointViewModel(Drawing.System, location);
                        break;

                    case PointType.Elevation:
                        point = new CommunicationPointViewModel(Drawing.System, location);
                        // The new point is handed to OnGetEvelation before it is added to the
                        // wire.
                        OnGetEvelation(point);
                        break;

                    default:
                        // Any other choice, such as none, adds no point: it clears LastSnapPoint
                        // and ends the wire.
                        LastSnapPoint = null;
                        EndDrawing(viewport);
                        return true;
                }
            }

            if (point != null)
            {
                Target.ViewModel.AddPointLast(point);
                LastCreatedPoint = point;
                // The automatic finish applies only to simple points, so a break or elevation
                // placed on a connectable target does not end the wire. Because the point is
                // already added at this step, the wire always has at least one point when
                // MustEndDrawingHere is asked.
                if (finishDrawing || (MustEndDrawingHere(StartSnapPoint, LastSnapPoint) && point.Type == PointType.Simple))
                {
                    EndDrawing(viewport);
                }
                Drawing.Refresh();
                return true;
            }

            // Reached only when the button is neither exactly Left nor exactly Right, for example
            // both pressed together; the caller then defers to the base.
            return false;
        }

        private void MoveLastPoint(Point2D mouseLocation, IViewport viewport)
        {
            var snapPoint = GetSnapPoint(mouseLocation, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false);
            if (snapPoint != null)
            {
                mouseLocation = snapPoint.Location;
            }
            var objectSnapPoint = snapPoint as ObjectSnapPoint;

            // The object under the cursor is highlighted only when drawing started on a snap point
            // and the cursor's object is not the one the wire started on.
            if (objectSnapPoint != null && StartSnapPoint != null)
            {
                if (!(StartSnapPoint is ObjectSnapPoint) ||
                    ((ObjectSnapPoint) StartSnapPoint).Owner != objectSnapPoint.Owner)
                {
                    HighlightVisual(objectSnapPoint);
                }
            }

            // The preview exists only after the first point is placed. While a break is unpaired,
            // its second point is moved with the cursor as well.
            if (Target.ViewModel.Points.Count > 0)
            {
                LocalEndPoint = mouseLocation;
                if (HasBreakWithoutPair)
                {
                    var lastPoint = Target.ViewModel.Points.Last() as BreakPointViewModel;
                    if (lastPoint != null)
                    {
                        lastPoint.SecondPoint.Location = mouseLocation;
                    }
                }
                Drawing.Refresh();
            }
        }

        /// <summary>
        /// The world-space cursor end of the preview line, snapped when a snap point was found. It
        /// stays null until the first move after a point exists.
        /// </summary>
        protected Point2D? LocalEndPoint { get; set; }

        protected override void DoRender(System.Drawing.Graphics g, IViewport viewport)
        {
            base.DoRender(g, viewport);
            Target.Render(g, viewport);

            // The dashed pen uses the inverse of the background colour so that the preview stays
            // visible on that background.
            var pen = new System.Drawing.Pen(Drawing.SystemPart.BackgroundColor.Inverse()) {DashStyle = System.Drawing.Drawing2D.DashStyle.Dash};
            // No preview line is drawn while a break is unpaired, because its second point already
            // tracks the cursor. After a break, the line starts from the break's second point.
            if (!HasBreakWithoutPair)
            {
                if (LocalEndPoint != null)
                {
                    var lastPoint = Target.ViewModel.Points.Last() as BreakPointViewModel;
                    viewport.DrawLine(g, pen, lastPoint != null ? lastPoint.SecondPoint.Location : Target.ViewModel.Points.Last().Location, LocalEndPoint.Value);
                }
            }
        }
    }

    internal sealed class ControlWireCreateTool : MountingCommunicationCreateTool<ControlWire, ControlWireViewModel>
    {
        public ControlWireCreateTool(MountingDrawing drawing, Layer layer) : base(drawing, new ControlWire(drawing, layer, new ControlWireViewModel()))
        {
            IsExclusive = true;
        }

        /// <summary>
        /// Builds a fresh tool on the drawing's WiresLayer and passes the snap point to that tool's
        /// instance StartDrawingFromPoint.
        /// </summary>
        public static void StartDrawingFromPoint(MountingDrawing drawing, SnapPoint snapPoint, IViewport viewport)
        {
            var tool = new ControlWireCreateTool(drawing, drawing.WiresLayer);
            tool.StartDrawingFromPoint(snapPoint, viewport);
        }
    }

    internal sealed class ControlWireEditTool : MountingCommunicationEditTool<ControlWire, ControlWireViewModel>
    {
        public ControlWireEditTool(MountingDrawing drawing, ControlWire target) : base(drawing, target) { }
    }

    internal sealed class GroupWireCreateTool : MountingCommunicationCreateTool<GroupWire, GroupWireViewModel>
    {
        public GroupWireCreateTool(MountingDrawing drawing, Layer layer) : base(drawing, new GroupWire(drawing, layer, new GroupWireViewModel()))
        {
            IsExclusive = true;
        }

        public static void StartDrawingFromPoint(MountingDrawing drawing, SnapPoint snapPoint, IViewport viewport)
        {
            var tool = new GroupWireCreateTool(drawing, drawing.WiresLayer);
            tool.StartDrawingFromPoint(snapPoint, viewport);
        }

        public override void EndDrawing(IViewport viewport)
        {

            // Finishing runs with the group manager's HandleMode set to Disabled and then sets it
            // back to the bitwise complement of Disabled. Both values are recorded as set-property
            // actions. Together with the manager's own recorded actions and a save of the active
            // system, they commit as one transaction.
            using (var transaction = Drawing.ActionManager.CreateTransaction())
            {
                var groupManager = Drawing.System.GroupManager;
                Drawing.System.RecordSetPropertyAction(groupManager, "HandleMode", ~WireGroupManager.Mode.Disabled);
                groupManager.HandleMode = WireGroupManager.Mode.Disabled;

                base.EndDrawing(viewport);

                groupManager.HandleMode = ~WireGroupManager.Mode.Disabled;
                Drawing.System.RecordSetPropertyAction(groupManager, "HandleMode", WireGroupManager.Mode.Disabled);
                groupManager.RecordActions();
                Drawing.System.RecordSaveCurrentActiveSystemAction();

                transaction.Commit();
            }
        }

        /// <summary>
        /// Ends the wire automatically in two cases. The first is when the last snap lies on a
        /// SystemVisual whose view model CanConnect this wire and the wire is empty or ends in a
        /// simple point. The second is when the last snap lies on another GroupWire, through a
        /// VrfSnapPoint whose AvailableEndPoint exists and is not connected.
        /// </summary>
        protected override bool MustEndDrawingHere(SnapPoint startStapPoint, SnapPoint lastSnapPoint)
        {

            var objectSnapPoint = lastSnapPoint as ObjectSnapPoint;
            if (Target != null && objectSnapPoint != null)
            {
                var systemVisual = objectSnapPoint.Owner as SystemVisual;
                if (systemVisual != null && systemVisual.ViewModel.CanConnect(Target.ViewModel))
                {
                    if (Target.ViewModel.Points.Count == 0 || Target.ViewModel.Points.Last().Type == PointType.Simple)
                    {
                        return true;
                    }
                }

                if (objectSnapPoint.Owner is GroupWire)
                {
                    var snapPoint = objectSnapPoint as VrfSnapPoint;
                    if (snapPoint != null)
                    {
                        if (snapPoint.AvailableEndPoint != null && !snapPoint.AvailableEndPoint.IsConnected)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }

}
