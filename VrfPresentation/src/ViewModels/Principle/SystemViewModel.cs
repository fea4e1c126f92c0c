/*
 * Presents a principle-type system as an editable diagram: it keeps the element view-models, the
 * current selection and the communication connectors, exposes commands that swap branches with
 * headers and simple ball valves with extension ones, and performs bulk edits such as removing the
 * selection, inserting SVK solenoids and routing pipes and control wires automatically. Most edits
 * are recorded through ActionManager, usually inside one transaction bracketed by suspend- and
 * resume-calculation actions, so each operation commits as a unit. MinorGridStep and MajorGridStep
 * set every offset used when routes are laid out. After the model finishes calculating, wires are
 * refreshed and checked and warnings may be added.
 */
namespace Vrf.Presentation.ViewModels.Principle
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Input;
    using Vrf.Actions;
    using Vrf.Actions.Input;
    using Vrf.Core;
    using Vrf.Presentation.Actions;
    using Vrf.Presentation.Actions.Principle;
    using Vrf.Presentation.Restrictions;
    using SystemModel = Vrf.Core.SystemModel;

    /// <summary>
    /// Defines systems view-model.
    /// </summary>
    public sealed class SystemViewModel : SystemViewModelBase, IViewModelContainer
    {
        /// <summary>
        /// Occurs when new view-model is added to the system.
        /// </summary>
        public event EventHandler<SystemElementEventArgs> ViewModelAdded;

        /// <summary>
        /// Occurs when new view-model is removed from the system.
        /// </summary>
        public event EventHandler<SystemElementEventArgs> ViewModelRemoved;

        /// <summary>
        /// Occurs when new view-model is added to the system.
        /// </summary>
        public event EventHandler<DrawingElementViewModelEventArgs> DrawingElementViewModelAdded;

        /// <summary>
        /// Occurs when new view-model is removed from the system.
        /// </summary>
        public event EventHandler<DrawingElementViewModelEventArgs> DrawingElementViewModelRemoved;

        /// <summary>
        /// Command to convert header to branch.
        /// </summary>
        private readonly ICommand _convertHeaderToBranchCommand;

        /// <summary>
        /// Command to convert branch to header.
        /// </summary>
        private readonly ICommand _convertBranchToHeaderCommand;

        /// <summary>
        /// Command to convert ball valve to simple ball valve.
        /// </summary>
        private readonly ICommand _convertExtensionToSimpleBallValveCommand;

        /// <summary>
        /// Command to convert ball valve to extension ball valve.
        /// </summary>
        private readonly ICommand _convertSimpleToExtensionBallValveCommand;

        /// <summary>
        /// Horizontal step of major units in selected system.
        /// </summary>
        public readonly int MajorGridStep = 160;

        /// <summary>
        /// Horizontal step of minor units in selected system.
        /// </summary>
        public readonly int MinorGridStep = 16;

        /// <summary>
        /// Size of the square which will be used instead of port when port is connected with another one.
        /// </summary>
        public readonly double SquareSize = 3.0;

        /// <summary>
        /// Collection of selected items.
        /// </summary>
        private readonly ObservableCollection<DrawingElementViewModel> _selectedItems = new ObservableCollection<DrawingElementViewModel>();

        /// <summary>
        /// Flag that indicates that system is need to hightlight zero length communication.
        /// </summary>
        private bool _highlightZeroLengthCommunication;

        /// <summary>
        /// Background color of system.
        /// </summary>
        private readonly Color _backgroundColor;

        /// <summary>
        /// Collection of communication connector views-models.
        /// </summary>
        private readonly ObservableCollection<IProjectConnector> _communicationConnectors;

        /// <summary>
        /// Read-only collection of communication connector views-models.
        /// </summary>
        private readonly ReadOnlyObservableCollection<IProjectConnector> _readOnlyCommunicationConnectors;

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemViewModel"/> class.
        /// </summary>
        public SystemViewModel()
            : this(new SystemModel())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemViewModel"/> class.
        /// </summary>
        /// <param name="systemModel">
        /// System's model.
        /// </param>
        public SystemViewModel(SystemModel systemModel)
            : base(systemModel)
        {
            // A model passed in is retagged as principle whatever its earlier type; the
            // parameterless constructor builds a fresh model and relies on this line to tag it.
            Model.SystemType = SystemType.Principle;
            _backgroundColor = Color.FromArgb(255, 255, 255);
            // The restrictions object receives this instance while construction is still running:
            // the model is already tagged as principle here, but the commands and connector
            // collections are still unassigned.
            _systemRestrictions = new PrincipleViewModelRestrictions(this);
            // Each command pairs an execute method with a can-execute method that take the same
            // parameter, the element to convert; the execute side either casts that parameter or
            // tests its type before acting.
            _convertHeaderToBranchCommand = new DelegateCommand(ConvertHeaderToBranch, CanConvertHeaderToBranch);
            _convertBranchToHeaderCommand = new DelegateCommand(ConvertBranchToHeader, CanConvertBranchToHeader);
            _convertExtensionToSimpleBallValveCommand = new DelegateCommand(ConvertExtensionToSimpleBallValve, CanConvertExtensionToSimpleBallValve);
            _convertSimpleToExtensionBallValveCommand = new DelegateCommand(ConvertSimpleToExtensionBallValve, CanConvertSimpleToExtensionBallValve);
            _communicationConnectors = new ObservableCollection<IProjectConnector>();
            // The read-only wrapper sits over the same list, so it reflects every later change and
            // forwards its change notifications; outside code can watch connectors but only
            // AddCommunicationConnector and RemoveCommunicationConnector alter them.
            _readOnlyCommunicationConnectors = new ReadOnlyObservableCollection<IProjectConnector>(_communicationConnectors);
        }

        /// <summary>
        /// Explicitly casting view-model to legacy instance.
        /// </summary>
        /// <param name="systemViewModel">
        /// System view-model.
        /// </param>
        public static explicit operator LanriDor.TSystem(SystemViewModel systemViewModel)
        {
            // A null view-model yields a null legacy system instead of throwing, so the cast can
            // be applied to an optional reference.
            return (systemViewModel != null) ? systemViewModel.Model.LegacyModel : null;
        }

        /// <summary>
        /// Gets collection of all view-models in the current principle's system.
        /// </summary>
        [Browsable(false)]
        public new IEnumerable<SystemElementViewModel> ViewModels
        {
            // Returns the base collection unchanged; redeclaring it here is what carries the
            // Browsable(false) attribute, so property grids leave it out.
            get { return base.ViewModels; }
        }

        /// <summary>
        /// Gets background colors of principle's system.
        /// </summary>
        [Browsable(false)]
        public Color BackgroundColor
        {
            get { return _backgroundColor; }
        }

        /// <summary>
        /// Read-only collection of communication connector views-models.
        /// </summary>
        [Browsable(false)]
        public ReadOnlyObservableCollection<IProjectConnector> CommunicationConnectors
        {
            get { return _readOnlyCommunicationConnectors; }
        }

        /// <summary>
        /// Gets command that converts <see cref="HeaderViewModel"/> to <see cref="PipeBranchViewModel"/>.
        /// </summary>
        [Browsable(false)]
        public ICommand ConvertHeaderToBranchCommand
        {
            get
            {
                return _convertHeaderToBranchCommand;
            }
        }

        /// <summary>
        /// Gets command that converts <see cref="PipeBranchViewModel"/> to <see cref="HeaderViewModel"/>.
        /// </summary>
        [Browsable(false)]
        public ICommand ConvertBranchToHeaderCommand
        {
            get { return _convertBranchToHeaderCommand; }
        }

        /// <summary>
        /// Gets command that converts <see cref="ExtensionBallValveViewModel"/> to <see cref="SimpleBallValveViewModel"/>.
        /// </summary>
        [Browsable(false)]
        public ICommand ConvertExtensionToSimpleBallValveCommand
        {
            get { return _convertExtensionToSimpleBallValveCommand; }
        }

        /// <summary>
        /// Gets command that converts <see cref="SimpleBallValveViewModel"/> to <see cref="ExtensionBallValveViewModel"/>.
        /// </summary>
        [Browsable(false)]
        public ICommand ConvertSimpleToExtensionBallValveCommand
        {
            get { return _convertSimpleToExtensionBallValveCommand; }
        }

        private bool CanConvertBranchToHeader(object parameter)
        {
            var model = parameter as PipeBranchViewModel;

            if (model != null)
            {
                // Each cast is guarded by the is-test to its left, so the casts cannot fail; a
                // null parent simply fails both is-tests. When the branch's legacy parent is a
                // pipe or a branch image location whose own parent is a solenoid, conversion is
                // refused outright.
                if ((model.Model.LegacyModel.parentObject is LanriDor.TPipe && ((LanriDor.TPipe)model.Model.LegacyModel.parentObject).parentObject is LanriDor.TSolenoid) || (model.Model.LegacyModel.parentObject is LanriDor.TBranchImageLocation && ((LanriDor.TBranchImageLocation)model.Model.LegacyModel.parentObject).parentObject is LanriDor.TSolenoid))
                {
                    return false;
                }
            }

            // Otherwise every term must hold: the parameter is a PipeBranchViewModel that is not
            // already a header, it has at least one outdoor-side pipe, its type is RefnetJoint,
            // the system is not a split system, and the model's system type differs from the one
            // named here. Evaluation stops at the first false term, so GetOutdoorSidePipes runs
            // only for non-header branches.
            return model != null && !model.IsHeader
                && model.GetOutdoorSidePipes().FirstOrDefault() != null
                && model.BranchType == PipeBranchType.RefnetJoint
                && !SplitSystem
                && Model.GetSystemType() != "FSM_4_5_6";
        }

        private void ConvertBranchToHeader(object parameter)
        {
            // The cast throws for any other parameter type, so this relies on
            // CanConvertBranchToHeader having accepted the same parameter; the conversion itself
            // is done by the branch.
            var model = (PipeBranchViewModel)parameter;
            model.ConvertToHeader();
        }

        private bool CanConvertHeaderToBranch(object parameter)
        {
            // Two rule sets apply, chosen by whether the model has a main pipe; a parameter that
            // is not a HeaderViewModel yields false under both.
            var headerModel = parameter as HeaderViewModel;

            if (Model.GetMainPipe() != null)
            {
                // With a main pipe: at least three pipe connections, at least one outdoor-side
                // pipe and the RefnetJoint type. A header carrying four pipes passes this test.
                return headerModel != null
                    && headerModel.GetEndPoints<PipeViewModel>().Count() >= 3
                    && headerModel.GetOutdoorSidePipes().FirstOrDefault() != null
                    && headerModel.BranchType == PipeBranchType.RefnetJoint;
            }
            else
            {
                // Without a main pipe: exactly three pipe connections, and every one of their
                // communication points must sit exactly at the header's own location. Example: a
                // header at (320,160) with all three pipes ending at (320,160) gives true; if one
                // ends at (336,160) the second count is 2 and the answer is false.
                return headerModel != null
                    && headerModel.GetEndPoints<PipeViewModel>().Count() == 3
                    && headerModel.GetEndPoints<PipeViewModel>().Count(connection => MathUtils.Equals(((CommunicationPointViewModel)connection.CommunicationPoint).Location, headerModel.Location)) == 3;
            }
        }

        private void ConvertHeaderToBranch(object parameter)
        {
            // Same precondition as ConvertBranchToHeader: the cast relies on the can-execute check
            // having accepted this parameter.
            var headerModel = (HeaderViewModel)parameter;
            headerModel.ConvertToBranch();
        }

        private bool CanConvertExtensionToSimpleBallValve(object param)
        {
            // Any extension valve qualifies, whether or not the system is split, and so does any
            // subclass of ExtensionBallValveViewModel.
            return param is ExtensionBallValveViewModel;
        }

        private bool CanConvertSimpleToExtensionBallValve(object param)
        {
            // ExtensionBallValveViewModel derives from SimpleBallValveViewModel (the constraint on
            // RecordConvertBallValveAction requires it), so the is-test alone would accept
            // extension valves; the exact type comparison rejects them and every other subclass.
            // Valves whose own System reports a split system are refused as well.
            return param is SimpleBallValveViewModel && param.GetType() == typeof(SimpleBallValveViewModel) && !((SimpleBallValveViewModel)param).System.SplitSystem;
        }

        private void ConvertExtensionToSimpleBallValve(object param)
        {
            // The as-cast turns a wrong parameter into a silent no-op instead of an exception; the
            // type of the replacement comes from the generic argument, not from the parameter.
            var ballValve = param as ExtensionBallValveViewModel;
            if (ballValve != null)
            {
                RecordConvertBallValveAction<SimpleBallValveViewModel>(ballValve);
            }
        }

        private void ConvertSimpleToExtensionBallValve(object param)
        {
            // Mirror of the extension-to-simple path, with ExtensionBallValveViewModel as the new
            // valve type.
            var ballValve = param as SimpleBallValveViewModel;
            if (ballValve != null)
            {
                RecordConvertBallValveAction<ExtensionBallValveViewModel>(ballValve);
            }
        }

        private bool CanRemoveSelectedItems(object parameter)
        {
            // True only when the parameter is a sequence of drawing elements and at least one of
            // them passes CanRemoveDrawingElement; an empty sequence or any other parameter gives
            // false.
            var selectedItems = parameter as IEnumerable<DrawingElementViewModel>;
            return selectedItems != null && selectedItems.Any(CanRemoveDrawingElement);
        }

        /// <summary>
        /// Records in <see cref="Actions.ActionManager"/> an action to remove communication view-model from the project.
        /// </summary>
        /// <param name="communicationViewModel">
        /// Communication view-model to be removed.
        /// </param>
        public void RecordRemoveCommunicationViewModelAction(CommunicationViewModel communicationViewModel)
        {
            var action = new RemoveCommunicationViewModelAction(this, communicationViewModel);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Records in <see cref="Actions.ActionManager"/> an action to add view-model to the project.
        /// </summary>
        /// <param name="model">
        /// View-model to be added.
        /// </param>
        public void RecordAddViewModelAction(SystemElementViewModel model)
        {
            // This instance fills both of the action's first two arguments;
            // RecordRemoveViewModelAction builds its action the same way.
            var action = new AddViewModelAction(this, this, model);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Rrecords in <see cref="Actions.ActionManager"/> an action to remove view-model from the project.
        /// </summary>
        /// <param name="model">
        /// View-model to be removed.
        /// </param>
        public void RecordRemoveViewModelAction(SystemElementViewModel model)
        {
            var action = new RemoveViewModelAction(this, this, model);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Records in <see cref="Actions.ActionManager"/> an action to move communication point.
        /// </summary>
        /// <param name="communicationPoint">
        /// A communication point to be moved.
        /// </param>
        /// <param name="startLocation">
        /// Point start location.
        /// </param>
        /// <param name="endLocation">
        /// Point end location.
        /// </param>
        public void RecordMoveCommunicationPointAction(CommunicationPointViewModel communicationPoint, Point startLocation, Point endLocation)
        {
            // Both locations are handed to the action, so it holds the point's position before and
            // after the move.
            var action = new MoveCommunicationPointAction(communicationPoint, startLocation, endLocation);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Records in <see cref="Actions.ActionManager"/> an action to remove floor.
        /// </summary>
        /// <param name="floorViewModel">
        /// Floor view-model to be removed.
        /// </param>
        public override void RecordRemoveFloorAction(FloorViewModel floorViewModel)
        {
            // Clearing the Floor of each unit that references the floor and removing the floor are
            // recorded in one transaction, so no unit is left pointing at a floor that is gone and
            // both changes commit together. Units are matched by reference to this floor
            // view-model; units on other floors or with no floor are untouched.
            using (var transaction = ActionManager.CreateTransaction())
            {
                foreach (UnitViewModel unit in ViewModels.OfType<UnitViewModel>())
                {
                    if (unit.Floor == floorViewModel)
                    {
                        RecordSetPropertyAction(unit, "Floor", null, null);
                    }
                }

                // The floor is removed only after every unit has been detached from it.
                var action = new RemoveFloorAction(this, floorViewModel);
                ActionManager.RecordAction(action);

                transaction.Commit();
            }
        }

        internal HeaderViewModel RecordConvertBranchToHeaderAction(PipeBranchViewModel pipeBranchModel)
        {
            // The header is read from the action once RecordAction has returned, so callers get
            // the element the action produced; the header-to-branch method below does the same
            // with PipeBranch.
            var action = new ConvertBranchToHeaderAction(this, pipeBranchModel);
            ActionManager.RecordAction(action);

            return action.Header;
        }

        internal PipeBranchViewModel RecordConvertHeaderToBranchAction(HeaderViewModel headerModel)
        {
            var action = new ConvertHeaderToBrancAction(this, headerModel);
            ActionManager.RecordAction(action);

            return action.PipeBranch;
        }

        /// <summary>
        /// Records in <see cref="Actions.ActionManager"/> an action to split communication.
        /// </summary>
        /// <param name="target">
        /// A communication to be splitted.
        /// </param>
        /// <param name="splitPoint">
        /// The place where splitting to be doing.
        /// </param>
        public void RecordSplitCommunicationAction(CommunicationViewModel target, Point splitPoint)
        {
            // This overload splits at a bare location; the next one splits at an existing
            // communication point view-model.
            var action = new SplitCommunicationAction(this, target, splitPoint);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Records in <see cref="Actions.ActionManager"/> an action to split communication.
        /// </summary>
        /// <param name="target">
        /// A communication to be splitted.
        /// </param>
        /// <param name="splitPoint">
        /// The place where splitting to be doing.
        /// </param>
        public void RecordSplitCommunicationAction(CommunicationViewModel target, CommunicationPointViewModel splitPoint)
        {
            var action = new SplitCommunicationAction(this, target, splitPoint);
            ActionManager.RecordAction(action);
        }

        /// <summary>
        /// Records in <see cref="Actions.ActionManager"/> an action to change type of ball valve.
        /// </summary>
        /// <typeparam name="T">
        /// New ball valve view-model type.
        /// </typeparam>
        /// <param name="ballValveViewModel">
        /// Ball valve to convert.
        /// </param>
        public void RecordConvertBallValveAction<T>(SimpleBallValveViewModel ballValveViewModel) where T : SimpleBallValveViewModel, new()
        {
            // Replaces a ball valve with a new instance of T in one transaction: calculations are
            // suspended, the valve's pipe connections are captured and disconnected, the old valve
            // is removed, the new one is added at the same location and reconnected to the same
            // pipe ends in the same order, then calculations resume and the active system is
            // saved. Example: a valve between two pipes records two disconnects, one remove, one
            // add and two connects before the commit.
            using (var transaction = ActionManager.CreateTransaction())
            {
                RecordSuspendCalculationsAction();

                // The list is taken before any disconnect so both loops work from a fixed
                // snapshot; disconnecting changes the valve's end points, and the same pipe ends
                // are needed again for reconnection.
                var pipeEndPoints = ballValveViewModel.GetEndPoints(typeof(PipeViewModel)).ToList();

                foreach (var pipeEndPoint in pipeEndPoints)
                {
                    RecordDisconnectAction(ballValveViewModel, pipeEndPoint);
                }

                RecordRemoveViewModelAction(ballValveViewModel);

                // The new() constraint allows creating T directly; only Location is carried over
                // from the old valve.
                var newBallValve = new T { Location = ballValveViewModel.Location };
                RecordAddViewModelAction(newBallValve);

                foreach (var pipeEndPoint in pipeEndPoints)
                {
                    RecordConnectAction(newBallValve, pipeEndPoint);
                }

                // Resume is recorded after every structural change, so calculations stay suspended
                // across the whole conversion.
                RecordResumeCalculationsAction();
                RecordSaveCurrentActiveSystemAction();

                transaction.Commit();
            }
        }

        /// <summary>
        /// Gets or sets flag that indicates that system is need to hightlight zero length communication.
        /// </summary>
        [Browsable(false)]
        public bool HighlightZeroLengthCommunication
        {
            get { return _highlightZeroLengthCommunication; }
            set
            {
                // Notification fires only on an actual change, so setting the same value twice
                // raises PropertyChanged once.
                if (_highlightZeroLengthCommunication != value)
                {
                    _highlightZeroLengthCommunication = value;
                    NotifyPropertyChanged("HighlightZeroLengthCommunication");
                }
            }
        }

        /// <summary>
        /// Gets collection of selected items.
        /// </summary>
        [Browsable(false)]
        public ObservableCollection<DrawingElementViewModel> SelectedItems
        {
            get { return _selectedItems; }
        }

        /// <summary>
        /// Gets single selected item or null.
        /// </summary>
        public DrawingElementViewModel SingleSelectedItemOrDefault()
        {
            // Returns null both for an empty selection and for two or more selected items; an item
            // comes back only when exactly one is selected.
            return SelectedItems.Count != 1 ? null : SelectedItems[0];
        }

        /// <summary>
        /// Clears selected items.
        /// </summary>
        public void ClearSelectedItems()
        {
            // Only each item's Selected flag is cleared here; this method removes no entries
            // itself. Walking from the last index down keeps the loop correct if clearing the flag
            // takes the item out of this collection.
            for (int i = _selectedItems.Count - 1; i >= 0; --i)
            {
                _selectedItems[i].Selected = false;
            }
        }

        /// <summary>
        /// Removes all selected items.
        /// </summary>
        public void RemoveSelectedItems()
        {
            // Starts from the selected items that CanRemoveDrawingElement allows, then widens the
            // set along pipes whose model reports IsIncreasingPipe; the order of the list matters
            // only for the per-type loops further down.
            var itemsToRemove = SelectedItems.Where(CanRemoveDrawingElement).ToList();

            // First widening pass: for every increasing pipe in the system whose EndPoint1 item is
            // being removed, the item on its EndPoint2 joins the set. Example: removing unit A
            // with an increasing pipe P from A to item B adds B, although neither P nor B was
            // selected.
            var connectedItemsBehindConnectors = ViewModels
                    .OfType<PipeViewModel>()
                    .Where(p => p.Model.IsIncreasingPipe && itemsToRemove.Contains(p.EndPoint1.Item))
                    .Select(p => p.EndPoint2.Item)
                    .OfType<DrawingElementViewModel>()
                    .ToList();

            itemsToRemove.AddRange(connectedItemsBehindConnectors.Where(v => !itemsToRemove.Contains(v)));

            // Second pass: for every increasing pipe already in the set, its EndPoint2 item is
            // added as well. Both passes skip items already present, so selecting A and P together
            // still adds B only once.
            var itemsBehindConnectors = itemsToRemove
                .OfType<PipeViewModel>()
                .Where(p => p.Model.IsIncreasingPipe)
                .Select(p => p.EndPoint2.Item)
                .OfType<DrawingElementViewModel>()
                .ToList();

            itemsToRemove.AddRange(itemsBehindConnectors.Where(v => !itemsToRemove.Contains(v)));

            // With nothing removable no transaction is opened and nothing is recorded.
            if (itemsToRemove.Count == 0)
            {
                return;
            }

            using (ActionManager.Transaction transaction = ActionManager.CreateTransaction())
            {
                // Inside the transaction the order is fixed: communications are removed first,
                // then grouped indoors leave their groups, then items and texts are removed, after
                // which every remaining item is validated.
                RecordSuspendCalculationsAction();

                foreach (CommunicationViewModel communicationViewModel in itemsToRemove.OfType<CommunicationViewModel>())
                {
                    RecordRemoveCommunicationViewModelAction(communicationViewModel);
                }

                // Only indoors that still belong to a group go to RemoveIndoorFromGroup, which
                // chooses between dropping a single group wire and asking the group manager to
                // take the indoor out.
                foreach (var indoorViewModel in itemsToRemove.OfType<IIndoorViewModel>().Where(iindoor => iindoor.HasGroup))
                {
                    RemoveIndoorFromGroup(indoorViewModel);
                }

                foreach (ItemViewModel itemViewModel in itemsToRemove.OfType<ItemViewModel>())
                {
                    itemViewModel.Remove();
                }

                foreach (TextViewModel textViewModel in itemsToRemove.OfType<TextViewModel>())
                {
                    RecordRemoveDrawingElementViewModelAction(this, textViewModel);
                }

                // Validation runs over a snapshot of all remaining items, so the loop is not
                // disturbed by changes validation makes to ViewModels.
                foreach (ItemViewModel itemViewModel in ViewModels.OfType<ItemViewModel>().ToList())
                {
                    itemViewModel.Validate();
                }

                RecordResumeCalculationsAction();

                // Remote sensor validation covers the whole project and runs before Commit, still
                // inside this transaction.
                Project.GroupManager.ValidateRemoteSensorsInProject();

                transaction.Commit();
            }
        }

        /// <summary>
        /// Insert SVK points to all pipes in the view-model.
        /// </summary>
        public override void InsertSVK()
        {
            // Each pipe with an indoor unit on one end gets one solenoid: its points are ordered
            // starting at the indoor, GetSVKPosition chooses a spot, and the pipe is split there.
            // Pipes with no indoor end, and pipes for which no spot is found, are left alone.
            using (var transaction = ActionManager.CreateTransaction())
            {
                RecordSuspendCalculationsAction();
                // The snapshot keeps the loop stable while each insertion records add and split
                // actions.
                foreach (PipeViewModel pipeViewModel in ViewModels.OfType<PipeViewModel>().ToList())
                {
                    IList<CommunicationPointViewModel> pointsOrderedFromIndoorToEndPoint = GetPointsOrderedFromIndoorToEndPoint(pipeViewModel);

                    if (pointsOrderedFromIndoorToEndPoint != null)
                    {
                        Point? svkPosition = GetSVKPosition(pointsOrderedFromIndoorToEndPoint);

                        if (svkPosition != null)
                        {
                            InsertSVKToPipe(svkPosition.Value, pipeViewModel);
                        }
                    }
                }

                RecordResumeCalculationsAction();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Delete all groups from current system.
        /// </summary>
        protected override void DeleteGroups()
        {
            // Indoors are first disconnected from group wires and taken out of their groups; then
            // the group wires themselves are removed while the group manager is in Unhandled mode,
            // and Normal mode is set again afterwards.
            DisconnectIndoorsFromGroupWires();

            foreach (IIndoorViewModel indoor in ViewModels.OfType<IIndoorViewModel>().ToList())
            {
                if (indoor.WireGroup != null)
                {
                    GroupManager.RemoveGroupItem(indoor);
                }
            }

            GroupManager.HandleMode = WireGroupManager.Mode.Unhandled;
            List<GroupWireViewModel> groupWires = ViewModels.OfType<GroupWireViewModel>().ToList();

            // Wires are removed from the last list entry to the first; the list is a snapshot, so
            // removals do not shift its indices.
            for (int i = groupWires.Count; i > 0; --i)
            {
                groupWires[i - 1].Remove();
            }

            GroupManager.HandleMode = WireGroupManager.Mode.Normal;
        }

        /// <summary>
        /// Delete all solenoids from <see cref="SystemViewModel"/>.
        /// </summary>
        public override void DeleteSolenoids()
        {
            DeleteItemViewModels<SolenoidViewModel>();
        }

        /// <summary>
        /// Remove all interface adaptors from <see cref="SystemViewModel"/>.
        /// </summary>
        protected override void DeleteInterfaceAdaptors()
        {
            DeleteItemViewModels<InterfaceAdaptorViewModel>();
        }

        /// <summary>
        /// Performs an automatic piping for <see cref="UnitViewModel"/>.
        /// </summary>
        public void DoAutomaticPiping()
        {
            // Removes existing pipe items first; then, only when at least two units exist, groups
            // units by Y, lays pipes and branches through ConnectUnitsWithPipes and validates
            // every branch. With zero or one unit the operation only clears piping.
            using (ActionManager.Transaction transaction = this.ActionManager.CreateTransaction())
            {
                this.RecordSuspendCalculationsAction();

                // RemovePipeItems opens its own transaction inside this one.
                this.RemovePipeItems();

                if (this.ViewModels.OfType<UnitViewModel>().Count() > 1)
                {
                    // Routing uses the minor step of 16, so every offset laid out by
                    // ConnectUnitsWithPipes is a multiple of 16.
                    int gridStep = this.MinorGridStep;

                    Dictionary<int, List<ItemViewModel>> unitGroups = this.GroupUnits(this.ViewModels.OfType<UnitViewModel>().Cast<ItemViewModel>());

                    this.ConnectUnitsWithPipes(unitGroups, gridStep);

                    IList<PipeBranchViewModel> pipeBranches = ViewModels.OfType<PipeBranchViewModel>().ToList();
                    // Branches are validated over a snapshot, from the last to the first.
                    for (int i = pipeBranches.Count - 1; i >= 0; --i )
                    {
                        pipeBranches[i].Validate();
                    }
                }

                this.RecordResumeCalculationsAction();

                transaction.Commit();
            }
        }

        /// <summary>
        /// Performs an automatic piping and wiring for <see cref="UnitViewModel"/>.
        /// </summary>
        public void DoAutomaticPipingAndWiring()
        {
            // Both passes are wrapped in one outer transaction so piping and wiring commit
            // together; each pass may still open its own transaction inside it.
            using (ActionManager.Transaction transaction = ActionManager.CreateTransaction())
            {
                DoAutomaticPiping();
                DoAutomaticWiring();
                transaction.Commit();
            }
        }

        /// <summary>
        ///  Remove all pipe items from system.
        /// </summary>
        public override void RemovePipeItems()
        {
            using (ActionManager.Transaction transaction = ActionManager.CreateTransaction())
            {
                RecordSuspendCalculationsAction();

                // Branches, headers and solenoids are deleted before the pipes that join them.
                DeleteItemViewModels<PipeBranchViewModel>();
                DeleteItemViewModels<HeaderViewModel>();
                DeleteItemViewModels<SolenoidViewModel>();
                DeleteCommunicationViewModels<PipeViewModel>();

                RecordResumeCalculationsAction();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Remove only simple ball valves from model. extension ball valves and adaptors will be kept.
        /// </summary>
        protected override void RemoveBallValves()
        {
            using (var transaction = ActionManager.CreateTransaction())
            {
                // The exact type comparison removes only plain SimpleBallValveViewModel elements;
                // extension valves and any other subclass stay.
                foreach (var ballValveViewModel in ViewModels
                    .Where(vm => vm.GetType() == typeof(SimpleBallValveViewModel))
                    .ToList())
                {
                    ballValveViewModel.Remove();
                }

                foreach (PipeViewModel pipeViewModel in ViewModels.OfType<PipeViewModel>().ToList())
                {
                    // Ball valves that sit as points inside a pipe's point list are replaced by
                    // plain communication points at the same location, so the pipe keeps its
                    // route. The insert is recorded before the delete, each as a separate action
                    // in this transaction.
                    foreach (BallValveViewModel extensionBallValve in pipeViewModel.Points.OfType<BallValveViewModel>().ToList())
                    {
                        CommunicationPointViewModel newPoint = new CommunicationPointViewModel(extensionBallValve.Location);
                        ActionManager.RecordAction(new InsertPointAction(pipeViewModel, newPoint, extensionBallValve));
                        ActionManager.RecordAction(new DeletePointAction(pipeViewModel, extensionBallValve));
                    }
                }

                RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Remove extension ball valves from model.
        /// </summary>
        protected override void RemoveExtensionBallValves()
        {
            DeleteItemViewModels<ExtensionBallValveViewModel>();
        }

        /// <summary>
        /// Performs an automatic wiring for indoor units and interface adaptors.
        /// </summary>
        public void DoAutomaticWiring()
        {
            // Without any indoor unit or interface adaptor the method returns at once: no
            // transaction is opened and existing wires stay.
            if (!ViewModels.Any(viewModel => viewModel is IndoorViewModel || viewModel is InterfaceAdaptorViewModel))
            {
                return;
            }

            using (ActionManager.Transaction transaction = ActionManager.CreateTransaction())
            {
                RecordSuspendCalculationsAction();
                // Existing wire branches and control wires are cleared first, so ProcessAutoWiring
                // always starts from a diagram with no such wires.
                RemoveWireItems();
                ProcessAutoWiring();
                RecordResumeCalculationsAction();

                transaction.Commit();
            }
        }

        /// <summary>
        /// Remove all wire items from the system.
        /// </summary>
        public override void RemoveWireItems()
        {
            using (ActionManager.Transaction transaction = ActionManager.CreateTransaction())
            {
                RecordSuspendCalculationsAction();
                // Wire branches are removed before control wires; both loops run over snapshots so
                // the removals do not disturb enumeration.
                foreach (WireBranchViewModel wireBranchViewModel in ViewModels.OfType<WireBranchViewModel>().ToList())
                {
                    wireBranchViewModel.Remove();
                }

                foreach (ControlWireViewModel controlWireViewModel in ViewModels.OfType<ControlWireViewModel>().ToList())
                {
                    controlWireViewModel.Remove();
                }

                RecordResumeCalculationsAction();

                transaction.Commit();
            }
        }

        /// <summary>
        /// Add view-model element to the collection.
        /// </summary>
        /// <param name="elementViewModel">
        /// System's element to be added.
        /// </param>
        public void AddViewModel(SystemElementViewModel elementViewModel)
        {
            // The container is set before the element enters the base collection and before
            // ViewModelAdded fires, so handlers already see it attached to this system.
            elementViewModel.ViewModelContainer = this;
            AddSystemElement(elementViewModel);
            OnViewModelAdded(new SystemElementEventArgs(elementViewModel));
        }

        /// <summary>
        /// Removed view-model element from the collection.
        /// </summary>
        /// <param name="elementViewModel">
        /// System's element to be removed.
        /// </param>
        public void RemoveViewModel(SystemElementViewModel elementViewModel)
        {
            // The reverse order: the element leaves the collection and ViewModelRemoved fires
            // while ViewModelContainer still points here; it is cleared last.
            RemoveSystemElement(elementViewModel);
            OnViewModelRemoved(new SystemElementEventArgs(elementViewModel));
            elementViewModel.ViewModelContainer = null;
        }

        /// <summary>
        /// Add drawing element view-model to the collection.
        /// </summary>
        /// <param name="viewModel">
        /// System's element to be added.
        /// </param>
        public void AddDrawingElementViewModel(DrawingElementViewModel viewModel)
        {
            // Same ordering as AddViewModel, applied to drawing elements and their own added
            // event.
            viewModel.ViewModelContainer = this;
            AddDrawingElement(viewModel);
            OnDrawingElementViewModelAdded(viewModel);
        }

        /// <summary>
        /// Removed drawing view-model element from the collection.
        /// </summary>
        /// <param name="viewModel">
        /// System's element to be removed.
        /// </param>
        public void RemoveDrawingElementViewModel(DrawingElementViewModel viewModel)
        {
            // Same ordering as RemoveViewModel: the container is cleared only after the removed
            // event has fired.
            RemoveDrawingElement(viewModel);
            OnDrawingElementViewModelRemoved(viewModel);
            viewModel.ViewModelContainer = null;
        }

        /// <summary>
        /// Groups unit views-models by <see cref="ItemViewModel.Location"/> <see cref="Point.Y"/> property.
        /// </summary>
        /// <param name="itemModels">
        /// Units to be grouped.
        /// </param>
        /// <returns>
        /// A dictionary of <see cref="ItemViewModel"/>'s grouped by <see cref="ItemViewModel.Location"/> <see cref="Point.Y"/> property.
        /// </returns>
        public Dictionary<int, List<ItemViewModel>> GroupUnits(IEnumerable<ItemViewModel> itemModels)
        {
            // Groups by Location.Y and keeps the input order inside each row. Example: units at
            // (0,160), (160,160) and (80,320) give {160: [first, second], 320: [third]}.
            var unitGroups = new Dictionary<int, List<ItemViewModel>>();
            foreach (ItemViewModel unit in itemModels)
            {
                List<ItemViewModel> unitGroup;
                if (!unitGroups.TryGetValue(unit.Location.Y, out unitGroup))
                {
                    unitGroup = new List<ItemViewModel>();
                    unitGroups.Add(unit.Location.Y, unitGroup);
                }

                unitGroup.Add(unit);
            }

            return unitGroups;
        }

        /// <summary>
        /// Delete texts from current <see cref="SystemViewModelBase"/>.
        /// </summary>
        protected override void DeleteTexts()
        {
            // Texts are taken from DrawingElements rather than ViewModels; the snapshot keeps the
            // loop valid while each removal is recorded.
            foreach (TextViewModel textViewModel in DrawingElements.OfType<TextViewModel>().ToList())
            {
                RecordRemoveDrawingElementViewModelAction(this, textViewModel);
            }
        }

        /// <summary>
        /// Clear system.
        /// </summary>
        /// <param name="options">
        /// Clear system options.
        /// </param>
        public override void ClearSystem(ClearSystemOptions options)
        {
            using (var transaction = ActionManager.CreateTransaction())
            {
                RecordSuspendCalculationsAction();
                // The base clear runs inside this transaction with calculations suspended;
                // afterwards every group wire with neither end connected is removed, so no
                // free-floating group wire survives the clear.
                base.ClearSystem(options);

                var disconnectedWires = ViewModels.OfType<GroupWireViewModel>().Where(wire => !wire.IsEndPointConnected && !wire.IsStartPointConnected).ToList();
                foreach (GroupWireViewModel wire in disconnectedWires)
                {
                    RecordRemoveViewModelAction(wire);
                }

                RecordResumeCalculationsAction();
                RecordSaveCurrentActiveSystemAction();

                Project.GroupManager.ValidateRemoteSensorsInProject();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Remove the indoor from group and try merge wires.
        /// </summary>
        /// <param name="indoorViewModel">
        /// Indoor's view-model to remove.
        /// </param>
        protected override void RemoveIndoorFromGroup(IIndoorViewModel indoorViewModel)
        {
            // An indoor with a single group wire removes that wire and records the group changes
            // its removal queues; otherwise the group manager takes the indoor out and records them.
            var endPoints = indoorViewModel.GetEndPoints(typeof(GroupWireViewModel)).ToList();
            if (endPoints.Count == 1)
            {
                endPoints[0].Communication.Remove();
                GroupManager.RecordActions();
            }
            else
            {
                GroupManager.RemoveGroupItem(indoorViewModel);
                GroupManager.RecordActions();
            }
        }

        /// <summary>
        /// Groups <see cref="PrincipleItemViewModel"/>'s by <see cref="ItemViewModel.Location"/> <see cref="Point.Y"/> property keeping order.
        /// </summary>
        /// <param name="itemModels">
        /// Collection of <see cref="PrincipleItemViewModel"/>'s to be grouped.
        /// </param>
        /// <returns>
        /// A dictionary of <see cref="PrincipleItemViewModel"/>'s grouped by the <see cref="ItemViewModel.Location"/> <see cref="Point.Y"/> property.
        /// </returns>
        private Dictionary<int, List<PrincipleItemViewModel>> GroupUnits(IEnumerable<PrincipleItemViewModel> itemModels)
        {
            // Unlike the public overload, this one also sorts each row by X and builds its result
            // from the rows sorted by descending Y. Example: items at (320,0), (0,0) and (160,480)
            // give row 480 [(160,480)] followed by row 0 [(0,0), (320,0)].
            var unitGroups = new Dictionary<int, List<PrincipleItemViewModel>>();
            foreach (PrincipleItemViewModel unit in itemModels)
            {
                List<PrincipleItemViewModel> unitGroup;
                if (!unitGroups.TryGetValue(unit.Location.Y, out unitGroup))
                {
                    unitGroup = new List<PrincipleItemViewModel>();
                    unitGroups.Add(unit.Location.Y, unitGroup);
                }

                unitGroup.Add(unit);
            }

            // Assigning through the indexer to a key that already exists changes only its value,
            // so positional access to Keys and Values stays aligned during the loop.
            for (int i = 0; i <= unitGroups.Count - 1; i++)
            {
                int itemKey = unitGroups.Keys.ElementAt(i);
                List<PrincipleItemViewModel> itemValue = unitGroups.Values.ElementAt(i);
                unitGroups[itemKey] = itemValue.OrderBy(item => item.Location.X).ToList();
            }

            return unitGroups.OrderByDescending(g => g.Key).ToDictionary(g => g.Key, g => g.Value);
        }

        /// <summary>
        /// To define the direction where SVK should to be added.
        /// </summary>
        /// <param name="pipeViewModel">
        /// <see cref="PipeViewModel"/> to be added to piping.
        /// </param>
        /// <returns>
        /// A collection of <see cref="CommunicationPointViewModel"/>, ordered from <see cref="IndoorViewModel"/> to <see cref="UnitViewModel"/> or null.
        /// </returns>
        private static IList<CommunicationPointViewModel> GetPointsOrderedFromIndoorToEndPoint(PipeViewModel pipeViewModel)
        {
            // When EndPoint2 holds the indoor a reversed copy is returned; when only EndPoint1
            // does, the pipe's own Points list is returned as is; with an indoor on both ends the
            // EndPoint2 case wins. Null means neither end is an IndoorViewModel, and InsertSVK
            // then skips the pipe.
            if (pipeViewModel.EndPoint2.Item is IndoorViewModel)
            {
                return pipeViewModel.Points.Reverse().ToList();
            }

            if (pipeViewModel.EndPoint1.Item is IndoorViewModel)
            {
                return pipeViewModel.Points;
            }

            return null;
        }

        /// <summary>
        /// Finds a place where to insert SVK model.
        /// </summary>
        /// <param name="points">
        /// Pipe points.
        /// </param>
        /// <returns>
        /// Point where to insert SVL or null.
        /// </returns>
        private Point? GetSVKPosition(IList<CommunicationPointViewModel> points)
        {
            // Builds a square six minor steps wide (96) centred on the indoor-side point, plus a
            // copy grown by 1 on each side (98 wide) used for containment; for an indoor at (0,0)
            // the square spans (-48,-48) to (48,48). Segments are walked outward from the indoor,
            // and the first one reported as meeting the square decides the position and ends the
            // loop.
            int size = 6 * MinorGridStep;
            Rectangle rectangle = CreateRectangle(points[0].Location, size);

            Rectangle enlargedRect = rectangle;
            enlargedRect.Inflate(1, 1);

            Point? svkPosition = null;
            for (int i = 1; i < points.Count; i++)
            {
                Point point = points[i].Location;
                Point2D intersection;

                if (MathUtils.GetIntersectionOfSegmentAndRectangle(new Pair<Point2D>(point, points[i - 1].Location), rectangle, out intersection))
                {
                    // if segment's second point is outside of enlarged rectangle
                    if (!enlargedRect.Contains(point))
                    {
                        // The far point is outside the enlarged square, so the reported
                        // intersection is used. Example: indoor at (0,0) and next point at
                        // (0,200); (0,200) is outside, so the crossing point is taken.
                        svkPosition = (Point)intersection;
                    }
                    else if (i != points.Count - 1)
                    {
                        // The far point lies inside the square and more points follow: a break
                        // point is used directly, otherwise the search continues forward from it.
                        if (points[i].Type == PointType.Break)
                        {
                            svkPosition = point;
                        }
                        else
                        {
                            svkPosition = FindPositionForSVK(points, i, 1);
                        }
                    }
                    else
                    {
                        // The far point is the pipe's last point and lies inside the square, so
                        // the search runs backward instead.
                        svkPosition = FindPositionForSVK(points, i, -1);
                    }
                    break;
                }
            }

            // When no segment met the square, or the search above found nothing, a backward search
            // from the last point is tried; it can still return null.
            if (!svkPosition.HasValue)
            {
                svkPosition = FindPositionForSVK(points, points.Count - 1, -1);
            }

            return svkPosition;
        }

        private static Rectangle CreateRectangle(Point middlePoint, int size)
        {
            // Integer division halves size, so 96 puts the corner at the centre minus 48 on both
            // axes; an odd size would lose its remainder.
            return new Rectangle(middlePoint.X - size / 2, middlePoint.Y - size / 2, size, size);
        }

        private Point? FindPositionForSVK(IList<CommunicationPointViewModel> points, int index, int direction)
        {
            // Steps from point to point in the given direction and tries to place the solenoid one
            // minor step past the previous point toward the next one. The first such spot that
            // does not land exactly on the next point is returned, so a segment only one step long
            // is passed over. A break point that is neither the first nor the last point is
            // returned as is. On reaching the last point while going forward, the walk restarts
            // backward from index; it ends with null when the index reaches -1.
            int nextPointIndex = index + direction;
            Point? svkPosition = null;

            while (nextPointIndex != -1)
            {
                var prevPoint = points[nextPointIndex - direction];
                Point newLocation = prevPoint.Location;
                var point = points[nextPointIndex];
                // Math.Sign makes the step 16 on each axis that changes and 0 on an axis that does
                // not. Example: previous (0,0) and next (0,64) give (0,16), which is returned;
                // next (0,16) gives (0,16), equal, so the walk moves on; next (32,48) gives
                // (16,16).
                newLocation = newLocation.Add(MinorGridStep * Math.Sign(point.Location.X - prevPoint.Location.X), MinorGridStep * Math.Sign(point.Location.Y - prevPoint.Location.Y));

                if (newLocation != point.Location)
                {
                    svkPosition = newLocation;
                    break;
                }

                if (nextPointIndex != points.Count - 1)
                {
                    if (point.Type == PointType.Break && nextPointIndex != 0)
                    {
                        svkPosition = point.Location;
                        break;
                    }

                    nextPointIndex += direction;
                }
                else
                {
                    direction = -1;
                    nextPointIndex = index;
                }
            }

            return svkPosition;
        }

        private void InsertSVKToPipe(Point location, PipeViewModel pipeViewModel)
        {
            // The solenoid is added at the split location first; the split must be recorded before
            // the connects because the two resulting parts exist only afterwards. The solenoid
            // then joins the end of the first part and the start of the second.
            var svk = new SolenoidViewModel { Location = location };
            RecordAddViewModelAction(svk);

            var splitAction = new SplitCommunicationAction(this, pipeViewModel, location);
            ActionManager.RecordAction(splitAction);

            RecordConnectAction(svk, splitAction.FirstVisual.EndPoint2);
            RecordConnectAction(svk, splitAction.SecondVisual.EndPoint1);
        }

        /// <summary>
        /// This function makes an automatic wiring on the <see cref="SystemViewModel"/>.
        /// </summary>
        private void ProcessAutoWiring()
        {
            // Works on rows of principle items grouped by Y, largest first, each sorted by X. In
            // every row the indoor-side units and the outdoors are chained with their own wires,
            // then one cursor wire snakes from row to row, entering at one side and leaving at the
            // other, with the direction flipping after each row that had indoor-side units.
            // Finally the cursor is routed to an outdoor unit, or dropped when the system has no
            // outdoors.
            bool containsOutdoor = Model.Outdoors.Any();

            var unitGroups = GroupUnits(ViewModels.OfType<PrincipleItemViewModel>());

            // Borders lie half a major step (80) outside the outermost units. Example: units with
            // X from 160 to 800 and lowest Y 160 give left 80, right 880 and bottom 80.
            int scaledLeft = unitGroups.SelectMany(g => g.Value).Min(i => i.Location.X) - MajorGridStep / 2;
            int scaledRight = unitGroups.SelectMany(g => g.Value).Max(i => i.Location.X) + MajorGridStep / 2;
            int scaledBottom = unitGroups.SelectMany(g => g.Value).Min(i => i.Location.Y) - MajorGridStep / 2;

            bool isIndoorUnitRowProcessed = true;
            bool indoorsLeftToRight = false;
            ControlWireViewModel cursorCommunication = null;

            // The outdoor row is the first row, in descending-Y order, whose outdoor count equals
            // the largest count, so ties go to the row with the larger Y. With no outdoors every
            // count is 0 and the first row is picked, but the choice is used only when
            // containsOutdoor is true.
            var maxOutdoorsRow = unitGroups.FirstOrDefault(g => g.Value.OfType<OutdoorViewModel>().Count() ==
                                                                unitGroups.Max(
                                                                    grp => grp.Value.OfType<OutdoorViewModel>().Count()));

            for (int i = 0; i <= unitGroups.Count - 1; i++)
            {
                List<PrincipleItemViewModel> unitsCollection = unitGroups.Values.ElementAt(i);
                bool isLastRow = i == unitGroups.Count - 1;

                ConnectUnits(unitsCollection, true);
                ConnectUnits(unitsCollection, false);

                // The direction flag flips only when the row actually contained indoor-side units,
                // so rows holding only outdoors do not break the alternation.
                if (ConnectIndoorUnitRows(unitsCollection, isIndoorUnitRowProcessed, scaledLeft, scaledRight, ref cursorCommunication))
                {
                    isIndoorUnitRowProcessed = !isIndoorUnitRowProcessed;
                }

                if (unitsCollection == maxOutdoorsRow.Value)
                {
                    if (containsOutdoor)
                    {
                        // The value given to FindOutdoorsWayOut's indoorsLeftToRight parameter is
                        // isIndoorUnitRowProcessed after this row's flip; the result is stored in
                        // the local indoorsLeftToRight.
                        indoorsLeftToRight = FindOutdoorsWayOut(maxOutdoorsRow, cursorCommunication, scaledLeft, isLastRow,
                            isIndoorUnitRowProcessed);
                    }
                }

                // Without outdoors, the open cursor wire, whose far end stops at a border point,
                // is removed once the last row has been processed.
                if (isLastRow && !containsOutdoor)
                {
                    cursorCommunication.Remove();
                }
            }

            // The flag is flipped once more before the final connection;
            // ConnectIndoorsSideAndOutdoorsSide receives it as indoorsLeftToRight and receives the
            // local indoorsLeftToRight as outdoorsLeftToRight.
            isIndoorUnitRowProcessed = !isIndoorUnitRowProcessed;

            if (containsOutdoor)
            {
                ConnectIndoorsSideAndOutdoorsSide(maxOutdoorsRow, cursorCommunication, scaledLeft, scaledRight,
                    scaledBottom, isIndoorUnitRowProcessed, indoorsLeftToRight);
            }
        }

        private bool FindOutdoorsWayOut(KeyValuePair<int, List<PrincipleItemViewModel>> outdoorsRow, ControlWireViewModel cursorCommunication, int leftBorder, bool isLastRow, bool indoorsLeftToRight)
        {
            // A null cursor means no row with indoor-side units has been wired yet, and false is
            // returned.
            if (cursorCommunication == null)
            {
                return false;
            }

            if (isLastRow)
            {
                // On the last row the result is simply the negation of the passed flag.
                return !indoorsLeftToRight;
            }

            // Otherwise the row's leftmost outdoor is tested. When it lies at a smaller Y than the
            // cursor's last point, the result says whether a horizontal segment from the outdoor
            // to one step left of the left border crosses a vertical segment from the cursor's end
            // to one step short of the outdoor's Y; in every other case the result is true.
            OutdoorViewModel maxOutdoor = outdoorsRow.Value.OfType<OutdoorViewModel>().First();

            var lastPoint = (Point2D)cursorCommunication.Points.Last().Location;
            if (maxOutdoor.Location.Y < lastPoint.Y)
            {
                var firstSegment = new Pair<Point2D>((Point2D)maxOutdoor.Location,
                    new Point2D(leftBorder - MinorGridStep, maxOutdoor.Location.Y));

                var secondSegment = new Pair<Point2D>(lastPoint,
                    new Point2D(lastPoint.X, maxOutdoor.Location.Y - MinorGridStep));

                Point2D intersection;
                // Example: outdoor at (320,160), left border 80, cursor end (880,336): segments
                // (320,160)-(64,160) and (880,336)-(880,144) do not cross, so false; with the
                // cursor end at (80,336) the vertical (80,336)-(80,144) crosses at (80,160), so
                // true.
                return MathUtils.GetIntersectionOfSegments(firstSegment, secondSegment, out intersection);
            }

            return true;
        }

        private void ConnectIndoorsSideAndOutdoorsSide(
            KeyValuePair<int, List<PrincipleItemViewModel>> outdoorsRow,
            ControlWireViewModel cursorCommunication,
            int leftBorder, int rightBorder, int bottomBorder, bool indoorsLeftToRight, bool outdoorsLeftToRight)
        {
            // Does nothing without a cursor wire. Otherwise the cursor's last point is replaced by
            // one a minor step further out, to +X when indoorsLeftToRight is true and to -X
            // otherwise. Example: an end at (880,336) becomes (896,336).
            if (cursorCommunication != null)
            {
                Point point = cursorCommunication.Points.Last().Location;
                cursorCommunication.RemoveLastPoint();

                point = point.Add(indoorsLeftToRight ? MinorGridStep : -MinorGridStep, 0);
                AddPoints(cursorCommunication, point);

                OutdoorViewModel connectedUnitModel;
                // The target is the row's last outdoor when outdoorsLeftToRight is true and its
                // first otherwise; rows are sorted by X.
                connectedUnitModel = outdoorsLeftToRight ? outdoorsRow.Value.OfType<OutdoorViewModel>().Last() : outdoorsRow.Value.OfType<OutdoorViewModel>().First();
                bool outdoorsIndoorsSideConnected = false;

                // When the two flags differ, the wire first moves to the bottom border's Y and
                // then to the border beyond the outdoor-side point as seen from the wire: left
                // border minus 16 when the wire is to its right, right border plus 16 otherwise.
                if (indoorsLeftToRight != outdoorsLeftToRight)
                {
                    point = new Point(point.X, bottomBorder);
                    AddPoints(cursorCommunication, point);
                    point = point.X > connectedUnitModel.WireConnection.OutdoorSidePoint.X
                        ? new Point(leftBorder - MinorGridStep, point.Y)
                        : new Point(rightBorder + MinorGridStep, point.Y);
                    AddPoints(cursorCommunication, point);
                    outdoorsIndoorsSideConnected = true;
                }

                // coefFix doubles the final horizontal offset (32 instead of 16) when both flags
                // are true, or when the detour above was taken and outdoorsLeftToRight is true.
                int coefFix = 1;

                if ((indoorsLeftToRight && outdoorsLeftToRight) || (outdoorsIndoorsSideConnected && outdoorsLeftToRight))
                {
                    coefFix = 2;
                }

                // Next the wire moves at the same X to 16 short of the outdoor-side point's Y,
                // then across to 16 × coefFix beyond the indoor-side point's X on the side it
                // arrives from, and finally onto the indoor-side point. Example: arriving at X 896
                // toward an indoor-side X of 400 with coefFix 2, the horizontal run stops at 432.
                point = new Point(point.X, (int)connectedUnitModel.WireConnection.OutdoorSidePoint.Y - MinorGridStep);
                AddPoints(cursorCommunication, point);

                AddPoints(cursorCommunication,
                    point.X > connectedUnitModel.WireConnection.IndoorSidePoint.X
                        ? new Point((int)connectedUnitModel.WireConnection.IndoorSidePoint.X + MinorGridStep * coefFix, point.Y)
                        : new Point((int)connectedUnitModel.WireConnection.IndoorSidePoint.X - MinorGridStep * coefFix, point.Y));

                AddPoints(cursorCommunication, (Point)connectedUnitModel.WireConnection.IndoorSidePoint);
                // Connecting EndPoint2 to the outdoor closes the cursor wire; its EndPoint1 was
                // attached to an indoor-side unit when the wire was created.
                RecordConnectAction(connectedUnitModel, cursorCommunication.EndPoint2);
            }
        }

        /// <summary>
        /// Connects indoor unit in the row in correct order.
        /// </summary>
        /// <param name="unitsCollection">
        /// List of <see cref="ItemViewModelBase"/>'s in the current row.
        /// </param>
        /// <param name="leftToRight">
        /// Flag that indicates connection direction of the row.
        /// </param>
        /// <param name="leftBorder">
        /// Left border.
        /// </param>
        /// <param name="rightBorder">
        /// Right border.
        /// </param>
        /// <param name="cursorCommunication">
        /// Communication for current row.
        /// </param>
        /// <returns>
        /// True if row contains at least one indoor.
        /// </returns>
        private bool ConnectIndoorUnitRows(List<PrincipleItemViewModel> unitsCollection, bool leftToRight, int leftBorder, int rightBorder, ref ControlWireViewModel cursorCommunication)
        {
            // With leftToRight true the incoming cursor, if any, enters from the left border one
            // step past the first unit's outdoor-side Y, bends one step left of that unit and ends
            // on it; a new cursor then leaves the last unit, bends at (+16,+16) and runs to the
            // right border. ConnectUnits links the units in between, so each row is crossed once.
            bool containsIndoor = false;
            List<PrincipleItemViewModel> indoorUnitCollection = SelectIndoorUnits(unitsCollection);

            if (indoorUnitCollection.Count > 0)
            {
                containsIndoor = true;
                if (leftToRight)
                {
                    PrincipleItemViewModel firstIndoor = indoorUnitCollection.First();
                    PrincipleItemViewModel lastIndoor = indoorUnitCollection.Last();

                    if (cursorCommunication != null)
                    {
                        // Example: left border 80 and a first unit whose outdoor-side point is
                        // (160,200) add (80,216), (144,216) and (160,200) to the incoming wire.
                        AddPoints(
                             cursorCommunication,
                             new Point(leftBorder, (int)firstIndoor.WireConnection.OutdoorSidePoint.Y + MinorGridStep),
                             firstIndoor.WireConnection.OutdoorSidePoint.Add(-MinorGridStep, MinorGridStep),
                             firstIndoor.WireConnection.OutdoorSidePoint);
                        RecordConnectAction(firstIndoor, cursorCommunication.EndPoint2);
                    }

                    // The new cursor is attached only at EndPoint1; its open end waits at the
                    // border for the next row, the outdoor connection or removal in
                    // ProcessAutoWiring.
                    cursorCommunication = new ControlWireViewModel();
                    AddPoints(
                        cursorCommunication,
                        lastIndoor.WireConnection.OutdoorSidePoint,
                        lastIndoor.WireConnection.OutdoorSidePoint.Add(MinorGridStep, MinorGridStep),
                        new Point(rightBorder, (int)firstIndoor.WireConnection.OutdoorSidePoint.Y + MinorGridStep));

                    RecordAddViewModelAction(cursorCommunication);
                    RecordConnectAction(lastIndoor, cursorCommunication.EndPoint1);
                }
                else
                {
                    // Right to left the roles swap: the wire enters at the rightmost unit from the
                    // right border, and the new cursor leaves the leftmost unit toward the left
                    // border.
                    PrincipleItemViewModel firstIndoor = indoorUnitCollection.Last();
                    PrincipleItemViewModel lastIndoor = indoorUnitCollection.First();

                    if (cursorCommunication != null)
                    {
                        AddPoints(
                                cursorCommunication,
                                new Point(rightBorder, (int)firstIndoor.WireConnection.OutdoorSidePoint.Y + MinorGridStep),
                                firstIndoor.WireConnection.OutdoorSidePoint.Add(MinorGridStep, MinorGridStep),
                                firstIndoor.WireConnection.OutdoorSidePoint);
                        RecordConnectAction(firstIndoor, cursorCommunication.EndPoint2);
                    }

                    cursorCommunication = new ControlWireViewModel();
                    AddPoints(
                        cursorCommunication,
                        lastIndoor.WireConnection.OutdoorSidePoint,
                        lastIndoor.WireConnection.OutdoorSidePoint.Add(-MinorGridStep, MinorGridStep),
                        new Point(leftBorder, (int)firstIndoor.WireConnection.OutdoorSidePoint.Y + MinorGridStep));

                    RecordAddViewModelAction(cursorCommunication);
                    RecordConnectAction(lastIndoor, cursorCommunication.EndPoint1);
                }
            }

            return containsIndoor;
        }

        private void ConnectUnits(List<PrincipleItemViewModel> unitsCollection, bool isIndoors)
        {
            // Chains the row's indoor-side units (indoors and interface adaptors) or its outdoors
            // with one new control wire per neighbouring pair, in X order: n units give n - 1
            // wires, fewer than two give none. Each wire runs between the two units' outdoor-side
            // points through two bends; for outdoors the bends sit at (+16,-16) from the first and
            // (-16,-16) from the second, for indoor-side units the second bend is at (-16,+16).
            List<PrincipleItemViewModel> unitsArray = isIndoors ? SelectIndoorUnits(unitsCollection) : unitsCollection.OfType<OutdoorViewModel>().Cast<PrincipleItemViewModel>().ToList();
            if (unitsArray.Count >= 2)
            {
                for (int j = 0; j < unitsArray.Count - 1; ++j)
                {
                    PrincipleItemViewModel first = unitsArray[j];
                    PrincipleItemViewModel second = unitsArray[j + 1];

                    ControlWireViewModel communication = new ControlWireViewModel();
                    if (isIndoors)
                    {
                        AddPoints(communication, first.WireConnection.OutdoorSidePoint, first.WireConnection.OutdoorSidePoint.Add(MinorGridStep), second.WireConnection.OutdoorSidePoint.Add(-MinorGridStep, MinorGridStep), second.WireConnection.OutdoorSidePoint);
                    }
                    else
                    {
                        AddPoints(communication, first.WireConnection.OutdoorSidePoint, first.WireConnection.OutdoorSidePoint.Add(MinorGridStep, -MinorGridStep), second.WireConnection.OutdoorSidePoint.Add(-MinorGridStep, -MinorGridStep), second.WireConnection.OutdoorSidePoint);
                    }

                    // Each wire is recorded before its ends are connected, so the connect actions
                    // refer to an element already added.
                    RecordAddViewModelAction(communication);
                    RecordConnectAction(first, communication.EndPoint1);
                    RecordConnectAction(second, communication.EndPoint2);
                }
            }
        }

        private List<PrincipleItemViewModel> SelectIndoorUnits(List<PrincipleItemViewModel> unitsCollection)
        {
            // Ordering is by X only; OrderBy is stable, so an indoor and an adaptor at the same X
            // keep the indoor first.
            return
                unitsCollection.OfType<IndoorViewModel>().Cast<PrincipleItemViewModel>().Concat(
                    unitsCollection.OfType<InterfaceAdaptorViewModel>().Cast<PrincipleItemViewModel>())
                    .OrderBy(item => item.Location.X).ToList();
        }

        /// <summary>
        /// Connects branches in correct order.
        /// </summary>
        /// <param name="branchSelector">
        /// A function to select suitable branches from collection.
        /// </param>
        /// <param name="orderBranchBy">
        /// A function to extract element for ordering.
        /// </param>
        private void ConnectBranches(Func<PipeBranchViewModel, bool> branchSelector, Func<PipeBranchViewModel, int> orderBranchBy)
        {
            // Collects the branches the selector accepts, sorts them by the key and joins each
            // neighbouring pair with a straight two-point pipe. Example: branches at X 0, 160 and
            // 320 on one row give two pipes. Every call reads ViewModels again, so branches
            // created earlier in the same run are included.
            List<PipeBranchViewModel> branchArray = ViewModels.OfType<PipeBranchViewModel>().Where(branchSelector).OrderBy(orderBranchBy).ToList();

            for (int j = 0; j < branchArray.Count - 1; j++)
            {
                var pipe = new PipeViewModel();
                RecordAddViewModelAction(pipe);
                AddPoints(pipe, branchArray[j].Location, branchArray[j + 1].Location);
                RecordConnectAction(branchArray[j], pipe.EndPoint1);
                RecordConnectAction(branchArray[j + 1], pipe.EndPoint2);
            }
        }

        private void CreateBranchAndTryConnect(Point location, IEndPoint<CommunicationViewModel, ItemViewModel> connection = null)
        {
            // When a connection is given, the new branch is attached to that pipe end; otherwise
            // it stands alone until ConnectBranches joins it.
            var branch = new PipeBranchViewModel { Location = location };
            RecordAddViewModelAction(branch);
            if (connection != null)
            {
                RecordConnectAction(branch, connection);
            }
        }

        private void ConnectUnitsWithPipes(Dictionary<int, List<ItemViewModel>> unitGroups, int gridStep)
        {
            // With a step of 16: outdoor pipes end 48 on the -Y side of the unit, indoor pipes 80
            // on the +Y side (96 in a three-pipe system), and the three-pipe solenoid sits 64
            // along. The indoor trunk runs at the leftmost unit's X minus 80, the outdoor trunk at
            // the rightmost unit's X plus 80.
            int outdoorYOffset = -gridStep * 3;
            int indoorYOffset = gridStep * (ThreePipe ? 6 : 5);
            int yOffsetSolenoid = gridStep * 4;

            var units = this.ViewModels.OfType<UnitViewModel>().OrderBy(unit => unit.Location.X);
            int indoorOriginX = units.First().Location.X - (gridStep * 5);
            int outdoorOriginX = units.Last().Location.X + (gridStep * 5);

            // When outdoors exist, a free branch is placed on the indoor trunk at the leftmost
            // outdoor's Y minus 48; the horizontal join for that outdoor's row then links the
            // indoor trunk to the outdoor line.
            if (this.Model.Outdoors.Count > 0)
            {
                int outdoorsOriginY = this.ViewModels.OfType<OutdoorViewModel>().OrderBy(unit => unit.Location.X).First().Location.Y + outdoorYOffset;
                this.CreateBranchAndTryConnect(new Point(indoorOriginX, outdoorsOriginY));
            }

            // Indoor trunk branches are needed when more than one row has indoors or any row has
            // an outdoor; outdoor trunk branches only when more than one row has outdoors.
            // Example: one indoor row plus one outdoor row give indoor trunk branches but none on
            // the outdoor trunk.
            bool indoorBranchesNeeded = unitGroups.Count(
                gr => gr.Value.Any(unit => unit is IndoorViewModel)) > 1 || unitGroups.Count(
                    gr => gr.Value.Any(unit => unit is OutdoorViewModel)) > 0;

            bool outdoorBranchesNeeded = unitGroups.Count(
                gr => gr.Value.Any(unit => unit is OutdoorViewModel)) > 1;

            foreach (KeyValuePair<int, List<ItemViewModel>> unitGroup in unitGroups)
            {
                int indoorLocationY = 0;
                int outdoorLocationY = 0;

                if (unitGroup.Value.Any(unitModel => unitModel is OutdoorViewModel))
                {
                    // All units in a group share the row's Y, so the first unit's Y stands for the
                    // whole row.
                    outdoorLocationY = unitGroup.Value[0].Location.Y + outdoorYOffset;
                    if (outdoorBranchesNeeded)
                    {
                        this.CreateBranchAndTryConnect(new Point(outdoorOriginX, outdoorLocationY));
                    }
                }

                if (unitGroup.Value.Any(unitModel => unitModel is IndoorViewModel))
                {
                    indoorLocationY = unitGroup.Value[0].Location.Y + indoorYOffset;
                    if (indoorBranchesNeeded)
                    {
                        this.CreateBranchAndTryConnect(new Point(indoorOriginX, indoorLocationY));
                    }
                }

                foreach (UnitViewModel unitViewModel in unitGroup.Value)
                {
                    // Each unit gets a pipe running straight along Y from the unit to its offset
                    // point, ending in a new branch there.
                    int yOffset = unitViewModel is OutdoorViewModel ? outdoorYOffset : indoorYOffset;

                    // First pipe
                    var pipe = new PipeViewModel();
                    RecordAddViewModelAction(pipe);
                    AddPoints(pipe, unitViewModel.Location);
                    RecordConnectAction(unitViewModel, pipe.EndPoint1);

                    // In a three-pipe system an indoor's route is cut at 64 by a solenoid: the
                    // first pipe ends on the solenoid, and a second pipe runs from it to the
                    // branch point at 96.
                    if (ThreePipe && (unitViewModel is IndoorViewModel))
                    {
                        AddPoints(pipe, unitViewModel.Location.Add(0, yOffsetSolenoid));
                        var svk = new SolenoidViewModel
                        {
                            Location = pipe.EndPoint.Location
                        };
                        RecordAddViewModelAction(svk);
                        RecordConnectAction(svk, pipe.EndPoint2);
                        pipe = new PipeViewModel();
                        RecordAddViewModelAction(pipe);
                        AddPoints(pipe, svk.Location);
                        AddPoints(pipe, unitViewModel.Location.Add(0, yOffset));
                        RecordConnectAction(svk, pipe.EndPoint1);
                    }
                    else
                    {
                        AddPoints(pipe, unitViewModel.Location.Add(0, yOffset));
                    }

                    // The branch is created at the route's end and attached to EndPoint2 of the
                    // last pipe laid for this unit.
                    this.CreateBranchAndTryConnect(unitViewModel.Location.Add(0, yOffset), pipe.EndPoint2);
                }

                // Connecting horizontal branches
                this.ConnectBranches(br => br.Location.Y.Equals(indoorLocationY), br => br.Location.X);
                // Each row's unit branches and any trunk branch on the same Y are joined in X
                // order; because ConnectBranches sorts by coordinate, the order in which rows are
                // visited does not affect the pipes it lays.
                this.ConnectBranches(br => br.Location.Y.Equals(outdoorLocationY), br => br.Location.X);
            }

            // Connecting vertical branches
            this.ConnectBranches(br => br.Location.X.Equals(indoorOriginX), br => br.Location.Y);
            // Finally each trunk's branches are joined in Y order. Example: with no outdoors,
            // indoor rows at Y 400 and 720 and the trunk at X 80 give branches (80,480) and
            // (80,800), joined by one pipe.
            this.ConnectBranches(br => br.Location.X.Equals(outdoorOriginX), br => br.Location.Y);
        }

        /// <summary>
        /// Wire connection labels are placed in double coordinates; the diagram's points are whole
        /// grid units.
        /// </summary>
        private static void AddPoints(CommunicationViewModel communication, params Point2D[] points)
        {
            AddPoints(communication, points.Select(point => (Point)point).ToArray());
        }

        private static void AddPoints(CommunicationViewModel communication, params Point[] points)
        {
            foreach (var point in points)
            {
                // Points are appended in argument order, so each call extends the route from its
                // current last point.
                communication.AddPointLast(new CommunicationPointViewModel(point));
            }
        }

        /// <summary>
        /// Called when new view-model is added to the system.
        /// </summary>
        /// <param name="e">
        /// Event's arguments.
        /// </param>
        private void OnViewModelAdded(SystemElementEventArgs e)
        {
            // Copying the delegate first means an unsubscribe between the null test and the call
            // cannot lead to invoking null; the other three raisers follow the same pattern.
            EventHandler<SystemElementEventArgs> av = ViewModelAdded;
            if (av != null)
            {
                av(this, e);
            }
        }

        /// <summary>
        /// Called when new view-model is removed from the system.
        /// </summary>
        /// <param name="e">
        /// Event's arguments.
        /// </param>
        private void OnViewModelRemoved(SystemElementEventArgs e)
        {
            EventHandler<SystemElementEventArgs> rv = ViewModelRemoved;
            if (rv != null)
            {
                rv(this, e);
            }
        }

        private void OnDrawingElementViewModelAdded(DrawingElementViewModel viewModel)
        {
            EventHandler<DrawingElementViewModelEventArgs> av = DrawingElementViewModelAdded;
            if (av != null)
            {
                av(this, new DrawingElementViewModelEventArgs(viewModel));
            }
        }

        private void OnDrawingElementViewModelRemoved(DrawingElementViewModel viewModel)
        {
            EventHandler<DrawingElementViewModelEventArgs> rv = DrawingElementViewModelRemoved;
            if (rv != null)
            {
                rv(this, new DrawingElementViewModelEventArgs(viewModel));
            }
        }

        /// <summary>
        /// Called when <see cref="SystemModel"/> is call <see cref="MasterSystemModel.PerformCalculations"/>.
        /// </summary>
        /// <param name="sender">
        /// Instance of <see cref="MasterSystemModel"/> that has performed calculations.
        /// </param>
        /// <param name="e">
        /// Event's arguments.
        /// </param>
        protected override void OnModelCalculationsPerformed(object sender, CalculationsPerformedEventArgs e)
        {
            // Wire connections on outdoors are updated and jagged wires rerouted before the
            // checks, so the intersection and floor validations see the final geometry.
            ViewModelsExtensions.UpdateWireConnectionsOnOutdoors(this);
            ViewModelsExtensions.RerouteJaggedWires(this);
            this.ValidateWires();
            this.ValidatePACiIndoorUnitsFloor();
        }

        private void ValidatePACiIndoorUnitsFloor()
        {
            var indoorViewModels = ViewModels.OfType<IndoorViewModel>().ToList();
            // Only split systems with two or more indoors are checked. Floors are compared by
            // reference with the first indoor's floor: floors A, A, B add the warning, while
            // indoors that all have no floor do not.
            if (indoorViewModels.Count > 1 && SplitSystem)
            {
                FloorViewModel floorOfFirstIndoor = indoorViewModels.First().Floor;
                bool floorIsNotUnique = indoorViewModels.Any(indoor => floorOfFirstIndoor != indoor.Floor);

                if (floorIsNotUnique)
                {
                    Model.LegacyModel.AddWarning(LanriDor.TWarningLevels.Warning, 1728, false);
                }
            }
        }

        private void ValidateWires()
        {
            // Outdoors are checked only when at least one control wire exists. An outdoor is
            // examined only if exactly two control wires end on it at different points; if those
            // wires cross or overlap anywhere, one warning goes to that outdoor's model and
            // another to the legacy model. Outdoors with one or three wires, or two wires meeting
            // at one point, are skipped.
            if (ViewModels.OfType<ControlWireViewModel>().Any())
            {
                var outdoorViewModels = ViewModels.OfType<OutdoorViewModel>();
                foreach (OutdoorViewModel outdoorViewModel in outdoorViewModels)
                {
                    var wireConnections = outdoorViewModel.GetEndPoints<ControlWireViewModel>().ToList();
                    if (wireConnections.Count == 2)
                    {
                        Point location1 = ((CommunicationPointViewModel)wireConnections[0].CommunicationPoint).Location;
                        Point location2 = ((CommunicationPointViewModel)wireConnections[1].CommunicationPoint).Location;
                        if (!MathUtils.Equals(location1, location2) && IsCommunicationsIntersectedOrOverlapped(wireConnections[0].Communication, wireConnections[1].Communication))
                        {
                            VrfWarnings.AddWarning(wireConnections[0].Item.Model, Warning.ControlWiresIntersectedOrOverlapped);
                            Model.LegacyModel.AddWarning(LanriDor.TWarningLevels.Warning, 1658, false);
                        }
                    }
                }
            }
        }

        private bool IsCommunicationsIntersectedOrOverlapped(CommunicationViewModel communicationViewModel1, CommunicationViewModel communicationViewModel2)
        {
            // EnumerateSegments turns each wire's points into segments, and every segment of the
            // first wire is tested against every segment of the second, for intersection first and
            // then for overlap after conversion to integer points. The first hit returns true;
            // wires of n and m points give up to (n-1)(m-1) pairs.
            IEnumerable<Pair<Point2D>> segments1 = communicationViewModel1.Points.Select(point => (Point2D)point.Location).EnumerateSegments();
            IEnumerable<Pair<Point2D>> segments2 = communicationViewModel2.Points.Select(point => (Point2D)point.Location).EnumerateSegments();

            foreach (Pair<Point2D> segment1 in segments1)
            {
                foreach (Pair<Point2D> segment2 in segments2)
                {
                    Point2D intersection;
                    if (MathUtils.GetIntersectionOfSegments(segment1, segment2, out intersection) || MathUtils.IsSegmentsOverlapped(new Pair<Point>((Point)segment1.First, (Point)segment1.Second), new Pair<Point>((Point)segment2.First, (Point)segment2.Second)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Add communication connector view-model to principle's view-model collection.
        /// </summary>
        /// <param name="connectorViewModel">
        /// Communication connector to be added.
        /// </param>
        public void AddCommunicationConnector(IProjectConnector connectorViewModel)
        {
            // A null connector throws before anything changes; otherwise it is attached to this
            // system first and only then listed in the connector collection.
            if (connectorViewModel == null)
            {
                throw new ArgumentNullException("connectorViewModel");
            }

            (connectorViewModel as ItemViewModelBase).AddToSystem(this);
            _communicationConnectors.Add(connectorViewModel);
        }

        /// <summary>
        /// Removed communication connector view-model from collection.
        /// </summary>
        /// <param name="connectorViewModel">
        /// Communication connector to be removed.
        /// </param>
        public void RemoveCommunicationConnector(IProjectConnector connectorViewModel)
        {
            // The connector leaves the collection in every case, but is detached from this system
            // only when it has an opposite item.
            _communicationConnectors.Remove(connectorViewModel);
            if (connectorViewModel.OppositeItemViewModel != null)
            {
                (connectorViewModel as ItemViewModelBase).RemoveFromSystem(this);
            }
        }

        [Browsable(false)]
        SystemViewModelBase IViewModelContainer.System
        {
            // The container interface reports this instance as its system.
            get { return this; }
        }
    }
}
