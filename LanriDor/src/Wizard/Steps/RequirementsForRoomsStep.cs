/*
 * Turns the room requirements gathered by the wizard into indoor unit view models and places them
 * in the system being built. UpdateSystem picks the container that receives the indoors from the
 * wizard's system type and floor layout. CreateAndAddIndoors then copies the model's indoor design
 * conditions onto each requirement's room and registers the room when the type is not the water
 * heat exchanger group. It also creates Quantity indoors from the first unit in that type's
 * division. Unit numbers come from a counter kept on the step instance, so they keep rising across
 * floors and across calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;
using Vrf.Presentation.ViewModels;

namespace LanriDor.Wizard.Steps
{
    /// <summary>
    /// Specifies the number, type, and the weather condition of the rooms.
    /// </summary>
    public sealed class RequirementsForRoomsStep : CreateSystemWizardStep
    {
        /// <summary>
        /// Last unit number handed out; it starts at zero, so the first indoor created gets 1, and
        /// nothing in this class resets it.
        /// </summary>
        private int _unitNumber;
        #region init

        /// <summary>
        /// Initializes a new instance of the <see cref="RequirementsForRoomsStep"/> class.
        /// </summary>
        /// <param name="wizard">The wizard.</param>
        public RequirementsForRoomsStep(CreateSystemWizard wizard)
            : base(wizard)
        {
            // Starts empty; callers fill this list before UpdateSystem runs, and an empty list
            // adds nothing to the system.
            Requirements = new List<RoomRequirement>();
        }
        #endregion

        #region public properties

        /// <summary>
        /// Gets the room requirements.
        /// </summary>
        /// <value>The room requirements.</value>
        public IList<RoomRequirement> Requirements { get; private set; }
        #endregion

        /// <summary>
        /// Returns the same system instance it receives, after adding indoors; a system type other
        /// than Mounting or Principle falls through the switch and leaves the system unchanged.
        /// </summary>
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
                        CreateAndAddIndoors(Requirements, system, viewModelContainer);
                    }
                    else
                    {
                        var chillerSystem = (Vrf.Presentation.ViewModels.Mounting.SystemViewModel)system;

                        // With a separate drawing per floor, requirements are grouped by Floor and
                        // each group goes into the part whose DefaultFloor is that floor; Single
                        // throws if no part, or more than one part, matches a floor.
                        foreach (var roomsDataByFloor in Requirements.GroupBy(requirement=>requirement.Floor))
                        {
                            var floor = roomsDataByFloor.Key;
                            viewModelContainer = chillerSystem.SystemParts.Single(sp => sp.DefaultFloor == floor);

                            CreateAndAddIndoors(roomsDataByFloor.ToList(), system, viewModelContainer);
                        }
                    }
                    break;
                case SystemType.Principle:
                    viewModelContainer = (IViewModelContainer)system;

                    // Create and Add Indoor
                    CreateAndAddIndoors(Requirements, system, viewModelContainer);
                    break;
            }

            return system;
        }

        private void CreateAndAddIndoors(IEnumerable<RoomRequirement> roomRequirements,
                                         SystemViewModelBase system, IViewModelContainer viewModelContainer)
        {
            // Single throws unless exactly one indoor group has the water heat exchanger type.
            string other = TSApplication.Instance.TALVATOData.indoorGroups.OfType<TSIndoorGroup>()
                .Single(group => group.GroupType == IndoorGroupType.WaterHeatExchangers).groupName;
            foreach (var data in roomRequirements)
            {

                // True when Type differs from the group name, ignoring case under the current
                // culture; only such requirements add their room to the system and link their
                // indoors to it.
                bool isOther = !data.Type.Equals(other, StringComparison.CurrentCultureIgnoreCase);
                // The design conditions are copied onto the room even when the room is not added
                // to the system.
                data.Room.CoolingDb = system.Model.DesignConditions.cooling.indoorDryBulb;
                data.Room.CoolingRh = system.Model.DesignConditions.cooling.indoorRH;
                data.Room.CoolingWb = system.Model.DesignConditions.cooling.indoorWetBulb;
                data.Room.HeatingDb = system.Model.DesignConditions.heating.indoorDryBulb;
                if (isOther)
                {
                    system.AddRoom(data.Room);
                }

                // A Quantity of 3 after three earlier units creates units numbered 4, 5 and 6;
                // zero or a negative quantity creates none, though the room is still handled
                // above.
                for (int i = 0; i < data.Quantity; i++)
                {
                    TSOIndoor indoorDataObject = TSApplication.Instance.TALVATOData.getFirstIndoorInDivision(TSApplication.Instance.TALVATOData.GetIndoorDivisionByName(data.Type));

                    // Off-coil temperature is 12 when the data object has off-coil control and 0
                    // otherwise.
                    var indoor = new TIndoor { 
                        IndoorDataObject = indoorDataObject,
                        unitNumber = ++_unitNumber,
                        offCoilTemperatureControl = indoorDataObject.OffCoilTemperatureControl,
                        offCoilTemperature = indoorDataObject.OffCoilTemperatureControl ? 12f : 0f
                    };
                    
                    var indoorModel = new IndoorModel(indoor);
                    // Mounting systems get the Mounting indoor view model and every other type
                    // gets the Principle one; the cast below throws unless the chosen view model
                    // derives from SystemElementViewModel.
                    IIndoorViewModel indoorViewModel = this.Wizard.SystemType == SystemType.Mounting
                                                           ? (IIndoorViewModel) new Vrf.Presentation.ViewModels.Mounting.IndoorViewModel(indoorModel)
                                                           : new Vrf.Presentation.ViewModels.Principle.IndoorViewModel(indoorModel);
                    indoorViewModel.Floor = data.Floor;
                    indoorViewModel.Room = isOther ? data.Room : null;

                    viewModelContainer.AddViewModel((SystemElementViewModel)indoorViewModel);
                }
            }
        }

        /// <summary>
        /// Represents room requirements.
        /// </summary>
        public sealed class RoomRequirement
        {
            public int Quantity { get; set; }
            public string Type { get; set; }
            public RoomViewModel Room { get; set; }

            /// <summary>
            /// Gets or sets the floor.
            /// </summary>
            /// <value>The floor.</value>
            public FloorViewModel Floor { get; set; }
        }
    }
}
