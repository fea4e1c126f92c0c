/*
 * Drawing-tool logic shared by communication tools, used while a communication line is edited. It
 * adds new points to the line and records connections to system items. It also builds branches
 * when the line is snapped onto another communication of the same type, and it picks which visual
 * to highlight under a snap point. All edits go through the principle drawing's system and action
 * manager, so each step is recorded as an action rather than applied directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Principle;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.Actions.Principle;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;

namespace LanriDor.Design.Tools.Principle
{
    /// <summary>
    /// TVrfCommunication is the visual being edited, and TCommunicationModel is the concrete view
    /// model type that its ViewModel is cast to.
    /// </summary>
    internal abstract class CommunicationTool<TVrfCommunication, TCommunicationModel> : VrfTool<TVrfCommunication>
        where TVrfCommunication : PrincipleCommunication
        where TCommunicationModel: CommunicationViewModel   
    {
        protected CommunicationTool(VrfDrawing drawing, TVrfCommunication target) : base(drawing, target)
        {
        }

        /// <summary>
        /// Casts the base drawing, so this tool can only work on a PrincipleDrawing.
        /// </summary>
        protected PrincipleDrawing Drawing
        {
            get { return (PrincipleDrawing) base.Drawing; }
        }

        protected TCommunicationModel ViewModel
        {
            get { return (TCommunicationModel)Target.ViewModel; }
        }

        /// <summary>
        /// Builds a point of the requested type and records an insert action that places it
        /// relative to the existing point at indexForPoint. An index of -1 records nothing, and the
        /// new instance is simply dropped.
        /// </summary>
        protected void CreateNewPoint(Point worldPoint, PointType newPointType, int indexForPoint)
        {
            CommunicationPointViewModel newPoint = CreateNewPointInstance(newPointType, worldPoint);

            if (indexForPoint != -1)
            {
                Drawing.ActionManager.RecordAction(new InsertPointAction(Target.ViewModel, newPoint,
                                                                         Target.ViewModel.Points[indexForPoint]));
            }
        }

        /// <summary>
        /// Ball valves get their own view model type, and every other point type falls back to a
        /// plain communication point.
        /// </summary>
        protected CommunicationPointViewModel CreateNewPointInstance(PointType pointType, Point location)
        {
            if (pointType == PointType.BallValve)
            {
                return new BallValveViewModel(location);
            }

            return new CommunicationPointViewModel(location);
        }

        /// <summary>
        /// Records a connection only when the snap point belongs to a system visual that accepts
        /// this communication. The communication point must also be Simple and the end point must
        /// not already be connected, so an end point is never connected twice.
        /// </summary>
        protected void CheckConnections(SnapPoint snapPoint, IEndPoint<CommunicationViewModel, ItemViewModel> connection,
                                        CommunicationPointViewModel communicationPoint)
        {
            ObjectSnapPoint osp = snapPoint as ObjectSnapPoint;
            if (osp != null)
            {
                SystemVisual targetSystem = osp.Owner as SystemVisual;
                bool canConnect = true;
                if (targetSystem != null && canConnect && targetSystem.ViewModel.CanConnect(Target.ViewModel) &&
                    communicationPoint.Type == PointType.Simple && !connection.IsConnected)
                {
                    Drawing.System.RecordConnectAction((ItemViewModel)targetSystem.ViewModel, connection);
                }
            }
        }

        /// <summary>
        /// Only the merge action goes into the returned list. The split path records its add,
        /// connect and split actions at once through the system and action manager.
        /// </summary>
        protected List<IAction> CreateBranch(ObjectSnapPoint snapPoint, IEndPoint<CommunicationViewModel, ItemViewModel> connection,
                                             CommunicationPointViewModel selectedPoint)
        {
            var actions = new List<IAction>();

            // Nothing is done if there is no snap point, if the owner is not the same
            // communication type, or if the owner is an increasing pipe.
            if (snapPoint == null || !(snapPoint.Owner is TVrfCommunication)
                || (snapPoint.Owner is Pipe && ((Pipe) snapPoint.Owner).ViewModel.Model.IsIncreasingPipe))
            {
                return actions;
            }

            var vrfSnapPoint = snapPoint as VrfSnapPoint;
            var another = snapPoint.Owner as TVrfCommunication;

            // Snapping onto the line being edited never makes a branch.
            if (another == Target)
            {
                return actions;
            }

            if (vrfSnapPoint != null)
            {
                var connectionToAnotherCommunication = vrfSnapPoint.AvailableEndPoint;
                // A related point that is not Simple, such as a ball valve, or an end point that
                // is already connected, blocks both merging and splitting.
                if ((vrfSnapPoint.RelatedPoint != null
                     && vrfSnapPoint.RelatedPoint.Type != PointType.Simple)
                    || (connectionToAnotherCommunication != null
                        && connectionToAnotherCommunication.IsConnected))
                {
                    return actions;
                }

                if (connectionToAnotherCommunication != null)
                {
                    // A free end of the other communication is merged only if one side of the
                    // joint is a Simple point.
                    if ((selectedPoint != null
                         && selectedPoint.Type == PointType.Simple)
                        || (vrfSnapPoint.RelatedPoint != null
                            && vrfSnapPoint.RelatedPoint.Type == PointType.Simple))
                    {
                        actions.Add(new MergeCommunicationAction(Drawing.System,
                                                                 (IEndPoint<CommunicationViewModel, ItemViewModel>)connectionToAnotherCommunication,
                                                                 connection));
                    }
                }

                // The snap lies on an inner point of the other communication, so a branch item is
                // inserted there and that communication is split at the point.
                if (connectionToAnotherCommunication == null && vrfSnapPoint.RelatedPoint != null)
                {
                    ItemViewModelBase itemViewModelBase = Target.CreateBranchViewModelInstance(snapPoint.Location);

                    if (vrfSnapPoint.Owner != Target && itemViewModelBase != null)
                    {
                        Drawing.System.RecordAddViewModelAction(itemViewModelBase);

                        Drawing.System.RecordConnectAction(itemViewModelBase, connection);

                        // The split is recorded before its FirstVisual and SecondVisual are read.
                        // The branch item then joins three ends: this line's end point, the second
                        // piece's EndPoint1 and the first piece's EndPoint2.
                        SplitCommunicationAction splitAction =
                            new SplitCommunicationAction(Drawing.System, another.ViewModel,
                                                         (CommunicationPointViewModel)vrfSnapPoint.RelatedPoint);

                        Drawing.ActionManager.RecordAction(splitAction);

                        Drawing.System.RecordConnectAction(
                            itemViewModelBase,
                            splitAction.SecondVisual.EndPoint1);
                        Drawing.System.RecordConnectAction(
                            itemViewModelBase,
                            splitAction.FirstVisual.EndPoint2);
                    }
                }
            }
            else
            {
                // A plain object snap has no related point, so the other communication is split at
                // the snap location itself rather than at an existing point.
                ItemViewModelBase itemViewModelBase = Target.CreateBranchViewModelInstance(snapPoint.Location);

                if (snapPoint.Owner != Target && itemViewModelBase != null)
                {
                    Drawing.System.RecordAddViewModelAction(itemViewModelBase);

                    Drawing.System.RecordConnectAction(itemViewModelBase, connection);

                    SplitCommunicationAction splitAction =
                        new SplitCommunicationAction(Drawing.System, another.ViewModel, (Point)snapPoint.Location);
                    Drawing.ActionManager.RecordAction(splitAction);

                    Drawing.System.RecordConnectAction(itemViewModelBase,
                                                       splitAction.SecondVisual.EndPoint1);
                    Drawing.System.RecordConnectAction(itemViewModelBase,
                                                       splitAction.FirstVisual.EndPoint2);
                }
            }

            return actions;
        }

        /// <summary>
        /// Sets Drawing.HighlightVisual as the pointer moves. A connectable system is highlighted
        /// only while the line is empty or its last point is Simple.
        /// </summary>
        protected void HighlightVisual(ObjectSnapPoint snapPoint)
        {
            if (Target != null && snapPoint != null)
            {
                var targetSystem = snapPoint.Owner as SystemVisual;
                bool canConnect = true;
                if (targetSystem != null && canConnect && targetSystem.ViewModel.CanConnect(Target.ViewModel))
                {
                    if (Target.ViewModel.Points.Count == 0 ||
                        Target.ViewModel.Points[Target.ViewModel.Points.Count - 1].Type == PointType.Simple)
                    {
                        Drawing.HighlightVisual = targetSystem;
                        return;
                    }
                }

                // This is an exact type match, so subclasses of TVrfCommunication do not take this
                // branch.
                if (snapPoint.Owner.GetType() == typeof(TVrfCommunication))
                {
                    Drawing.HighlightVisual = targetSystem;
                    return;
                }
                var item = snapPoint as VrfSnapPoint;
                if (item != null)
                {
                    var vrfSnapPoint = item;
                    // Highlights when the snap offers a free end point, when it has no related
                    // point, or when the related point is Simple.
                    if ((vrfSnapPoint.AvailableEndPoint != null
                         && !vrfSnapPoint.AvailableEndPoint.IsConnected)
                        || vrfSnapPoint.RelatedPoint == null
                        || vrfSnapPoint.RelatedPoint.Type == PointType.Simple)
                    {
                        Drawing.HighlightVisual = targetSystem;
                    }
                }
            }
        }
    }
}
