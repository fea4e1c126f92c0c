/*
 * Provides an abstract base for tools that edit an existing communication: inserting typed points,
 * dropping solenoid or ball-valve items onto it, and finishing a drag of one of its points. Each
 * edit is recorded as actions inside an ActionManager transaction so that it commits as one step,
 * and the longer edits wrap their actions in calculation suspend and resume actions. OnFinishMove,
 * which derived tools call after a drag, re-snaps the moved point, keeps or replaces the
 * connection of an end point, and records the move from the start location to the snapped
 * location. MouseDown refreshes snapping when a control point is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation.ViewModels;
using Vrf.Actions.Input;
using Vrf.Actions;
using Vrf.Presentation.Actions;
using Vrf.Presentation.Actions.Principle;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Visuals.Principle;
using Vrf.Core;
using LanriDor.Design.Visuals;
using Vrf.Presentation;

namespace LanriDor.Design.Tools.Principle
{
    internal abstract class CommunicationEditTool<TVrfCommunication, TCommunicationModel> : CommunicationTool<TVrfCommunication, TCommunicationModel>, 
        IVrfCommunicationEditTool
        where TCommunicationModel : CommunicationViewModel
        where TVrfCommunication : PrincipleCommunication
    {

        protected CommunicationEditTool(VrfDrawing drawing, TVrfCommunication target) : base(drawing, target)
        {
        }

        /// <summary>
        /// Only this class and its derived types can set this value.
        /// </summary>
        public object CommandParameter { get; protected set; }

        public void AddNewCommunicationPoint(PointType newPointType, ObjectSnapPoint snapPoint, Vrf.IViewport viewport)
        {
            
            // Does nothing for PointType.None, a null snap point, or when the target refuses the
            // new point.
            if (newPointType != PointType.None && snapPoint != null && Target.CanCreateNewPoint(newPointType, snapPoint, viewport))
            {
                var snapLocation = snapPoint.Location;
                var point = GetCommunicationPointAtPoint(snapLocation,viewport);
                if (point == null)
                {
                    var location = Drawing.SnapToMinorGrid(snapLocation);
                    // With no existing point under the snap, the new point is grid-snapped and
                    // inserted after the point that precedes that location.
                    CreateNewPoint(location, newPointType, Target.ViewModel.IndexOfCommunicationPointBeforePoint(location));
                }
                else
                {
                    // With an existing point under the snap, it is replaced. The new point is
                    // inserted relative to the old one before the old one is deleted, so the old
                    // point still anchors the insertion.
                    using (var transaction = Drawing.ActionManager.CreateTransaction())
                    {
                        var newCommunicationPointViewModel = CreateNewPointInstance(newPointType, Drawing.SnapToMinorGrid(snapLocation));
                        Drawing.System.RecordSuspendCalculationsAction();
                        Drawing.ActionManager.RecordAction(new InsertPointAction(Target.ViewModel, newCommunicationPointViewModel, point));
                        Drawing.ActionManager.RecordAction(new DeletePointAction(Target.ViewModel, point));
                        Drawing.System.RecordResumeCalculationsAction();
                        transaction.Commit();
                    }
                }
             }
        }

        /// <summary>
        /// Maps T to a view model placed at the grid-snapped location. Any other T creates nothing,
        /// and an empty transaction is still committed.
        /// </summary>
        public void DropVisual<T>(ObjectSnapPoint snapPoint, IViewport viewport)
        {
            using (var transaction = Drawing.ActionManager.CreateTransaction())
            {
                ItemViewModel viewModel = null;
                if(typeof(T)==typeof(SolenoidModel))
                {
                    viewModel = new SolenoidViewModel(1)
                                {
                                    Location=Drawing.SnapToMinorGrid(snapPoint.Location)
                                };
                }
                else
                    if (typeof(T) == typeof(ExtensionBallValveModel))
                    {
                        viewModel = new ExtensionBallValveViewModel
                        {
                            Location = Drawing.SnapToMinorGrid(snapPoint.Location)
                        };
                    }
                    else
                        if (typeof(T) == typeof(BallValveModel))
                        {
                            viewModel = new SimpleBallValveViewModel
                            {
                                Location = Drawing.SnapToMinorGrid(snapPoint.Location)
                            };
                        }
                if(viewModel!=null)
                {
                    Drawing.System.RecordAddViewModelAction(viewModel);
                    var vrfSnapPoint = snapPoint as VrfSnapPoint;
                    // A connectable, free end point at the snap takes the item directly.
                    if (vrfSnapPoint != null&&vrfSnapPoint.CanConnect&&vrfSnapPoint.AvailableEndPoint!=null&&!vrfSnapPoint.AvailableEndPoint.IsConnected)
                    {
                        Drawing.System.RecordConnectAction(viewModel, vrfSnapPoint.AvailableEndPoint);
                    }
                    else
                    {

                        // Otherwise the communication is split, at the related point when the snap
                        // has one or at the grid-snapped location when the snap is not a
                        // VrfSnapPoint, and the item is connected between the two halves. A
                        // VrfSnapPoint without a related communication point causes no split, and
                        // the item is added unconnected.
                        SplitCommunicationAction splitOperation = null;
                        if (vrfSnapPoint != null)
                        {
                            var communicationPoint = vrfSnapPoint.RelatedPoint as CommunicationPointViewModel;
                            if (communicationPoint != null)
                            {
                                splitOperation =
                                    new SplitCommunicationAction(Drawing.System, Target.ViewModel,
                                                                 communicationPoint);
                                Drawing.ActionManager.RecordAction(splitOperation);
                            }
                        }
                        else
                        {
                            splitOperation =
                                    new SplitCommunicationAction(Drawing.System, Target.ViewModel,
                                                                 Drawing.SnapToMinorGrid(snapPoint.Location));
                            Drawing.ActionManager.RecordAction(splitOperation);
                        }
                        if (splitOperation != null)
                        {
                            Drawing.System.RecordConnectAction(viewModel, splitOperation.FirstVisual.EndPoint2);
                            Drawing.System.RecordConnectAction(viewModel, splitOperation.SecondVisual.EndPoint1);
                        }
                    }
                }
                transaction.Commit();
            }
        }



        public override bool MouseDown(MouseInputData mouseEventArgs, IViewport viewport)
        {
            // Extra handling runs only when base handling accepted the press, and the method's
            // result follows base.
            if (base.MouseDown(mouseEventArgs, viewport))
            {
                if (mouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left )
                {
                    if(SelectedControlPoint!=null)
                    {
                        // A left press on a selected control point refreshes the snap at the
                        // cursor so the drag starts from current snap data.
                        GetSnapPoint(mouseEventArgs.Location, viewport.SnapDistance, default(Func<IEnumerable<ObjectSnapPoint>, IEnumerable<ObjectSnapPoint>>), true);
                    }
                    
                }
                return true;
            }
            return false;
        }

        protected void OnFinishMove(Vrf.Point2D worldClick, IViewport viewport, CommunicationPointViewModel communicationPoint,Point2D startLocation)
        {
            
            // A point left in place on an increasing pipe ends the move without recording
            // anything.
            if(startLocation==communicationPoint.Location
                &&communicationPoint.Owner is PipeViewModel
                &&((communicationPoint.Owner as PipeViewModel).Model.IsIncreasingPipe))
            {
                return;
            }

           // Connected end points of the target are filtered out, so the point cannot snap onto
           // its own occupied ends.
           var lastSnapRelatedPoint = GetSnapPoint(worldClick, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false);
           if (startLocation == communicationPoint.Location&&communicationPoint.Owner is PipeViewModel)
           {

               if ((communicationPoint.Owner as PipeViewModel).Model.IsIncreasingPipe)
               {
                   return;
               }

               // A point left in place on a 3-way pipe with a defined direction state does not
               // reconnect onto a Solenoid.
               if((communicationPoint.Owner as PipeViewModel).Model.Is3Way)
               {
                   if ((communicationPoint.Owner as PipeViewModel).Model.State != DirectionState.Undefined)
                  {
                                       if (lastSnapRelatedPoint is ObjectSnapPoint)
                      {
                          if (((ObjectSnapPoint)lastSnapRelatedPoint).Owner is Solenoid)
                          {
                              return;
                          }
                      }
                  }
               }

           }
            using (var transaction = Drawing.ActionManager.CreateTransaction())
            {
                Drawing.System.RecordSuspendCalculationsAction();
                if (lastSnapRelatedPoint != null)
                {
                    // The control point is first moved onto the snap location.
                    SelectedControlPoint.SetLocation(lastSnapRelatedPoint.Location, viewport);
                }
                var actions = new List<IAction>();
                // Only the two end points of the communication are reconnected; interior points
                // are just moved.
                if (communicationPoint == Target.ViewModel.StartPoint ||
                    communicationPoint == Target.ViewModel.EndPoint)
                {
                    var communicationEndPoint = communicationPoint == Target.ViewModel.EndPoint
                                                    ? Target.ViewModel.EndPoint2
                                                    : Target.ViewModel.EndPoint1;
                    
                    var connectionVisual = communicationEndPoint.Item == null ? null : Drawing.GetViewFromViewModel(communicationEndPoint.Item);
                        ObjectSnapPoint endConnectionPoint;
                        // If the end still lands on a snap point of the item it is connected to,
                        // and that item is not a Solenoid, the connection is kept and only the
                        // location is aligned.
                        if (connectionVisual != null &&
                            (endConnectionPoint =
                             connectionVisual.GetSnapPoint(
                                 SelectedControlPoint.GetLocation(viewport),
                                 default(Pair<Point2D>?),
                                 viewport.SnapDistance)) != null
                            && !(connectionVisual is Solenoid))
                        {
                            SelectedControlPoint.SetLocation(endConnectionPoint.Location, viewport);
                        }
                        else
                        {
                    // Snapping is redone before and after the disconnect because disconnecting
                    // frees end points. The second pass runs only if the communication still
                    // exists in the system.
                    lastSnapRelatedPoint = GetSnapPoint(worldClick, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false);
                    Disconnect(communicationEndPoint);
                    if (Drawing.System.SystemElementExist(Target.ViewModel))
                    {
                        lastSnapRelatedPoint = GetSnapPoint(worldClick, viewport.SnapDistance, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target), false);
                    }
                    

                    var locationSnapPoint = lastSnapRelatedPoint as ObjectSnapPoint;
                    CheckConnections(lastSnapRelatedPoint, communicationEndPoint, communicationPoint);
                    actions.AddRange(CreateBranch(locationSnapPoint, communicationEndPoint, communicationPoint));
                        }
                }
                foreach (var action in actions)
                {
                    Drawing.ActionManager.RecordAction(action);
                }

                // The move is recorded from the grid-snapped start location to the snapped
                // location, or to the raw click snapped to the grid when nothing snapped.
                Drawing.System.RecordMoveCommunicationPointAction(communicationPoint,
                                                                  Drawing.SnapToMinorGrid(startLocation),
                                                                  lastSnapRelatedPoint != null
                                                                      ? Drawing.SnapToMinorGrid(
                                                                          lastSnapRelatedPoint.Location)
                                                                      : Drawing.SnapToMinorGrid(worldClick));
                // The view model is validated inside the transaction, before calculations resume.
                Target.ViewModel.Validate();
                Drawing.System.RecordResumeCalculationsAction();                                              
                transaction.Commit();
            }
        }

        protected virtual void Disconnect(IEndPoint<CommunicationViewModel, ItemViewModel> connection)
        {
            // A free end point is left unchanged. Otherwise the disconnect is recorded and the
            // previously connected item is revalidated.
            if (connection.IsConnected)
            {
                var connectionItem = connection.Item;
                Drawing.System.RecordDisconnectAction(connectionItem, connection);
                connectionItem.Validate();
            }
        }

        private CommunicationPointViewModel GetCommunicationPointAtPoint(Point2D point,Vrf.IViewport viewport)
        {
            // Returns the first point whose hit test matches the location, or null when none does.
            return Target.ViewModel.Points.FirstOrDefault(communicationPoint => Target.CommunicationPoints.HitTestCommunicationPoint(point, viewport, communicationPoint));
        }
    }




}
