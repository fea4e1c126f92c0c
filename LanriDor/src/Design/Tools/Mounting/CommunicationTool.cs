/*
 * Editing logic shared by tools that draw mounting communications: it turns clicks and snaps into
 * recorded undoable actions on the target communication's view model. Point creation, elevation
 * prompting, connection to system items and branching off other communications all go through
 * Drawing's action manager or system record methods, so each edit joins the drawing's undo
 * history. Subscribers supply elevations through GetEvelation. Drawing.HighlightVisual is set by
 * HighlightVisual, whose tests follow the same connect and branch rules as CheckConnections and
 * CreateBranch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf;
using Vrf.Actions;
using Vrf.Core;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.Actions.Mounting;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Mounting;
using BallValveViewModel = Vrf.Presentation.ViewModels.Mounting.BallValveViewModel;
using CommunicationViewModel = Vrf.Presentation.ViewModels.Mounting.CommunicationViewModel;

namespace LanriDor.Design.Tools.Mounting
{
    internal abstract class CommunicationTool<TVrfCommunication> : VrfTool<TVrfCommunication>
        where TVrfCommunication : MountingCommunication
    {
        /// <summary>
        /// Raised when an elevation point is created; the handler reads the current elevation from
        /// the event data and may overwrite PropertyValue with the value to store.
        /// </summary>
        public event EventHandler<DoublePropertyEventArgs> GetEvelation;

        public event EventHandler<CommunicationConnectorEventArgs> ConnectedToConnector;

        /// <summary>
        /// Casts the base drawing, so this tool works only when it is given a MountingDrawing; any
        /// other drawing fails with an invalid cast on first use.
        /// </summary>
        protected MountingDrawing Drawing
        {
            get { return (MountingDrawing) base.Drawing; }
        }

        protected CommunicationTool(VrfDrawing drawing, TVrfCommunication target)
            : base(drawing, target)
        {
        }

        protected void OnConnectedToConnector(CommunicationConnectorEventArgs e)
        {
            // Copying the delegate to a local keeps a subscriber removed between the null test and
            // the call from causing a null reference.
            EventHandler<CommunicationConnectorEventArgs> handler = ConnectedToConnector;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// indexForPoint is the index the new point takes in Target.ViewModel.Points; plain points
        /// are inserted only when it names an existing point, so an index equal to Count inserts
        /// nothing.
        /// </summary>
        protected void CreateNewPoint(Point2D worldPoint, PointType newPointType, int indexForPoint)
        {
            CommunicationPointViewModel insertedPointViewModel = null;
            // A break point replaces the pair of points at indexForPoint - 1 and indexForPoint, so
            // indexForPoint must be at least 1 and a valid index.
            if (newPointType == PointType.Break)
            {
                // A break point needs a preceding point, so at index 0 it returns and
                // nothing is inserted.
                if (indexForPoint - 1 >= 0)
                {
                    insertedPointViewModel = new BreakPointViewModel(Drawing.System, Target.ViewModel.Points[indexForPoint - 1], Target.ViewModel.Points[indexForPoint]);
                    // The point after the pair is the reference for the insert, or null when the
                    // pair ends the list; for points A, B, C and index 1 the break goes before C,
                    // then A and B are deleted, leaving the break point and C.
                    CommunicationPointViewModel endPoint = indexForPoint + 1 < Target.ViewModel.Points.Count ? Target.ViewModel.Points[indexForPoint + 1] : null;

                    // The insert and both deletes share one transaction so a single undo restores
                    // the original pair.
                    using (ActionManager.Transaction transaction = Drawing.ActionManager.CreateTransaction())
                    {
                        var firstPoint = Target.ViewModel.Points[indexForPoint - 1];
                        var secondPoint = Target.ViewModel.Points[indexForPoint];

                        transaction.RecordAction(new InsertPointAction(Target.ViewModel, insertedPointViewModel, endPoint));
                        transaction.RecordAction(new DeletePointAction(Target.ViewModel, firstPoint));
                        transaction.RecordAction(new DeletePointAction(Target.ViewModel, secondPoint));

                        transaction.Commit();
                    }
                    return;
                }
                return;
            }
            else
            {
                insertedPointViewModel = CreateNewPointInstance(newPointType, worldPoint);
            }
            if (indexForPoint >= 0 && indexForPoint < Target.ViewModel.Points.Count)
            {
                Drawing.ActionManager.RecordAction(new InsertPointAction(Target.ViewModel, insertedPointViewModel, Target.ViewModel.Points[indexForPoint]));
            }
        }

        /// <summary>
        /// Ball valves get their own view model type; elevation points raise GetEvelation at once,
        /// so the elevation set is recorded before the caller inserts the point.
        /// </summary>
        protected CommunicationPointViewModel CreateNewPointInstance(PointType pointType, Point2D location)
        {
            if (pointType == PointType.BallValve)
            {
                return new BallValveViewModel(Drawing.System, location);
            }
            var result = new CommunicationPointViewModel(Drawing.System, location);
            if (pointType == PointType.Elevation)
            {
                OnGetEvelation(result);
            }
            return result;
        }

        /// <summary>
        /// Records a connection of the communication end to the snapped system item only when all
        /// of these hold: the item accepts this communication, the point is Simple, the end is
        /// still free, the item is not an increasing pipe and the target belongs to a system part.
        /// </summary>
        protected void CheckConnections(SnapPoint snapPoint, IEndPoint<CommunicationViewModel, ItemViewModel> connection, CommunicationPointViewModel communicationPoint)
        {
            var snapObjectPoint = snapPoint as ObjectSnapPoint;
            if (snapObjectPoint != null)
            {
                var systemVisual = snapObjectPoint.Owner as SystemVisual;
                if (systemVisual != null && systemVisual.ViewModel.CanConnect(Target.ViewModel) && communicationPoint.Type == PointType.Simple && !connection.IsConnected)
                {
                    var pipe = systemVisual as Pipe;
                    if (pipe != null && pipe.ViewModel.Model.IsIncreasingPipe)
                    {
                        return;
                    }
                    if (Target.ViewModel.SystemPart == null)
                    {
                        return;
                    }
                    Drawing.System.RecordConnectAction((ItemViewModel)systemVisual.ViewModel, connection);
                }
            }
        }

        /// <summary>
        /// Only the merge case is returned for the caller to record; the branching cases record
        /// their actions straight into the drawing and return an empty list.
        /// </summary>
        protected List<IAction> CreateBranch(ObjectSnapPoint snapPoint, IEndPoint<CommunicationViewModel, ItemViewModel> connection, CommunicationPointViewModel selectedPoint)
        {
            var result = new List<IAction>();
            // Branching needs another communication of this tool's type under the snap, and
            // increasing pipes are never branched from.
            if (snapPoint != null && snapPoint.Owner is TVrfCommunication &&
                !(snapPoint.Owner is Pipe && ((Pipe)snapPoint.Owner).ViewModel.Model.IsIncreasingPipe))
            {
                var vrfSnap = snapPoint as VrfSnapPoint;
                var connectedTarget = snapPoint.Owner as TVrfCommunication;
                if (connectedTarget == Target)
                {
                    return result;
                }
                if (vrfSnap != null)
                {
                    IEndPoint<Vrf.Presentation.ViewModels.ICommunicationViewModel, Vrf.Presentation.ViewModels.IItemViewModel> availableEndPoint = vrfSnap.AvailableEndPoint;
                    // A snapped end that is already connected cannot take a merge or branch.
                    if (availableEndPoint != null && availableEndPoint.IsConnected)
                    {
                        return result;
                    }
                    if (availableEndPoint != null)
                    {
                        // Because && binds tighter than ||, a merge happens when either the
                        // selected point or the snap's related point is Simple, each tested only
                        // when not null.
                        if (selectedPoint != null && selectedPoint.Type == PointType.Simple || (vrfSnap.RelatedPoint != null && vrfSnap.RelatedPoint.Type == PointType.Simple))
                        {
                            result.Add(new MergeCommunicationAction(Drawing.System, Drawing.SystemPart, (IEndPoint<CommunicationViewModel, ItemViewModel>)availableEndPoint, connection));
                        }
                    }
                    // With no free end, snapping onto a Simple interior point while the selected
                    // point is also Simple splits the other communication at that point and joins
                    // the new branch to both halves.
                    if (availableEndPoint == null && vrfSnap.RelatedPoint != null && vrfSnap.RelatedPoint.Type == PointType.Simple && selectedPoint != null && selectedPoint.Type == PointType.Simple)
                    {
                        //128908 Create branching with 2 points
                        Vrf.Presentation.ViewModels.ItemViewModelBase newCommunication = Target.CreateBranchViewModelInstance(snapPoint.Location);
                        if (snapPoint.Owner == Target || newCommunication == null)
                        {
                            // branching to its own independent direction is not allowed
                            return result;
                        }

                        // adding the new communication
                        Drawing.System.RecordAddViewModelAction(Drawing.SystemPart, newCommunication);
                        Drawing.System.RecordConnectAction(newCommunication, connection);

                        // adding split action
                        var splitAction = new SplitCommunicationAction(Drawing.System, Drawing.SystemPart, connectedTarget.ViewModel, (CommunicationPointViewModel)vrfSnap.RelatedPoint);
                        // The split is recorded before the connections because those connections
                        // use the two halves that the split action creates.
                        Drawing.ActionManager.RecordAction(splitAction);

                        // connecting both the existing sub-communications to the new communication
                        Drawing.System.RecordConnectAction(newCommunication, splitAction.SecondVisual.EndPoint1);
                        Drawing.System.RecordConnectAction(newCommunication, splitAction.FirstVisual.EndPoint2);

                        return result;
                    }
                }
                else
                {
                    // Without a VrfSnapPoint the split happens at the raw snap location, which
                    // needs a Simple selected point.
                    if (selectedPoint == null || selectedPoint.Type != PointType.Simple)
                        return result;
                    Vrf.Presentation.ViewModels.ItemViewModelBase newCommunication = Target.CreateBranchViewModelInstance(snapPoint.Location);
                    if (snapPoint.Owner == Target || newCommunication == null)
                    {
                        // branching to its own independent direction is not allowed
                        return result;
                    }

                    // adding the new communication
                    Drawing.System.RecordAddViewModelAction(Drawing.SystemPart, newCommunication);
                    Drawing.System.RecordConnectAction(newCommunication, connection);

                    // adding split action
                    var splitAction = new SplitCommunicationAction(Drawing.System, Drawing.SystemPart, connectedTarget.ViewModel, snapPoint.Location);
                    // After the split, both new inner ends are moved to the snap location so the
                    // two halves and the branch meet at one point.
                    Drawing.ActionManager.RecordAction(splitAction);
                    ((CommunicationPointViewModel)splitAction.SecondVisual.EndPoint1.CommunicationPoint).Location = snapPoint.Location;
                    ((CommunicationPointViewModel)splitAction.FirstVisual.EndPoint2.CommunicationPoint).Location = snapPoint.Location;

                    // connecting both the existing sub-communications to the new communication
                    Drawing.System.RecordConnectAction(newCommunication, splitAction.SecondVisual.EndPoint1);
                    Drawing.System.RecordConnectAction(newCommunication, splitAction.FirstVisual.EndPoint2);
                }
            }
            return result;
        }

        protected void OnGetEvelation(CommunicationPointViewModel target)
        {
            EventHandler<DoublePropertyEventArgs> handler = GetEvelation;
            if (handler != null)
            {
                // The current elevation is offered as the starting value; the setter is recorded
                // even when the handler leaves it unchanged.
                var e = new DoublePropertyEventArgs(target.Elevation, true);
                handler(this, e);

                // Calculations are suspended around the property change and the active system is
                // saved, all in one transaction, so the elevation edit undoes as one step.
                using (var transaction = Drawing.ActionManager.CreateTransaction())
                {
                    Drawing.System.RecordSuspendCalculationsAction();
                    Drawing.ActionManager.RecordSetPropertyAction(target, "Elevation", e.PropertyValue);
                    Drawing.System.RecordResumeCalculationsAction();
                    Drawing.System.RecordSaveCurrentActiveSystemAction();
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Highlights the item the cursor snaps to when the tool could connect or branch there;
        /// otherwise Drawing.HighlightVisual is left as it was.
        /// </summary>
        protected void HighlightVisual(ObjectSnapPoint snapPoint)
        {
            if ((Target != null) && (snapPoint != null))
            {
                var systemVisual = snapPoint.Owner as SystemVisual;
                if ((systemVisual != null) && systemVisual.ViewModel.CanConnect(Target.ViewModel))
                {
                    // Testing Count first avoids Last() throwing on an empty list; a connection is
                    // offered only when there is no last point or it is Simple.
                    if ((Target.ViewModel.Points.Count == 0) || (Target.ViewModel.Points.Last().Type == PointType.Simple))
                    {
                        Drawing.HighlightVisual = systemVisual;
                        return;
                    }
                }
                // An exact type match is used here, so subclasses of TVrfCommunication are not
                // highlighted, unlike the is test in CreateBranch.
                if (snapPoint.Owner.GetType() == typeof(TVrfCommunication))
                {
                    var vrfSnap = snapPoint as VrfSnapPoint;
                    if (vrfSnap != null)
                    {
                        // A free end invites a merge; otherwise, outside group wires, a Simple or
                        // missing related point invites a branch.
                        if ((vrfSnap.AvailableEndPoint != null) && (!vrfSnap.AvailableEndPoint.IsConnected))
                        {
                            Drawing.HighlightVisual = systemVisual;
                            return;
                        }
                        else if (!(Target is GroupWire) && (vrfSnap.RelatedPoint == null || vrfSnap.RelatedPoint.Type == PointType.Simple))
                        {
                            Drawing.HighlightVisual = systemVisual;
                            return;
                        }
                    }
                    else if (!(Target is GroupWire))
                    {
                        // A pipe target is never highlighted against an increasing pipe, matching
                        // the exclusion in CreateBranch.
                        if (Target is Pipe && ((Pipe)snapPoint.Owner).ViewModel.Model.IsIncreasingPipe)
                        {
                            return;
                        }
                        Drawing.HighlightVisual = systemVisual;
                    }
                }
            }
        }
    }
}
