/*
 * Provides an abstract base for interactive tools that draw a new communication as a polyline of
 * CommunicationPointViewModel points between two snap points. Drawing begins with
 * StartDrawingFromPoint, which installs the tool, stores StartSnapPoint and adds the first
 * grid-snapped point. A double left click or Escape calls EndDrawing, which records the new view
 * model, its end connections and any merges or branches in one transaction, with calculation
 * suspend and resume actions around them, and then recalculates the model. If the last snap lands
 * on a unit or interface adaptor that can still accept the communication, a fresh target is
 * started there so drawing continues; otherwise the tool is cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation.ViewModels;
using Vrf.Actions;
using Vrf.Presentation.Actions;
using Vrf.Presentation.Actions.Principle;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Visuals.Principle;
using LanriDor.Design.Visuals;
using Vrf.Presentation;



namespace LanriDor.Design.Tools.Principle
{
    /// <summary>
    /// TVrfCommunication is the visual being drawn and TCommunicationModel is its view model type,
    /// which ProcessSnapPoint compares exactly when deciding whether to merge.
    /// </summary>
    internal abstract class CommunicationCreateTool<TVrfCommunication, TCommunicationModel> :
        CommunicationTool<TVrfCommunication, TCommunicationModel>, ICommunicationCreateTool
        where TCommunicationModel : CommunicationViewModel
        where TVrfCommunication : PrincipleCommunication
    {
        /// <summary>
        /// Backing field for LastCreatedPoint; assign through the property so the highlight flags
        /// of the last two points stay in step.
        /// </summary>
        private CommunicationPointViewModel _lastCreatedPoint;

        protected CommunicationCreateTool(VrfDrawing drawing, TVrfCommunication visual) : base(drawing, visual)
        {
        }

        /// <summary>
        /// Claims every location so the tool receives all mouse input while it is active.
        /// </summary>
        public override bool HitTest(Vrf.Point2D worldPoint, Vrf.IViewport viewport)
        {
            return true;
        }

        public virtual void EndDrawing(Vrf.IViewport viewport)
        {            
            Drawing.HighlightVisual = null;
            LastCreatedPoint = null;
            // A break added without its pair is dropped, so the pending last point is removed
            // before the point count is checked.
            if(HasBreakWithoutPair)
            {
                Target.ViewModel.RemoveLastPoint();
            }
            // At least two points are needed for a segment; with fewer, nothing is recorded and
            // the tool is simply cleared.
            if (Target.ViewModel.Points.Count > 1)
            {
               
                using (var transaction = Drawing.ActionManager.CreateTransaction())
                {
                    // Calculations are suspended for the whole batch and resumed at the end, and
                    // PerformCalculations runs only after the commit, so the model is recalculated
                    // once.
                    Drawing.System.RecordSuspendCalculationsAction();
                    // Branch actions are collected here and recorded after the merge actions.
                    var actions = new List<IAction>();
                    Drawing.System.RecordAddViewModelAction(Target.ViewModel);
                    // Each end is checked against its own snap: EndPoint1 and StartPoint against
                    // the start snap, EndPoint2 and EndPoint against the last snap.
                    CheckConnections(StartSnapPoint, Target.ViewModel.EndPoint1, Target.ViewModel.StartPoint);
                    CheckConnections(LastSnapPoint, Target.ViewModel.EndPoint2, Target.ViewModel.EndPoint);
                if(StartSnapPoint is VrfSnapPoint&&LastSnapPoint is VrfSnapPoint)
                    {
                        
                        var startEndPoint = (StartSnapPoint as VrfSnapPoint).AvailableEndPoint as IEndPoint<CommunicationViewModel, ItemViewModel>;
                        var endEndPoint = (LastSnapPoint as VrfSnapPoint).AvailableEndPoint as IEndPoint<CommunicationViewModel, ItemViewModel>;
                        if (startEndPoint != null && endEndPoint != null)
                        {
                            // Both ends are free and belong to different communications, so one
                            // merge joins the existing start communication, the new one and the
                            // existing end communication.
                            if (!startEndPoint.IsConnected && !endEndPoint.IsConnected && startEndPoint.Communication != endEndPoint.Communication)
                            {
                                Drawing.ActionManager.RecordAction(new MergeCommunicationAction(Drawing.System, startEndPoint, Target.ViewModel.EndPoint1, Target.ViewModel.EndPoint2, endEndPoint) );
                            }
                            else
                            {
                                // Otherwise each free end merges on its own. When both ends are
                                // free but share one communication, only the start merge is
                                // recorded, because the end merge also requires the start to be
                                // connected.
                                if (!startEndPoint.IsConnected)
                                {
                                    Drawing.ActionManager.RecordAction(new MergeCommunicationAction(Drawing.System, Target.ViewModel.EndPoint1, startEndPoint));
                                }
                                if (!endEndPoint.IsConnected && startEndPoint.IsConnected)
                                {
                                    Drawing.ActionManager.RecordAction(new MergeCommunicationAction(Drawing.System, Target.ViewModel.EndPoint2, endEndPoint));
                                }
                            }

                        }
                        else
                        {
                            // When either available end point is not a communication end point,
                            // branches are created instead. The second branch is skipped when both
                            // snaps share an owner, so one visual is not branched twice.
                            actions.AddRange(CreateBranch(StartSnapPoint as ObjectSnapPoint, Target.ViewModel.EndPoint1, Target.ViewModel.StartPoint));
                            if ((LastSnapPoint as VrfSnapPoint).Owner != (StartSnapPoint as VrfSnapPoint).Owner)
                            {
                                actions.AddRange(CreateBranch(LastSnapPoint as ObjectSnapPoint, Target.ViewModel.EndPoint2, Target.ViewModel.EndPoint));
                            }
                        }
                    }
                    else
                    {
                        if(StartSnapPoint is ObjectSnapPoint)
                        {
                            actions.AddRange(ProcessSnapPoint(StartSnapPoint, Target.ViewModel.EndPoint1,Target.ViewModel.StartPoint));
                        }
                        if (LastSnapPoint is ObjectSnapPoint)
                        {
                            
                            // The end snap is processed unless the start snap sits on the same
                            // owner.
                            if (!(StartSnapPoint is ObjectSnapPoint)||((ObjectSnapPoint)StartSnapPoint).Owner!=((ObjectSnapPoint)LastSnapPoint).Owner)
                            {
                                actions.AddRange(ProcessSnapPoint(LastSnapPoint, Target.ViewModel.EndPoint2, Target.ViewModel.EndPoint));
                            }
                        }
                    }
                    foreach (var action in actions)
                    {
                        Drawing.ActionManager.RecordAction(action);
                    }
                    Drawing.System.RecordResumeCalculationsAction();

                    transaction.Commit();
                    Drawing.System.Model.PerformCalculations();
                }
                // Chaining: if the last snap belongs to a UnitViewModel or
                // InterfaceAdaptorViewModel that can still connect this communication, a new
                // target is created and drawing restarts from that point.
                var lastObjectSnapPoint = LastSnapPoint as ObjectSnapPoint;
                var systemVisual = lastObjectSnapPoint == null ? null : lastObjectSnapPoint.Owner as SystemVisual;
                if (lastObjectSnapPoint != null && systemVisual != null)
                {
                    if ((systemVisual.ViewModel is UnitViewModel || systemVisual.ViewModel is InterfaceAdaptorViewModel)
                       && systemVisual.ViewModel.CanConnect(Target.ViewModel))
                    {
                        CreateNewTarget();
                        StartDrawingFromPoint(lastObjectSnapPoint, viewport);
                        return;
                    }
                }
                Drawing.SetTool(null);
            }
            else
            {
                Drawing.SetTool(null);
            }

        }

        /// <summary>
        /// Throws on a null snap point. It clears the selection, makes this the active tool,
        /// refreshes snapping at the location, then adds the grid-snapped first point. Because that
        /// point sits at index 0, the LastCreatedPoint setter leaves no previous point highlighted.
        /// </summary>
        protected void StartDrawingFromPoint(SnapPoint snapPoint, Vrf.IViewport viewport)
        {
            if (snapPoint == null) throw new ArgumentNullException("snapPoint");

            Drawing.ViewModelContainer.ClearSelectedItems();
            Drawing.SetTool(this);
            GetSnapPoint(snapPoint.Location, viewport.SnapDistance, default(Func<IEnumerable<ObjectSnapPoint>, IEnumerable<ObjectSnapPoint>>), true);
            StartSnapPoint = snapPoint;
            var communicationPoint = new CommunicationPointViewModel(Drawing.SnapToMinorGrid(snapPoint.Location));
            Target.ViewModel.AddPointFirst(communicationPoint);
            BeforeLastCreatedPoint = null;
            LastCreatedPoint = communicationPoint;
        }

        /// <summary>
        /// The control points are copied before removal so the loop does not enumerate a collection
        /// that RemoveControlPoint changes.
        /// </summary>
        protected virtual void CreateNewTarget()
        {
            var controlPoints = new List<ControlPoint>(ControlPoints);
            foreach (var controlPoint in controlPoints)
            {
                RemoveControlPoint(controlPoint);
            }

            // Builds a new view model of the same runtime type through its parameterless
            // constructor, then a visual of the same runtime type through a (drawing, layer, view
            // model) constructor.
            var viewModel = (TCommunicationModel)Activator.CreateInstance(Target.ViewModel.GetType());
            Target = (TVrfCommunication)Activator.CreateInstance(Target.GetType(), Drawing, this.Target.Layer, viewModel);
        }
        /// <summary>
        /// Returns a merge action only for a free communication end point whose communication has
        /// exactly the type TCommunicationModel and differs from the one being drawn.
        /// </summary>
        private IEnumerable<IAction> ProcessSnapPoint(SnapPoint snapPoint, IEndPoint<CommunicationViewModel, ItemViewModel> connection,CommunicationPointViewModel communicationPoint)
        {
            var actions = new List<IAction>();
            var objectSnapPoint = snapPoint as ObjectSnapPoint;
            if (objectSnapPoint != null)
            {
                var vrfSnapPoint = snapPoint as VrfSnapPoint;
                if (vrfSnapPoint != null)
                {
                    var communicationSnapPoint = vrfSnapPoint.AvailableEndPoint
                                                         as IEndPoint<CommunicationViewModel, ItemViewModel>;
                    if (communicationSnapPoint != null
                     && !communicationSnapPoint.IsConnected
                     && communicationSnapPoint.Communication.GetType() == typeof(TCommunicationModel)
                     && communicationSnapPoint.Communication != connection.Communication)
                     {
                        actions.Add(new MergeCommunicationAction(Drawing.System,
                                                                 communicationSnapPoint, connection));
                     }
                }
                CreateBranch(objectSnapPoint, connection,communicationPoint);
            }
            return actions;
        }

        public override bool MouseClick(Vrf.Actions.Input.MouseInputData mouseEventArgs, Vrf.IViewport viewport)
        {
            // A double left click finishes the drawing, and base handling still runs afterwards.
            if (mouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left &&
                mouseEventArgs.Clicks == 2)
            {
                EndDrawing(viewport);
            }
            return base.MouseClick(mouseEventArgs, viewport);
        }

        public override bool KeyDown(KeyEventArgs keyEventArgs, Vrf.IViewport viewport)
        {
            if (keyEventArgs.KeyCode == Keys.Escape)
            {

                // Clearing LastSnapPoint makes EndDrawing treat the end as unsnapped, so it makes
                // no end connection, merge or branch and does not chain into a new drawing.
                LastSnapPoint = null;
                EndDrawing(viewport);
                return true;
            }

            return base.KeyDown(keyEventArgs, viewport);
        }


        /// <summary>
        /// The setter clears the highlight on the old last point and its predecessor, stores the
        /// new value, and highlights the new value and the point before it. For example, with
        /// points [A, B, C], setting C gives index 2, so B becomes BeforeLastCreatedPoint. An index
        /// of 0 or -1, including for null, leaves BeforeLastCreatedPoint unchanged.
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
                    var index = Target.ViewModel.Points.IndexOf(value);
                    if (index != -1 && index != 0)
                    {
                        BeforeLastCreatedPoint = Target.ViewModel.Points[index - 1];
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

        protected CommunicationPointViewModel BeforeLastCreatedPoint { get; set; }

        /// <summary>
        /// Reads the StartSnapPoint and LastSnapPoint properties, not its parameters. It returns
        /// true when the last snap is on a visual of the target's type, or on a system visual that
        /// can connect the target, and that owner differs from the start owner. For example, a
        /// start and last snap on the same unit give false.
        /// </summary>
        protected virtual bool MustEndDrawingHere(SnapPoint startStapPoint, SnapPoint lastStapPoint)
        {
            var startVisual = StartSnapPoint as ObjectSnapPoint;
            var lastVisual = LastSnapPoint as ObjectSnapPoint;
            if (lastVisual != null && Target!=null)
            {
                if (lastVisual.Owner.GetType() == Target.GetType()
                    || lastVisual.Owner is SystemVisual && ((SystemVisual)(lastVisual.Owner)).ViewModel.CanConnect(Target.ViewModel))
                {
                    return startVisual == null || startVisual.Owner == null || lastVisual.Owner != startVisual.Owner;
                }
            }

            return false;
        }

        protected void OnNeedPointTypeToInsert(PointTypeEventArgs e)
        {
            // The handler is copied to a local before the null check so the invocation uses one
            // consistent delegate.
            var callBack = NeedPointTypeToInsert;
            if (callBack != null)
                callBack(this, e);
        }


        public SnapPoint StartSnapPoint { get; set; }

        public SnapPoint LastSnapPoint { get; set; }

        /// <summary>
        /// The finalizer clears the highlight through the LastCreatedPoint setter.
        /// </summary>
        ~CommunicationCreateTool()
        {
            LastCreatedPoint = null;
       }

        /// <summary>
        /// When true, EndDrawing removes the last point before it decides whether to record the
        /// communication.
        /// </summary>
        protected bool HasBreakWithoutPair { get; set; }

        public event EventHandler<PointTypeEventArgs> NeedPointTypeToInsert;
    }
}
