/*
 * Provides the system-level editing actions as WPF ICommand instances driven by a command
 * parameter: adding and removing system parts, undo and redo, deleting selected drawing items,
 * converting between mounting and principle layouts, cloning, and upgrading legacy wireless
 * controllers. The static constructor builds one DelegateCommand per enum key into a shared
 * dictionary, and each public property looks its command up there, so it returns the same instance
 * every time. Each Can* predicate type-checks the parameter, while the matching Execute* casts it
 * directly and so expects a parameter that passed that check. RefreshAll makes every command
 * re-evaluate its predicate. Several handlers wrap their changes in an action-manager transaction
 * so they commit as one step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Persistence;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Classes;
using LanriDor.Design;
using LanriDor.Design.Tools.Mounting;
using SystemPart = Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart;
using MountingSystemViewModel = Vrf.Presentation.ViewModels.Mounting.SystemViewModel;
using PrincipleSystemViewModel = Vrf.Presentation.ViewModels.Principle.SystemViewModel;

namespace LanriDor.Commands
{
    public abstract class SystemCommand
    {
        /// <summary>
        /// Keys for the command table. A key registered twice in the static constructor would make
        /// Dictionary.Add throw during type initialisation.
        /// </summary>
        private enum SystemCommands
        {
            AddSystemPart,
            RemoveSystemPart,
            Redo,
            Undo,
            RemoveSelectedItems,

            ConvertToMounting,
            ConvertToPrinciple,
            Clone,

            UpdateOldWirelessControllers
        }

        /// <summary>
        /// Shared by every property and by RefreshAll; the static constructor fills it once and
        /// afterwards it is only read.
        /// </summary>
        private static readonly IDictionary<SystemCommands, DelegateCommand> _commands = new Dictionary<SystemCommands, DelegateCommand>();

        /// <summary>
        /// Every key needs a registration here, or Get throws KeyNotFoundException when its
        /// property is first read.
        /// </summary>
        static SystemCommand()
        {
            RegisterCommand(SystemCommands.AddSystemPart, new DelegateCommand(ExecuteAddNewSystemPart, CanAddNewSystemPart));
            RegisterCommand(SystemCommands.RemoveSystemPart, new DelegateCommand(ExecuteRemoveNewSystemPart, CanRemoveNewSystemPart));

            RegisterCommand(SystemCommands.Redo, new DelegateCommand(ExecuteRedo, CanRedo));
            RegisterCommand(SystemCommands.RemoveSelectedItems, new DelegateCommand(ExecuteRemoveSelectedItems, CanRemoveSelectedItems));

            RegisterCommand(SystemCommands.Undo, new DelegateCommand(ExecuteUndo, CanUndo));

            RegisterCommand(SystemCommands.ConvertToMounting, new DelegateCommand(ExecuteConvertToMounting, CanConvertToMountingSystem));
            RegisterCommand(SystemCommands.ConvertToPrinciple, new DelegateCommand(ExecuteConvertToPrinciple, CanConvertToPrincipleSystem));
            RegisterCommand(SystemCommands.Clone, new DelegateCommand(ExecuteCloneSystem, CanCloneSystem));

            RegisterCommand(SystemCommands.UpdateOldWirelessControllers, new DelegateCommand(ExecuteUpdateAllOldWirelessControllers, CanUpdateAllOldWirelessControllers));
        }

        public static System.Windows.Input.ICommand AddSystemPart
        {
            get { return Get(SystemCommands.AddSystemPart); }
        }

        public static System.Windows.Input.ICommand RemoveSystemPart
        {
            get { return Get(SystemCommands.RemoveSystemPart); }
        }

        public static System.Windows.Input.ICommand Redo
        {
            get { return Get(SystemCommands.Redo); }
        }

        public static System.Windows.Input.ICommand RemoveSelectedItems
        {
            get { return Get(SystemCommands.RemoveSelectedItems); }
        }

        public static System.Windows.Input.ICommand Undo
        {
            get { return Get(SystemCommands.Undo); }
        }

        public static System.Windows.Input.ICommand ConvertToMounting
        {
            get { return Get(SystemCommands.ConvertToMounting); }
        }

        public static System.Windows.Input.ICommand ConvertToPrinciple
        {
            get { return Get(SystemCommands.ConvertToPrinciple); }
        }

        public static System.Windows.Input.ICommand Clone
        {
            get { return Get(SystemCommands.Clone); }
        }

        /// <summary>
        /// Raises CanExecuteChanged on each registered command, so bound controls call the Can*
        /// predicates again after state they cannot observe has changed.
        /// </summary>
        public static void RefreshAll()
        {
            foreach (DelegateCommand command in _commands.Values)
            {
                command.RaiseCanExecuteChanged();
            }
        }

        public static System.Windows.Input.ICommand UpdateOldWirelessController
        {
            get { return Get(SystemCommands.UpdateOldWirelessControllers); }
        }

        private static System.Windows.Input.ICommand Get(SystemCommands key)
        {
            return _commands[key];
        }

        private static void RegisterCommand(SystemCommands key, DelegateCommand command)
        {
            _commands.Add(key, command);
        }

        #region Real implementation

        /// <summary>
        /// Only a mounting system part can be removed, and only while its system has at least two
        /// parts, so this command never removes a system's last part.
        /// </summary>
        private static bool CanRemoveNewSystemPart(object param)
        {
            var systemPart = param as SystemPart;
            return systemPart != null && systemPart.SystemViewModel.SystemParts.Count > 1;
        }

        private static void ExecuteRemoveNewSystemPart(object param)
        {
            var systemPart = (SystemPart)param;
            // In a split system, a part still holding mounting units or pipes is refused with a
            // translated error dialog. Parts of a non-split system are removed whatever they
            // contain.
            if(systemPart.SystemViewModel.SplitSystem)
            {
                if (systemPart.ViewModels.OfType<Vrf.Presentation.ViewModels.Mounting.UnitViewModel>().Any() || systemPart.ViewModels.OfType<Vrf.Presentation.ViewModels.Mounting.PipeViewModel>().Any())
                {
                    TSApplication.Instance.translator.translateDialog(1565, 5, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }            
            systemPart.SystemViewModel.RecordRemoveSystemPartAction(systemPart);
        }

        /// <summary>
        /// Any mounting system can receive a new part; no upper limit is checked here.
        /// </summary>
        private static bool CanAddNewSystemPart(object param)
        {
            return param is MountingSystemViewModel;
        }

        private static void ExecuteAddNewSystemPart(object param)
        {
            var systemViewModel = (MountingSystemViewModel)param;
            systemViewModel.RecordCreateSystemPartAction();
        }

        /// <summary>
        /// Undo and redo availability comes from the project's action manager; without a project
        /// parameter both commands are disabled.
        /// </summary>
        private static bool CanRedo(object param)
        {
            var project = param as ProjectViewModel;
            return project != null && project.ActionManager.CanRedo;
        }

        private static void ExecuteRedo(object param)
        {
            var project = (ProjectViewModel)param;
            project.ActionManager.Redo();
        }

        private static bool CanUndo(object param)
        {
            var project = param as ProjectViewModel;
            return project != null && project.ActionManager.CanUndo;
        }

        private static void ExecuteUndo(object param)
        {
            var project = (ProjectViewModel)param;
            project.ActionManager.Undo();
        }

        /// <summary>
        /// Enabled when at least one selected view model is removable; a non-removable item does
        /// not disable the command while another passes.
        /// </summary>
        private static bool CanRemoveSelectedItems(object param)
        {
            var selectedIParam = param as SelectedItemsParam;
            return selectedIParam != null && (selectedIParam.ViewModels != null) && selectedIParam.ViewModels.Any(CanRemoveDrawingElement);
        }

        /// <summary>
        /// Communication items are tested first so their own CanBeRemovedByUser decides. Text items
        /// are always removable, and any other type is not.
        /// </summary>
        private static bool CanRemoveDrawingElement(object param)
        {
            var communicationItem = param as CommunicationViewModelBase;
            if (communicationItem != null)
            {
                return communicationItem.CanBeRemovedByUser;
            }
            var item = param as ItemViewModelBase;
            if (item != null)
            {
                return item.CanBeRemovedByUser;
            }
            return param is TextViewModel;
        }

        /// <summary>
        /// If the selection includes an outdoor unit and the outdoor model has defined
        /// combinations, the outdoors left after removal must match one combination's model list
        /// exactly, counting duplicates. If none matches, every outdoor in the container is removed
        /// instead, and the ordinary removal below is skipped.
        /// </summary>
        private static void ExecuteRemoveSelectedItems(object param)
        {
            var selectedIParam = (SelectedItemsParam)param;

            // Only the first outdoor's model name is used to look up combinations for the whole
            // system.
            var outdoor = selectedIParam.ViewModelContainer.System.OutdoorViewModels.FirstOrDefault();
            var canRemove = true;
            if (outdoor != null && selectedIParam.ViewModels.OfType<IOutdoorViewModel>().Any())
            {
                var combinations = TSApplication.Instance.TALVATOData.getOutdoorDivisionFromModel(outdoor.ModelName).OutdoorCombinations;
                if(combinations != null && combinations.Count() > 0)
                {
                    canRemove = false;
                    // For a system part, the remaining outdoors are collected across the whole
                    // system, not just this part; other containers use their own view models.
                    var willBeLeftOutdoors = selectedIParam.ViewModelContainer is SystemPart
                                                 ? ((SystemPart)selectedIParam.ViewModelContainer).SystemViewModel.ViewModels
                                                        .Where(o => !selectedIParam.ViewModels.Contains(o)).OfType<IOutdoorViewModel>().ToList()
                                                 : selectedIParam.ViewModelContainer.ViewModels
                                                        .Where(o => !selectedIParam.ViewModels.Contains(o)).OfType<IOutdoorViewModel>().ToList();
                    foreach(var combination in combinations)
                    {
                        // Example: remaining A, A, B against combination [A, B, A]. The counts
                        // match, and each combination model pairs off with one item from the copy;
                        // both are removed, and i-- re-reads index 0. All three pair off, so
                        // removal is allowed. Remaining A, B, B fails on the second A.
                        if(willBeLeftOutdoors.Count == combination.OutdoorModels.Count())
                        {
                            var canRemoveFlag = true;
                            var outdoorCopy = willBeLeftOutdoors.ToList();
                            var itemsInCombination = combination.OutdoorModels.ToList();
                            for(var i = 0; i < itemsInCombination.Count; i++)
                            {
                                var sameOutdoorItem = outdoorCopy.FirstOrDefault(m => m.ModelName == itemsInCombination.ElementAt(i));
                                if(sameOutdoorItem != null)
                                {
                                    itemsInCombination.Remove(itemsInCombination.ElementAt(i));
                                    outdoorCopy.Remove(sameOutdoorItem);
                                    i--;
                                } 
                                else
                                {
                                    canRemoveFlag = false;
                                    break;
                                }
                            }
                            if(canRemoveFlag)
                            {
                                canRemove = true;
                                break;
                            }                           
                        }
                    }
                    if(!canRemove)
                    {
                        // The selection is cleared, then all outdoors in the container, not only
                        // the selected ones, are removed from last to first. This happens in one
                        // transaction with calculations suspended around the loop.
                        selectedIParam.ViewModelContainer.ClearSelectedItems();
                        using (var transaction = selectedIParam.ViewModelContainer.System.ActionManager.CreateTransaction())
                        {
                            selectedIParam.ViewModelContainer.System.RecordSuspendCalculationsAction();
                            var lst = selectedIParam.ViewModelContainer.ViewModels.OfType<IOutdoorViewModel>().ToList();
                            for (var i = lst.Count; i > 0; i--)
                            {
                                lst.ElementAt(i - 1).Remove();
                            }
                            selectedIParam.ViewModelContainer.System.RecordResumeCalculationsAction();
                            selectedIParam.ViewModelContainer.System.RecordSaveCurrentActiveSystemAction();
                            transaction.Commit();
                        }
                        // Calculations run once, after the transaction has committed.
                        selectedIParam.ViewModelContainer.System.Model.PerformCalculations();
                    }
                }
            }
            

            // Reached when no combination rule applies or when the remaining outdoors form a valid
            // combination.
            if(canRemove)
            {
                var mountingDrawing = selectedIParam.Drawing as MountingDrawing;
                // While the rotate tool is active nothing is removed. The else branch then finds
                // no principle drawing, because the drawing is a mounting one.
                if (mountingDrawing != null && !(mountingDrawing.Tool is RotateTool)) // to not cause a crash
                {
                    using (var transaction = mountingDrawing.ActionManager.CreateTransaction())
                    {
                        selectedIParam.ViewModelContainer.RemoveSelectedItems();
                        // Remote sensor validation runs inside the transaction, before it commits.
                        mountingDrawing.System.Project.GroupManager.ValidateRemoteSensorsInProject();

                        transaction.Commit();
                    }
                }
                else
                {
                    var principleDrawing = selectedIParam.Drawing as PrincipleDrawing;
                    if (principleDrawing != null)
                    {
                        using (var transaction = principleDrawing.ActionManager.CreateTransaction())
                        {
                            // The group flag and the affected systems are derived from the
                            // selection, so they are captured before RemoveSelectedItems changes
                            // the container.
                            var updateGroupsRoutesProject =
                                selectedIParam.ViewModels.Any(viewModel => viewModel is Vrf.Presentation.ViewModels.Principle.GroupWireViewModel) ||
                                selectedIParam.ViewModels.OfType<Vrf.Presentation.ViewModels.Principle.IndoorViewModel>().Any(indoor => indoor.HasGroup);
                            principleDrawing.System.RecordSuspendCalculationsAction();
                            // The systems reached by the wire groups of the grouped indoors being
                            // removed, without duplicates. When only group wires are selected this
                            // array is empty, but routes are still updated with it.
                            var systems = selectedIParam.ViewModels.OfType<Vrf.Presentation.ViewModels.Principle.IndoorViewModel>().Where(indoor => indoor.HasGroup).Select(i => i.WireGroup).Distinct()
                                .SelectMany(g => g.GetInvolvedSystems()).Distinct().ToArray();
                            selectedIParam.ViewModelContainer.RemoveSelectedItems();
                            if (updateGroupsRoutesProject)
                            {
                                principleDrawing.System.Project.UpdateAllGroupRoutes(systems);
                            }
                            principleDrawing.System.Project.GroupManager.ValidateRemoteSensorsInProject();
                            principleDrawing.System.RecordResumeCalculationsAction();

                            transaction.Commit();
                        }
                    }
                }
            }
        }        

        /// <summary>
        /// Builds a mounting system from the principle one and, if the drawing has a bounding box,
        /// moves the first part's origin to that box's location. Everything happens in one project
        /// transaction, and the drawing taken from DrawingProvider is released after the commit.
        /// </summary>
        private static void ExecuteConvertToMounting(object parameter)
        {
            var principle = (PrincipleSystemViewModel)parameter;

            using (var transaction = principle.Project.ActionManager.CreateTransaction())
            {
                SystemPart mountingSystemPart = principle.ToMounting().SystemParts.First();

                VrfDrawing drawing = DrawingProvider.Drawings.Get(mountingSystemPart);
                if (drawing.BoundingBox.HasValue)
                {
                    mountingSystemPart.Origin = drawing.BoundingBox.Value.Location;
                }

                principle.Project.GroupManager.ValidateRemoteSensorsInProject();

                transaction.Commit();

                DrawingProvider.Drawings.Release(mountingSystemPart);
            }
        }

        /// <summary>
        /// The direction is chosen by SystemType: principle systems convert to mounting and
        /// mounting systems to principle, so only one of the two commands is enabled for a given
        /// system.
        /// </summary>
        private static bool CanConvertToMountingSystem(object parameter)
        {
            var system = parameter as SystemViewModelBase;
            return system != null && system.SystemType == SystemType.Principle;
        }

        /// <summary>
        /// Adds a new principle system built from the mounting one, with a fresh id, number and
        /// copy name and no central controller. This method does not remove the mounting system.
        /// </summary>
        private static void ExecuteConvertToPrinciple(object parameter)
        {
            var mounting = (MountingSystemViewModel)parameter;

            using (var transaction = mounting.Project.ActionManager.CreateTransaction())
            {
                PrincipleSystemViewModel principle = mounting.ToPrinciple(ActiveSchema.Pipes, PrincipleCoordinatesCalculation.Calcucate, mounting.Project);
                principle.Id = mounting.Project.GetNextSystemId();
                principle.SystemNo = mounting.Project.GetNextSystemNo();
                principle.SystemName = mounting.Project.GetNameForSystemCopy(mounting);
                principle.Model.HasCentralController = false;

                mounting.Project.RecordAddNewSystemAction(principle);
                // Wire-group repair and sensor validation run after the new system has been added
                // to the project.
                principle.FixIfWireGroupsHaveNoMaster();
                mounting.Project.GroupManager.ValidateRemoteSensorsInProject();
                mounting.Project.ProjectChanged = true;

                transaction.Commit();
            }
        }

        private static bool CanConvertToPrincipleSystem(object parameter)
        {
            var system = parameter as SystemViewModelBase;
            return system != null && system.SystemType == SystemType.Mounting;
        }

        /// <summary>
        /// The copy is made entirely by the system view model.
        /// </summary>
        private static void ExecuteCloneSystem(object parameter)
        {
            var system = (SystemViewModelBase)parameter;

            system.Copy();
        }

        /// <summary>
        /// Cloning also needs an active project, so it stays disabled while none is open, even with
        /// a valid system parameter.
        /// </summary>
        private static bool CanCloneSystem(object parameter)
        {
            return parameter is SystemViewModelBase && ParameterProviders.GetActiveProject() != null;
        }

        /// <summary>
        /// Enabled when any indoor in the system model still uses old wireless controllers.
        /// </summary>
        private static bool CanUpdateAllOldWirelessControllers(object parameter)
        {
            var system = parameter as SystemViewModelBase;
            if(system != null)
            {
                return system.Model.Indoors.Where(i => i.LegacyModel.UseOldWirelessControllers).Count() > 0;
            }
            return false;
        }

        private static void ExecuteUpdateAllOldWirelessControllers(object parameter)
        {
            var system = (SystemViewModelBase)parameter;
            using (var transaction = system.ActionManager.CreateTransaction())
            {
                system.RecordSuspendCalculationsAction();
                // Each indoor using old wireless controllers is switched to the new ones. A main
                // or sub controller set to WirelessMaster becomes the set's default non-specialised
                // wireless model unless the indoor is marked SpecialisedWirelessMain. All of these changes form one undo step with
                // calculations suspended.
                foreach (var indoor in system.IndoorViewModels)
                {
                    if (indoor.Model.LegacyModel.UseOldWirelessControllers)
                    {
                        system.RecordSetPropertyAction(indoor.Model.LegacyModel, "UseOldWirelessControllers", false, null);
                        if (indoor.MainControllerModel == (int)ControllerModel.WirelessMaster && !indoor.SpecialisedWirelessMain)
                        {
                            // Main and sub controllers get their defaults from the same lookup,
                            // which differs only in the last argument: true for main, false for
                            // sub.
                            system.RecordSetPropertyAction(indoor, "MainControllerModel", RCUtils.GetRCDefaultModelIdBySpecialisedWireless(false, TControllerTypes.wireless, indoor.Model, true), null);
                        }
                        
                        if (indoor.SubControllerModel == (int)ControllerModel.WirelessMaster && !indoor.SpecialisedWirelessMain)
                        {
                            system.RecordSetPropertyAction(indoor, "SubControllerModel", RCUtils.GetRCDefaultModelIdBySpecialisedWireless(false, TControllerTypes.wireless, indoor.Model, false), null);
                        }
                    }
                }
                // Calculations resume and the active system is saved inside the transaction,
                // before the commit closes it.
                system.RecordResumeCalculationsAction();
                system.RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }

        #endregion
    }
}
