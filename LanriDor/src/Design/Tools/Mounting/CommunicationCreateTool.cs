/*
 * An abstract drawing tool that builds a new communication line and commits it to the system model
 * when drawing ends. StartDrawingFromPoint activates the tool, clears the selection and seeds the
 * line with a first point at a snap location. EndDrawing runs on a left double-click or on Escape.
 * If at least two points remain, it records the new line inside one transaction. It then joins the
 * two ends to whatever they snapped onto, either by merging with existing communications or by
 * creating branches. Afterwards it either starts a fresh line from a unit or interface adaptor
 * end, or clears the tool. The LastCreatedPoint setter keeps the newest point and its predecessor
 * highlighted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.Actions.Mounting;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Design.Tools.Mounting
{
    internal abstract class CommunicationCreateTool<TVrfCommunication, TCommunicationModel> :
        CommunicationTool<TVrfCommunication>, ICommunicationCreateTool
        where TVrfCommunication : MountingCommunication
        where TCommunicationModel : CommunicationViewModel
    {
        /// <summary>
        /// Backing field for LastCreatedPoint; assign through the property so the highlight flags
        /// on the old and new points stay in step.
        /// </summary>
        private CommunicationPointViewModel _lastCreatedPoint;

        protected CommunicationCreateTool(VrfDrawing drawing, TVrfCommunication visual)
            : base(drawing, visual) { }

        /// <summary>
        /// Raised only through OnNeedPointTypeToInsert, which passes this tool as the sender.
        /// </summary>
        public event EventHandler<PointTypeEventArgs> NeedPointTypeToInsert;

        /// <summary>
        /// Returns true for every world point and viewport, so hit testing never rules this tool
        /// out.
        /// </summary>
        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            return true;
        }

        public virtual void EndDrawing(IViewport viewport)
        {
            // Assigning null to LastCreatedPoint turns off the highlight on the newest point and
            // on its predecessor.
            Drawing.HighlightVisual = null;

            LastCreatedPoint = null;

            // When a break was left without its pair, the last point is removed before the points
            // are counted, so that point can bring the total below two.
            if (HasBreakWithoutPair)
            {
                Target.ViewModel.RemoveLastPoint();
            }

            // A line needs at least two points; with fewer, nothing is recorded and the tool is
            // simply cleared.
            if (Target.ViewModel.Points.Count > 1)
            {
                // All actions recorded inside this block belong to one transaction and are
                // committed together at the end.
                using (var transaction = Drawing.ActionManager.CreateTransaction())
                {
                    // Calculations stay suspended for every recorded change and are resumed by the
                    // matching action just before Commit.
                    Drawing.System.RecordSuspendCalculationsAction();

                    // Branch actions are collected here and recorded only after the add and merge
                    // actions, so they follow them in the transaction.
                    var endPointsDrawingActions = new List<IAction>();

                    Drawing.System.RecordAddViewModelAction(Drawing.SystemPart, Target.ViewModel);

                    // The start snap pairs with EndPoint1 and StartPoint, and the last snap with
                    // EndPoint2 and EndPoint; the same pairing is used in every branch below.
                    CheckConnections(StartSnapPoint, Target.ViewModel.EndPoint1, Target.ViewModel.StartPoint);
                    CheckConnections(LastSnapPoint, Target.ViewModel.EndPoint2, Target.ViewModel.EndPoint);

                    var startSnapPoint = StartSnapPoint as VrfSnapPoint;
                    var lastSnapPoint = LastSnapPoint as VrfSnapPoint;

                    // Both ends snapped onto VRF snap points, so the code tries to connect to the
                    // communication endpoints found there.
                    if (startSnapPoint != null && lastSnapPoint != null)
                    {
                        var startConnection = startSnapPoint.AvailableEndPoint as
                                              IEndPoint<CommunicationViewModel, ItemViewModel>;
                        var endConnection = lastSnapPoint.AvailableEndPoint as
                                            IEndPoint<CommunicationViewModel, ItemViewModel>;

                        if (startConnection != null && endConnection != null)
                        {
                            // A single merge joins both existing communications through the new
                            // line. All of these must hold: neither endpoint is connected, they
                            // belong to different communications, and CanMerge finds the same
                            // endpoint runtime type. For example, two free ends of two separate
                            // pipes give one action that links start, EndPoint1, EndPoint2 and
                            // end.
                            if (!startConnection.IsConnected &&
                                !endConnection.IsConnected &&
                                startConnection.Communication != endConnection.Communication &&
                                CanMerge(startConnection, endConnection))
                            {
                                Drawing.ActionManager.RecordAction(new MergeCommunicationAction(Drawing.System,
                                                                                                Drawing.SystemPart,
                                                                                                startConnection,
                                                                                                Target.ViewModel.
                                                                                                    EndPoint1,
                                                                                                Target.ViewModel.
                                                                                                    EndPoint2,
                                                                                                endConnection));
                            }
                            else
                            {
                                // Otherwise each end may merge on its own, but only with a free
                                // endpoint whose communication's runtime type is exactly
                                // TCommunicationModel; a subclass does not match.
                                if (!startConnection.IsConnected && startConnection.Communication.GetType() == typeof (TCommunicationModel))
                                {
                                    Drawing.ActionManager.RecordAction(new MergeCommunicationAction(Drawing.System,
                                                                                                    Drawing.SystemPart,
                                                                                                    Target.ViewModel.
                                                                                                        EndPoint1,
                                                                                                    startConnection));
                                }

                                // The end merge also requires the start endpoint to be connected,
                                // in addition to the end endpoint being free and of type
                                // TCommunicationModel.
                                if (!endConnection.IsConnected && startConnection.IsConnected && endConnection.Communication.GetType() == typeof(TCommunicationModel))
                                {
                                    Drawing.ActionManager.RecordAction(new MergeCommunicationAction(Drawing.System,
                                                                                                    Drawing.SystemPart,
                                                                                                    Target.ViewModel.EndPoint2,
                                                                                                    endConnection));
                                }
                            }
                        }
                        else
                        {
                            // When either snap point has no communication endpoint, the line
                            // branches from the snapped objects instead.
                            endPointsDrawingActions.AddRange(CreateBranch(StartSnapPoint as ObjectSnapPoint,
                                                                          Target.ViewModel.EndPoint1,
                                                                          Target.ViewModel.StartPoint));

                            // When both ends snapped onto the same owner, only the start branch is
                            // created.
                            if (lastSnapPoint.Owner != startSnapPoint.Owner)
                            {
                                endPointsDrawingActions.AddRange(CreateBranch(LastSnapPoint as ObjectSnapPoint,
                                                                              Target.ViewModel.EndPoint2,
                                                                              Target.ViewModel.EndPoint));
                            }
                        }
                    }
                    else
                    {
                        // At least one end is not a VRF snap point, so each end that is an object
                        // snap goes through ProcessSnapPoint on its own.
                        if (StartSnapPoint is ObjectSnapPoint)
                        {
                            endPointsDrawingActions.AddRange(ProcessSnapPoint(StartSnapPoint,
                                                                              Target.ViewModel.EndPoint1,
                                                                              Target.ViewModel.StartPoint));
                        }

                        if (LastSnapPoint is ObjectSnapPoint)
                        {
                            // The end is skipped when both ends are object snaps on the same
                            // owner, so one object is never processed twice.
                            if (!(StartSnapPoint is ObjectSnapPoint) ||
                                ((ObjectSnapPoint) StartSnapPoint).Owner != ((ObjectSnapPoint) LastSnapPoint).Owner)
                            {
                                endPointsDrawingActions.AddRange(ProcessSnapPoint(LastSnapPoint,
                                                                                  Target.ViewModel.EndPoint2,
                                                                                  Target.ViewModel.EndPoint));
                            }
                        }
                    }

                    // Collected actions are recorded in the order they were added, after every
                    // merge action.
                    foreach (IAction action in endPointsDrawingActions)
                    {
                        Drawing.ActionManager.RecordAction(action);
                    }

                    Drawing.System.RecordResumeCalculationsAction();

                    transaction.Commit();
                }

                // endStationTool is null unless the line ended on an object snap whose owner is a
                // SystemVisual.
                var endSnapPoint = LastSnapPoint as ObjectSnapPoint;
                var endStationTool = endSnapPoint == null ? null : endSnapPoint.Owner as SystemVisual;

                if (endSnapPoint != null && endStationTool != null)
                {
                    // Ending on a unit or interface adaptor that can still accept this
                    // communication starts a new target from that snap point. The tool stays
                    // active for the next line, and the early return skips the connector check and
                    // the tool reset.
                    if (endStationTool.ViewModel is UnitViewModel || endStationTool.ViewModel is InterfaceAdaptorViewModel)
                    {
                        if (endStationTool.ViewModel.CanConnect(Target.ViewModel))
                        {
                            CreateNewTarget();
                            StartDrawingFromPoint(endSnapPoint, viewport);
                            return;
                        }
                    }
                }

                // Ending on a communication connector raises the connector notification before the
                // tool is cleared.
                var connector = endStationTool as CommunicationConnector;

                if (connector != null)
                {
                    OnConnectedToConnector(new CommunicationConnectorEventArgs(connector.ViewModel));
                }

                Drawing.SetTool(null);
            }
            else
            {
                Drawing.SetTool(null);
            }
        }

        /// <summary>
        /// Throws ArgumentNullException when snapPoint is null. Otherwise it clears the selection,
        /// makes this the active tool and queries the snap at the start location. It then stores
        /// the start snap point and inserts the first point at the head of the line.
        /// </summary>
        protected void StartDrawingFromPoint(SnapPoint snapPoint, IViewport viewport)
        {
            if (snapPoint == null)
            {
                throw new ArgumentNullException("snapPoint");
            }

            Drawing.ViewModelContainer.ClearSelectedItems();

            Drawing.SetTool(this);
            GetSnapPoint(snapPoint.Location, viewport.SnapDistance, null, true);
            StartSnapPoint = snapPoint;

            var startPoint = new CommunicationPointViewModel(Drawing.System, snapPoint.Location);
            Target.ViewModel.AddPointFirst(startPoint);

            // BeforeLastCreatedPoint is cleared first, so the setter cannot unhighlight a stale
            // predecessor. The new point sits at index 0 and has no predecessor, so only it is
            // highlighted.
            BeforeLastCreatedPoint = null;
            LastCreatedPoint = startPoint;
        }

        private void CreateNewTarget()
        {
            // The loop runs over a copy so RemoveControlPoint can change ControlPoints without
            // breaking the enumeration.
            foreach (ControlPoint controlPoint in new List<ControlPoint>(ControlPoints))
            {
                RemoveControlPoint(controlPoint);
            }

            // The new view model and visual repeat the current target's runtime types.
            // Activator.CreateInstance needs a parameterless view model constructor and a visual
            // constructor that takes (drawing, layer, view model); otherwise it throws.
            var vrfConnection = (TCommunicationModel) Activator.CreateInstance(Target.ViewModel.GetType());
            Target = (TVrfCommunication)Activator.CreateInstance(Target.GetType(), Drawing, Target.Layer, vrfConnection);
        }

        /// <summary>
        /// Returns at most one merge action, and an empty list when the snap point is not an object
        /// snap. The merge needs a free endpoint of type TCommunicationModel that belongs to a
        /// different communication than connection.
        /// </summary>
        private IEnumerable<IAction> ProcessSnapPoint(SnapPoint snapPoint,
                                                      IEndPoint<CommunicationViewModel, ItemViewModel> connection,
                                                      CommunicationPointViewModel communicationPoint)
        {
            var actionList = new List<IAction>();

            var objectSnapPoint = snapPoint as ObjectSnapPoint;

            if (objectSnapPoint != null)
            {
                var vrfSnapPoint = snapPoint as VrfSnapPoint;

                if (vrfSnapPoint != null)
                {
                    var owner = vrfSnapPoint.AvailableEndPoint as IEndPoint<CommunicationViewModel, ItemViewModel>;

                    if (owner != null && !owner.IsConnected && owner.Communication.GetType() == typeof(TCommunicationModel) &&
                        owner.Communication != connection.Communication)
                    {
                        actionList.Add(new MergeCommunicationAction(Drawing.System, Drawing.SystemPart, owner,
                                                                    connection));
                    }
                }

                CreateBranch(objectSnapPoint, connection, communicationPoint);
            }

            return actionList;
        }

        /// <summary>
        /// A left double-click ends drawing, and the click is still passed on to the base handler.
        /// </summary>
        public override bool MouseClick(MouseInputData mouseEventArgs, IViewport viewport)
        {
            if (mouseEventArgs.Button == MouseButtons.Left && mouseEventArgs.Clicks == 2)
            {
                EndDrawing(viewport);
            }

            return base.MouseClick(mouseEventArgs, viewport);
        }

        public override bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            // Clearing LastSnapPoint first makes EndDrawing treat the end as unsnapped: there is
            // no end merge, branch, continuation or connector event, and the tool is cleared.
            if (keyEventArgs.KeyCode == Keys.Escape)
            {
                LastSnapPoint = null;
                EndDrawing(viewport);
                return true;
            }

            return base.KeyDown(keyEventArgs, viewport);
        }

        /// <summary>
        /// The setter unhighlights the old pair, stores the value, looks up the value's predecessor
        /// in the line's points and highlights the new pair. For example, with points [A, B, C],
        /// setting C makes B the predecessor and highlights both. If the value is absent or first,
        /// BeforeLastCreatedPoint keeps its previous value.
        /// </summary>
        protected CommunicationPointViewModel LastCreatedPoint
        {
            get { return _lastCreatedPoint; }

            set
            {
                if (_lastCreatedPoint != value)
                {
                    if (_lastCreatedPoint != null)
                    {
                        _lastCreatedPoint.Highlight = false;

                        if (BeforeLastCreatedPoint != null)
                        {
                            BeforeLastCreatedPoint.Highlight = false;
                        }
                    }

                    _lastCreatedPoint = value;

                    var currentIndex = Target.ViewModel.Points.IndexOf(value);
                    if (currentIndex != -1 && currentIndex - 1 >= 0)
                    {
                        BeforeLastCreatedPoint = Target.ViewModel.Points[currentIndex - 1];
                    }

                    if (_lastCreatedPoint != null)
                    {
                        _lastCreatedPoint.Highlight = true;

                        if (BeforeLastCreatedPoint != null)
                        {
                            BeforeLastCreatedPoint.Highlight = true;
                        }
                    }
                }
            }
        }

        protected CommunicationPointViewModel BeforeLastCreatedPoint { get; private set; }

        /// <summary>
        /// Reads the LastSnapPoint and StartSnapPoint properties. Returns true when the last snap's
        /// owner has the same runtime type as the target, or is a SystemVisual that can connect
        /// this communication, and is not the start snap's owner. A missing start snap or owner
        /// also counts as different.
        /// </summary>
        protected virtual bool MustEndDrawingHere(SnapPoint startStapPoint, SnapPoint lastStapPoint)
        {
            var lastPointAux = LastSnapPoint as ObjectSnapPoint;

            var startPointAux = StartSnapPoint as ObjectSnapPoint;

            if (lastPointAux != null && Target != null)
            {
                if (lastPointAux.Owner.GetType() == Target.GetType() ||
                    (lastPointAux.Owner is SystemVisual &&
                     ((SystemVisual) lastPointAux.Owner).ViewModel.CanConnect(Target.ViewModel)))
                {
                    return startPointAux == null || startPointAux.Owner == null ||
                           lastPointAux.Owner != startPointAux.Owner;
                }
            }

            return false;
        }

        protected void OnNeedPointTypeToInsert(PointTypeEventArgs e)
        {
            // Copying the handler to a local means an unsubscribe between the null check and the
            // call cannot cause a null invocation.
            EventHandler<PointTypeEventArgs> handler = NeedPointTypeToInsert;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// The finalizer clears LastCreatedPoint through its setter, which unhighlights any
        /// remaining highlighted points.
        /// </summary>
        ~CommunicationCreateTool()
        {
            LastCreatedPoint = null;
        }

        /// <summary>
        /// Merging requires the two endpoints to have exactly the same runtime type.
        /// </summary>
        private static bool CanMerge(IEndPoint<CommunicationViewModel, ItemViewModel> startConnection,
                                     IEndPoint<CommunicationViewModel, ItemViewModel> endConnection)
        {
            return startConnection.GetType() == endConnection.GetType();
        }

        /// <summary>
        /// EndDrawing checks this flag to drop the last point before committing.
        /// </summary>
        protected bool HasBreakWithoutPair { get; set; }

        protected SnapPoint StartSnapPoint { get; set; }

        protected SnapPoint LastSnapPoint { get; set; }
    }
}
