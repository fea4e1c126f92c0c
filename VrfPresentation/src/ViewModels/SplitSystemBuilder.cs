/*
 * Builds and lays out a split system made of one outdoor unit and the indoor units listed by a
 * split combination. It runs on installation drawings (Mounting view models) and on schematic
 * drawings (Principle view models). CreateSplitSystem works in a fixed order: it clears groups,
 * indoor units, pipes and wires, then adds indoor units, then builds the drawing for the system
 * type. To build a drawing, it joins the units with a tree of pipes and branch joints, then places
 * every unit by walking that tree down from the outdoor unit. After that it straightens diagonal
 * pipes and adds wires. Installation drawings are laid out in each system part's local coordinates
 * and only converted to world coordinates at the end. Unit and combination data come from the
 * shared TSApplication.Instance.TALVATOData.
 */
namespace Vrf.Presentation.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Vrf.Actions;
    using Vrf.Core;
    using Vrf.Presentation.ViewModels.Mounting;

    using LanriDor;
    using LanriDor.Wizard;

    using SystemPart = Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart;

    /// <summary>
    /// Extension methods that build, refresh and lay out a split system with one outdoor unit. The
    /// same flow runs on installation drawings (SystemType.Mounting, Mounting view models with Point2D
    /// coordinates) and on schematic drawings (Principle view models with integer
    /// System.Drawing.Point coordinates).
    /// </summary>
    public static class SplitSystemBuilder
    {
        /// <summary>
        /// Layout spacing for installation drawings. It is the vertical drop between tree levels,
        /// the horizontal offset between siblings, and the scale factor in GetInitialStartPoint.
        /// </summary>
        private const double Step = 4;

        /// <summary>
        /// Builds the whole system inside one transaction. The steps are clear, add indoors, build
        /// the pipe tree and layout, switch the active system, then commit. Clearing comes before
        /// adding so that indoor units from an earlier layout do not end up in the new pipe tree.
        /// </summary>
        public static void CreateSplitSystem(this IViewModelContainer viewModelContainer, IOutdoorViewModel outdoorModel, Point2D startPoint)
        {
            if (viewModelContainer == null)
            {
                throw new ArgumentNullException("viewModelContainer");
            }

            if (outdoorModel == null)
            {
                throw new ArgumentNullException("outdoorModel");
            }

            using (ActionManager.Transaction transaction = viewModelContainer.System.ActionManager.CreateTransaction())
            {
                // Calculations are suspended for the many edits that follow. The matching resume
                // is recorded just before the commit.
                viewModelContainer.System.RecordSuspendCalculationsAction();
                // ClearSplitSystem opens and commits its own transaction, which runs inside this
                // one.
                viewModelContainer.ClearSplitSystem();

                // If no split combination matches the outdoor model, no indoor is added. Both
                // layout builders then do nothing, because each one needs at least one indoor and
                // one outdoor.
                viewModelContainer.AddSplitIndoors(outdoorModel.ModelName);
                if (viewModelContainer.System.SystemType == SystemType.Mounting)
                {
                    // The Mounting branch assumes System is a Mounting SystemViewModel. The cast
                    // throws InvalidCastException otherwise.
                    SystemViewModel systemViewModel = (SystemViewModel)viewModelContainer.System;
                    systemViewModel.CreateMountingSplitSystem(startPoint);
                    // Runs after the tree is built, so RootUnit is checked against the view models
                    // that now exist.
                    systemViewModel.ResolveRootUnit();
                }
                else
                {
                    // The schematic works on an integer grid, so the start point is rounded by
                    // ToPoint. For example, (12.5, 7.6) becomes (12, 8).
                    viewModelContainer.CreatePrincipleSplitSystem(startPoint.ToPoint());
                }

                if (viewModelContainer.System is SystemViewModel)
                {
                    // The container is passed with an 'as' cast, so a container that is not a
                    // SystemPart arrives here as null.
                    viewModelContainer.System.SwitchActiveSystemIfNeeded(viewModelContainer as SystemViewModel.SystemPart, viewModelContainer.System.ActiveSchema);
                    viewModelContainer.System.RecordSaveCurrentActiveSystemAction();
                }

                viewModelContainer.System.RecordResumeCalculationsAction();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Finds the container that holds the system's first outdoor view model and runs the full
        /// build there. ResolveOutdoorDrawing uses First, which throws if the system has no
        /// IOutdoorViewModel.
        /// </summary>
        public static void CreateSplitSystem(this IOutdoorViewModel outdoorModel, Point2D startPoint)
        {
            if (outdoorModel == null)
            {
                throw new ArgumentNullException("outdoorModel");
            }

            outdoorModel.System.ResolveOutdoorDrawing().CreateSplitSystem(outdoorModel, startPoint);
        }

        /// <summary>
        /// Refreshes the data of the existing indoor units after the outdoor model changes, without
        /// rebuilding pipes or layout.
        /// </summary>
        public static void UpdateSplitSystem(this IOutdoorViewModel outdoorModel)
        {
            if (outdoorModel == null)
            {
                throw new ArgumentNullException("outdoorModel");
            }

            outdoorModel.System.ResolveOutdoorDrawing().UpdateIndoors(outdoorModel.ModelName);
        }

        /// <summary>
        /// For every indoor in the outdoor unit's system, this looks up the air-curtain combination
        /// that matches the outdoor model, the indoor model and an indoor count equal to the
        /// integer value of SplitSystemType. It then records the nominal capacities for that
        /// combination.
        /// </summary>
        public static void UpdateAirCurtainIndoors(this IOutdoorViewModel outdoorModel)
        {
            IViewModelContainer outdoorsDrawing = outdoorModel.System.ResolveOutdoorDrawing();
            foreach (IIndoorViewModel indoorViewModel in outdoorsDrawing.System.ViewModels.OfType<IIndoorViewModel>())
            {
                // SingleOrDefault gives null when nothing matches and throws when more than one
                // combination matches.
                AirCurtainPACiCombination currentCombination = LanriDor.TSApplication.Instance.TALVATOData.AirCurtainPACiCombinations.
                    SingleOrDefault(c => c.OutdoorModel.Equals(outdoorModel.ModelName) && c.IndoorModel.Equals(indoorViewModel.ModelName) && c.IndoorsCount == (int)outdoorsDrawing.System.SplitSystemType);

                var capacities = LanriDor.TSApplication.Instance.TALVATOData.GetAirCurtainNominalCapacitiesForPACiCombination(currentCombination);

                outdoorsDrawing.System.RecordSetPropertyAction(indoorViewModel, "AirCurtainNominalCapacities", capacities, null);

                // If none of the indoor's capacity entries has its current outlet temperature, the
                // temperature is moved to the highest one offered.
                if (indoorViewModel.AirCurtainNominalCapacities.All(c => c.AirOutletTemperature != indoorViewModel.AirOutletTemperature))
                {
                    // The highest temperature is taken as the largest underlying integer of the
                    // AirOutletTemperature values, then cast back to the enum.
                    int maxPossibleTemperature = capacities.Max(c => (int)c.AirOutletTemperature);
                    outdoorsDrawing.System.RecordSetPropertyAction(indoorViewModel, "AirOutletTemperature", (AirOutletTemperature)maxPossibleTemperature, null);
                }
            }
        }

        /// <summary>
        /// Removes groups, indoor units, pipes and wires in its own transaction, with calculations
        /// suspended around the clear. Outdoor units are not among the options set here. The active
        /// system is saved after the clear.
        /// </summary>
        private static void ClearSplitSystem(this IViewModelContainer viewModelContainer)
        {
            using (ActionManager.Transaction transaction = viewModelContainer.System.ActionManager.CreateTransaction())
            {
                viewModelContainer.System.RecordSuspendCalculationsAction();

                viewModelContainer.System.ClearSystem(new ClearSystemOptions
                    {
                        Groups = true, 
                        IndoorUnits = true, 
                        Pipes = true, 
                        Wires = true
                    });

                viewModelContainer.System.RecordResumeCalculationsAction();
                viewModelContainer.System.RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Creates one outdoor view model from a bare model name and records its addition to the
        /// container.
        /// </summary>
        public static void CreateSplitOutdoor(this IViewModelContainer viewModelContainer, string outdoorModelName, FloorViewModel outdoorFloor = null)
        {
            SystemViewModelBase systemViewModelBase = viewModelContainer.System;

            // The legacy TOutdoor is filled with the model name only. Everything else stays at its
            // defaults.
            var outdoorModel = new OutdoorModel(new TOutdoor { Model = outdoorModelName });
            SystemElementViewModel outdoor;

            if (systemViewModelBase.SystemType == SystemType.Mounting)
            {
                // Installation drawings always get a floor. When none is given, the floor falls
                // back to the default floor of the container's SystemPart, and that cast throws if
                // the container is not a SystemPart.
                FloorViewModel floor = outdoorFloor ?? viewModelContainer.SystemPart().DefaultFloor;
                outdoor = new Mounting.OutdoorViewModel(outdoorModel) { Floor = floor };
            }
            else
            {
                // On schematics the floor may stay null. RefreshConnections runs before the view
                // model is added to the container.
                outdoor = new Principle.OutdoorViewModel(outdoorModel) { Floor = outdoorFloor };
                ((Principle.OutdoorViewModel)outdoor).RefreshConnections();
            }

            systemViewModelBase.RecordAddViewModelAction(viewModelContainer, outdoor);
        }

        private static void UpdateIndoors(this IViewModelContainer viewModelContainer, string outdoorModelName)
        {
            // Reuses the combination lookup, so the new outdoor model's class and the current
            // SplitSystemType decide the indoor model. If nothing matches, no indoor is changed.
            TSplitComination splitCombination = viewModelContainer.System.GetRespectiveSplitCombinationForOutdoorModel(outdoorModelName);
            if (splitCombination != null)
            {
                // The data object is fetched once, and the same reference is assigned to every
                // indoor.
                TSOIndoor indoor = LanriDor.TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(splitCombination.IDUModel);
                foreach (IIndoorViewModel indoorViewModel in viewModelContainer.System.ViewModels.OfType<IIndoorViewModel>())
                {
                    viewModelContainer.System.RecordSetPropertyAction(indoorViewModel, "Data", indoor);
                    // An expansion valve is kept only if the unit already had one and the new data
                    // still allows it, so this step can switch the valve off but never on.
                    viewModelContainer.System.RecordSetPropertyAction(indoorViewModel, "HasExpansionValve", indoorViewModel.HasExpansionValve && indoorViewModel.CanHaveExpansionValve);
                    // A fixed fan speed is only valid when the unit has a nonzero airflowUHI
                    // value. Otherwise the speed is switched to Auto. Other fan speeds are left as
                    // they are.
                    if (MathUtils.Equals(indoorViewModel.Data.airflowUHI, 0) && indoorViewModel.FanSpeed == (int)FanSpeedMode.Fixed)
                    {
                        viewModelContainer.System.RecordSetPropertyAction(indoorViewModel, "FanSpeed", (int)FanSpeedMode.Auto);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the indoors with no floor given. Installation drawings then use the default floor
        /// and schematics leave the floor null.
        /// </summary>
        public static void AddSplitIndoors(this IViewModelContainer viewModelContainer, string outdoorModelName)
        {
            viewModelContainer.AddSplitIndoors(outdoorModelName, null);
        }

        /// <summary>
        /// Adds SplitSystemType indoor units numbered 1..N, for example 3 for
        /// SplitSystemType.Triple. If no combination matches, nothing is added.
        /// </summary>
        public static void AddSplitIndoors(this IViewModelContainer viewModelContainer, string outdoorModelName, FloorViewModel floor)
        {
            SystemViewModelBase systemViewModelBase = viewModelContainer.System;
            // The indoor model comes from the combination for the outdoor class, not from the
            // caller.
            TSplitComination splitCombination = systemViewModelBase.GetRespectiveSplitCombinationForOutdoorModel(outdoorModelName);

            if (splitCombination != null)
            {
                // Unit numbers run from 1 up to the integer value of SplitSystemType, inclusive.
                for (int i = 1; i <= (int)systemViewModelBase.SplitSystemType; i++)
                {
                    TSOIndoor indoor = LanriDor.TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(splitCombination.IDUModel);
                    var indoorModel = new IndoorModel(
                        new TIndoor
                            {
                                IndoorDataObject = indoor,
                                unitNumber = i,
                                AirOutletTemperature = AirOutletTemperature.C15,
                                AirCurtainInstallationCondition = InstallationCondition.Standard
                            });

                    // The off-coil control flag is copied from the indoor data. The default
                    // off-coil temperature is set only when that control is enabled.
                    indoorModel.OffCoilTemperatureControl = indoorModel.LegacyModel.IndoorDataObject.OffCoilTemperatureControl;

                    if (indoorModel.OffCoilTemperatureControl)
                    {
                        indoorModel.OffCoilTemperature = indoorModel.DefaultOffCoilTemperature;
                    }

                    // A name is requested for each unit before it is added. Each call therefore
                    // sees the units added in the earlier iterations.
                    indoorModel.UnitName = systemViewModelBase.GetAvailableUnitName();

                    SystemElementViewModel indoorViewModel;
                    if (systemViewModelBase.SystemType == SystemType.Mounting)
                    {
                        // The panel is the first PanelSet entry marked IsDefault, or null if there
                        // is none.
                        indoorViewModel = new Mounting.IndoorViewModel(indoorModel) { Floor = floor ?? viewModelContainer.SystemPart().DefaultFloor, Panel = indoor.PanelSet.FirstOrDefault(ps => ps.IsDefault)?.Panel };
                    }
                    else
                    {
                        indoorViewModel = new Principle.IndoorViewModel(indoorModel) { Floor = floor, Panel = indoor.PanelSet.FirstOrDefault(ps => ps.IsDefault)?.Panel };
                    }

                    // Units are added in unit-number order. CreateDefaultWireGroup later chains
                    // them in container order.
                    systemViewModelBase.RecordAddViewModelAction(viewModelContainer, indoorViewModel);
                }
            }
        }

        /// <summary>
        /// Looks up indoor data by model name. For air handling units, the data also depends on the
        /// class of the system's first outdoor unit.
        /// </summary>
        private static TSOIndoor GetIndoor(SystemViewModelBase systemViewModelBase, string indoorModelName)
        {
            TSOIndoor indoor = LanriDor.TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(indoorModelName);
            if (indoor.division.group.IsAirHandlingUnits())
            {
                // First throws if the system has no outdoor view model, so the outdoor has to be
                // added (for example with CreateSplitOutdoor) before these indoors.
                int ouClass = systemViewModelBase.OutdoorViewModels.First().Model.Data.Class;
                return LanriDor.TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(indoorModelName, ouClass);
            }

            return indoor;
        }
        
        /// <summary>
        /// Adds SplitSystemType indoors of a model chosen by the caller, with no split combination
        /// involved. Air-curtain units get suggested parameters. The optional controller settings
        /// are copied onto the first created unit only.
        /// </summary>
        public static void CreateSplitIndoors(
            this IViewModelContainer viewModelContainer,
            string indoorModelName,
            FloorViewModel floor,
            IndoorUnitControls? indoorUnitControls)
        {
            SystemViewModelBase systemViewModelBase = viewModelContainer.System;
            // Stays true after the first unit takes the controller settings, so the other units
            // keep their defaults.
            bool indoorControlsSet = false;

            TSOIndoor indoor = GetIndoor(systemViewModelBase, indoorModelName);
            for (int i = 1; i <= (int)systemViewModelBase.SplitSystemType; i++)
            {
                var indoorModel = new IndoorModel(
                    new TIndoor
                    {
                        IndoorDataObject = indoor,
                        unitNumber = i,
                        AirOutletTemperature = AirOutletTemperature.C15,
                        AirCurtainInstallationCondition = InstallationCondition.Standard
                    });

                indoorModel.OffCoilTemperatureControl = indoorModel.LegacyModel.IndoorDataObject.OffCoilTemperatureControl;

                if (indoorModel.OffCoilTemperatureControl)
                {
                    indoorModel.OffCoilTemperature = indoorModel.DefaultOffCoilTemperature;
                }
                indoorModel.UnitName = systemViewModelBase.GetAvailableUnitName();
                // Unlike AddSplitIndoors, the default panel is set on the model itself rather than
                // on the view model.
                indoorModel.Panel = indoor.PanelSet.FirstOrDefault(ps => ps.IsDefault)?.Panel;

                SystemElementViewModel indoorViewModel;
                if (systemViewModelBase.SystemType == SystemType.Mounting)
                {
                    indoorViewModel = new Mounting.IndoorViewModel(indoorModel) { Floor = floor ?? viewModelContainer.SystemPart().DefaultFloor };
                }
                else
                {
                    indoorViewModel = new Principle.IndoorViewModel(indoorModel) { Floor = floor };
                }

                // Runs before the unit is added, so the suggestions are part of the view model
                // when the add is recorded.
                if (indoorModel.IsAirCurtainUnit)
                {
                    ViewModelsExtensions.SuggestParametersForPACiAirCurtainUnit((IIndoorViewModel)indoorViewModel, systemViewModelBase);
                }

                if (indoorUnitControls != null && !indoorControlsSet)
                {
                    indoorControlsSet = true;
                    // Both IndoorViewModel types are also cast straight to IIndoorViewModel above.
                    // This block assumes the cast succeeds.
                    var vm = indoorViewModel as IIndoorViewModel;
                    vm.MainController = indoorUnitControls.Value.MainController;
                    vm.MainControllerModel = indoorUnitControls.Value.MainControllerModel;
                    vm.SpecialisedWirelessMain = indoorUnitControls.Value.SpecialisedWirelessMain;
                    vm.SubController = indoorUnitControls.Value.SubController;
                    vm.SubControllerModel = indoorUnitControls.Value.SubControllerModel;
                    vm.SpecialisedWirelessSub = indoorUnitControls.Value.SpecialisedWirelessSub;
                    vm.T10 = indoorUnitControls.Value.T10;
                    vm.RemoteSensor = indoorUnitControls.Value.RemoteSensor;
                    vm.RemoteSensorModel = indoorUnitControls.Value.RemoteSensorModel;
                }
                // Adding the unit last means each recorded add carries the fully set-up view
                // model.
                systemViewModelBase.RecordAddViewModelAction(viewModelContainer, indoorViewModel);
            }
        }

        private static IViewModelContainer ResolveOutdoorDrawing(this SystemViewModelBase systemViewModelBase)
        {
            // Takes the first outdoor view model of the system and returns its container. It
            // throws if there is none.
            return ((ItemViewModelBase)systemViewModelBase.ViewModels.OfType<IOutdoorViewModel>().First()).ViewModelContainer;
        }

        /// <summary>
        /// RootUnit is reassigned when it is null or no longer among AllViewModels. It becomes the
        /// first Mounting outdoor, or null if there is none.
        /// </summary>
        private static void ResolveRootUnit(this SystemViewModel systemViewModel)
        {
            if (systemViewModel.RootUnit == null || !systemViewModel.AllViewModels.Contains(systemViewModel.RootUnit))
            {
                systemViewModel.RecordSetPropertyAction(
                    systemViewModel,
                    "RootUnit",
                    systemViewModel.AllViewModels.OfType<Mounting.OutdoorViewModel>().FirstOrDefault());
            }
        }
        
        /// <summary>
        /// Looks up the split combination for an outdoor model. It takes the outdoor's class, then
        /// finds the combination with that class and an indoor quantity equal to the integer value
        /// of SplitSystemType. It returns null when none matches and throws when several do.
        /// </summary>
        public static TSplitComination GetRespectiveSplitCombinationForOutdoorModel(this SystemViewModelBase systemViewModel, string outdoorModel)
        {
            int ouClass = LanriDor.TSApplication.Instance.TALVATOData.GetClassForOU(outdoorModel);
            return LanriDor.TSApplication.Instance.TALVATOData.spliCombinations.combinations.Cast<TSplitComination>()
                .SingleOrDefault(combination => combination.OUClass == ouClass && combination.IDUQty == (int)systemViewModel.SplitSystemType);
        }

        /// <summary>
        /// Splits indoors into three ordered groups for one branch joint. Exactly three indoors
        /// give 1/1/1, so the joint gets three branches. Any other count puts half, rounded up, in
        /// the first group and the rest in the third, leaving the middle group empty. For example,
        /// 4 gives 2/0/2, 5 gives 3/0/2 and 2 gives 1/0/1.
        /// </summary>
        private static IList<ICollection<IIndoorViewModel>> BreakIndoorViewModelsIntoParts(ICollection<IIndoorViewModel> indoorViewModels)
        {
            int count1;
            int count2 = 0;
            int count3;
            if (indoorViewModels.Count == 3)
            {
                count3 = count2 = count1 = 1;
            }
            else
            {
                // Dividing by 2D forces floating-point division, so Ceiling rounds odd counts up.
                // For example, 5 / 2.0 = 2.5, which becomes 3.
                count1 = Convert.ToInt32(Math.Ceiling(indoorViewModels.Count / 2D));
                count3 = indoorViewModels.Count - count1;
            }

            return new List<ICollection<IIndoorViewModel>>
                {
                    indoorViewModels.Take(count1).ToList(),
                    indoorViewModels.Skip(count1).Take(count2).ToList(),
                    indoorViewModels.Skip(count1 + count2).Take(count3).ToList()
                };
        }

        private static IOutdoorViewModel GetSplitOutdoor(this SystemViewModelBase systemViewModelBase)
        {
            // Returns null when there is no outdoor and throws when there is more than one. The
            // split layout expects exactly one.
            return systemViewModelBase.OutdoorViewModels.SingleOrDefault();
        }

        private static IOutdoorViewModel GetSplitOutdoor(this IViewModelContainer viewModelContainer)
        {
            return viewModelContainer.System.OutdoorViewModels.SingleOrDefault();
        }
        
        private static Principle.SystemViewModel SystemViewModel(this IViewModelContainer viewModelContainer)
        {
            // Valid only for schematic containers. The cast throws on an installation system.
            return (Principle.SystemViewModel)viewModelContainer.System;
        }

        private static SystemPart SystemPart(this IViewModelContainer viewModelContainer)
        {
            // Throws if the container is not a SystemPart.
            return (SystemPart)viewModelContainer;
        }
        
        private static void CreateCommunicationTree<TCommunication, TJoint>(this IViewModelContainer systemViewModel)
            where TCommunication : CommunicationViewModelBase, new()
            where TJoint : ItemViewModelBase, new()
        {
            // Uses SingleOrDefault, so this needs exactly one outdoor. The layout later starts its
            // walk from this unit.
            ItemViewModelBase outdoor = (ItemViewModelBase)systemViewModel.System.GetSplitOutdoor();
            CommunicationViewModelBase pipe = systemViewModel.CreateCommunication<TCommunication>();

            // The outdoor is tied to EndPoint1 and the indoors hang off EndPoint2. The
            // AllocateDownstream walk relies on this direction to find the children.
            systemViewModel.System.RecordConnectAction(outdoor, pipe.EndPoint1);

            // The list is copied so the recursion works on a fixed collection while new pipes and
            // joints are added to the container.
            ICollection<IIndoorViewModel> indoorViewModels = systemViewModel.System.IndoorViewModels.ToList();
            ProcessIndoorCollection<TCommunication, TJoint>(systemViewModel, indoorViewModels, pipe.EndPoint2);
        }

        /// <summary>
        /// Recursively connects indoors below an open pipe end. A single indoor is connected to the
        /// pipe end directly. Otherwise a new branch joint goes on the pipe end, the indoors are
        /// split into three groups, and each non-empty group gets its own pipe from the joint. For
        /// example, four indoors give joint A with two pipes. Each pipe leads to a further joint,
        /// and that joint carries one pipe to each of its two indoors.
        /// </summary>
        private static void ProcessIndoorCollection<TCommunication, TJoint>(
            this IViewModelContainer viewModelContainer,
            ICollection<IIndoorViewModel> indoorViewModels,
            IEndPoint<ICommunicationViewModel, IItemViewModel> startEndPoint) 
            where TCommunication : CommunicationViewModelBase, new()
            where TJoint : ItemViewModelBase, new()
        {
            // Callers only get here with at least one indoor. An empty collection would add a
            // joint with no branches.
            if (indoorViewModels.Count == 1)
            {
                viewModelContainer.System.RecordConnectAction((ItemViewModelBase)indoorViewModels.First(), startEndPoint);
                return;
            }

            TJoint distributionJoint = viewModelContainer.CreateDistributionJoint<TJoint>();
            viewModelContainer.System.RecordConnectAction(distributionJoint, startEndPoint);

            IList<ICollection<IIndoorViewModel>> dividedIndoors = BreakIndoorViewModelsIntoParts(indoorViewModels);
            foreach (ICollection<IIndoorViewModel> viewModels in dividedIndoors)
            {
                // The empty middle group from BreakIndoorViewModelsIntoParts is skipped, so a
                // joint over four indoors ends up with two pipes.
                if (viewModels.Count > 0)
                {
                    TCommunication pipe = viewModelContainer.CreateCommunication<TCommunication>();
                    viewModelContainer.System.RecordConnectAction(distributionJoint, pipe.EndPoint1);

                    ProcessIndoorCollection<TCommunication, TJoint>(viewModelContainer, viewModels, pipe.EndPoint2);
                }
            }
        }

        /// <summary>
        /// With no points given, each communication gets two points at the empty location. Layout
        /// moves them later.
        /// </summary>
        private static TCommunication CreateCommunication<TCommunication>(this IViewModelContainer systemViewModel)
            where TCommunication : CommunicationViewModelBase, new()
        {
            // An explicit null goes through the params array as a null array, and the overload
            // below turns that into the two empty points.
            return CreateCommunication<TCommunication>(systemViewModel, null);
        }

        /// <summary>
        /// Creates a communication and records its addition to the container. It then appends its
        /// points according to the drawing type: Point2D for installation drawings, and rounded
        /// integer points for schematics.
        /// </summary>
        private static TCommunication CreateCommunication<TCommunication>(this IViewModelContainer systemViewModel, params Point2D[] points)
            where TCommunication : CommunicationViewModelBase, new()
        {
            TCommunication communication = new TCommunication();
            // The communication is added to the container before any point is created. The
            // Mounting points are then built with the SystemViewModel of the communication's
            // SystemPart.
            systemViewModel.System.RecordAddViewModelAction(systemViewModel, communication);

            Mounting.CommunicationViewModel mountingCommunication = communication as Mounting.CommunicationViewModel;
            if (mountingCommunication != null)
            {
                AddPoints(mountingCommunication, mountingCommunication.SystemPart.SystemViewModel, points ?? new[] { Point2D.Empty, Point2D.Empty });
            }

            Principle.CommunicationViewModel principleCommunication = communication as Principle.CommunicationViewModel;
            if (principleCommunication != null)
            {
                // Schematic points go through ToPointArray, so each coordinate is rounded to an
                // int.
                AddPoints(principleCommunication, points == null ? new[] { System.Drawing.Point.Empty, System.Drawing.Point.Empty } : points.ToPointArray());
            }
            return communication;
        }

        /// <summary>
        /// Chains every TViewModel in the container with group wires in container order. N items
        /// give N-1 wires, and wire i runs from item i to item i+1, starting at their locations.
        /// </summary>
        private static void CreateDefaultWireGroup<TWireGroup, TViewModel>(this IViewModelContainer systemViewModel)
            where TWireGroup : CommunicationViewModelBase, new() 
            where TViewModel : ItemViewModelBase, IMovable
        {
            List<TViewModel> viewModels = systemViewModel.ViewModels.OfType<TViewModel>().ToList();

            // The recorded property action sets HandleMode to Unhandled, and the direct assignment
            // after it sets Normal. The loop therefore runs in Normal mode, with RecordActions
            // called after each wire.
            systemViewModel.System.RecordSetPropertyAction(systemViewModel.System.GroupManager, "HandleMode", WireGroupManager.Mode.Unhandled);
            systemViewModel.System.GroupManager.HandleMode = WireGroupManager.Mode.Normal;

            // With zero or one item the loop does not run, and only the HandleMode changes are
            // made.
            for (int i = 0; i < viewModels.Count - 1; i++)
            {
                TWireGroup wireGroup = systemViewModel.CreateCommunication<TWireGroup>(viewModels[i].Location, viewModels[i + 1].Location);
                systemViewModel.System.RecordConnectAction(viewModels[i], wireGroup.EndPoint1);
                systemViewModel.System.RecordConnectAction(viewModels[i + 1], wireGroup.EndPoint2);
            
                systemViewModel.System.GroupManager.RecordActions();
            }

            // This is the reverse of the opening pair: a direct assignment to Unhandled, then a
            // recorded action setting Normal.
            systemViewModel.System.GroupManager.HandleMode = WireGroupManager.Mode.Unhandled;
            systemViewModel.System.RecordSetPropertyAction(
                systemViewModel.System.GroupManager,
                "HandleMode",
                WireGroupManager.Mode.Normal);
        }

        private static TJoint CreateDistributionJoint<TJoint>(this IViewModelContainer systemViewModel) where TJoint : ItemViewModelBase, new()
        {
            // Activator.CreateInstance calls a constructor that takes a SplitPipeBranchModel. The
            // new() constraint does not guarantee such a constructor, and CreateInstance throws
            // MissingMethodException when there is none.
            TJoint distributionJoint = (TJoint)Activator.CreateInstance(typeof(TJoint), new SplitPipeBranchModel());
            systemViewModel.System.RecordAddViewModelAction(systemViewModel, distributionJoint);
            return distributionJoint;
        }

        private static System.Drawing.Point[] ToPointArray(this Point2D[] points)
        {
            return points.Select(point2D => point2D.ToPoint()).ToArray();
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer, with ties going to the even value. For
        /// example, 2.5 becomes 2, 3.5 becomes 4 and 2.6 becomes 3. Values outside the int range
        /// throw OverflowException.
        /// </summary>
        private static System.Drawing.Point ToPoint(this Point2D point2D)
        {
            return new System.Drawing.Point(Convert.ToInt32(point2D.X), Convert.ToInt32(point2D.Y));
        }

        /// <summary>
        /// Builds the installation layout for the split system. If the outdoor and the first indoor
        /// are in different system parts, the pipe crosses between them through a pipe connector.
        /// Otherwise one pipe tree is built in the shared part. After that come unit placement,
        /// control wires, straightening of diagonal pipes, the group wire chain, rotation, and
        /// finally conversion to world coordinates.
        /// </summary>
        public static void CreateMountingSplitSystem(this SystemViewModel systemViewModel, Point2D? startPoint)
        {
            // Needs at least one outdoor and one indoor. Otherwise nothing is built, which is the
            // case when no split combination matched.
            if (systemViewModel.OutdoorViewModels.Any() && systemViewModel.IndoorViewModels.Any())
            {
                Mounting.OutdoorViewModel outdoor = (Mounting.OutdoorViewModel)systemViewModel.GetSplitOutdoor();
                IViewModelContainer outdoorSystemPart = outdoor.SystemPart;
                // The indoor side is defined by the first indoor only. The rest of the build
                // treats every indoor as being in that part.
                IViewModelContainer indoorSystemPart = ((Mounting.IndoorViewModel)systemViewModel.IndoorViewModels.First()).SystemPart;

                bool isSeparateDrawings;
                // Separate drawings: the outdoor part's pipe runs to a connector, and from the
                // connector an indoor-part pipe leads into the branch tree.
                if (outdoorSystemPart != indoorSystemPart)
                {
                    Mounting.PipeViewModel outdoorPipeViewModel = outdoorSystemPart.CreateCommunication<Mounting.PipeViewModel>();
                    systemViewModel.RecordConnectAction(outdoor, outdoorPipeViewModel.EndPoint1);

                    // The connector elevation is the indoor part's default floor elevation minus
                    // the outdoor part's. For example, 6.0 minus 0.0 gives 6.0. It is 0 when the
                    // indoor part has no default floor.
                    double connectorElevation = indoorSystemPart.SystemPart().DefaultFloor != null ? (indoorSystemPart.SystemPart().DefaultFloor.Elevation - outdoorSystemPart.SystemPart().DefaultFloor.Elevation) : 0;
                    Mounting.PipeConnectorViewModel pipeConnectorViewModel = new Mounting.PipeConnectorViewModel { Elevation = connectorElevation };
                    // The connector is added to the system's active part, which is not necessarily
                    // either of the two parts being joined.
                    systemViewModel.RecordAddCommunicationConnectorAction(pipeConnectorViewModel, systemViewModel.ActiveSystemPart);            
                    systemViewModel.RecordConnectAction(pipeConnectorViewModel, outdoorPipeViewModel.EndPoint2);

                    Mounting.PipeViewModel indoorPipeViewModel = indoorSystemPart.CreateCommunication<Mounting.PipeViewModel>();
                    systemViewModel.RecordConnectAction(pipeConnectorViewModel, indoorPipeViewModel.EndPoint1);

                    // The tree under the connector is built in the indoor part, from the indoors
                    // of that part's system.
                    ICollection<IIndoorViewModel> indoorViewModels = indoorSystemPart.System.IndoorViewModels.ToList();
                    ProcessIndoorCollection<Mounting.PipeViewModel, Mounting.PipeBranchViewModel>(indoorSystemPart, indoorViewModels, indoorPipeViewModel.EndPoint2);

                    // Units are placed only after the whole tree exists, because
                    // AllocateDownstream walks the pipe connections to find positions.
                    systemViewModel.AllocateSplitUnits(startPoint);
                
                    isSeparateDrawings = true;
                }
                else
                {
                    outdoorSystemPart.CreateCommunicationTree<Mounting.PipeViewModel, Mounting.PipeBranchViewModel>();

                    systemViewModel.AllocateSplitUnits(startPoint);
                    isSeparateDrawings = false;
                }

                // Control wires are routed from unit locations, so they must come after
                // AllocateSplitUnits.
                systemViewModel.CreateControlWires(isSeparateDrawings);

                // Only pipes are straightened. Control wires get their bends from the explicit
                // points given in CreateControlWires.
                systemViewModel.BreakDiagonalMountingCommunicationsByType<Mounting.PipeViewModel>();

                indoorSystemPart.CreateDefaultWireGroup<Mounting.GroupWireViewModel, Mounting.IndoorViewModel>();

                // Rotation and ToWorld run last. Until this point every location is local to its
                // system part.
                systemViewModel.RotateUnitsAccordingToAnchor();
                systemViewModel.ToWorld();
            }
        }
        
        /// <summary>
        /// Runs control wires from the outdoor to the leftmost indoor, then chains the indoors from
        /// left to right. The run from the outdoor routes along a vertical line two units left of
        /// the leftmost indoor. With separate drawings it is split at a wire connector halfway down
        /// between the outdoor and the first indoor.
        /// </summary>
        private static void CreateControlWires(this SystemViewModel systemViewModel, bool isSeparateDrawings)
        {
            // Sorting by X makes the first entry the leftmost indoor and makes the chain below run
            // left to right.
            IList<Mounting.IndoorViewModel> indoors = systemViewModel.AllViewModels.OfType<Mounting.IndoorViewModel>().OrderBy(indoor => indoor.Location.X).ToList();
            Mounting.OutdoorViewModel outdoor = (Mounting.OutdoorViewModel)systemViewModel.GetSplitOutdoor();

            SystemPart outdoorSystemPart = outdoor.SystemPart;
            // Starts as the outdoor part. In the single-drawing case that is also the first
            // indoor's part, and in the separate case it is reassigned below.
            SystemPart indoorSystemPart = outdoor.SystemPart;

            // The wire's vertical run sits 2 units left of the leftmost indoor, so it does not
            // pass over any unit.
            double minX = indoors.First().Location.X - 2;

            if (isSeparateDrawings)
            {
                Mounting.IndoorViewModel firstIndoor = indoors.First();

                // The split point is halfway between the two Y values, measured down from the
                // outdoor. For example, an outdoor at Y=10 and an indoor at Y=2 give 10 - 8/2 = 6.
                double computedY = outdoor.Location.Y - (Math.Abs(outdoor.Location.Y - firstIndoor.Location.Y) / 2);
                Point2D extensionWirePoint = new Point2D(minX, computedY);

                // The first wire goes level from the outdoor to the vertical line, then along it
                // to the split point, inside the outdoor part.
                Mounting.ControlWireViewModel wire1 = outdoorSystemPart.CreateCommunication<Mounting.ControlWireViewModel>(
                    outdoor.Location,
                    new Point2D(extensionWirePoint.X, outdoor.Location.Y),
                    extensionWirePoint);
                systemViewModel.RecordConnectAction(outdoor, wire1.EndPoint1);

                Mounting.WireConnectorViewModel wireConnectorViewModel = new Mounting.WireConnectorViewModel();
                systemViewModel.RecordAddCommunicationConnectorAction(wireConnectorViewModel, systemViewModel.ActiveSystemPart);
                systemViewModel.RecordConnectAction(wireConnectorViewModel, wire1.EndPoint2);
                
                indoorSystemPart = firstIndoor.SystemPart;

                // Same elevation rule as for the pipe connector: the indoor default floor minus
                // the outdoor default floor, or 0 when the indoor part has no default floor.
                double connectorElevation = indoorSystemPart.DefaultFloor != null ? indoorSystemPart.DefaultFloor.Elevation - outdoorSystemPart.DefaultFloor.Elevation : 0;
                wireConnectorViewModel.Elevation = connectorElevation;

                Mounting.ControlWireViewModel wire2 = indoorSystemPart.CreateCommunication<Mounting.ControlWireViewModel>(
                    extensionWirePoint,
                    new Point2D(extensionWirePoint.X, indoors.First().Location.Y),
                    indoors.First().Location);
                systemViewModel.RecordConnectAction(wireConnectorViewModel, wire2.EndPoint1);
                // Moves the connector, and the control wire ends attached to it, onto the split
                // point.
                wireConnectorViewModel.SetItemAndItsConnectionsLocations<Mounting.ControlWireViewModel>(extensionWirePoint);

                systemViewModel.RecordConnectAction(firstIndoor, wire2.EndPoint2);
            }
            else 
            {
                // Single drawing: one wire with two bends. It goes from the outdoor level to the
                // line at minX, down that line to the indoor's Y, then to the indoor.
                Mounting.ControlWireViewModel wire3 = indoorSystemPart.CreateCommunication<Mounting.ControlWireViewModel>(
                    outdoor.Location,
                    new Point2D(minX, outdoor.Location.Y),
                    new Point2D(minX, indoors.First().Location.Y),
                    indoors.First().Location);
                systemViewModel.RecordConnectAction(outdoor, wire3.EndPoint1);
                systemViewModel.RecordConnectAction(indoors.First(), wire3.EndPoint2);
            }

            // N indoors get N-1 chaining wires, each joining two neighbours in X order.
            for (int i = 0; i < indoors.Count - 1; i++)
            {
                Mounting.ControlWireViewModel wire = indoorSystemPart.CreateCommunication<Mounting.ControlWireViewModel>(indoors[i].Location, indoors[i + 1].Location);
                systemViewModel.RecordConnectAction(indoors[i], wire.EndPoint1);
                systemViewModel.RecordConnectAction(indoors[i + 1], wire.EndPoint2);
            }
        }
        /// <summary>
        /// Converts the start point into the outdoor part's local coordinates and places the whole
        /// tree from the outdoor downward.
        /// </summary>
        private static void AllocateSplitUnits(this SystemViewModel systemViewModel, Point2D? startPoint)
        {
            Mounting.OutdoorViewModel outdoorViewModel = (Mounting.OutdoorViewModel)systemViewModel.GetSplitOutdoor();
            SystemPart outdoorSystemPart = outdoorViewModel.SystemPart;
            
            if (startPoint == null)
            {
                // With no start point, the layout starts at the part's origin (in local
                // coordinates) shifted by an offset that depends on the number of units.
                Point2D initialStartPoint = GetInitialStartPoint(systemViewModel.SplitSystemType);
                startPoint = outdoorSystemPart.ToLocal(outdoorSystemPart.Origin).Add(initialStartPoint);
            }
            else
            {
                startPoint = outdoorSystemPart.ToLocal(startPoint.Value);
            }

            AllocateDownstream(systemViewModel, outdoorViewModel, null, startPoint.Value);
        }

        private static void RotateUnitsAccordingToAnchor(this SystemViewModel systemViewModel)
        {
            foreach (Mounting.UnitViewModel unitViewModel in systemViewModel.ViewModels.OfType<Mounting.UnitViewModel>())
            {
                // Each unit gets the negative of its system part's rotation. For example, a part
                // at 90 gives units at -90.
                unitViewModel.Rotation = -unitViewModel.SystemPart.Rotation;
            }
        }

        /// <summary>
        /// Start offset for the outdoor unit, based on the unit count. For SplitSystemType.DoubleTwin
        /// (value 4 assumed): x = ceil(4/2)*4 + 2 = 10 and y = 16 - 2 = 14.
        /// </summary>
        private static Point2D GetInitialStartPoint(SplitSystemType splitSystemType)
        {
            // Double and DoubleTwin are shifted 2 further along X. Other types get no shift.
            int xOffset = splitSystemType == SplitSystemType.Double || splitSystemType == SplitSystemType.DoubleTwin ? 2 : 0;

            int yOffset = 0;
            if (splitSystemType == SplitSystemType.Triple || splitSystemType == SplitSystemType.DoubleTwin)
            {
                yOffset = -2;
            } 
            else if (splitSystemType == SplitSystemType.Single)
            {
                yOffset = 2;
            }

            // With N the integer value of the split type, x = ceil(N/2)*Step + xOffset and y =
            // N*Step + yOffset. For N = 3 with yOffset -2, that gives x = 2*4 = 8 and y = 12 - 2 =
            // 10.
            double x = (Math.Ceiling((int)splitSystemType / 2D) * Step) + xOffset;
            double y = ((int)splitSystemType * Step) + yOffset;
            return new Point2D(x, y);
        }
        /// <summary>
        /// Places an installation item and then, recursively, everything below it. The pipe it was
        /// reached through is excluded, so the remaining pipe end points are its children. One
        /// child is placed straight below. Two children go to the left and right, with the spread
        /// taken from GetMultiplier. Three children are spaced Step apart. With zero or more than
        /// three children the walk stops.
        /// </summary>
        private static void AllocateDownstream(SystemViewModel systemViewModel, Mounting.ItemViewModel itemViewModel, Mounting.PipeViewModel pipeViewModel, Point2D point)
        {
            IList<IEndPoint<Mounting.PipeViewModel, ItemViewModelBase>> endPointOfCommunicationCollection =
                itemViewModel.GetEndPoints<Mounting.PipeViewModel>().Where(endPoint => endPoint.Communication != pipeViewModel).ToList();

            // The item's pipe end points move with it, so pipes stay attached.
            // BreakDiagonalMountingCommunicationsByType straightens them later.
            itemViewModel.SetItemAndItsConnectionsLocations<Mounting.PipeViewModel>(point);

            if (endPointOfCommunicationCollection.Count == 1)
            {
                // The drop is a full Step only for split types ordered at or before Single on a
                // single drawing. Otherwise it is Step/2. For example, Step 4 gives a drop of 4 or
                // 2.
                int divider = systemViewModel.SplitSystemType <= SplitSystemType.Single && !systemViewModel.IsSeparateDrawings() ? 1 : 2;

                var endPoint = endPointOfCommunicationCollection.First();
                AllocateDownstream(systemViewModel, (Mounting.ItemViewModel)endPoint.OppositeEndPoint.Item, endPoint.OppositeEndPoint.Communication, point.Add(0, -Step / divider));
            }
            else if (endPointOfCommunicationCollection.Count == 2)
            {
                // The spread and the drop are taken from the first child only and applied to both
                // children.
                float multiplier = systemViewModel.SplitSystemType.GetMultiplier(endPointOfCommunicationCollection.First());
                double xPoint = Convert.ToDouble(-Step * multiplier);
                int divider = GetDivider(endPointOfCommunicationCollection.First());

                // Worked example for DoubleTwin with Step 4. At the upper joint, the children are
                // joints, so the multiplier is 1.5: they go to x -6 and +6, dropping the full 4.
                // At a lower joint, the children are indoors, so the multiplier is 0.5: they go to
                // x -2 and +2, dropping 2.
                foreach (var endPoint in endPointOfCommunicationCollection)
                {
                    AllocateDownstream(
                        systemViewModel,
                        (Mounting.ItemViewModel)endPoint.OppositeEndPoint.Item,
                        endPoint.OppositeEndPoint.Communication,
                        point.Add(xPoint, Convert.ToDouble(-Step / divider)));
                    // The step to the second child is twice the rounded Step*multiplier. For
                    // example, 4*1.5 = 6 gives 12, which moves x from -6 to +6.
                    xPoint += Convert.ToInt32(Step * multiplier) * 2;
                }
            }
            else if (endPointOfCommunicationCollection.Count == 3)
            {
                // Three children are placed at x offsets -4, 0 and +4, each 2 lower.
                double xPoint = -Step;
                foreach (var endPoint in endPointOfCommunicationCollection)
                {
                    AllocateDownstream(
                        systemViewModel,
                        (Mounting.ItemViewModel)endPoint.OppositeEndPoint.Item,
                        endPoint.OppositeEndPoint.Communication,
                        point.Add(xPoint, Convert.ToDouble(-2)));
                    xPoint += Step;
                }
            }
        }

        /// <summary>
        /// Sets the item's location and moves every TCommunication end point attached to it to the
        /// same point.
        /// </summary>
        private static void SetItemAndItsConnectionsLocations<TCommunication>(this Mounting.ItemViewModel item, Point2D location) where TCommunication : Mounting.CommunicationViewModel
        {
            item.SetLocation(location);
            foreach (Mounting.CommunicationPointViewModel communicationPointViewModel in GetEndPointCommunicationPointsByType<TCommunication>(item))
            {
                communicationPointViewModel.Location = location;
            }
        }

        private static void BreakDiagonalMountingCommunicationsByType<TCommunication>(this SystemViewModel systemViewModel) where TCommunication : Mounting.CommunicationViewModel
        {
            // Picks the communications whose two end points differ in both X and Y, compared with
            // MathUtils.Equals. Horizontal and vertical ones are left alone.
            foreach (TCommunication communication in systemViewModel.ViewModels.OfType<TCommunication>().Where(communication => !MathUtils.Equals(((Mounting.CommunicationPointViewModel)communication.EndPoint1.CommunicationPoint).Location.X, ((Mounting.CommunicationPointViewModel)communication.EndPoint2.CommunicationPoint).Location.X) && !MathUtils.Equals(((Mounting.CommunicationPointViewModel)communication.EndPoint1.CommunicationPoint).Location.Y, ((Mounting.CommunicationPointViewModel)communication.EndPoint2.CommunicationPoint).Location.Y)))
            {
                Mounting.CommunicationPointViewModel[] endPoints = new[] { (Mounting.CommunicationPointViewModel)communication.EndPoint1.CommunicationPoint, (Mounting.CommunicationPointViewModel)communication.EndPoint2.CommunicationPoint };
                // The end point with the larger Y is found by Single. The filter ensures the two Y
                // values differ, so exactly one end point matches.
                Mounting.CommunicationPointViewModel yPoint = endPoints.Single(ep => MathUtils.Equals(ep.Location.Y, endPoints.Max(p => p.Location.Y)));
                Mounting.CommunicationPointViewModel xPoint = endPoints.Single(ep => ep != yPoint);

                // Inserts a corner before the last point, at the X of the lower end and the Y of
                // the higher end. For example, ends (0,10) and (4,6) get a corner at (4,10).
                communication.InsertPointBefore(new Mounting.CommunicationPointViewModel(systemViewModel, new Point2D(xPoint.Location.X, yPoint.Location.Y)), communication.Points[communication.Points.Count - 1]);
            }
        }

        /// <summary>
        /// Horizontal spread factor for installation layouts. It applies only to DoubleTwin, where
        /// it is 0.5 when the child is an indoor and 1.5 otherwise. All other split types use 1.
        /// </summary>
        private static float GetMultiplier(this SplitSystemType splitSystemType, IEndPoint<Mounting.PipeViewModel, ItemViewModelBase> endPoint)
        {
            float multiplier = 1;
            Mounting.IndoorViewModel indoorViewModel = endPoint.OppositeEndPoint.Item as Mounting.IndoorViewModel;
            if (splitSystemType == SplitSystemType.DoubleTwin && indoorViewModel != null)
            {
                multiplier = 0.5f;
            }
            else if (splitSystemType == SplitSystemType.DoubleTwin && indoorViewModel == null)
            {
                multiplier = 1.5f;
            }

            return multiplier;
        }

        /// <summary>
        /// Checks whether the outdoor and the first indoor are in different system parts. This is
        /// the same test CreateMountingSplitSystem uses to pick its branch.
        /// </summary>
        private static bool IsSeparateDrawings(this SystemViewModel systemViewModel)
        {
            SystemPart outdoorSystemPart = ((Mounting.OutdoorViewModel)systemViewModel.GetSplitOutdoor()).SystemPart;
            IViewModelContainer indoorSystemPart = ((Mounting.IndoorViewModel)systemViewModel.IndoorViewModels.First()).SystemPart;

            return outdoorSystemPart != indoorSystemPart;
        }

        private static int GetDivider(IEndPoint<Mounting.PipeViewModel, ItemViewModelBase> endPoint)
        {
            // A child that is a branch joint drops a full Step. Any other child drops half a Step.
            return endPoint.OppositeEndPoint.Item is Mounting.PipeBranchViewModel ? 1 : 2;
        }

        /// <summary>
        /// Appends the points to the communication in the order given.
        /// </summary>
        private static void AddPoints(this Mounting.CommunicationViewModel pipeViewModel, Mounting.SystemViewModel systemViewModel, params Point2D[] points)
        {
            foreach (Point2D point in points)
            {
                pipeViewModel.AddPointLast(new Mounting.CommunicationPointViewModel(systemViewModel, point));
            }
        }

        /// <summary>
        /// Converts the finished local layout to world coordinates in three passes. First, every
        /// communication point is converted with its owner's system part. Next, pipe ends at pipe
        /// connectors are reset to the connector's location, converted with the pipe end owner's
        /// part, so a connector joining two parts gives each pipe end its own world position. Last,
        /// every item except connectors and interface adaptors is converted.
        /// </summary>
        private static void ToWorld(this SystemViewModel systemViewModel)
        {
            foreach (Mounting.CommunicationViewModel communicationViewModel in systemViewModel.AllViewModels.OfType<Mounting.CommunicationViewModel>())
            {
                foreach (Mounting.CommunicationPointViewModel point in communicationViewModel.Points)
                {
                    point.Location = point.Owner.SystemPart.ToWorld(point.Location);
                }
            }

            // This pass runs after the first one and overwrites those pipe end points. The
            // connector's own location is read unconverted, because connectors are skipped in the
            // last pass.
            foreach (Mounting.PipeConnectorViewModel connector in systemViewModel.SystemParts.SelectMany(sp => sp.GetConnectors().OfType<Mounting.PipeConnectorViewModel>()))
            {
                foreach (Mounting.CommunicationPointViewModel point in GetEndPointCommunicationPointsByType<Mounting.PipeViewModel>(connector))
                {
                    point.Location = point.Owner.SystemPart.ToWorld(connector.Location);
                }
            }

            foreach (Mounting.ItemViewModel item in systemViewModel.AllViewModels.OfType<Mounting.ItemViewModel>().Where(item => !(item is Mounting.PipeConnectorViewModel) && !(item is Mounting.WireConnectorViewModel) && !(item is Mounting.InterfaceAdaptorViewModel)))
            {
                item.Location = item.SystemPart.ToWorld(item.Location);
            }
        }

        private static IEnumerable<Mounting.CommunicationPointViewModel> GetEndPointCommunicationPointsByType<TCommunication>(Mounting.ItemViewModel item) where TCommunication : Mounting.CommunicationViewModel
        {
            return item.GetEndPoints<TCommunication>().Select(endPoint => (Mounting.CommunicationPointViewModel)endPoint.CommunicationPoint);
        }

        /// <summary>
        /// Builds the schematic layout. The schematic has no local and world coordinate split, so
        /// placement happens directly on the integer grid. After placement, interface adaptors that
        /// overlap units are moved aside, the automatic wiring runs, and the indoors are chained
        /// with group wires.
        /// </summary>
        public static void CreatePrincipleSplitSystem(this IViewModelContainer viewModelContainer, System.Drawing.Point startPoint)
        {
            if (viewModelContainer.System.OutdoorViewModels.Any() && viewModelContainer.System.IndoorViewModels.Any())
            {
                viewModelContainer.CreateCommunicationTree<Principle.PipeViewModel, Principle.PipeBranchViewModel>();
                viewModelContainer.AllocateSplitUnits(startPoint);

                // Runs after placement, because adaptors are moved only when they ended up exactly
                // on a unit's location.
                viewModelContainer.RelocateInterfaceAdaptors();

                // Automatic wiring runs only after every unit has its final location.
                SystemViewModel(viewModelContainer).DoAutomaticWiring();

                viewModelContainer.CreateDefaultPrincipleWireGroup();
            }
        }

        /// <summary>
        /// Places the schematic tree from the start point. Pipe end points are then moved onto
        /// their items and diagonal pipes get a corner. If there is no outdoor, nothing happens.
        /// The cast throws if the outdoor is not a schematic one.
        /// </summary>
        public static void AllocateSplitUnits(this IViewModelContainer viewModelContainer, System.Drawing.Point startPoint)
        {
            Principle.OutdoorViewModel outdoorViewModel = (Principle.OutdoorViewModel)viewModelContainer.System.GetSplitOutdoor();
            if (outdoorViewModel != null)
            {
                AllocateDownstream(viewModelContainer, outdoorViewModel, null, startPoint);

                // The schematic AllocateDownstream moves only item locations, so pipe ends are
                // updated from them in a separate pass before straightening.
                viewModelContainer.UpdateLocationForCommunications();
                viewModelContainer.BreakDiagonalPrinciplePipes();
            }
        }

        private static void CreateDefaultPrincipleWireGroup(this IViewModelContainer systemViewModel)
        {
            // Indoors are sorted by X so that the group wire chain follows their left-to-right
            // order.
            List<Principle.IndoorViewModel> viewModels = systemViewModel.ViewModels.OfType<Principle.IndoorViewModel>().OrderBy(indoor => indoor.Location.X).ToList();
            
            // This uses the same HandleMode pairing as CreateDefaultWireGroup: recorded Unhandled
            // and direct Normal here, and the reverse after the loop.
            systemViewModel.System.RecordSetPropertyAction(systemViewModel.System.GroupManager, "HandleMode", WireGroupManager.Mode.Unhandled);
            systemViewModel.System.GroupManager.HandleMode = WireGroupManager.Mode.Normal;

            foreach (var indoorsPair in viewModels.EnumerateItemPairs())
            {
                Principle.GroupWireViewModel groupWire = systemViewModel.CreateCommunication<Principle.GroupWireViewModel>(CreateGroupWirePointsPath(indoorsPair, systemViewModel.SystemViewModel().MinorGridStep));
            
                systemViewModel.System.RecordConnectAction(indoorsPair.First, groupWire.EndPoint1);
                systemViewModel.System.RecordConnectAction(indoorsPair.Second, groupWire.EndPoint2);
            
                systemViewModel.System.GroupManager.RecordActions();
            }

            systemViewModel.System.GroupManager.HandleMode = WireGroupManager.Mode.Unhandled;
            systemViewModel.System.RecordSetPropertyAction(
                systemViewModel.System.GroupManager,
                "HandleMode",
                WireGroupManager.Mode.Normal);
        }

        /// <summary>
        /// Gives each group wire four points with a raised middle run: from the first unit's
        /// connection, one minor step right and up, then across, then down into the second unit's
        /// connection. For example, with m=10 and connections at (100,200) and (200,200), the
        /// points are (100,200), (110,190), (190,190) and (200,200).
        /// </summary>
        private static Point2D[] CreateGroupWirePointsPath(Pair<Principle.IndoorViewModel> indoorsPair, int minorGridStep)
        {
            return new[]
                       {
                           indoorsPair.First.GroupWireConnection.Location, 
                           indoorsPair.First.GroupWireConnection.Location.Add(minorGridStep, -minorGridStep),
                           indoorsPair.Second.GroupWireConnection.Location.Add(-minorGridStep, -minorGridStep),
                           indoorsPair.Second.GroupWireConnection.Location
                       };
        }

        private static void BreakDiagonalPrinciplePipes(this IViewModelContainer viewModelContainer)
        {
            // Only pipes whose end X values differ get a corner. Integer coordinates are compared
            // exactly.
            foreach (Principle.PipeViewModel pipe in viewModelContainer.ViewModels.OfType<Principle.PipeViewModel>().Where(pipe => ((Principle.CommunicationPointViewModel)pipe.EndPoint1.CommunicationPoint).Location.X != ((Principle.CommunicationPointViewModel)pipe.EndPoint2.CommunicationPoint).Location.X))
            {
                Principle.CommunicationPointViewModel[] endPoints = new[] { (Principle.CommunicationPointViewModel)pipe.EndPoint1.CommunicationPoint, (Principle.CommunicationPointViewModel)pipe.EndPoint2.CommunicationPoint };
                Principle.CommunicationPointViewModel yPoint = endPoints.Single(ep => ep.Location.Y == endPoints.Max(p => p.Location.Y));
                Principle.CommunicationPointViewModel xPoint = endPoints.Single(ep => ep != yPoint);

                // The corner goes before the last point, at the X of the lower end and the Y of
                // the higher end. For example, ends (0,40) and (20,20) get a corner at (20,40).
                pipe.InsertPointBefore(new Principle.CommunicationPointViewModel(new System.Drawing.Point(xPoint.Location.X, yPoint.Location.Y)), pipe.Points[pipe.Points.Count - 1]);
            }
        }

        /// <summary>
        /// Schematic version of the downstream walk. It sets the item's location, then places its
        /// children, excluding the pipe it was reached through. Any ball valve on a child pipe is
        /// placed between the parent and the child, and the walk continues past it to the item
        /// beyond.
        /// </summary>
        private static void AllocateDownstream(IViewModelContainer viewModelContainer, Principle.ItemViewModel itemViewModel, Principle.PipeViewModel pipeViewModel, System.Drawing.Point point)
        {
            IList<IEndPoint<Principle.PipeViewModel, ItemViewModelBase>> endPoints =
                itemViewModel.GetEndPoints<Principle.PipeViewModel>().Where(endPoint => endPoint.Communication != pipeViewModel).ToList();

            itemViewModel.Location = point;

            int majorGridStep = viewModelContainer.SystemViewModel().MajorGridStep;
            int minorGridStep = viewModelContainer.SystemViewModel().MinorGridStep;

            if (endPoints.Count == 1)
            {
                // The drop is a full major step only for split types ordered at or before Single.
                // Otherwise it is half a major step.
                int divider = viewModelContainer.System.SplitSystemType > SplitSystemType.Single ? 2 : 1;
                var endPoint = endPoints.First();
                // The half step uses integer division, which truncates toward zero. For example,
                // -25 / 2 gives -12.
                var nextItemPoint = point.Add(0, Convert.ToInt32(-majorGridStep / divider));
                // If the child is a ball valve, the valve is placed here and the returned end
                // point leads to the item beyond it. That item then takes nextItemPoint.
                endPoint = TryAllocateBallValveDownstream(endPoint, nextItemPoint, minorGridStep);

                AllocateDownstream(
                    viewModelContainer,
                    (Principle.ItemViewModel)endPoint.OppositeEndPoint.Item,
                    endPoint.OppositeEndPoint.Communication,
                    nextItemPoint);
            }
            else if (endPoints.Count == 2)
            { 
                // The multiplier and divider come from the first child and look through any ball
                // valve to the item behind it.
                float multiplier = viewModelContainer.GetMultiplier(endPoints.First());
                int xPoint = Convert.ToInt32(-majorGridStep * multiplier);
                int divider = GetDivider(endPoints.First());

                foreach (var endPoint in endPoints)
                {
                    var ep = endPoint;
                    var nextItemPoint = point.Add(xPoint, Convert.ToInt32(-majorGridStep / divider));
                    ep = TryAllocateBallValveDownstream(ep, nextItemPoint, minorGridStep);

                    AllocateDownstream(
                        viewModelContainer,
                        (Principle.ItemViewModel)ep.OppositeEndPoint.Item,
                        ep.OppositeEndPoint.Communication,
                        nextItemPoint);
                    // For example, with major 20 and multiplier 1.5, the first child goes to x -30
                    // and the next to -30 + 60 = +30. With multiplier 1, they go to -20 and +20.
                    xPoint += Convert.ToInt32(majorGridStep * multiplier) * 2;
                }
            }
            else if (endPoints.Count == 3)
            {
                // Three children are placed at x offsets -major, 0 and +major, each half a major
                // step lower.
                int xPoint = -majorGridStep;
                foreach (var endPoint in endPoints)
                {
                    var ep = endPoint;
                    var nextItemPoint = point.Add(xPoint, Convert.ToInt32(-majorGridStep / 2));
                    ep = TryAllocateBallValveDownstream(ep, nextItemPoint, minorGridStep);

                    AllocateDownstream(
                        viewModelContainer,
                        (Principle.ItemViewModel)ep.OppositeEndPoint.Item,
                        ep.OppositeEndPoint.Communication,
                        nextItemPoint);
                    xPoint += majorGridStep;
                }
            }
        }

        /// <summary>
        /// When the child across this end point is a ball valve, the valve is placed 3 minor steps
        /// along Y from nextItemLocation. The method then returns the valve's other pipe end point.
        /// Otherwise it returns the end point unchanged. For example, a next point of (100,80) with
        /// minor 5 puts the valve at (100,95).
        /// </summary>
        private static IEndPoint<Principle.PipeViewModel, ItemViewModelBase> TryAllocateBallValveDownstream(
            IEndPoint<Principle.PipeViewModel, ItemViewModelBase> endPoint, System.Drawing.Point nextItemLocation, int minorGridStep)
        {
            Principle.SimpleBallValveViewModel ballValve = endPoint.OppositeEndPoint.Item as Principle.SimpleBallValveViewModel;
            if (ballValve != null)
            {
                ballValve.Location = nextItemLocation.Add(0, minorGridStep * 3);
                // Single requires the valve to have exactly one pipe besides the one it was
                // reached through.
                return ballValve.GetEndPoints<Principle.PipeViewModel>().Single(ep => ep.Communication != endPoint.Communication);
            }

            return endPoint;
        }

        /// <summary>
        /// Same factors as the installation GetMultiplier: 0.5 for an indoor child and 1.5
        /// otherwise under DoubleTwin, and 1 for all other types. The difference is that a ball
        /// valve child is looked through recursively, to the item behind it.
        /// </summary>
        private static float GetMultiplier(this IViewModelContainer viewModelContainer, IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint)
        {
            float multiplier = 1;

            Principle.SimpleBallValveViewModel ballValve = endPoint.OppositeEndPoint.Item as Principle.SimpleBallValveViewModel;
            if (ballValve != null)
            {
                var e = ballValve.GetEndPoints<Principle.PipeViewModel>().Single(ep => ep.Communication != endPoint.Communication);
                multiplier = viewModelContainer.GetMultiplier(e);
            }
            else
            {
                Principle.IndoorViewModel indoorViewModel = endPoint.OppositeEndPoint.Item as Principle.IndoorViewModel;
                if (viewModelContainer.System.SplitSystemType == SplitSystemType.DoubleTwin && indoorViewModel != null)
                {
                    multiplier = 0.5f;
                }
                else if (viewModelContainer.System.SplitSystemType == SplitSystemType.DoubleTwin && indoorViewModel == null)
                {
                    multiplier = 1.5f;
                }
            }

            return multiplier;
        }

        /// <summary>
        /// Looks through ball valves. A branch joint child drops a full major step, and anything
        /// else drops half.
        /// </summary>
        private static int GetDivider(IEndPoint<Principle.PipeViewModel, ItemViewModelBase> endPoint)
        {
            Principle.SimpleBallValveViewModel ballValve = endPoint.OppositeEndPoint.Item as Principle.SimpleBallValveViewModel;
            if (ballValve != null)
            {
                return GetDivider(ballValve.GetEndPoints<Principle.PipeViewModel>().Single(ep => ep.Communication != endPoint.Communication));
            }

            return endPoint.OppositeEndPoint.Item is Principle.PipeBranchViewModel ? 1 : 2;
        }
        
        /// <summary>
        /// Moves each schematic communication's end points onto the locations of the items they
        /// connect, skipping ends with no item. One case is exempt: when one side is a header and
        /// the other is an indoor or a solenoid, the header's end keeps its position.
        /// </summary>
        private static void UpdateLocationForCommunications(this IViewModelContainer viewModelContainer)
        {
            foreach (Principle.CommunicationViewModel communication in viewModelContainer.ViewModels.OfType<Principle.CommunicationViewModel>())
            {
                Principle.ItemViewModel item1 = communication.EndPoint1.Item;
                Principle.ItemViewModel item2 = communication.EndPoint2.Item;

                if (item1 != null && (!(item1 is Principle.HeaderViewModel) || (!(item2 is Principle.IndoorViewModel) && !(item2 is Principle.SolenoidViewModel))))
                {
                    ((Principle.CommunicationPointViewModel)communication.EndPoint1.CommunicationPoint).Location = item1.Location;
                }

                if (item2 != null && (!(item2 is Principle.HeaderViewModel) || (!(item1 is Principle.IndoorViewModel) && !(item1 is Principle.SolenoidViewModel))))
                {
                    ((Principle.CommunicationPointViewModel)communication.EndPoint2.CommunicationPoint).Location = item2.Location;
                }
            }
        }

        private static void AddPoints(this Principle.CommunicationViewModel pipeViewModel, params System.Drawing.Point[] points)
        {
            foreach (System.Drawing.Point point in points)
            {
                pipeViewModel.AddPointLast(new Principle.CommunicationPointViewModel(point));
            }
        }

        /// <summary>
        /// Moves interface adaptors that sit exactly on a unit's location. Each one is shifted
        /// right to the nearest free major grid position, and each new spot is marked as taken so
        /// that the next adaptor cannot land on it.
        /// </summary>
        private static void RelocateInterfaceAdaptors(this IViewModelContainer viewModelContainer)
        {
            IEnumerable<Principle.UnitViewModel> unitViewModels = viewModelContainer.ViewModels.OfType<Principle.UnitViewModel>().ToList();
            List<Principle.InterfaceAdaptorViewModel> interfaceAdaptorViewModels = viewModelContainer.ViewModels.OfType<Principle.InterfaceAdaptorViewModel>().ToList();

            // An adaptor counts as moved only on an exact location match with a unit.
            var movedInterfaceAdaptors = interfaceAdaptorViewModels
                .Where(interfaceadaptor => unitViewModels.Any(point => point.Location == interfaceadaptor.Location))
                .ToList();

            // Taken points are the adaptors that stay where they are, plus every unit location.
            var staticPoints = interfaceAdaptorViewModels
                .Except(movedInterfaceAdaptors)
                .Select(item => item.Location)
                .Concat(unitViewModels.Select(item => item.Location))
                .ToList();

            foreach (Principle.InterfaceAdaptorViewModel adaptor in movedInterfaceAdaptors)
            {
                // For example, with major 20, an adaptor at (100,50) on a unit, and another
                // adaptor at (120,50), the moved one goes to (140,50).
                var computedLocation = viewModelContainer.GetFreePoint(staticPoints, adaptor.Location);
                viewModelContainer.System.RecordSetPropertyAction(adaptor, "Location", computedLocation);
                // The new spot is marked as taken so a later adaptor does not get the same point.
                staticPoints.Add(computedLocation);
            }
        }

        /// <summary>
        /// Always moves at least one major step right of the given point, and keeps stepping right
        /// until the point is not in staticPoints. Only X changes.
        /// </summary>
        private static System.Drawing.Point GetFreePoint(this IViewModelContainer viewModelContainer, List<System.Drawing.Point> staticPoints, System.Drawing.Point point)
        {
            int majorGridStep = viewModelContainer.SystemViewModel().MajorGridStep;
            point = point.Add(majorGridStep, 0);

            if (staticPoints.Any(staticPoint => staticPoint == point))
            {
                return viewModelContainer.GetFreePoint(staticPoints, point);
            }

            return point;
        }
    }
}
