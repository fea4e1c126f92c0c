/*
 * Keeps wire groups of indoor units in step with the group wires drawn between them, and offers
 * commands to change a group's master, dissolve a group or take one unit out of a group. AddSystem
 * subscribes to Connected and Disconnected on a system's group-wire view models, including ones
 * added later. The handlers walk the wire chain, choose to create, join, extend, split or dissolve
 * a group or drop one unit, and put undoable actions in a shared queue instead of applying them.
 * RecordActions later moves that queue into the project's ActionManager. Setting HandleMode to
 * Unhandled silences the handlers, so wire edits made by this class are not handled a second time.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using System.Windows.Forms;
using TSApplicationType = LanriDor.TSApplication;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Presentation.Actions;
using Vrf.Presentation.Actions.Mounting;
using Vrf.Presentation.Actions.Principle;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;

namespace Vrf.Presentation.ViewModels
{
  /// <summary>
  /// One instance serves one ProjectViewModel and must be fed each system through AddSystem before
  /// its wire events are handled.
  /// </summary>
  public sealed class WireGroupManager
  {
    /// <summary>
    /// Unhandled makes both connection handlers return at once, while Normal lets them queue
    /// actions. The other members only alias these two values, so Mode.Calculate == Mode.Unhandled
    /// is true.
    /// </summary>
    public enum Mode
    {
      Unhandled = -1,
      Normal = 0,

      /// <summary>
      /// Names the tools and the coordinates calculation use for the same two modes.
      /// </summary>
      Disabled = Unhandled,
      CompleteDisable = Unhandled,
      Calculate = Unhandled,
      Auto = Normal,
      PartialEnable = Normal,
      FullModelHandle = Normal,
    }

    /// <summary>
    /// Backing field for ProjectViewModel, through which every project, group and ActionManager
    /// access in this class goes.
    /// </summary>
    private readonly ProjectViewModel _project;
    private bool _isDisposed;
    /// <summary>
    /// Read by the connection handlers. It is written through HandleMode, including by
    /// SetPropertyAction records that name the "HandleMode" property, so replaying a transaction
    /// switches it too.
    /// </summary>
    private Mode _mode;

    private readonly ICommand _setMasterCommand;
    /// <summary>
    /// True only for an indoor view model whose system shows the Wires schema and that belongs to a
    /// group. Any other parameter, null included, gives false.
    /// </summary>
    private bool CanRemove(object parameter)
    {
      var item = parameter as IIndoorViewModel;
      if (item == null)
        return false;

      if (item.System.ActiveSchema != ActiveSchema.Wires)
        return false;

      return item.HasGroup;
    }

    /// <summary>
    /// Same checks as CanRemove, plus the item must not already be its group's master, so the
    /// command is disabled on the current master.
    /// </summary>
    private bool CanSetMaster(object parameter)
    {
      var item = parameter as IIndoorViewModel;
      if (item == null)
        return false;

      if (item.System.ActiveSchema != ActiveSchema.Wires)
        return false;

      return item.HasGroup && !ReferenceEquals(item.WireGroup.Master, item);
    }

    /// <summary>
    /// Moves the master role to the item in one transaction. T10 is copied from the old master, and
    /// so is InterfaceAdaptorForFsm when the item's data allows an adapter. Both flags are then
    /// cleared on the old master and the group's Master is set.
    /// </summary>
    private void SetMaster(object parameter)
    {
      // Relies on CanSetMaster having passed. A parameter that is not an indoor view model throws
      // InvalidCastException.
      var item = (IIndoorViewModel) parameter;

      var group = item.WireGroup;
      var master = group.Model.ItemWithRemoteSensor;
      using (var transaction = ActionManager.CreateTransaction())
      {
        List<SystemViewModelBase> systems = group.GetInvolvedSystems();
        // Suspend is recorded first and resume last, so every property change in between is
        // recorded while calculations for these systems are suspended.
        this.RecordSuspendCalculationsAction(systems);

        ProjectViewModel.RecordSetPropertyAction(item, "T10", group.Master.T10);
        if (item.Data.CanHaveInterfaceAdapter())
          ProjectViewModel.RecordSetPropertyAction(item, "InterfaceAdaptorForFsm",
            group.Master.InterfaceAdaptorForFsm);
        ProjectViewModel.RecordSetPropertyAction(group.Master, "T10", false);
        ProjectViewModel.RecordSetPropertyAction(group.Master, "InterfaceAdaptorForFsm", false);

        // Must come after the lines that read group.Master. After this step group.Master is the
        // item itself, so reading it would copy the item's own flags.
        ProjectViewModel.RecordSetPropertyAction(group, "Master", item);
        item.System.RecordSaveCurrentActiveSystemAction();

        this.RecordResumeCalculationsAction(systems);

        transaction.Commit();
      }
    }

    /// <summary>
    ///   Remove group command.
    /// </summary>
    public void Remove(object parameter)
    {
      // Dissolves the item's whole group. It removes the group, deletes every group wire reachable
      // from the item and takes each member out, all while HandleMode is Unhandled so those wire
      // deletions do not start the handlers.
      IIndoorViewModel item = (IIndoorViewModel) parameter;

      WireGroup group = item.WireGroup;
      // Captured before the group is removed so that undoing can put it back under the same id.
      int groupId = group.Id;

      using (var transaction = ActionManager.CreateTransaction())
      {
        List<SystemViewModelBase> systems = group.GetInvolvedSystems();
        this.RecordSuspendCalculationsAction(systems);

        // Recorded as an action rather than assigned, so redoing or undoing the transaction
        // switches the mode around the wire changes as well.
        ProjectViewModel.RecordSetPropertyAction(this, "HandleMode", Mode.Unhandled);
        // Has a do step only. Putting the group back on undo is done by the undo-only action
        // recorded further down.
        ProjectViewModel.RecordInvokeAction<WireGroup>(
          g => ProjectViewModel.RemoveGroup(g),
          null,
          group
          );

        // Snapshot taken before the wires are removed, because removing them changes the item's
        // end points.
        IEnumerable<IEndPoint<IGroupWireViewModel, IItemViewModel>> endPoints =
          item
            .GetEndPoints<IGroupWireViewModel, IItemViewModel>()
            .ToList();

        // Both end points of the item can walk into the same wires, for example in a ring.
        // Collecting distinct wires makes each one removed exactly once.
        List<IGroupWireViewModel> communications = new List<IGroupWireViewModel>();
        foreach (var endPoint in endPoints)
        {
          foreach (var connection in EnumerateWires(endPoint))
          {
            if (!communications.Contains(connection))
              communications.Add(connection);
          }
        }

        // EnumerateWires yields wires from the item outward, so going backwards removes the
        // farthest wire of each chain first.
        for (int i = communications.Count; i > 0; i--)
          communications[i - 1].Remove();

        // Walks backwards because group.Remove shrinks Items, and a forward index would skip every
        // other member. Each step removes the member and adds it back on undo.
        for (int i = group.Items.Count; i > 0; i--)
        {
          ProjectViewModel.RecordInvokeAction<IIndoorViewModel>(
            group.Remove,
            group.Add,
            group.Items[i - 1]
            );
        }

        // Undo-only counterpart of the removal recorded above: it does nothing going forward and
        // puts the group back at groupId when undone.
        ProjectViewModel.RecordInvokeAction<WireGroup>(
          null,
          g => ProjectViewModel.InsertGroup(g, groupId),
          group
          );
        ProjectViewModel.RecordSetPropertyAction(this, "HandleMode", Mode.Normal);

        // Called directly, not recorded. Any property changes it records land in this still-open
        // transaction.
        ProjectViewModel.GroupManager.ValidateRemoteSensorsInProject();

        this.RecordResumeCalculationsAction(systems);
        transaction.Commit();
      }
    }

    private readonly ICommand _removeGroupCommand;

    /// <summary>
    /// Puts the item removal and the remote-sensor check in one outer transaction. The transaction
    /// opened inside RemoveGroupItem nests in it.
    /// </summary>
    public void RemoveGroupItemMountingCommand(object parameter)
    {
      using (var transaction = ProjectViewModel.ActionManager.CreateTransaction())
      {
        RemoveGroupItem(parameter);

        ProjectViewModel.GroupManager.ValidateRemoteSensorsInProject();

        transaction.Commit();
      }
    }

    public void RemoveGroupItem(object parameter)
    {
      // Stays null unless a merge action is built for a unit that sits in the middle of a chain.
      IAction removeWireAction = null;
      // Both casts need the parameter to be an ItemViewModelBase that is also an IIndoorViewModel,
      // or they throw InvalidCastException.
      ItemViewModelBase item = (ItemViewModelBase) parameter;
      IIndoorViewModel iindoor = (IIndoorViewModel) item;
      SystemViewModelBase system = item.System;
      WireGroup group = iindoor.WireGroup;

      using (var transaction = ProjectViewModel.ActionManager.CreateTransaction())
      {
        List<SystemViewModelBase> systems = group.GetInvolvedSystems();
        ProjectViewModel.GroupManager.RecordSuspendCalculationsAction(systems);

        // Snapshot of the item's group-wire end points taken before any disconnect. Its count
        // picks the branch below: one end point means the chain ends at the item, two mean the
        // item sits in the middle.
        var endPoints = item.GetEndPoints<IGroupWireViewModel, IItemViewModel>().ToList();
        if (system.SystemType == SystemType.WHP)
        {
          // In a WHP group of exactly two, the unit left behind is unlinked too. For group {A, B},
          // removing B disconnects and deletes every group wire on A. Single finds A, the only
          // other member.
          if (iindoor.HasGroup && iindoor.WireGroup.Items.Count == 2)
          {
            var firstItemOfGroup = iindoor.WireGroup.Items.Single(i => i != iindoor);
            foreach (var endPoint in firstItemOfGroup.GetEndPoints<IGroupWireViewModel, IItemViewModel>().ToList())
            {
              system.RecordDisconnectAction((ItemViewModelBase) firstItemOfGroup, endPoint);
              endPoint.Communication.Remove();
            }
          }
        }

        // The item ends a chain. Its one wire is disconnected, and in WHE the whole connector
        // network on the far side is deleted as well.
        if (endPoints.Count == 1)
        {
          system.RecordDisconnectAction(item, endPoints[0]);
          if (system.SystemType == SystemType.WHE)
          {
            // Read while the wire still exists, so the connector network beyond it can still be
            // collected after the wire is removed.
            Mounting.GroupWireConnectorViewModel connector = endPoints[0].OppositeEndPoint.Item as Mounting.GroupWireConnectorViewModel;

            endPoints[0].Communication.Remove();
            if (connector != null)
            {
              List<Mounting.GroupWireViewModel> groupWireModels = new List<Mounting.GroupWireViewModel>();
              FormGroupWireCommunicationListToDelete(connector, ref groupWireModels);
              groupWireModels.ForEach(communication => communication.Remove());
            }
          }
          // Records everything waiting in the action queue, inside the current transaction.
          RecordActions();
        }
        else if (endPoints.Count == 2)
        {
          if (system.SystemType == SystemType.WHE)
          {
            // Finds the nearest indoor on each side. A merge is built only when both sides reach
            // two different units. If either side reaches none, or both reach the same unit as in
            // a ring, the wires are deleted instead.
            IItemViewModel firstItem = FindNextGroupIndoorConnected(endPoints[0]);
            IItemViewModel secondItem = FindNextGroupIndoorConnected(endPoints[1]);
            if (firstItem != secondItem && firstItem != null && secondItem != null)
            {
              system.RecordDisconnectAction(item, endPoints[0]);
              system.RecordDisconnectAction(item, endPoints[1]);
              removeWireAction = new Vrf.Presentation.Actions.Mounting.MergeCommunicationAction(system, item.ViewModelContainer,
                (IEndPoint<Mounting.CommunicationViewModel, Mounting.ItemViewModel>) endPoints[0],
                (IEndPoint<Mounting.CommunicationViewModel, Mounting.ItemViewModel>) endPoints[1]);
            }
            else
            {
              // Collects connector networks on both sides into one list, so shared wires are
              // deleted once. Wires that end directly on a non-connector are removed at once.
              List<Mounting.GroupWireViewModel> groupWireModels = new List<Mounting.GroupWireViewModel>();
              for (int i = 0; i < 2; i++)
              {
                if (endPoints[i].Communication != null)
                {
                  Mounting.GroupWireConnectorViewModel connector = endPoints[i].OppositeEndPoint.Item as Mounting.GroupWireConnectorViewModel;
                  if (connector != null)
                  {
                    FormGroupWireCommunicationListToDelete(connector, ref groupWireModels);
                  }
                  else
                  {
                    endPoints[i].Communication.Remove();
                  }
                }
              }
              groupWireModels.ForEach(connection =>
              {
                if (connection != null) connection.Remove();
              });

            }
          }
          else if (system.SystemType == SystemType.WHP)
          {
            system.RecordDisconnectAction(item, endPoints[0]);
            system.RecordDisconnectAction(item, endPoints[1]);
            // In WHP the two neighbouring wires are always merged, without the reachability check
            // used for WHE.
            removeWireAction = new Vrf.Presentation.Actions.Principle.MergeCommunicationAction(system,
              (IEndPoint<Principle.CommunicationViewModel, Principle.ItemViewModel>) endPoints[0],
              (IEndPoint<Principle.CommunicationViewModel, Principle.ItemViewModel>) endPoints[1]);
          }

          // Recorded after both disconnects, so the merge acts on wires already detached from the
          // item.
          if (removeWireAction != null)
            system.ActionManager.RecordAction(removeWireAction);

          // The group is left through queued actions, which the RecordActions call right below
          // records in this transaction.
          if (iindoor.HasGroup)
            EnqueueRemoveItemActions(iindoor);

          RecordActions();
        }

        ProjectViewModel.GroupManager.RecordResumeCalculationsAction(systems);
        transaction.Commit();
      }
    }

    public void RemoveIndoorFromGroup(IIndoorViewModel indoorViewModel)
    {
      // Takes a unit out of its group through the project's GroupManager. A unit with one
      // Principle group wire only has that wire removed. In every other case RemoveGroupItem runs
      // inside a transaction.
      ProjectViewModel project = indoorViewModel.System.Project;
      WireGroup group = indoorViewModel.WireGroup;
      var master = indoorViewModel.Model.WireGroup.ItemWithRemoteSensor;

      // Counts only end points whose communication is a Principle.GroupWireViewModel.
      var endPoints =
            indoorViewModel
              .GetEndPoints(typeof(Principle.GroupWireViewModel))
              .Cast<IEndPoint<ICommunicationViewModel, IItemViewModel>>()
              .ToList();
      // Runs without its own transaction. The removal of the wire and whatever the queue then
      // holds are recorded straight into the ActionManager.
      if (endPoints.Count == 1)
      {
        endPoints[0].Communication.Remove();
        project.GroupManager.RecordActions();
        
        project.GroupManager.ValidateRemoteSensorsInProject();
        return;
      }

      using (var transaction = project.ActionManager.CreateTransaction())
      {
        project.GroupManager.RemoveGroupItem(indoorViewModel);

        project.GroupManager.RecordActions();
        project.GroupManager.ValidateRemoteSensorsInProject();

        transaction.Commit();
      }
    }

    /// <summary>
    /// For every unit with RemoteSensor set, looks up the default among the sensors it may use,
    /// using the group-aware list when it is in a group. If that default has a strictly smaller
    /// Priority, the sensor is switched off and its model reset to 0. For example, a current
    /// Priority of 3 against a default of 1 resets it.
    /// </summary>
    public void ValidateRemoteSensorsInProject()
    {
      foreach (var system in ProjectViewModel.Systems)
      {
        foreach (
          IIndoorViewModel indoorViewModel in
          system.IndoorViewModels.Where(i => i.RemoteSensor))
        {
          // Its Priority is read below whenever a default exists, so the stored model id has to
          // resolve to a sensor.
          RCRemoteSensor currentRS = RCUtils.GetRemoteSensorModelById(indoorViewModel.RemoteSensorModel);
          RCRemoteSensor maxPriorityRSForIU = indoorViewModel.HasGroup 
            ? RCUtils.GetDefaultRemoteSensor(RCUtils.GetAvailableRemoteSensorsForGroup(indoorViewModel.Model.WireGroup,
              indoorViewModel.Model,
              indoorViewModel.MainControllerModel,
              indoorViewModel.SubControllerModel)) 
            : RCUtils.GetDefaultRemoteSensor(RCUtils.GetAvailableRemoteSensors(indoorViewModel.Model)); 
          if (maxPriorityRSForIU != null && maxPriorityRSForIU.Priority < currentRS.Priority)
          {
            // Records the change from true to false, so undo restores the previous sensor
            // settings.
            ProjectViewModel.RecordChangePropertyAction(indoorViewModel, "RemoteSensor", true, false);
            ProjectViewModel.RecordChangePropertyAction(indoorViewModel, "RemoteSensorModel",
              indoorViewModel.RemoteSensorModel, 0);

            // Shown at once, one box for each affected unit. It is not recorded, so undo and redo
            // do not show it again.
            MessageBox.Show(
              string.Format(TSApplicationType.Instance.translateString(1860), currentRS.ModelName, indoorViewModel.UnitName
                  , indoorViewModel.System.SystemName),
              TSApplicationType.Instance.translateString(7),
              MessageBoxButtons.OK,
              MessageBoxIcon.Information);
          }
        }
      }
    }

    /// <summary>
    /// Mode starts as Normal, so wire events are handled from the first AddSystem call. The
    /// group-item command reuses CanRemove as its guard.
    /// </summary>
    public WireGroupManager(ProjectViewModel project)
    {
      _project = project;
      _setMasterCommand = new DelegateCommand(SetMaster, CanSetMaster);
      _removeGroupCommand = new DelegateCommand(Remove, CanRemove);
      _mode = Mode.Normal;
      _actions = new Queue<IAction>();
      _removeGroupItemCommand = new DelegateCommand(RemoveGroupItemMountingCommand, CanRemove);
      // True when either group command could run on the parameter.
      _canExecuteGroupCommands = CanRemoveGroupOrSetMaster;
    }

    private bool CanRemoveGroupOrSetMaster(object parameter)
    {
      return CanRemove(parameter) || CanSetMaster(parameter);
    }

    public ICommand SetMasterCommand
    {
      get { return _setMasterCommand; }
    }

    /// <summary>
    ///   Remove group command.
    /// </summary>
    public ICommand RemoveGroupCommand
    {
      get { return _removeGroupCommand; }
    }

    private readonly ICommand _removeGroupItemCommand;

    /// <summary>
    ///   Remove group item command.
    /// </summary>
    public ICommand RemoveGroupItemCommand
    {
      get { return _removeGroupItemCommand; }
    }

    private readonly Predicate<object> _canExecuteGroupCommands;

    /// <summary>
    /// Predicate exposed to callers. It accepts any parameter that can use either group command.
    /// </summary>
    public Predicate<object> CanExecuteGroupCommands
    {
      get { return _canExecuteGroupCommands; }
    }

    /// <summary>
    /// Walks depth first from a connector. Each wire not yet in the list is added, and the walk
    /// continues into the connector at that wire's far end. The Contains check stops loops in the
    /// network. Every wire met must be a Mounting.GroupWireViewModel, or the cast throws.
    /// </summary>
    public static void FormGroupWireCommunicationListToDelete(Mounting.GroupWireConnectorViewModel connector,
      ref List<Mounting.GroupWireViewModel> groupWireModels)
    {
      foreach (var pointOfConnector in connector.GetEndPoints())
      {
        if (!groupWireModels.Contains((Mounting.GroupWireViewModel) pointOfConnector.Communication) &&
            pointOfConnector.Communication != null)
        {
          groupWireModels.Add((Mounting.GroupWireViewModel) pointOfConnector.Communication);
          // An indoor or any other item that is not a connector at the far end ends this branch of
          // the walk.
          var nextConnector = pointOfConnector.OppositeEndPoint.Item as Mounting.GroupWireConnectorViewModel;
          if (nextConnector != null)
            FormGroupWireCommunicationListToDelete(nextConnector, ref groupWireModels);
        }
      }
    }

    /// <summary>
    /// Follows the chain from an end point to the first Mounting.IndoorViewModel. It gives null for
    /// a null end point, an open far end, or a project connector with no counterpart.
    /// </summary>
    public static IItemViewModel FindNextGroupIndoorConnected(
      IEndPoint<IGroupWireViewModel, IItemViewModel> endPoint)
    {
      if (endPoint == null)
        return null;

      var oppositeEndPoint = endPoint.OppositeEndPoint;
      IItemViewModel item = oppositeEndPoint.Item;
      // Returns the far item as is, even when it is null. Only Mounting.IndoorViewModel stops the
      // walk; other units are passed through.
      if (item is Mounting.IndoorViewModel || item == null)
        return item;

      if (item is IProjectConnector)
      {
        var oppositeItemViewModel = (item as IProjectConnector).OppositeItemViewModel;
        if (oppositeItemViewModel == null)
        {
          return null;
        }

        // A project connector jumps to its counterpart item and carries on from that item's first
        // group-wire end point.
        return FindNextGroupIndoorConnected(oppositeItemViewModel
          .GetEndPoints<Mounting.GroupWireViewModel, IItemViewModel>()
          .FirstOrDefault()
          );
      }
      // A pass-through item is expected to have at most one other group-wire end point, since
      // SingleOrDefault throws when two match.
      return
        FindNextGroupIndoorConnected(
          item
            .GetEndPoints<Mounting.GroupWireViewModel, IItemViewModel>()
            .SingleOrDefault(end => !ReferenceEquals(end, oppositeEndPoint))
          );
    }

    /// <summary>
    /// Shared queue. The Enqueue methods and the handlers fill it, the handlers clear it before
    /// deciding, and RecordActions empties it in FIFO order.
    /// </summary>
    readonly Queue<IAction> _actions;

    /// <summary>
    /// When the active system is involved, it is suspended first and only once. Resume then runs in
    /// reverse. For systems [S2, A, S3] with A active, the order is A, S2, S3 to suspend and S3,
    /// S2, A to resume.
    /// </summary>
    public void RecordSuspendCalculationsAction(IEnumerable<SystemViewModelBase> systems)
    {
      if (ProjectViewModel != null && systems.Contains(ProjectViewModel.ActiveSystem))
      {
        foreach (var system in (new[] {ProjectViewModel.ActiveSystem}).Concat(systems).Distinct())
        {
          system.RecordSuspendCalculationsAction();
        }
      }
      else
      {
        // Without the active system, systems are handled in the given order. Resume then uses the
        // same order, not the reverse.
        foreach (var system in systems)
        {
          system.RecordSuspendCalculationsAction();
        }
      }
    }

    public void RecordResumeCalculationsAction(IEnumerable<SystemViewModelBase> systems)
    {
      if (ProjectViewModel != null && systems.Contains(ProjectViewModel.ActiveSystem))
      {
        foreach (var system in (new[] {ProjectViewModel.ActiveSystem}).Concat(systems).Distinct().Reverse())
        {
          system.RecordResumeCalculationsAction();
        }
      }
      else
      {
        foreach (var system in systems)
        {
          system.RecordResumeCalculationsAction();
        }
      }
    }

    /// <summary>
    /// Public so that SetPropertyAction records naming "HandleMode" can set it.
    /// </summary>
    public Mode HandleMode
    {
      get { return _mode; }
      set { _mode = value; }
    }

    /// <summary>
    /// The live queue, not a copy. Callers that enqueue or dequeue change the manager's state.
    /// </summary>
    public Queue<IAction> Actions
    {
      get { return _actions; }
    }

    /// <summary>
    /// Hooks the group wires the system already has, then subscribes to additions and removals in
    /// its collection so later wires are hooked and unhooked too.
    /// </summary>
    public void AddSystem(SystemViewModelBase system)
    {
      foreach (IGroupWireViewModel viewModel in system.ViewModels.OfType<IGroupWireViewModel>())
      {
        viewModel.Connected += CommunicationViewModelOnConnected;
        viewModel.Disconnected += CommunicationViewModelOnDisconnected;
      }

      NotifyCollectionChanged.Subscribe(system.ViewModels, SystemOnViewModelAdded,
        NotifyCollectionChangedAction.Add);
      NotifyCollectionChanged.Subscribe(system.ViewModels, SystemOnViewModelRemoved,
        NotifyCollectionChangedAction.Remove);
    }

    /// <summary>
    /// Stops reacting to additions and removals in the system's view model collection.
    /// </summary>
    public void RemoveSystem(SystemViewModelBase system)
    {
      NotifyCollectionChanged.Unsubscribe(system.ViewModels, SystemOnViewModelAdded,
        NotifyCollectionChangedAction.Add);
      NotifyCollectionChanged.Unsubscribe(system.ViewModels, SystemOnViewModelRemoved,
        NotifyCollectionChangedAction.Remove);
    }

    /// <summary>
    /// Always the project's ActionManager. RecordActions and the transactions opened here go
    /// through it.
    /// </summary>
    public ActionManager ActionManager
    {
      get { return ProjectViewModel.ActionManager; }
    }

    public ProjectViewModel ProjectViewModel
    {
      get { return _project; }
    }

    /// <summary>
    /// Groups with fewer than two items are skipped. The queue gets suspend, the item's removal
    /// from the group and, when the item is master, a handover of the master role, then resume.
    /// Values are read now, when the actions are queued, not when they run.
    /// </summary>
    private void EnqueueRemoveItemActions(IIndoorViewModel item)
    {
      WireGroup group = item.WireGroup;
      if (group.Items.Count < 2)
        return;

      _actions.Enqueue(new SuspendCalculationsAction(item.System));

      _actions.Enqueue(new InvokeAction(
        () => group.Remove(item),
        () => group.Add(item)
        ));

      IIndoorViewModel master = null;
      if (group.IsMaster(item))
      {
        // Prefers a unit that is not a WHE unit. If there is none, any other member is used. A
        // count of at least two means First finds one when the item is a member.
        master = group.Items.FirstOrDefault(i => !ReferenceEquals(i, item) && !i.IsWheUnit);
        if (master == null)
          master = group.Items.First(i => !ReferenceEquals(i, item));

        // The flags are copied from the current master before it is cleared, matching SetMaster.
        if (group.Master != null)
        {
          _actions.Enqueue(new SetPropertyAction(master, "T10", group.Master.T10));
          _actions.Enqueue(new SetPropertyAction(group.Master, "T10", false));

          if (master.Data.CanHaveInterfaceAdapter())
            _actions.Enqueue(new SetPropertyAction(master, "InterfaceAdaptorForFsm",
              group.Master.InterfaceAdaptorForFsm));

          _actions.Enqueue(new SetPropertyAction(group.Master, "InterfaceAdaptorForFsm", false));
        }

        _actions.Enqueue(new SetPropertyAction(group, "Master", master));
      }

      _actions.Enqueue(new ResumeCalculationsAction(item.System));
    }

    /// <summary>
    /// The group object is created now but only added to the project when the queued action runs.
    /// item1 becomes master. The second system is suspended and resumed only if it differs from the
    /// first.
    /// </summary>
    private void EnqueueCreateGroupActions(IIndoorViewModel item1, IIndoorViewModel item2)
    {
      var group = new WireGroup(ProjectViewModel);

      _actions.Enqueue(new SuspendCalculationsAction(item1.System));
      if (!ReferenceEquals(item2.System, item1.System))
        _actions.Enqueue(new SuspendCalculationsAction(item2.System));

      _actions.Enqueue(new InvokeAction(
        () => ProjectViewModel.AddGroup(group),
        () => ProjectViewModel.RemoveGroup(group)
        ));

      _actions.Enqueue(
        new InvokeAction(
          () => group.Add(item1),
          () => group.Remove(item1)
          )
        );
      _actions.Enqueue(
        new InvokeAction(
          () => group.Add(item2),
          () => group.Remove(item2)
          )
        );
      _actions.Enqueue(
        new SetPropertyAction(
          group,
          "Master",
          item1
          )
        );
      // Moves T10 and the adapter flag from item2 to item1, the new master.
      RemoveRemoteSensorAndT10(item2, item1);

      _actions.Enqueue(new ResumeCalculationsAction(item1.System));
      if (!ReferenceEquals(item2.System, item1.System))
        _actions.Enqueue(new ResumeCalculationsAction(item2.System));
    }

    /// <summary>
    /// Queues suspend for every involved system, the group's removal (undo puts it back at its old
    /// id), clearing Master, each member's removal, then resume.
    /// </summary>
    private void EnqueueRemoveGroupActions(WireGroup group)
    {
      var systems = group.GetInvolvedSystems();
      foreach (var system in systems)
      {
        _actions.Enqueue(new SuspendCalculationsAction(system));
      }

      var groupId = group.Id;
      _actions.Enqueue(new InvokeAction(
        () => ProjectViewModel.RemoveGroup(group),
        () => ProjectViewModel.InsertGroup(group, groupId)
        ));

      _actions.Enqueue(new SetPropertyAction(group, "Master", null));

      // Items are enumerated now, while the group is unchanged. The removals happen only later
      // when the actions run, so the collection is not changed during this loop.
      foreach (IIndoorViewModel item in group.Items)
      {
        _actions.Enqueue(new InvokeAction(
          () => group.Remove(item),
          () => group.Add(item)
          ));
      }

      foreach (var system in systems)
      {
        _actions.Enqueue(new ResumeCalculationsAction(system));
      }
    }

    /// <summary>
    /// Replaces one group with two. Both new groups are inserted at the old id before the old group
    /// is removed. Units reachable from endPoint1 go to group1 and those from endPoint2 to group2,
    /// and the first unit found on each side becomes that group's master.
    /// </summary>
    private void EnqueueSplitGroupActions(WireGroup group, IEndPoint<IGroupWireViewModel, IItemViewModel> endPoint1,
      IEndPoint<IGroupWireViewModel, IItemViewModel> endPoint2)
    {
      WireGroup group1 = new WireGroup(ProjectViewModel);
      WireGroup group2 = new WireGroup(ProjectViewModel);

      var systems = group.GetInvolvedSystems();
      foreach (var system in systems)
      {
        _actions.Enqueue(new SuspendCalculationsAction(system));
      }

      var groupId = group.Id;
      _actions.Enqueue(new InvokeAction(
        () => ProjectViewModel.InsertGroup(group1, groupId),
        () => ProjectViewModel.RemoveGroup(group1)
        ));
      _actions.Enqueue(new InvokeAction(
        () => ProjectViewModel.InsertGroup(group2, groupId),
        () => ProjectViewModel.RemoveGroup(group2)
        ));
      _actions.Enqueue(new InvokeAction(
        () => ProjectViewModel.RemoveGroup(group),
        () => ProjectViewModel.InsertGroup(group, groupId)
        ));

      // Each side must reach at least one indoor, because indoors[0] is read below.
      List<IIndoorViewModel> indoors = EnumerateIndoors(endPoint1).ToList();
      foreach (var item in indoors)
      {
        _actions.Enqueue(
          new InvokeAction(
            () => group.Remove(item),
            () => group.Add(item)
            )
          );
        _actions.Enqueue(
          new InvokeAction(
            () => group1.Add(item),
            () => group1.Remove(item)
            )
          );
      }

      IIndoorViewModel newMaster = indoors[0];
      _actions.Enqueue(new SetPropertyAction(group1, "Master", newMaster));

      indoors = EnumerateIndoors(endPoint2).ToList();
      foreach (var item in indoors)
      {
        _actions.Enqueue(
          new InvokeAction(
            () => group.Remove(item),
            () => group.Add(item)
            )
          );
        _actions.Enqueue(
          new InvokeAction(
            () => group2.Add(item),
            () => group2.Remove(item)
            )
          );
      }
      _actions.Enqueue(new SetPropertyAction(group2, "Master", indoors[0]));

      // Compares against the old group's master at queue time. When the master role moves, T10,
      // RemoteSensor and the adapter flag go to newMaster and are cleared on the old master.
      if (!ReferenceEquals(newMaster, group.Master))
      {
        _actions.Enqueue(new SetPropertyAction(newMaster, "T10", group.Master.T10));
        if (!newMaster.IsWheUnit) // setter is overriden
          _actions.Enqueue(new SetPropertyAction(newMaster, "RemoteSensor", group.Master.RemoteSensor));

        _actions.Enqueue(new SetPropertyAction(group.Master, "T10", false));
        _actions.Enqueue(new SetPropertyAction(group.Master, "RemoteSensor", false));

        if (newMaster.Data.CanHaveInterfaceAdapter())
          _actions.Enqueue(new SetPropertyAction(newMaster, "InterfaceAdaptorForFsm",
            group.Master.InterfaceAdaptorForFsm));

        _actions.Enqueue(new SetPropertyAction(group.Master, "InterfaceAdaptorForFsm", false));
      }

      // The old group's Master is cleared after every flag has been moved.
      _actions.Enqueue(new SetPropertyAction(group, "Master", null));

      foreach (var system in systems)
      {
        _actions.Enqueue(new ResumeCalculationsAction(system));
      }
    }

    /// <summary>
    /// Merges group1 into group2: group1 is removed and its members move over. group2's master
    /// stays, with each flag ORed from both masters.
    /// </summary>
    private void EnqueueJoinGroupsActions(WireGroup group1, WireGroup group2)
    {
      var systems = group1.GetInvolvedSystems().Concat(group2.GetInvolvedSystems()).Distinct().ToList();
      foreach (var system in systems)
      {
        _actions.Enqueue(new SuspendCalculationsAction(system));
      }

      var group1Id = group1.Id;
      _actions.Enqueue(new InvokeAction(
        () => ProjectViewModel.RemoveGroup(group1),
        () => ProjectViewModel.InsertGroup(group1, group1Id)
        ));

      // For example, T10 true on group1's master and false on group2's gives true on group2's
      // master.
      _actions.Enqueue(new SetPropertyAction(group2.Master, "T10", group1.Master.T10 || group2.Master.T10));
      _actions.Enqueue(new SetPropertyAction(group1.Master, "T10", false));

      if (group2.Master.Data.CanHaveInterfaceAdapter())
        _actions.Enqueue(new SetPropertyAction(group2.Master, "InterfaceAdaptorForFsm",
          group1.Master.InterfaceAdaptorForFsm || group2.Master.InterfaceAdaptorForFsm));

      _actions.Enqueue(new SetPropertyAction(group1.Master, "InterfaceAdaptorForFsm", false));

      _actions.Enqueue(new SetPropertyAction(group1, "Master", null));

      // Members are taken by index from last to first, at the time the actions are queued.
      for (int i = group1.Count; i > 0; i--)
      {
        IIndoorViewModel item = group1.Items[i - 1];
        _actions.Enqueue(
          new InvokeAction(
            () => group1.Remove(item),
            () => group1.Add(item)
            )
          );
        _actions.Enqueue(
          new InvokeAction(
            () => group2.Add(item),
            () => group2.Remove(item)
            )
          );
      }

      foreach (var system in systems)
      {
        _actions.Enqueue(new ResumeCalculationsAction(system));
      }
    }

    /// <summary>
    /// The item's own system joins the involved systems. Distinct keeps it from being suspended
    /// twice when it already takes part.
    /// </summary>
    private void EnqueueAddItemActions(WireGroup group, IIndoorViewModel item)
    {
      var systems = group.GetInvolvedSystems().Concat(new[] { item.System }).Distinct().ToList();
      foreach (var system in systems)
      {
        _actions.Enqueue(new SuspendCalculationsAction(system));
      }

      _actions.Enqueue(new InvokeAction(
        () => group.Add(item),
        () => group.Remove(item)
        ));

      // Moves the item's T10 and adapter flag to the group's current master.
      RemoveRemoteSensorAndT10(item, group.Master);

      foreach (var system in systems)
      {
        _actions.Enqueue(new ResumeCalculationsAction(system));
      }
    }

    /// <summary>
    /// Ignored when handling is off or the wire's far end is free. It finds the unit at each end of
    /// the wire, clears the queue and queues one case: both ungrouped and different gives a new
    /// group, different groups are joined, and one grouped side takes in the other. Units already
    /// in the same group queue nothing.
    /// </summary>
    private void CommunicationViewModelOnConnected(object sender, EndPointItemChangedEventArgs args)
    {
      if (_mode == Mode.Unhandled || args.EndPoint.OppositeEndPoint.Item == null)
        return;

      IGroupWireViewModel communicationViewModel = (IGroupWireViewModel) args.EndPoint.Communication;

      IEndPoint<IGroupWireViewModel, IItemViewModel> endPoint1 = GetIndoorEndPoint(communicationViewModel.EndPoint1);
      IEndPoint<IGroupWireViewModel, IItemViewModel> endPoint2 = GetIndoorEndPoint(communicationViewModel.EndPoint2);

      IIndoorViewModel item1 = endPoint1 == null ? null : (IIndoorViewModel) endPoint1.Item;
      IIndoorViewModel item2 = endPoint2 == null ? null : (IIndoorViewModel) endPoint2.Item;

      _actions.Clear();
      if (item1 != null && item2 != null)
      {
        if (!item1.HasGroup && !item2.HasGroup && !ReferenceEquals(item1, item2))
        {
          // The arguments are swapped, so the unit on EndPoint2 becomes master.
          EnqueueCreateGroupActions(item2, item1);
          return;
        }
        if (item1.HasGroup && item2.HasGroup && !ReferenceEquals(item1.WireGroup, item2.WireGroup))
        {
          // item1's group is merged into item2's, so item2's group stays.
          EnqueueJoinGroupsActions(item1.WireGroup, item2.WireGroup);
          return;
        }
      }
      if (item1 != null && !item1.HasGroup && item2 != null && item2.HasGroup)
      {
        EnqueueAddItemActions(item2.WireGroup, item1);
        return;
      }
      if (item2 != null && !item2.HasGroup && item1 != null && item1.HasGroup)
      {
        EnqueueAddItemActions(item1.WireGroup, item2);
        return;
      }
    }

    /// <summary>
    /// Reconnects the end point for a moment so the chain can be walked as it was before the break,
    /// then disconnects it again in finally. Handling is off meanwhile, so that reconnect and
    /// disconnect are ignored.
    /// </summary>
    private void CommunicationViewModelOnDisconnected(object sender, EndPointItemChangedEventArgs args)
    {
      if (_mode == Mode.Unhandled || args.EndPoint.OppositeEndPoint.Item == null)
        return;

      // Set before Connect, so any Connected event that Connect raises returns at once.
      _mode = Mode.Unhandled;
      ((ItemViewModelBase) args.Item).Connect(args.EndPoint);

      IGroupWireViewModel communicationViewModel = (IGroupWireViewModel) args.EndPoint.Communication;

      IEndPoint<IGroupWireViewModel, IItemViewModel> endPoint1 = GetIndoorEndPoint(communicationViewModel.EndPoint1);
      IEndPoint<IGroupWireViewModel, IItemViewModel> endPoint2 = GetIndoorEndPoint(communicationViewModel.EndPoint2);

      IIndoorViewModel item1 = endPoint1 == null ? null : (IIndoorViewModel) endPoint1.Item;
      IIndoorViewModel item2 = endPoint2 == null ? null : (IIndoorViewModel) endPoint2.Item;

      _actions.Clear();
      try
      {
        // If the wires form a loop, breaking one link leaves the units linked, so no dissolve or
        // split is queued and only a unit left with no link may leave.
        if (!HasLoop(endPoint1))
        {
          if (item1 != null && item1.HasGroup && item2 != null && item2.HasGroup)
          {
            // Breaking the only link of a two-unit group dissolves it.
            if (item1.WireGroup.Count == 2)
            {
              EnqueueRemoveGroupActions(item1.WireGroup);
              return;
            }
            // Neither side is left alone, so the group is split. Cutting B-C in A-B-C-D gives {A,
            // B} and {C, D}.
            if (!CanRemoveFromGroup(item1, endPoint1) && !CanRemoveFromGroup(item2, endPoint2))
            {
              EnqueueSplitGroupActions(item1.WireGroup, endPoint1, endPoint2);
              return;
            }
          }
        }

        // The item keeps no other link to an indoor. Cutting A-B in A-B-C takes A out of the
        // group.
        if (CanRemoveFromGroup(item1, endPoint1))
        {
          EnqueueRemoveItemActions(item1);
          return;
        }
        if (CanRemoveFromGroup(item2, endPoint2))
        {
          EnqueueRemoveItemActions(item2);
          return;
        }
      }
      finally
      {
        ((ItemViewModelBase) args.Item).Disconnect(args.EndPoint);
        // Always restores Normal, on every return path and after an exception.
        _mode = Mode.Normal;
      }
    }

    /// <summary>
    /// Hooks every group wire added to the system so its connect and disconnect events reach this
    /// manager.
    /// </summary>
    private void SystemOnViewModelAdded(object sender, NotifyCollectionChangedEventArgs args)
    {
      foreach (IGroupWireViewModel viewModel in args.NewItems.OfType<IGroupWireViewModel>())
      {
        viewModel.Connected += CommunicationViewModelOnConnected;
        viewModel.Disconnected += CommunicationViewModelOnDisconnected;
      }
    }

    /// <summary>
    /// Unhooks removed group wires so their later events are no longer handled.
    /// </summary>
    private void SystemOnViewModelRemoved(object sender, NotifyCollectionChangedEventArgs args)
    {
      foreach (IGroupWireViewModel viewModel in args.OldItems.OfType<IGroupWireViewModel>())
      {
        viewModel.Connected -= CommunicationViewModelOnConnected;
        viewModel.Disconnected -= CommunicationViewModelOnDisconnected;
      }
    }

    /// <summary>
    /// Moves T10 and InterfaceAdaptorForFsm from the item to master. The item's adapter flag is
    /// cleared even when master cannot take an adapter. The flags are checked when the actions are
    /// queued.
    /// </summary>
    private void RemoveRemoteSensorAndT10(IIndoorViewModel itemToRemoveRSandT10, IIndoorViewModel master)
    {
      if (itemToRemoveRSandT10.T10)
      {
        _actions.Enqueue(new SetPropertyAction(itemToRemoveRSandT10, "T10", false));
        _actions.Enqueue(new SetPropertyAction(master, "T10", true));
      }
      if (itemToRemoveRSandT10.InterfaceAdaptorForFsm)
      {
        _actions.Enqueue(new SetPropertyAction(itemToRemoveRSandT10, "InterfaceAdaptorForFsm", false));
        if (master.Data.CanHaveInterfaceAdapter())
          _actions.Enqueue(new SetPropertyAction(master, "InterfaceAdaptorForFsm", true));
      }
    }

    /// <summary>
    /// True when the unit is grouped and its first group-wire end point other than endPoint is
    /// missing or leads to no indoor. A null unit gives false.
    /// </summary>
    private bool CanRemoveFromGroup(IIndoorViewModel indoorViewModel,
      IEndPoint<IGroupWireViewModel, IItemViewModel> endPoint)
    {
      if (indoorViewModel != null)
      {
        var connectEndPoint =
          (indoorViewModel
            .GetEndPoints<IGroupWireViewModel, IItemViewModel>()
            .FirstOrDefault(e => !ReferenceEquals(e, endPoint)));

        if (connectEndPoint == null && indoorViewModel.HasGroup)
          return true;

        connectEndPoint = GetIndoorEndPoint(connectEndPoint);
        if (connectEndPoint == null || connectEndPoint.Item == null)
        {
          if (indoorViewModel.HasGroup)
            return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Crosses the wire to its far end point. If that point's item is an indoor or null, that end
    /// point is returned. Project connectors jump to the counterpart's first end point, and other
    /// items go on through their other end point.
    /// </summary>
    public static IEndPoint<IGroupWireViewModel, IItemViewModel> GetIndoorEndPoint(
      IEndPoint<IGroupWireViewModel, IItemViewModel> endPoint)
    {
      if (endPoint == null)
        return null;

      IEndPoint<IGroupWireViewModel, IItemViewModel> prevEndPoint = null;
      while (endPoint != null && !ReferenceEquals(prevEndPoint, endPoint))
      {
        // The ?? keeps the first end point for the whole walk, so coming back to it in a ring of
        // connectors ends the loop and gives null.
        prevEndPoint = prevEndPoint ?? endPoint;
        endPoint = endPoint.OppositeEndPoint;
        // Every end point reached is expected to have an OppositeEndPoint, since its Item is read
        // here without a check.
        if (endPoint.Item == null || endPoint.Item is IIndoorViewModel)
          break;

        if (endPoint.Item == null)
        {
          endPoint = null;
        }
        else if (endPoint.Item is IProjectConnector)
        {
          var oppositeItemViewModel = (endPoint.Item as IProjectConnector).OppositeItemViewModel;
          if (oppositeItemViewModel == null)
            endPoint = null;
          else
            endPoint =
              oppositeItemViewModel.GetEndPoints<IGroupWireViewModel, IItemViewModel>()
                .FirstOrDefault();
        }
        else
        {
          endPoint =
            endPoint.Item.GetEndPoints<IGroupWireViewModel, IItemViewModel>()
              .FirstOrDefault(ep => !ReferenceEquals(ep, endPoint));
        }
      }
      return !ReferenceEquals(prevEndPoint, endPoint) ? endPoint : null;
    }

    /// <summary>
    /// The group of the first indoor reachable from the end point, or null when none is reached.
    /// </summary>
    public static WireGroup GetGroup(IEndPoint<IGroupWireViewModel, IItemViewModel> endPoint)
    {
      IEndPoint<IGroupWireViewModel, IItemViewModel> item = GetIndoorEndPoint(endPoint);
      IIndoorViewModel indoor = item == null ? null : (IIndoorViewModel) item.Item;
      return indoor != null ? indoor.WireGroup : null;
    }

    /// <summary>
    /// Lazily yields each indoor along the chain in order. After each one the walk goes on through
    /// that unit's other end point, skipping the one it arrived on and the starting end point.
    /// Callers call ToList to get a fixed snapshot.
    /// </summary>
    public static IEnumerable<IIndoorViewModel> EnumerateIndoors(
      IEndPoint<IGroupWireViewModel, IItemViewModel> endPoint)
    {
      for (var e = GetIndoorEndPoint(endPoint); e != null && e.Item != null; e = GetIndoorEndPoint(
            e.Item.GetEndPoints<IGroupWireViewModel, IItemViewModel>()
              .FirstOrDefault(ep => !ReferenceEquals(ep, e) && !ReferenceEquals(ep, endPoint))))
      {
        yield return (IIndoorViewModel) e.Item;
      }
    }

    /// <summary>
    /// Follows the chain through each far item's other end point. It returns true on coming back to
    /// the start and false at an open end. Project connectors are not jumped.
    /// </summary>
    public static bool HasLoop(IEndPoint<IGroupWireViewModel, IItemViewModel> endPoint)
    {
      IEndPoint<IGroupWireViewModel, IItemViewModel> initialEndPoint = endPoint;
      while (endPoint != null)
      {
        IItemViewModel item = endPoint.OppositeEndPoint.Item;
        // The lambda runs inside FirstOrDefault before the assignment, so endPoint there is still
        // the current end point.
        endPoint = item == null ? null : item.GetEndPoints<IGroupWireViewModel, IItemViewModel>()
          .FirstOrDefault(e => !ReferenceEquals(e, endPoint.OppositeEndPoint));

        if (ReferenceEquals(endPoint, initialEndPoint))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Lazily yields each wire from endPoint outward. prevEndPoint is never updated, so it stays
    /// the starting end point and is excluded at every step.
    /// </summary>
    public static IEnumerable<IGroupWireViewModel> EnumerateWires(
      IEndPoint<IGroupWireViewModel, IItemViewModel> endPoint)
    {
      IEndPoint<IGroupWireViewModel, IItemViewModel> prevEndPoint = endPoint;
      for (;
        endPoint != null;
        endPoint = endPoint.OppositeEndPoint.Item == null ? null
          : endPoint.OppositeEndPoint.Item
              .GetEndPoints<IGroupWireViewModel, IItemViewModel>()
              .FirstOrDefault(e => !ReferenceEquals(e, endPoint.OppositeEndPoint) && !ReferenceEquals(e, prevEndPoint)))
      {
        yield return endPoint.Communication;
      }
    }

    /// <summary>
    /// FIFO order keeps each queued suspend before its changes and the matching resume after them.
    /// </summary>
    public void RecordActions()
    {
      while (Actions.Count > 0)
        ActionManager.RecordAction(Actions.Dequeue());
    }

    public bool IsDisposed
    {
      get { return _isDisposed; }
    }

    public void Dispose()
    {
      Dispose(true);
    }

    /// <summary>
    /// Only sets the flag. Any later call returns early.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (IsDisposed)
        return;

      _isDisposed = true;
    }
  }
}
