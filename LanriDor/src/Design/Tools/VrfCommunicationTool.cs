namespace LanriDor.Design.Tools {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Vrf;
    using Vrf.Actions;
    using Vrf.Core;
    using Vrf.Core.Actions;
    using Vrf.Design;
    using static Vrf.Design.Drawing;
    using Vrf.Design.Snaps;
    using LanriDor.Design.Visuals;

    /// <summary>
    /// A tool to manipulate a <see cref="VrfCommunication{TCommunicationModel}"/> object.
    /// </summary>
    /// <typeparam name="TVrfCommunication">The type of the communication that this tool controls.</typeparam>
    /// <typeparam name="TCommunicationModel">The type of the communication model that the manipulated visual controls.</typeparam>
    internal abstract class VrfCommunicationTool<TVrfCommunication, TCommunicationModel> : Tool<TVrfCommunication>
        where TVrfCommunication : VrfCommunication<TCommunicationModel>, IVrfCommunication<TCommunicationModel>
        where TCommunicationModel : IVrfCommunicationModel {
        /// <summary>
        /// Raises when user should pick up new value for property.
        /// </summary>
        public event EventHandler<DoublePropertyEventArgs> GetEvelation;

        /// <summary>
        /// Initializes a new instance of the <see cref="VrfCommunicationTool{TVrfCommunication,TCommunicationModel}"/> class.
        /// </summary> 
        /// <param name="drawing">The drawing this tool controls.</param>
        /// <param name="layer">The layer to be drawn on.</param>
        protected VrfCommunicationTool(VrfDrawing drawing, Layer layer)
            : base(drawing, layer, null) {
        }

        /// <summary>
        /// Gets the drawing that this tool controls.
        /// </summary>
        /// <value>The drawing that this tool controls</value>
        public new VrfDrawing Drawing {
            get {
                return (VrfDrawing)base.Drawing;
            }
        }

        /// <summary>
        /// A common way to delete a point of the communication.
        /// </summary>
        /// <param name="pointToDelete">The point to delete.</param>
        protected void DeleteCommmunicationPoint(CommunicationPointModel pointToDelete) {
            // All steps share one transaction, so a single undo restores the deleted point
            // together with any replacement points.
            using (ActionManager.Transaction transaction = this.Drawing.ActionManager.CreateTransaction()) {
                // Calculations are suspended here and resumed after the delete is recorded. This
                // brackets the intermediate states where the run holds both the old point and its
                // replacements.
                this.Target.System.RecordSuspendCalculationsAction();
                // A break point merges two ordinary points. Deleting it brings those two points
                // back, at their stored locations and elevations.
                var breakPoint = pointToDelete as BreakPointModel;
                if (!object.ReferenceEquals(breakPoint, null)) {
                    var firstPoint = new CommunicationPointModel(this.Target.System, PointType.Default, breakPoint.FirstPoint.Location) { Elevation = breakPoint.FirstPoint.Elevation };
                    // The replacements are inserted before the point being deleted, so they take
                    // its place in the list. This must happen before the delete is recorded,
                    // because the point is still the anchor for the insert.
                    this.Drawing.ActionManager.RecordAction(new InsertPointAction(this.Target, firstPoint, pointToDelete));

                    var secondPoint = new CommunicationPointModel(this.Target.System, PointType.Default, breakPoint.SecondPoint.Location) { Elevation = breakPoint.SecondPoint.Elevation };
                    this.Drawing.ActionManager.RecordAction(new InsertPointAction(this.Target, secondPoint, pointToDelete));

                } else {
                    // A bend, valve or other typed point is swapped for a default point at the
                    // same location. The run keeps its shape and only loses the special type. A
                    // default point is simply removed.
                    if (pointToDelete.Type != PointType.Default) {
                        var newPoint = new CommunicationPointModel(this.Target.System, PointType.Default, pointToDelete.Location) { Elevation = pointToDelete.Elevation };
                        this.Drawing.ActionManager.RecordAction(new InsertPointAction(this.Target, newPoint, pointToDelete));
                    }
                }
                this.Drawing.ActionManager.RecordAction(new DeletePointAction(this.Target, pointToDelete));
                this.Target.System.RecordResumeCalculationsAction();
                this.Target.Model.Validate();
            }
        }

        /// <summary>
        /// A common way to create a new point in the communication.
        /// </summary>
        /// <param name="worldPoint">The point to create.</param>
        /// <param name="newPointType">The type of the point to create.</param>
        /// <param name="indexForPoint">A point before a new point should be created.</param>
        protected void CreateNewPoint(Point2D worldPoint, PointType newPointType, LinkedListNode<CommunicationPointModel> indexForPoint) {
            CommunicationPointModel newModel = null;

            // A break point replaces the segment from the previous node to this node. It therefore
            // needs a previous node to exist.
            if (newPointType == PointType.Break) {
                if (indexForPoint.Previous != null) {
                    newModel = new BreakPointModel(this.Target.System, indexForPoint.Previous.Value, indexForPoint.Value);
                    // When this node is last, the anchor is null, and the break point is appended
                    // at the end of the run.
                    var indexAfter = indexForPoint.Next == null ? null : indexForPoint.Next.Value;
                    using (ActionManager.Transaction transaction = this.Drawing.ActionManager.CreateTransaction()) {
                        // The insert is recorded before the two deletes. The break point is placed
                        // after both nodes it replaces, and they are then removed, leaving it in
                        // their position.
                        this.Drawing.ActionManager.RecordAction(new InsertPointAction(this.Target, newModel, indexAfter));
                        this.Drawing.ActionManager.RecordAction(new DeletePointAction(this.Target, indexForPoint.Previous.Value));
                        this.Drawing.ActionManager.RecordAction(new DeletePointAction(this.Target, indexForPoint.Value));
                    }
                    return;
                }
            } else {
                newModel = this.CreateNewPointInstance(newPointType, worldPoint);
            }
            // With no anchor node, no insert is recorded.
            if (indexForPoint != null && newModel != null) {
                this.Drawing.ActionManager.RecordAction(new InsertPointAction(this.Target, newModel, indexForPoint.Value));
            }
        }

        /// <summary>
        /// Gets a new model for a point to be created from point type.
        /// </summary>
        /// <param name="pointType">The point type to create.</param>
        /// <param name="location">The location of the new point.</param>
        /// <returns>A new instance of the model of the communication point.</returns>
        protected CommunicationPointModel CreateNewPointInstance(PointType pointType, Point2D location) {
            CommunicationPointModel point;

            // A ball valve has its own model type. Every other requested type produces a default
            // point.
            if (pointType == PointType.BallValve) {
                return new BallValveModel(this.Target.System, location);
            }
            point = new CommunicationPointModel(this.Target.System, PointType.Default, location);
            // A floating point is stored as a default point whose elevation the user picks through
            // the event. It does not keep its own point type.
            if (pointType == PointType.FloatingPoint) {
                this.OnGetEvelation(point);
            }
            return point;
        }

        /// <summary>
        /// Checks weather the communication connected either to object or to another communication.
        /// </summary>
        /// <param name="snapPoint">The snap point next to the last point.</param>
        /// <param name="connection">The connection to the visual.</param>
        /// <param name="communicationPoint">The last communication point.</param>
        protected virtual void CheckConnections(SnapPoint snapPoint, IConnection<IVrfCommunicationModel, IVrfItemModel> connection, CommunicationPointModel communicationPoint) {
            var objSnap = snapPoint as ObjectSnapPoint;
            if (objSnap != null) {
                var itemSnap = objSnap.Owner as IVrfItem<IVrfItemModel>;
                // Only a default point may attach to equipment. A valve or break at the end of the
                // run does not connect, and neither does an item that refuses connections.
                if (itemSnap != null && itemSnap.Model.CanConnect() && communicationPoint.Type == PointType.Default) {
                    // An existing connection is left as it is, so repeated checks do not record a
                    // second connect action.
                    if (!connection.IsConnected) {
                        this.Target.System.RecordConnectAction(itemSnap.Model, connection);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a branch if needed.
        /// </summary>
        /// <param name="snapPoint">The snap point connecting to the communication.</param>
        /// <param name="connection">The available communication's connection.</param>
        /// <param name="selectedPoint">The communication point selected.</param>
        protected List<IAction> CreateBranch(ObjectSnapPoint snapPoint, IConnection<IVrfCommunicationModel, IVrfItemModel> connection, CommunicationPointModel selectedPoint) {
            // Only the merge action is returned to the caller. The add, connect and split actions
            // below are recorded directly on the action manager.
            var actions = new List<IAction>();
            if (snapPoint == null || !(snapPoint.Owner is IVrfCommunication<TCommunicationModel>)) {
                return actions;
            }

            var connectingRelatedPoint = snapPoint as VrfSnapPoint;
            var connectingCommunication = snapPoint.Owner as TVrfCommunication;

            // Snapping onto a different kind of communication, or onto this run itself, never
            // creates a branch.
            if (object.ReferenceEquals(connectingCommunication, null) || object.ReferenceEquals(connectingCommunication, this.Target)) {
                return actions;
            }

            IConnection<IVrfCommunicationModel, IVrfItemModel> inner;
            if (connectingRelatedPoint != null) {
                inner = connectingRelatedPoint.AvailableConnection;
                // A free end of the other run can be joined. A typed point, or an end that is
                // already connected, cannot, so nothing is done.
                if ((connectingRelatedPoint.RelatedPoint != null && connectingRelatedPoint.RelatedPoint.Type != PointType.Default) || (inner != null && inner.IsConnected)) {
                    return actions;
                }

                // A free end on the other run is merged with this run's connection. This requires
                // either the selected point here or the snapped point there to be a default point.
                if (inner != null && ((selectedPoint != null && selectedPoint.Type == PointType.Default) ||
                    (connectingRelatedPoint.RelatedPoint != null && connectingRelatedPoint.RelatedPoint.Type == PointType.Default))) {
                    actions.Add(new MergeVrfCommunicationAction(this.Target.System, inner, connection));
                }

                // When the snap lies on an inner default point of the other run, that run is split
                // at the point. A branch model then joins this run and both halves.
                if (inner == null && connectingRelatedPoint.RelatedPoint != null) {
                    var branchTail = this.Target.CreateBranchModelInstance(snapPoint.Location);
                    if (!object.ReferenceEquals(connectingRelatedPoint.Owner, this.Target) && branchTail != null) {
                        this.Target.System.RecordAddModelAction(branchTail);
                        this.Target.System.RecordConnectAction(branchTail, connection);
                        // The split must be recorded before the connections that follow, because
                        // they use the two visuals it produces.
                        var splitAction = new SplitVrfCommunicationAction(this.Target.System, connectingCommunication.Model, connectingRelatedPoint.RelatedPoint);
                        this.Drawing.ActionManager.RecordAction(splitAction);
                        // The branch links to the end of the first half and the start of the
                        // second half. Together with this run, it joins three connections.
                        this.Target.System.RecordConnectAction(branchTail, splitAction.FirstVisual.EndPointConnection);
                        this.Target.System.RecordConnectAction(branchTail, splitAction.SecondVisual.StartPointConnection);
                    }
                }
            } else {
                // Snapping onto the body of another run, rather than onto one of its points,
                // splits that run at the snap location.
                var branchTail = this.Target.CreateBranchModelInstance(snapPoint.Location);
                if (!object.ReferenceEquals(snapPoint.Owner, this.Target) && branchTail != null) {
                    this.Target.System.RecordAddModelAction(branchTail);
                    this.Target.System.RecordConnectAction(branchTail, connection);
                    var splitAction = new SplitVrfCommunicationAction(this.Target.System, connectingCommunication.Model, snapPoint.Location);
                    this.Drawing.ActionManager.RecordAction(splitAction);
                    this.Target.System.RecordConnectAction(branchTail, splitAction.FirstVisual.EndPointConnection);
                    this.Target.System.RecordConnectAction(branchTail, splitAction.SecondVisual.StartPointConnection);
                }
            }
            return actions;
        }

        /// <summary>
        /// Raises the <see cref="GetEvelation"/> event.
        /// </summary>
        /// <param name="target"></param>
        protected void OnGetEvelation(CommunicationPointModel target) {
            // The handler is copied first, so a handler removed during the call cannot cause a
            // null invocation.
            EventHandler<DoublePropertyEventArgs> handler = this.GetEvelation;
            if (handler != null) {
                // The current elevation is passed in as the starting value the user can change.
                var e = new DoublePropertyEventArgs(target.Elevation, true);
                handler(this, e);
                // The new value is written through a recorded property action, inside its own
                // transaction, so the elevation change can be undone. Without a handler, the
                // elevation stays as it was.
                using (this.Drawing.ActionManager.CreateTransaction()) {
                    this.Target.System.RecordSuspendCalculationsAction();
                    this.Drawing.ActionManager.RecordSetPropertyAction(target, "Elevation", e.PropertyValue);
                    this.Target.System.RecordResumeCalculationsAction();
                }
            }
        }

        /// <summary>
        /// Changes a highlighted visual if needed.
        /// </summary>
        /// <param name="snapPoint">The snap point closest to the mouse on the Communication.</param>
        protected void HighlightVisual(ObjectSnapPoint snapPoint) {
            if (this.Target != null && snapPoint != null) {
                var connectingToItem = snapPoint.Owner as IVrfItem<IVrfItemModel>;
                if (connectingToItem != null && connectingToItem.Model.CanConnect()) {
                    // Equipment is highlighted only when the run is empty or ends in a default
                    // point. This matches the rule in CheckConnections.
                    if (this.Target.Model.Points.Count == 0 || this.Target.Model.Points.Last.Value.Type == PointType.Default) {
                        this.Drawing.HighlightVisual = snapPoint.Owner;
                        return;
                    }
                }
                // A run of exactly the same communication type is always highlighted as a join
                // target.
                if (snapPoint.Owner.GetType() == typeof(TVrfCommunication)) {
                    this.Drawing.HighlightVisual = snapPoint.Owner;
                    return;
                }
                var connectingRelatedPoint = snapPoint as VrfSnapPoint;
                if (connectingRelatedPoint != null) {
                    // Another run is highlighted when it offers a free connection, or when the
                    // snap sits on no point or on a default point. These cases are the ones
                    // CreateBranch can act on.
                    if ((connectingRelatedPoint.AvailableConnection != null && !connectingRelatedPoint.AvailableConnection.IsConnected) ||
                        (connectingRelatedPoint.RelatedPoint == null || connectingRelatedPoint.RelatedPoint.Type == PointType.Default)) {
                        this.Drawing.HighlightVisual = snapPoint.Owner;
                    }
                }
            }
        }

        /// <summary>
        /// An abstract action to be performed in derived <see cref="VrfCommunication{TCommunicationModel}"/> tools.
        /// </summary>
        protected abstract class PointAction : ActionBase {
            /// <summary>
            /// Represents the communication visual the tool is drawed next to.
            /// </summary>
            protected readonly TVrfCommunication CommunicationVisual;
            /// <summary>
            /// Represents the communication point of the communication visual when the tool works.
            /// </summary>
            protected readonly CommunicationPointModel CommunicationPoint;
            /// <summary>
            /// Stores the next point in the communication's points list.
            /// </summary>
            protected CommunicationPointModel NextPoint;

            /// <summary>
            /// Initializes a new instance of the <see cref="VrfCommunicationTool&lt;TVrfCommunication, TCommunicationModel&gt;.PointAction"/> class.
            /// </summary>
            /// <param name="communicationVisual">The communication visual the tool is drawed next to.</param>
            /// <param name="communicationPoint">The point of the communication visual selected.</param>
            protected PointAction(TVrfCommunication communicationVisual, CommunicationPointModel communicationPoint) {
                this.CommunicationVisual = communicationVisual;
                this.CommunicationPoint = communicationPoint;
            }

            /// <summary>
            /// Adds the communication point to the communication points list.
            /// </summary>
            protected void InsertPoint() {
                var breakPoint = this.CommunicationPoint as BreakPointModel;
                if (breakPoint != null) {
                    // While a break point is in a list, its id stays locked. DeletePoint releases
                    // it, so do and undo keep the reservation balanced.
                    this.CommunicationVisual.System.LockBreakId(breakPoint.Id);
                }
                // A null NextPoint means the point goes at the end of the run.
                if (this.NextPoint != null) {
                    this.CommunicationVisual.InsertPointBefore(this.CommunicationPoint, this.NextPoint);
                } else {
                    this.CommunicationVisual.AddPointLast(this.CommunicationPoint);
                }
            }

            /// <summary>
            /// Deletes a communication point from the communication points list.
            /// </summary>
            protected void DeletePoint() {
                // The node is found again on each call, because earlier actions may have moved the
                // point within the list.
                LinkedListNode<CommunicationPointModel> node = this.CommunicationVisual.Model.Points.Find(this.CommunicationPoint);

                if (node != null) {
                    var breakPoint = this.CommunicationPoint as BreakPointModel;
                    if (breakPoint != null) {
                        this.CommunicationVisual.System.ReleaseBreakId(breakPoint.Id);
                    }

                    // The following node is read before removal. This lets a later InsertPoint put
                    // the point back in front of the same neighbour.
                    LinkedListNode<CommunicationPointModel> next = node.Next;
                    this.CommunicationVisual.Model.RemovePoint(this.CommunicationPoint);
                    if (next != null) {
                        this.NextPoint = next.Value;
                        return;
                    }
                }
                // If the point was last, or was not found, a later reinsert appends it at the end.
                this.NextPoint = null;
            }
        }

        /// <summary>
        /// Represents an action of inserting a point into the communication's points list.
        /// </summary>
        protected sealed class InsertPointAction : PointAction {
            /// <summary>
            /// Initializes a new instance of the <see cref="VrfCommunicationTool&lt;TVrfCommunication, TCommunicationModel&gt;.InsertPointAction"/> class.
            /// </summary>
            /// <param name="visual"> The communication  visual the tool is drawed next to.</param>
            /// <param name="point">The point of the communication visual to insert.</param>
            /// <param name="nextPoint">The point of the communication visual that should stay after the inserting point.</param>
            public InsertPointAction(TVrfCommunication visual, CommunicationPointModel point, CommunicationPointModel nextPoint)
                : base(visual, point) {
                // The anchor given here is used by the first Do. Undo then refreshes it through
                // DeletePoint, so redo restores the same position.
                this.NextPoint = nextPoint;
            }

            /// <summary>
            /// Performs the action.
            /// </summary>
            protected override void DoCore() {
                this.InsertPoint();
                // Each insert or delete reruns the system calculations, unless they are suspended
                // by the surrounding transaction.
                this.CommunicationVisual.System.PerformCalculations();
            }

            /// <summary>
            /// Undos the action.
            /// </summary>
            protected override void UndoCore() {
                this.DeletePoint();
                this.CommunicationVisual.System.PerformCalculations();
            }
        }
        /// <summary>
        /// Represents an action of deleting a point from the communication's points list.
        /// </summary>
        protected sealed class DeletePointAction : PointAction {
            /// <summary>
            /// Initializes a new instance of the <see cref="VrfCommunicationTool&lt;TVrfCommunication, TCommunicationModel&gt;.DeletePointAction"/> class.
            /// </summary>
            /// <param name="visual">The communication visual the tool is drawed next to.</param>
            /// <param name="point">The communimcation point to delete.</param>
            public DeletePointAction(TVrfCommunication visual, CommunicationPointModel point)
                : base(visual, point) {
            }

            /// <summary>
            /// Performs the action.
            /// </summary>
            protected override void DoCore() {
                // Deleting records the following point, so undo can reinsert the point where it
                // was.
                this.DeletePoint();
                this.CommunicationVisual.System.PerformCalculations();
            }

            /// <summary>
            /// Undos the action.
            /// </summary>
            protected override void UndoCore() {
                this.InsertPoint();
                this.CommunicationVisual.System.PerformCalculations();
            }
        }
    }

}
