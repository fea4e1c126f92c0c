/*
 * Collects the selected indoor units and rooms. In UpdateSystem, each IndoorData becomes a
 * TIndoor, then an IndoorModel, then a Principle or Mounting indoor view model, which is added to
 * a container. For Principle the container is the system itself. For single-floor or
 * single-drawing Mounting it is the first system part. When floors have separate drawings it is
 * the part whose DefaultFloor matches each indoor's floor. Rooms are added to the system
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using IndoorViewModel = Vrf.Presentation.ViewModels.Mounting.IndoorViewModel;

namespace LanriDor.Wizard.Steps {
    public class SelectIndoorsStep : CreateSystemWizardStep
    {
        /// <summary>
        /// Per-unit selection record; the nullable temperature fields are read only when
        /// IsUseIndoorUnitTemperatures is true, and then all three must have values.
        /// </summary>
        public sealed class IndoorData
        {
            public TSOIndoor IndoorDataObject{ get; set; }

            public string UnitName { get;  set; }

            public string Model { get;  set; }
            public RoomViewModel Room { get; set; }

            public FloorViewModel Floor { get; set; }

            public float? RequiredSensibleCapacity { get; set; }

            public float? CoolingDBT { get; set; }

            public float? CoolingRH { get; set; }

            public float? HeatingDBT { get; set; }

            public bool IsUseIndoorUnitTemperatures { get; set; }
        }

        /// <summary>
        /// Shared by every CreateAndAddIndoors call and never reset here, so numbering continues
        /// across containers and across repeated UpdateSystem calls.
        /// </summary>
        private int _unitNumber;

        private readonly IList<IndoorData> _indoorsData = new List<IndoorData>();

        private readonly IList<RoomViewModel> _rooms = new List<RoomViewModel>();
        
        private readonly Dictionary<string, float> _outdoorCapacityByDivisions = new Dictionary<string, float>();

        public SelectIndoorsStep(CreateSystemWizard wizard) : base(wizard) { }
        
        public IList<IndoorData> IndoorsData => this._indoorsData;

        public IList<RoomViewModel> Rooms => this._rooms;

        public float MaxOutdoorCapacityInSystemSeries { get; set; }

        public float IndoorsCapacity { get; set; }

        public IDictionary<string, float> OutdoorCapacityByDivisions => this._outdoorCapacityByDivisions;

        internal override SystemViewModelBase UpdateSystem(SystemViewModelBase system) {
            IViewModelContainer viewModelContainer;
            // A SystemType other than Principle or Mounting adds no indoors, but rooms are still
            // added below.
            switch(this.Wizard.SystemType) {
                case SystemType.Principle:
                    viewModelContainer = (IViewModelContainer)system;
                    this.CreateAndAddIndoors(this.IndoorsData, viewModelContainer);
                    break;
                case SystemType.Mounting:
                    // True for a single floor, or for several floors sharing one drawing; both
                    // cases put every indoor in the first system part.
                    if(!this.Wizard.IsMultipleFloors || (this.Wizard.IsMultipleFloors && this.Wizard.DrawingType == DrawingType.SingleDrawing)) {
                        Vrf.Presentation.ViewModels.Mounting.SystemViewModel mountingSystemViewModel = (Vrf.Presentation.ViewModels.Mounting.SystemViewModel)system;
                        viewModelContainer = mountingSystemViewModel.SystemParts[0];
                        this.CreateAndAddIndoors(this.IndoorsData, viewModelContainer);
                    } else {
                        Vrf.Presentation.ViewModels.Mounting.SystemViewModel mountingSystemViewModel = (Vrf.Presentation.ViewModels.Mounting.SystemViewModel)system;
                        // Each floor's indoors go to their own part; Single throws if no part, or
                        // more than one, has that floor as DefaultFloor, for example an indoor
                        // whose Floor is null.
                        foreach(IGrouping<FloorViewModel, IndoorData> floor in this.IndoorsData.GroupBy(data => data.Floor)) {
                            viewModelContainer = mountingSystemViewModel.SystemParts.Single(sp => sp.DefaultFloor == floor.Key);
                            this.CreateAndAddIndoors(floor.ToList(), viewModelContainer);
                        }
                    }
                    break;
            }

            foreach(RoomViewModel room in this.Rooms) {
                system.AddRoom(room);
            }

            return system;
        }

        private void CreateAndAddIndoors(IEnumerable<IndoorData> indoorsData, IViewModelContainer viewModelContainer) {
            foreach(IndoorData data in indoorsData) {
                TSOIndoor indoorDataData = data.IndoorDataObject;
                // Pre-increment: starting from 0, three indoors get unit numbers 1, 2 and 3.
                TIndoor indoorData = new TIndoor { IndoorDataObject = indoorDataData, unitNumber = ++this._unitNumber};
                if(indoorData.IsAirCurtain) {
                    indoorData.AirCurtainInstallationCondition = InstallationCondition.Standard;
                    indoorData.AirOutletTemperature = AirOutletTemperature.C15;
                }
                IndoorModel indoorModel = new IndoorModel(indoorData){RequiredSensible = data.RequiredSensibleCapacity};
                indoorModel.OffCoilTemperatureControl = indoorDataData.OffCoilTemperatureControl;
                indoorModel.OffCoilTemperature = indoorDataData.OffCoilTemperatureControl ? indoorModel.DefaultOffCoilTemperature : 0;
                // Takes the panel of the set flagged IsDefault; with no such set, Panel becomes
                // null.
                indoorModel.Panel = indoorDataData.PanelSet.FirstOrDefault(ps => ps.IsDefault)?.Panel;
                IIndoorViewModel indoorViewModel;
                if(this.Wizard.SystemType==SystemType.Principle)
                    indoorViewModel =  new Vrf.Presentation.ViewModels.Principle.IndoorViewModel(indoorModel);
                else
                    indoorViewModel = new Vrf.Presentation.ViewModels.Mounting.IndoorViewModel(indoorModel);
                indoorViewModel.UnitName = data.UnitName;
                ((IUnitViewModel)indoorViewModel).Floor = data.Floor;
                indoorViewModel.Room = data.Room;
                if(data.IsUseIndoorUnitTemperatures) {
                    // Wet-bulb temperature is derived from cooling RH and DBT and rounded to one
                    // decimal with halves away from zero, so 19.25 becomes 19.3; any null
                    // temperature makes .Value throw.
                    float wbt = (float)Math.Round((double)TRHCalcs.WB((float)data.CoolingRH.Value, (float)data.CoolingDBT.Value), 1, MidpointRounding.AwayFromZero);
                    indoorModel.LegacyModel.SetDesignConditions((float)data.CoolingDBT.Value, (float)data.CoolingRH.Value, wbt, (float)data.HeatingDBT.Value);
                }

                if(indoorModel.LegacyModel.IsHydrokit) {
                    indoorModel.MainControllerModel = 4;
                    indoorModel.MainController = TControllerTypes.standard;
                }
                viewModelContainer.AddViewModel((SystemElementViewModel)indoorViewModel);
            }
        }
    }
}
