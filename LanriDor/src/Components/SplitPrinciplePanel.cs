/*
 * Extends the principle drawing panel with split-system rules for dragging, dropping and
 * context-menu communication points. During a drag, indoor items are accepted only over an
 * existing indoor visual, which is highlighted, and all other drags go to the base panel. Dropping
 * an indoor replaces the data of every indoor in the system inside one transaction, with
 * calculations suspended. It then resets fan speed, AHU and air-curtain values and the remote
 * controllers to match the new data. Dropping an outdoor lets the base panel create it and then
 * builds the split system around it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Vrf;
using Vrf.Actions;
using Vrf.Core;
using Vrf.Design.Snaps;
using Vrf.Dxf;
using Vrf.Persistence;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;
using Vrf.Report;
using LanriDor;
using LanriDor.Commands;
using LanriDor.Design;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Principle;
using LanriDor.Properties;
using Vrf.Presentation;

namespace LanriDor.Components
{
    internal class SplitPrinciplePanel : PrinciplePanel
    {
        public SplitPrinciplePanel(IObjectStorage<IViewModelContainer, VrfDrawing> drawingStorage,
            SystemViewModel systemViewModel)
            : base(drawingStorage, systemViewModel)
        { }

        /// <summary>
        /// The highlight and the effect are cleared first, so a drag that fails any later check
        /// shows no drop target and leaves nothing highlighted.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            if (Drawing != null)
                Drawing.HighlightVisual = null;
            drgevent.Effect = DragDropEffects.None;

            Point clientPoint = PointToClient(new Point(drgevent.X, drgevent.Y));
            Point2D globalPoint = this.ToWorld(clientPoint);
            SnapPoint snapPoint = GetSnapPoint(globalPoint,
                SnapDistance, drgevent.Data, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, null));

            // An indoor item is recognised by its image object being a TIndoor, and only such
            // items get the replace-only handling below.
            var item = drgevent.Data.GetData(typeof (TListItem)) as TListItem;
            if (item != null && item.ImageObject is TIndoor)
            {
                var osp = snapPoint as ObjectSnapPoint;
                if (osp != null)
                {
                    var systemVisual = osp.Owner as SystemVisual;
                    if (systemVisual is LanriDor.Design.Visuals.Principle.Indoor)
                    {
                        drgevent.Effect = DragDropEffects.Move;
                        Drawing.HighlightVisual = systemVisual;
                    }
                }
                // Returning here keeps indoor items away from the base handling even when no
                // indoor is under the cursor, so an indoor can only replace an existing one and
                // never be added.
                return;
            }

            base.OnDragOver(drgevent);
        }

        /// <summary>
        /// SingleOrDefault throws if the base yields more than one outdoor, so zero or one is
        /// expected. With one, the split system is built around it at the drop point. With none,
        /// the base results are returned unchanged.
        /// </summary>
        protected override IEnumerable<IOutdoorViewModel> HandleDropOutdoor(Point2D globalPoint, SnapPoint snapPoint)
        {
            var results = base.HandleDropOutdoor(globalPoint, snapPoint);
            var viewModel = results.SingleOrDefault();
            if (viewModel != null)
            {
                SplitSystemBuilder.CreateSplitSystem(Drawing.System, viewModel, globalPoint);
            }
            return results;
        }


        /// <summary>
        /// Calculations are suspended at the start and resumed at the end of the same transaction.
        /// The replacement only happens when the snap point lies on an Indoor visual and at least
        /// one outdoor exists. Otherwise only the cleanup and save steps are recorded and
        /// committed.
        /// </summary>
        protected override void HandleDropIndoor(TListItem item, Point2D globalPoint, SnapPoint snapPoint)
        {
            using (var transaction = Drawing.ActionManager.CreateTransaction())
            {
                ((SystemViewModelBase)Drawing.System).RecordSuspendCalculationsAction();

                var osp = snapPoint as ObjectSnapPoint;
                if (osp != null && osp.Owner as SystemVisual is LanriDor.Design.Visuals.Principle.Indoor
                    && SystemViewModel.OutdoorViewModels.Any())
                {
                    // Only the first outdoor's model name is used, and its split combination
                    // supplies the IDU class used to pick the indoor data.
                    string outdoorModelName = SystemViewModel.OutdoorViewModels.First().ModelName;
                    TSplitComination splitCombination = SplitSystemBuilder
                        .GetRespectiveSplitCombinationForOutdoorModel(SystemViewModel, outdoorModelName);
                    // The cast throws if the dropped item's Tag is not a TSIndoorDivision.
                    TSIndoorDivision division = (TSIndoorDivision)item.Tag;

                    // Outside air curtains, the first indoor in the division with the
                    // combination's IDU class that is not flagged IsFormer is taken, or null if
                    // none matches.
                    TSOIndoor droppedIndoorData = division.group.GroupType == IndoorGroupType.AirCurtain
                        ? GetDroppedIndoorDataForAirCurtainUnit(outdoorModelName) //look below for description
                        : (from TSOIndoor id in division.indoorUnits
                           where id.Class == splitCombination.IDUClass && !id.IsFormer
                           select id).FirstOrDefault();

                    // All is true for an empty sequence, so a system with no indoors is skipped,
                    // as is one whose indoors all already hold this data.
                    if (droppedIndoorData != null &&
                        !SystemViewModel.IndoorViewModels.All(iv => iv.Data == droppedIndoorData))
                    {
                        // ToList takes a snapshot before the loop records property changes on
                        // these view models.
                        foreach (IIndoorViewModel localIndoorModel in SystemViewModel.IndoorViewModels.ToList())
                        {
                            SystemViewModel.RecordSetPropertyAction(localIndoorModel,
                                "Data", droppedIndoorData);
                            // The panel becomes the first default panel set's panel, or null when
                            // no panel set is default.
                            SystemViewModel.RecordSetPropertyAction(localIndoorModel,
                                "Panel", droppedIndoorData.PanelSet
                                .FirstOrDefault(ps => ps.IsDefault)?.Panel);

                            // set default value of FanSpeed to "Hi" when drag and drop the AHU/HPAHU Fan coil,
                            // or when a fan coil set to 'Standard' is replaced by one without a UHI airflow.
                            if (droppedIndoorData.division.group.GroupType == IndoorGroupType.AirHandlingUnits || MathUtils.Equals(localIndoorModel.Data.airflowUHI, 0f) && localIndoorModel.FanSpeed == TFanSpeed.UltraHigh)
                            {
                                // && binds tighter than ||, so High is set for any AHU drop, or
                                // for a unit whose data has zero UHI airflow while its fan speed
                                // is UltraHigh.
                                SystemViewModel.RecordSetPropertyAction(localIndoorModel, "FanSpeed", TFanSpeed.High);
                            }

                            if (droppedIndoorData.division.group.GroupType == IndoorGroupType.AirHandlingUnits)
                            {
                                // This is called directly on the model, not recorded through
                                // RecordSetPropertyAction like the surrounding changes.
                                localIndoorModel.Model.SetDefaultAhuValues(true);
                            }

                            if (droppedIndoorData.division.group.GroupType == IndoorGroupType.AirCurtain)
                            {
                                // The match needs the same outdoor model, the same indoor model
                                // and an indoor count equal to the split system type as an int.
                                // SingleOrDefault throws if several combinations match and gives
                                // null if none does.
                                Vrf.Core.AirCurtainPACiCombination selectedAirCurtainPaciCombination
                                    = TSApplication.Instance.TALVATOData.AirCurtainPACiCombinations
                                    .SingleOrDefault(c =>
                                    c.OutdoorModel.Equals(outdoorModelName)
                                    && c.IndoorModel.Equals(localIndoorModel.ModelName)
                                    && c.IndoorsCount == (int)SystemViewModel.SplitSystemType);

                                var availableAirCurtainNominalCapacities = TSApplication.Instance.TALVATOData
                                    .GetAirCurtainNominalCapacitiesForPACiCombination(selectedAirCurtainPaciCombination);

                                var availableInstallationConditions
                                    = TSApplication.Instance.TALVATOData.AirCurtainInstallationConditions[localIndoorModel.ModelName];

                                SystemViewModel.RecordSetPropertyAction(localIndoorModel,
                                    "AirCurtainNominalCapacities", availableAirCurtainNominalCapacities);

                                SystemViewModel.RecordSetPropertyAction(localIndoorModel,
                                    "AirCurtainInstallationConditions", availableInstallationConditions);

                                // Set the air outlet temperature and installation conditions to the lowest values.
                                SystemViewModel.RecordSetPropertyAction(localIndoorModel, "AirOutletTemperature",
                                    (AirOutletTemperature)availableAirCurtainNominalCapacities.Min(c => (int)c.AirOutletTemperature));
                                // "Lowest" means the smallest underlying enum value, and Min
                                // throws if either collection is empty.
                                SystemViewModel.RecordSetPropertyAction(localIndoorModel, "AirCurtainInstallationCondition",
                                    (InstallationCondition)availableInstallationConditions.Min(ic => (int)ic.InstallationCondition));
                            }

                            // Controllers are checked after the data change because their validity
                            // and defaults depend on the indoor's new model.
                            ValidateAndUpdateRemoteControllersIfNecessary(localIndoorModel);
                        }
                    }
                }

                // The cleanup and the resume and save actions run whether or not anything was
                // replaced, and they are recorded before the commit so they belong to the same
                // transaction.
                Drawing.ClearSnapPoints();
                Drawing.HighlightVisual = null;
                ((SystemViewModelBase)Drawing.System).RecordResumeCalculationsAction();
                ((SystemViewModelBase)Drawing.System).RecordSaveCurrentActiveSystemAction();

                // If anything above throws, the using block disposes the transaction without
                // reaching this commit.
                transaction.Commit();
            }
        }

        /// <summary>
        /// New-style AHU units, which are AHUs that are not old models, get main and sub
        /// controllers forced to defaults from their RC model set, and the method returns early.
        /// Other units have main and sub checked separately, and each is replaced with the reported
        /// defaults only when it is invalid.
        /// </summary>
        private void ValidateAndUpdateRemoteControllersIfNecessary(IIndoorViewModel indoorViewModel)
        {
            IndoorModel model = indoorViewModel.Model;
            int rcModelSetId = model.Data.RCModelSetId;

            if (model.IsAhuUnit && !model.IsAhuOldModel)
            {
                // The true and false arguments select main or sub, and each model id is derived
                // from the matching default type id, which is looked up again.
                SystemViewModel.RecordSetPropertyAction(indoorViewModel, "MainController", RCUtils.GetDefaultTypeId(rcModelSetId, true));
                SystemViewModel.RecordSetPropertyAction(indoorViewModel, "MainControllerModel", RCUtils.GetDefaultModelIdByType(RCUtils.GetDefaultTypeId(rcModelSetId, true), model, true));
                SystemViewModel.RecordSetPropertyAction(indoorViewModel, "SubController", RCUtils.GetDefaultTypeId(rcModelSetId, false));
                SystemViewModel.RecordSetPropertyAction(indoorViewModel, "SubControllerModel", RCUtils.GetDefaultModelIdByType(RCUtils.GetDefaultTypeId(rcModelSetId, false), model, false));
                return;
            }
            // These out variables are shared, so the sub-controller check overwrites the values
            // the main check produced.
            int defaultTypeIdForModel, defaultModelIdForModel;
            bool isSpecializedWirelessRemote;
            if (!RCUtils.IsRemoteControllerModelValid(model, true,
                out defaultTypeIdForModel, out defaultModelIdForModel, out isSpecializedWirelessRemote))
            {
                SystemViewModel.RecordSetPropertyAction(indoorViewModel, "MainController", defaultTypeIdForModel);
                SystemViewModel.RecordSetPropertyAction(indoorViewModel, "MainControllerModel", defaultModelIdForModel);
                SystemViewModel.RecordSetPropertyAction(indoorViewModel, "SpecialisedWirelessMain", isSpecializedWirelessRemote);
            }
            if (!RCUtils.IsRemoteControllerModelValid(model, false,
                out defaultTypeIdForModel, out defaultModelIdForModel, out isSpecializedWirelessRemote))
            {
                SystemViewModel.RecordSetPropertyAction(indoorViewModel, "SubController", defaultTypeIdForModel);
                SystemViewModel.RecordSetPropertyAction(indoorViewModel, "SubControllerModel", defaultModelIdForModel);
                SystemViewModel.RecordSetPropertyAction(indoorViewModel, "SpecialisedWirelessSub", isSpecializedWirelessRemote);
            }
        }


        /// <summary>
        /// A single air curtain indoor model can refer to more than one indoor object, which differ by the 'Order' property.
        /// The one with the lowest 'order' is used.
        /// </summary>
        private TSOIndoor GetDroppedIndoorDataForAirCurtainUnit(string outdoorModel)
        {
            // Candidate combinations must have this outdoor model and an indoor count equal to the
            // system's split type.
            IEnumerable<Vrf.Core.AirCurtainPACiCombination> pcicombs = TSApplication.Instance.TALVATOData
                    .AirCurtainPACiCombinations
                    .Where(c => string.Equals(c.OutdoorModel, outdoorModel)
                        && c.IndoorsCount == (int) SystemViewModel.Model.SplitSystemType);

            // Each candidate's indoor model is resolved to its indoor data object.
            var indoorDataObjects = pcicombs.Select(c => TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(c.IndoorModel, null))
                .ToList();

            // For orders 2, 1 and 3, the object with order 1 is returned. With no candidates, the
            // predicate never runs and null is returned. SingleOrDefault throws if two objects
            // share the lowest order.
            return indoorDataObjects.SingleOrDefault(id => id.order == indoorDataObjects.Min(i => i.order));
        }

        /// <summary>
        /// A parameter is returned only when the single selection is a communication shown as a
        /// Pipe and a VrfSnapPoint lies within SnapDistance of the context menu's position in world
        /// coordinates. That snap point must also have an unconnected available end point, or no
        /// end point with a Simple related point. Otherwise null is returned.
        /// </summary>
        protected override object GetCommunicationPointParam()
        {
            var communication = GetSingleSelectedViewModel() as CommunicationViewModel;

            if (communication != null)
            {
                var contextMenuPosition = PointToClient(DefaultContextMenu.Location);
                var point = this.ToWorld(contextMenuPosition);

                var view = Drawing.GetViewFromViewModel(communication) as Pipe;
                if (view != null)
                {
                    var p = view.GetSnapPoint(point, null, SnapDistance) as VrfSnapPoint;
                    if (p != null)
                    {
                        if ((p.AvailableEndPoint != null && !p.AvailableEndPoint.IsConnected)
                                || (p.AvailableEndPoint == null && p.RelatedPoint.Type == Vrf.Core.PointType.Simple))
                        {
                            return new CommunicationPointParam(p);
                        }
                    }
                }
            }

            return null;
        }
    }
}
