/*
 * Edits an existing VRF communication line on the drawing: moving its points, inserting or
 * converting points, reconnecting its ends to items, deleting the line, and dropping solenoids
 * onto it. Mouse and key input reaches the base tool, and the context-menu events let a host pick
 * an action, which ProcessAction or ProcessLineSegmentAction then applies. Model changes are
 * recorded inside an action-manager transaction, usually between a suspend-calculations and a
 * resume-calculations action on the system. Subclasses must supply ProcessAction for the point
 * actions.
 */
namespace LanriDor.Design.Tools
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Vrf;
    using Vrf.Actions;
    using Vrf.Core;
    using Vrf.Core.Actions;
    using Vrf.Design;
    using Vrf.Design.Snaps;
    using LanriDor.Design.Visuals;
    using LanriDor.Design.Visuals.Mounting;

    internal abstract class VrfCommunicationEditTool<TVrfCommunication, TCommunicationModel> : VrfCommunicationTool<TVrfCommunication, TCommunicationModel>, IVrfCommunicationEditTool
        where TVrfCommunication : VrfCommunication<TCommunicationModel>, IVrfCommunication<TCommunicationModel>


        where TCommunicationModel : IVrfCommunicationModel
    {
        /// <summary>
        /// Raised so a host can show a menu and write the chosen action into the args; the raising
        /// methods read that choice back after the handlers return.
        /// </summary>
        public event EventHandler<NeedContextMenuForPipeSegmentArgs> NeedContextMenuForLineSegment;
        public event EventHandler<NeedContextMenuForPointArgs> NeedContextMenuForPoint;

        /// <summary>
        /// Only a connected end is touched. The disconnect is recorded as an action on the system,
        /// and the item that was attached is validated afterwards because it has just lost a
        /// connection.
        /// </summary>
        protected virtual void Disconnect(IConnection<IVrfCommunicationModel, IVrfItemModel> connection)
        {
            if (connection.IsConnected)
            {
                var connectedItem = connection.Item;
                this.Target.System.RecordDisconnectAction(connectedItem, connection);
                connectedItem.Validate();
            }
        }

        protected VrfCommunicationEditTool(VrfDrawing drawing, TVrfCommunication target)
            : base(drawing, target)
        { }

        /// <summary>
        /// Only two conversions do anything: a split point turned into a default point is deleted,
        /// and a point asked to become a break goes to OnGetEvelation. Every other combination, and
        /// a null point, is ignored.
        /// </summary>
        protected void ConvertPointTo(PointType poinType, CommunicationPointModel selectedPoint)
        {
            if (selectedPoint != null)
            {
                if (selectedPoint.Type == PointType.Split && poinType == PointType.Default)
                {
                    this.DeleteCommmunicationPoint(selectedPoint);
                }
                else if (poinType == PointType.Break)
                {
                    this.OnGetEvelation(selectedPoint);
                }
            }
        }

        /// <summary>
        /// Completes a point drag by snapping the drop location, reconnecting an end point if it
        /// was moved, and recording the move, all inside one transaction.
        /// </summary>
        protected virtual void OnFinishMove(Point2D worldClick, IViewport viewport, CommunicationPointModel communicationPoint, Point2D startLocation)
        {
            // FilterConnectedEndPoints is applied for this line to the candidate snap points
            // before one is taken within the viewport's snap distance.
            SnapPoint snapPoint = this.GetSnapPoint(worldClick, viewport.SnapDistance, snapPoints => snapPoints.FilterConnectedEndPoints(this.Target));

            using (var transaction = this.Drawing.ActionManager.CreateTransaction())
            {
                this.Target.System.RecordSuspendCalculationsAction();

                if (snapPoint != null)
                {
                    this.SelectedControlPoint.Location = snapPoint.Location;
                }

                var actions = new System.Collections.Generic.List<Vrf.Actions.IAction>();

                // Only the start and end points carry connections, so interior points skip the
                // reconnection logic and are only moved.
                if (communicationPoint == this.Target.Model.StartPoint || communicationPoint == this.Target.Model.EndPoint)
                {
                    // The connection taken is the one at the same end of the line as the
                    // moved point.
                    var connection = communicationPoint == this.Target.Model.EndPoint ? this.Target.Model.EndPointConnection : this.Target.Model.StartPointConnection;
                    var visual = (connection.Item != null) ? this.Drawing.GetVisualFromModel(connection.Item) : null;

                    // If the item at this end still offers a snap point at the new location, the
                    // end stays connected and is aligned to it; otherwise the old connection is
                    // dropped.
                    var sp = (visual != null) ? visual.GetSnapPoint(this.SelectedControlPoint.Location) : null;

                    if (sp != null)
                    {
                        this.SelectedControlPoint.Location = sp.Location;
                    }
                    else
                    {
                        snapPoint = this.GetSnapPoint(worldClick, viewport.SnapDistance, snapPoints => snapPoints.FilterConnectedEndPoints(this.Target));
                        this.Disconnect(connection);

                        // The snap point is looked up again only if the line's model is still in
                        // the system once the disconnect has run.
                        if (this.Target.System.ModelExist(this.Target.Model))
                        {
                            snapPoint = this.GetSnapPoint(worldClick, viewport.SnapDistance, snapPoints => snapPoints.FilterConnectedEndPoints(this.Target));
                        }
                    }

                    // Only an object snap point can serve as a mount target; any other kind
                    // becomes null here and reaches CreateBranch as null.
                    var mountSnapPoint = snapPoint as ObjectSnapPoint;

                    this.CheckConnections(snapPoint, connection, communicationPoint);
                    actions.AddRange(this.CreateBranch(mountSnapPoint, connection, communicationPoint));
                }

                // Branch actions are recorded before the move action, so they fall inside the same
                // transaction.
                foreach (var action in actions)
                {
                    this.Drawing.ActionManager.RecordAction(action);
                }

                // The point moves to the snap location when one was found, and to the raw click
                // position otherwise; startLocation is stored in the same action.
                this.Target.System.RecordMoveCommunicationPointAction(communicationPoint, startLocation, (snapPoint != null) ? snapPoint.Location : worldClick);
                this.Target.Model.Validate();
                this.Target.System.RecordResumeCalculationsAction();
            }
        }

        /// <summary>
        /// CreateNewPoint is passed the existing point that FindCommunicationPointBeforePoint
        /// returns for this location.
        /// </summary>
        protected void InsertCommunicationPoint(Point2D worldPoint, PointType newPointType)
        {
            this.CreateNewPoint(worldPoint, newPointType, this.Target.Model.FindCommunicationPointBeforePoint(worldPoint));
        }

        /// <summary>
        /// Handlers run synchronously and fill in the chosen action, which is then applied. With no
        /// subscriber, nothing is shown and nothing changes.
        /// </summary>
        protected void OnNeedContextMenuForLineSegment(NeedContextMenuForPipeSegmentArgs e)
        {
            var handler = this.NeedContextMenuForLineSegment;
            if (handler != null)
            {
                handler(this, e);
                this.ProcessLineSegmentAction(e.WorldPoint, e.SelectedAction, e.SelectedPointType);
            }
        }

        protected void OnNeedContextMenuForPoint(NeedContextMenuForPointArgs e)
        {
            var handler = this.NeedContextMenuForPoint;
            if (handler != null)
            {
                handler(this, e);
                this.ProcessAction(e.SelectedAction, e.SelectedPointType, e.SelectedPoint);
            }
        }

        /// <summary>
        /// Insert and Remove are the only segment actions handled. Any other value records only the
        /// suspend and resume actions. The drawing is refreshed after the transaction is disposed.
        /// </summary>
        protected virtual void ProcessLineSegmentAction(Point2D worldPoint, LineSegmentActionType action, PointType pointType)
        {
            using (this.Drawing.ActionManager.CreateTransaction())
            {
                this.Target.System.RecordSuspendCalculationsAction();

                switch (action)
                {
                    case LineSegmentActionType.Insert: this.InsertCommunicationPoint(worldPoint, pointType); break;
                    case LineSegmentActionType.Remove: this.RemoveTarget(); break;
                }

                this.Target.System.RecordResumeCalculationsAction();
            }

            this.Drawing.Refresh();
        }

        protected override void RemoveTarget()
        {
            this.Target.Model.Remove();
        }

        protected abstract void ProcessAction(CommunicationPointActionType selectedAction, PointType selectedPointType, CommunicationPointModel selectedPoint);

        protected CommunicationPointModel GetCommunicationPointAtPoint(Point2D point, IViewport viewport)
        {
            // Returns the first point in model order that is hit at this location, or null when
            // none is hit.
            return this.Target.Model.Points.FirstOrDefault(communicationPoint => this.Target.CommunicationPoints.HitTestCommunicationPoint(point, viewport, communicationPoint));
        }

        #region IVrfCommunicationEditTool Members

        /// <summary>
        /// Default points are ignored, and a click that does not snap onto the line adds nothing.
        /// On empty line a new point is created; a break over an existing point goes to elevation
        /// handling; otherwise the existing point is replaced by a new one of the requested type.
        /// </summary>
        public void AddNewCommunicationPoint(PointType newPointType, Point2D worldPoint, IViewport viewport)
        {
            if (newPointType != PointType.Default)
            {
                var target = this.Target.GetSnapPoint(worldPoint, null, viewport.SnapDistance);

                if (!ReferenceEquals(target, null))
                {
                    worldPoint = target.Location;
                }
                else
                {
                    return;
                }

                var communicationPoint = this.GetCommunicationPointAtPoint(worldPoint, viewport);

                if (communicationPoint == null)
                {
                    this.CreateNewPoint(worldPoint, newPointType, this.Target.Model.FindCommunicationPointBeforePoint(worldPoint));
                    return;
                }

                if (newPointType == PointType.Break)
                {
                    var breakPoint = communicationPoint as BreakPointModel;

                    if (breakPoint != null)
                    {
                        // A break point has two halves. A hit on the first half passes the second
                        // half on, and any other hit passes the first half.
                        var point = this.Target.CommunicationPoints.HitTestFirstPoint(worldPoint, viewport, breakPoint) ? breakPoint.SecondPoint : breakPoint.FirstPoint;
                        this.OnGetEvelation(point);
                        return;
                    }

                    this.OnGetEvelation(communicationPoint);
                    return;
                }

                using (this.Drawing.ActionManager.CreateTransaction())
                {
                    var communicationPointModel = this.CreateNewPointInstance(newPointType, worldPoint);
                    this.Target.System.RecordSuspendCalculationsAction();
                    // The insert uses the old point as its reference, so it is recorded before
                    // that point is deleted.
                    this.Drawing.ActionManager.RecordAction(new InsertPointAction(this.Target, communicationPointModel, communicationPoint));
                    this.Drawing.ActionManager.RecordAction(new DeletePointAction(this.Target, communicationPoint));
                    this.Target.System.RecordResumeCalculationsAction();
                }
            }
        }

        /// <summary>
        /// Only SolenoidModel is handled; any other T opens and closes an empty transaction. The
        /// solenoid is added at the drop location and then connected to the line's start or end, or
        /// to both halves of a split.
        /// </summary>
        public void DropVisual<T>(Point2D worldPoint, IViewport viewport)
        {
            using (this.Drawing.ActionManager.CreateTransaction())
            {
                var type = typeof(T);

                if (type == typeof(SolenoidModel))
                {
                    var solenoidModel = new SolenoidModel(this.Drawing.System, new TSolenoid()) { Location = worldPoint };
                    this.Drawing.System.RecordAddModelAction(solenoidModel);

                    if (this.Target.CommunicationPoints.HitTestCommunicationPoint(worldPoint, viewport, this.Target.Model.StartPoint))
                    {
                        this.Target.System.RecordConnectAction(solenoidModel, this.Target.Model.StartPointConnection);
                    }
                    else if (this.Target.CommunicationPoints.HitTestCommunicationPoint(worldPoint, viewport, this.Target.Model.EndPoint))
                    {
                        this.Target.System.RecordConnectAction(solenoidModel, this.Target.Model.EndPointConnection);
                    }
                    else
                    {
                        var communicationPoint = this.GetCommunicationPointAtPoint(worldPoint, viewport);
                        SplitVrfCommunicationAction action;

                        if (communicationPoint != null)
                        {
                            // Splitting at an existing point uses that point; otherwise the line
                            // is split at the raw drop location.
                            action = new SplitVrfCommunicationAction(this.Target.System, this.Target.Model, communicationPoint);
                            this.Drawing.ActionManager.RecordAction(action);
                        }
                        else
                        {
                            action = new SplitVrfCommunicationAction(this.Target.System, this.Target.Model, worldPoint);
                            this.Drawing.ActionManager.RecordAction(action);
                        }

                        // The solenoid joins the two halves: the end of the first part and the
                        // start of the second part.
                        this.Target.System.RecordConnectAction(solenoidModel, action.FirstVisual.EndPointConnection);
                        this.Target.System.RecordConnectAction(solenoidModel, action.SecondVisual.StartPointConnection);
                    }
                }
            }
        }

        #endregion

        #region Tool members

        /// <summary>
        /// After the base hit test succeeds, a left click on a mounting line with a selected
        /// control point calls GetSnapPoint with its last argument set to true. The result is
        /// discarded.
        /// </summary>
        public override bool MouseDown(MouseArgs mouseEventArgs, IViewport viewport)
        {
            var hitTested = base.MouseDown(mouseEventArgs, viewport);
            if (hitTested)
            {
                if ((mouseEventArgs.Button & MouseButtons.Left) == MouseButtons.Left
                    && this.Target is IMountingVrfCommunication<IVrfCommunicationModel>
                    && this.SelectedControlPoint != null)
                {
                    this.GetSnapPoint(mouseEventArgs.Location, viewport.SnapDistance, null, true);
                }
            }

            return hitTested;
        }

        public override bool KeyDown(System.Windows.Forms.KeyEventArgs keyEventArgs, IViewport viewport)
        {
            // Delete removes the whole target line, not a single point, and the key is still
            // passed on to the base tool afterwards.
            if (keyEventArgs.KeyCode == Keys.Delete)
            {
                this.RemoveTarget();
            }

            return base.KeyDown(keyEventArgs, viewport);
        }

        #endregion
    }
}
