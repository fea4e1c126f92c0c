/*
 * Lets the user redraw the route of a mounting communication between its two existing endpoints.
 * StartRerouting clears the selection, installs this tool, starts a new path at EndPoint1's
 * location and keeps EndPoint2's location as the fixed end. Single left clicks add snapped points,
 * while a double click or a click on the end point finishes the route. Mouse moves and drags only
 * update the preview. On finish, one transaction deletes every current point and inserts the new
 * path; Escape leaves the tool without recording anything.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.Actions.Mounting;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Design.Tools.Mounting
{
    internal class MountingCommunicationRerouteTool<TVrfCommunication, TCommunicationModel> : 
        VrfTool<TVrfCommunication>, ICommunicationReRouteTool
        where TVrfCommunication : MountingCommunication
        where TCommunicationModel : CommunicationViewModel
    {
        /// <summary>
        /// Points of the new route, seeded by StartRerouting; the click, finish and render methods
        /// index into it, so StartRerouting must run first.
        /// </summary>
        private List<CommunicationPointViewModel> _newRoutedPath;
        /// <summary>
        /// EndPoint2's location, appended when drawing finishes and compared against clicks to
        /// detect closing the route.
        /// </summary>
        private Point2D _lastPoint;
        /// <summary>
        /// Snapped cursor position, refreshed on every move or drag and drawn as the preview's
        /// moving end; it is never added to the path.
        /// </summary>
        private Point2D _beforeLastPoint;

        protected MountingCommunicationRerouteTool(MountingDrawing drawing, TVrfCommunication visual)
            : base(drawing, visual)
        {
        }
        public new MountingDrawing Drawing
        {
            get { return (MountingDrawing) base.Drawing; }
        }
        protected void StartRerouting()
        {
            Drawing.ViewModelContainer.ClearSelectedItems();
            Drawing.SetTool(this);
            CommunicationPointViewModel beforeLastPoint = (CommunicationPointViewModel)Target.ViewModel.EndPoint1.CommunicationPoint;
            // A new view model is created at EndPoint1's location rather than reusing that point,
            // because EndDrawing deletes all existing points before inserting the path.
            _newRoutedPath = new List<CommunicationPointViewModel>{new CommunicationPointViewModel(Drawing.System, beforeLastPoint.Location)};
            _lastPoint = ((CommunicationPointViewModel)Target.ViewModel.EndPoint2.CommunicationPoint).Location;
        }
        public override bool MouseClick(MouseInputData mouseEventArgs, IViewport viewport)
        {
            if (mouseEventArgs.Button == MouseButtons.Left)
            {
                // A double click finishes at once; other buttons and click counts fall through to
                // the base tool.
                if (mouseEventArgs.Clicks == 2)
                {
                    EndDrawing(true);
                    return true;
                }
                if (mouseEventArgs.Clicks == 1)
                {
                    return ProcessMouseClick(mouseEventArgs, viewport);
                }
            }
            return base.MouseClick(mouseEventArgs, viewport);
        }

        public override bool MouseMove(Point2D mouseLocation, IViewport viewport)
        {
            MoveLastPoint(mouseLocation, viewport);
            return true;
        }

        public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            MoveLastPoint(mouseArgs.Location, viewport);
            return true;
        }

        public override bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            if (keyEventArgs.KeyCode == Keys.Escape)
            {
                Drawing.SetTool(null);
                Drawing.SelectVisual(null);
                return true;
            }
            return base.KeyDown(keyEventArgs, viewport);
        }

        /// <summary>
        /// Every world point counts as a hit while this tool is active.
        /// </summary>
        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            return true;
        }
        private bool ProcessMouseClick(MouseInputData mouseEventArgs, IViewport viewport)
        {
            var point = mouseEventArgs.Location;
            SnapPoint snap = GetSnapPoint(point, viewport.SnapDistance, null, true);
            Point2D pt = snap != null ? snap.Location : point;
            // A click that snaps onto the end point finishes instead of adding a point, since
            // EndDrawing appends _lastPoint itself and would otherwise duplicate it.
            if (MathUtils.Equals(pt, _lastPoint))
            {
                EndDrawing(true);
            }
            else
            {
                _newRoutedPath.Add(new CommunicationPointViewModel(Drawing.System, pt));
            }
            return true;
        }

        public void EndDrawing(bool finishedByUser)
        {
            if (finishedByUser)
            {
                _newRoutedPath.Add(new CommunicationPointViewModel(Drawing.System, _lastPoint));
                // All deletes and inserts are recorded in one transaction so they commit together.
                using (ActionManager.Transaction tran = Drawing.ActionManager.CreateTransaction())
                {
                    Drawing.System.RecordSuspendCalculationsAction();
                    // Deleting from the last index downward means a removed point never shifts the
                    // indices still to be visited.
                    for (int i = Target.ViewModel.Points.Count - 1; i >= 0; i--)
                    {
                        Drawing.ActionManager.RecordAction(
                                new DeletePointAction(Target.ViewModel, Target.ViewModel.Points[i]));
                    }
                    // Inserted in path order, so a path of start, A, B and end yields four inserts
                    // in that sequence.
                    foreach (CommunicationPointViewModel pointViewModel in _newRoutedPath)
                    {
                        Drawing.ActionManager.RecordAction(
                                new InsertPointAction(Target.ViewModel, pointViewModel, null));
                    }
                    Drawing.System.RecordResumeCalculationsAction();

                    tran.Commit();
                }
            }
            // Also runs when finishedByUser is false, so an abandoned route still clears snaps and
            // detaches the tool.
            Drawing.ClearSnapPoints();
            Drawing.SetTool(null);
        }

        private void MoveLastPoint(Point2D mouseLocation, IViewport viewport)
        {
            SnapPoint snap = GetSnapPoint(mouseLocation, viewport.SnapDistance, null, false);
            _beforeLastPoint = snap != null ? snap.Location : mouseLocation;
            Drawing.Refresh();
        }
        protected override void DoRender(Graphics g, IViewport viewport)
        {
            base.DoRender(g, viewport);
            // The old route is overdrawn with a wide, nearly opaque background-coloured pen so
            // that it is masked, and then the new path is drawn on top.
            Target.RenderSegments(g, viewport, null, new Pen(Color.FromArgb(230, Drawing.BackgroundColor), 4));
            Target.RenderSegments(g, viewport, _newRoutedPath, null);
            var penFg = new Pen(Drawing.BackgroundColor.Inverse()) {DashStyle = DashStyle.Dash};
            // A dashed line joins the last placed point to the cursor, and a dotted grey line
            // joins the cursor to the fixed end point.
            viewport.DrawLine(g, penFg, _newRoutedPath[_newRoutedPath.Count - 1].Location, _beforeLastPoint);
            var penSnap = new Pen(Color.Gray) {DashStyle = DashStyle.Dot};
            viewport.DrawLine(g, penSnap, _beforeLastPoint, _lastPoint);
        }
    }
}
