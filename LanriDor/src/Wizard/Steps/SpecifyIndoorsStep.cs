/*
 * Turns the list of chosen indoor models into indoor unit view models and places them in the
 * system being built, one unit per entry. UpdateSystem picks the receiving container from the
 * wizard's system type and floor layout. CreateAndAddIndoors looks up each entry's unit data by
 * model name, numbers the unit from a counter kept on the step, and registers its room once. After
 * all indoors are added, the model's indoor design conditions are written onto every room in the
 * system, including rooms that were there before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;
using Vrf.Presentation.ViewModels;

namespace LanriDor.Wizard.Steps
{
    /// <summary>
    /// Callers fill IndoorsData before UpdateSystem runs; each entry becomes exactly one indoor
    /// unit.
    /// </summary>
    public sealed class SpecifyIndoorsStep : CreateSystemWizardStep
    {
        private readonly IList<IndoorData> _indoorsData;
        /// <summary>
        /// Last unit number handed out; the first unit gets 1, and numbers keep rising over
        /// repeated UpdateSystem calls on the same step.
        /// </summary>
        private int _unitNumber = 0;
        #region init

        /// <summary>
        /// Initializes a new instance of the <see cref="SpecifyIndoorsStep"/> class.
        /// </summary>
        /// <param name="wizard">The wizard.</param>
        public SpecifyIndoorsStep(CreateSystemWizard wizard)
            : base(wizard)
        {
            _indoorsData = new List<IndoorData>();
        }
        #endregion

        #region public properties

        /// <summary>
        /// Gets the indoors data.
        /// </summary>
        /// <value>The indoors data.</value>
        public IList<IndoorData> IndoorsData
        {
            // Exposes the mutable list itself, so whatever callers add here is what UpdateSystem
            // later reads.
            get { return _indoorsData; }
        }
        #endregion

        internal override SystemViewModelBase UpdateSystem(SystemViewModelBase system)
        {
            IViewModelContainer viewModelContainer;
            switch (this.Wizard.SystemType)
            {
                case SystemType.Mounting:
                    // True when there is one floor or when all floors share one drawing; in both
                    // cases every indoor goes into the first system part.
                    if (!this.Wizard.IsMultipleFloors ||
                        (this.Wizard.IsMultipleFloors && this.Wizard.DrawingType == DrawingType.SingleDrawing))
                    {
                        viewModelContainer = ((Vrf.Presentation.ViewModels.Mounting.SystemViewModel)system).SystemParts[0];
                        CreateAndAddIndoors(IndoorsData, system, viewModelContainer);
                    }
                    else
                    {
                        var chillerSystem = (Vrf.Presentation.ViewModels.Mounting.SystemViewModel)system;

                        // With a separate drawing per floor, entries are grouped by Floor and each
                        // group goes into the part whose DefaultFloor is that floor; Single throws
                        // if no part, or more than one part, matches a floor.
                        foreach (var indoorsDataByFloor in IndoorsData.GroupBy(data => data.Floor))
                        {
                            var floor = indoorsDataByFloor.Key;
                            viewModelContainer = chillerSystem.SystemParts.Single(sp => sp.DefaultFloor == floor);

                            CreateAndAddIndoors(indoorsDataByFloor.ToList(), system, viewModelContainer);
                        }
                    }
                    break;
                case SystemType.Principle:
                    viewModelContainer = (IViewModelContainer)system;

                    // Create and Add Indoor
                    CreateAndAddIndoors(IndoorsData, system, viewModelContainer);
                    break;
            }
            // Runs after the switch so that rooms added by CreateAndAddIndoors, and any already in
            // the system, all get the current design conditions; with an unknown system type only
            // the existing rooms are updated.
            foreach (var room in system.Rooms)
            {
                room.CoolingDb = system.Model.DesignConditions.cooling.indoorDryBulb;
                room.CoolingRh = system.Model.DesignConditions.cooling.indoorRH;
                room.CoolingWb = system.Model.DesignConditions.cooling.indoorWetBulb;
                room.HeatingDb = system.Model.DesignConditions.heating.indoorDryBulb;
            }

            return system;
        }

        /// <summary>
        /// Creates and add indoor units.
        /// </summary>
        /// <param name="system">The system.</param>
        private void CreateAndAddIndoors(IEnumerable<IndoorData> indoorsData,
                                         SystemViewModelBase system, IViewModelContainer viewModelContainer)
        {
            // Single throws unless exactly one indoor group has the water heat exchanger type.
            string other = TSApplication.Instance.TALVATOData.indoorGroups.OfType<TSIndoorGroup>()
                .Single(group => group.GroupType == IndoorGroupType.WaterHeatExchangers).groupName;
            foreach (var data in indoorsData)
            {
                // True when Type differs from the group name, ignoring case under the current
                // culture; only such entries link their indoor to a room and may add that room.
                bool isOther = !data.Type.Equals(other, StringComparison.CurrentCultureIgnoreCase);
                // Looks up the unit data by the entry's model name; its off-coil flag then sets
                // both off-coil fields, 12 when enabled and 0 otherwise.
                TSOIndoor indoorDataObject = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(data.Model,null);

                var indoor = new TIndoor                
                {
                    IndoorDataObject = indoorDataObject,
                    unitNumber = ++_unitNumber,
                    offCoilTemperatureControl = indoorDataObject.OffCoilTemperatureControl,
                    offCoilTemperature = indoorDataObject.OffCoilTemperatureControl ? 12f : 0f,
                };

                var indoorModel = new IndoorModel(indoor);
                IIndoorViewModel indoorViewModel = this.Wizard.SystemType == SystemType.Mounting
                                                       ? (IIndoorViewModel) new Vrf.Presentation.ViewModels.Mounting.IndoorViewModel(indoorModel)
                                                       : new Vrf.Presentation.ViewModels.Principle.IndoorViewModel(indoorModel);
                indoorViewModel.Floor = data.Floor;
                indoorViewModel.Room = isOther ? data.Room : null;
                
                // The Contains check keeps a room shared by several entries from being added more
                // than once; entries that match the water heat exchanger group never add their
                // room.
                if (!system.Rooms.Contains(data.Room))
                {
                    if (isOther)
                    {
                        system.AddRoom(data.Room);
                    }
                }
                // Each entry adds one view model in list order, so unit numbers follow the order
                // of IndoorsData within each floor group.
                viewModelContainer.AddViewModel((SystemElementViewModel)indoorViewModel);
            }
        }

        public sealed class IndoorData
        {
            /// <summary>
            /// Gets or sets the type.
            /// </summary>
            /// <value>The type.</value>
            public string Type { get; set; }

            /// <summary>
            /// Gets or sets the model.
            /// </summary>
            /// <value>The model.</value>
            public string Model { get; set; }
            public RoomViewModel Room { get; set; }

            /// <summary>
            /// Gets or sets the floor.
            /// </summary>
            /// <value>The floor.</value>
            public FloorViewModel Floor { get; set; }
        }
    }
}
