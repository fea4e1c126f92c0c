/*
 * Holds one indoor model's catalogue data, mostly as public fields that other code fills in. The
 * panel set and the group checks read from outside the record: panels come from the application's
 * catalogue, matched by PanelSetId, and the air handling and hydro kit checks follow division to
 * its group. GetWirelessRemoteControllersAndReceivers turns a controller type into the bill
 * entries for a wireless controller and its receiver, where the unit's own override models, when
 * given, take the place of the fixed ones.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf.Core;

namespace LanriDor {
    /// <summary>
    /// An indoor unit of the catalogue.
    /// </summary>
    public class TSOIndoor {
        public TSIndoorDivision division;
        public string model;
        public int order;
        public int Class;
        public float HP;
        public int pipeSizeID;
        public int pipeSizeIDEU;
        public Vrf.Rectangle? InstallationSpace;
        public Vrf.Rectangle? MaintenanceArea;
        public string wirelessRemoteOverride = "";
        public string wirelessRemoteReceiverOverride = "";
        public float nominalCooling50High;
        public float nominalHeating50High;
        public float nominalCooling60;
        public float nominalHeating60;
        public float bypass;
        public float airflowHI;
        public float airflowUHI;
        public float airflowMED;
        public float airflowLOW;
        public float infanHI;
        public bool OffCoilTemperatureControl;
        public bool InterfaceAdapter;
        public bool CanUseFreshAirIntakeMode;
        /// <summary>
        /// The model name joins the models of the units it is made of.
        /// </summary>
        public bool IsAggregative;
        public string fuse = string.Empty;
        public float RunningAmps220;
        public float RunningAmps230;
        public float RunningAmps240;
        public float PowerInput220;
        public float PowerInput230;
        public float PowerInput240;
        public string panel = "";
        public float? UnitHeight;
        public float? UnitWidth;
        public float? UnitDepth;
        public float? PipeConnectionX;
        public float? PipeConnectionY;
        public float? PipeConnectionZ;
        public float WaterFlowMax;
        public float WaterFlowNormal;
        public float WaterFlowMin;
        public bool IsFormer;
        public int MinimumWaterQuantity;
        public int RCModelSetId;
        public int PanelSetId;
        public Bitmap IndoorImage;

        /// <summary>
        /// Anyone can read this, but it changes only through SetBigDR.
        /// </summary>
        public int BigDR { get; private set; }

        public void SetBigDR(int bigDR) {
            BigDR = bigDR;
        }

        /// <summary>
        /// The panels this unit can take, from its panel set.
        /// </summary>
        public IEnumerable<TSPanelToSetMapping> PanelSet {
            // Lazy query: the catalogue's mapping list is filtered each time the result is
            // enumerated. Using it can create the application instance, which loads the language
            // and catalogue files. With no matching SetId it yields nothing.
            get { return TSApplication.Instance.TALVATOData.PanelToSetMappings.Where(mapping => mapping.SetId == PanelSetId); }
        }

        /// <summary>
        /// Whether the catalogue allows an FS multi interface adaptor on this unit.
        /// </summary>
        public bool CanHaveInterfaceAdapter() {
            return InterfaceAdapter;
        }

        public bool IsAHU {
            // Needs division and its group to be set before it is read.
            get { return division.group.IsAirHandlingUnits(); }
        }

        public bool IsAhuPAW160 {
            // Ignoring case, a model such as "paw-160xx" counts too; only units in the air
            // handling group are checked.
            get { return IsAHU && model.StartsWith("PAW-160", System.StringComparison.OrdinalIgnoreCase); }
        }

        public bool IsAhuPAW280 {
            get { return IsAHU && model.StartsWith("PAW-280", System.StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// The wireless controller of the given controller type and, when asked, its receiver. The
        /// specialised wireless of a unit is its own override model, where the catalogue gives one.
        /// </summary>
        public List<TSystem.TRemoteGroup> GetWirelessRemoteControllersAndReceivers(TSApplication sa, bool isSpecialisedWireless, int controllerId, bool isIncludingReceivers) {
            string controllerModel;
            string receiverModel;
            // Only the two FS Multi wireless types come with a receiver; any other id, standard
            // included, gets the default wireless controller and an empty receiver.
            switch (controllerId) {
                case TControllerTypes.wirelessFSMHeatingCooling:
                    controllerModel = CompanyRelatedConstants.contFSM_CZ_RWS1;
                    receiverModel = CompanyRelatedConstants.recFSM_CZ_RWRU1;
                    break;
                case TControllerTypes.wirelessFSMCoolingOnly:
                    controllerModel = CompanyRelatedConstants.contFSM_CZ_RWC1;
                    receiverModel = CompanyRelatedConstants.recFSM_CZ_RWRM1;
                    break;
                default:
                    controllerModel = CompanyRelatedConstants.contRCS_SH80EQG_WL;
                    receiverModel = string.Empty;
                    break;
            }
            // Both models are replaced together, but only when the controller override is
            // non-empty. An empty receiver override then means no receiver entry.
            if (isSpecialisedWireless && !string.IsNullOrEmpty(wirelessRemoteOverride)) {
                controllerModel = wirelessRemoteOverride;
                receiverModel = wirelessRemoteReceiverOverride;
            }
            // The controller always comes first, with quantity 1 and text 209 as its type label.
            var remoteGroups = new List<TSystem.TRemoteGroup> {
                new TSystem.TRemoteGroup { model = controllerModel, type = sa.translateString(209), qty = 1, Type = TSystem.RemoteControllerTypes.Controller }
            };
            // So the list holds one entry, or two when receivers are asked for and a receiver
            // model is known.
            if (isIncludingReceivers && !string.IsNullOrEmpty(receiverModel)) {
                remoteGroups.Add(new TSystem.TRemoteGroup { model = receiverModel, type = sa.translateString(209), qty = 1, Type = TSystem.RemoteControllerTypes.Receiver });
            }
            return remoteGroups;
        }

        /// <summary>
        /// Hydro kits are the units of the water heat exchanger group.
        /// </summary>
        public bool IsHydrokit {
            // Uses the same division-to-group lookup as IsAHU, so it has the same need for
            // division.
            get { return division.group.IsWheUnits(); }
        }

        public override string ToString() {
            return model;
        }
    }
}
