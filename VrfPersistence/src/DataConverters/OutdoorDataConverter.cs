/*
 * Converts outdoor units between the saved OutdoorData record and two view models, the mounting
 * one and the schematic (Principle) one. Saving copies elevation, extension flags, location, model
 * name and snow protection hood set id; only the mounting overload also stores Rotation, while the
 * schematic overload casts its location to Point3D. Loading builds a new view model, sets
 * ModelName first and then restores the other fields, casting the location back to Point2D or
 * System.Drawing.Point. Rotation therefore survives a save and load only through the two mounting
 * methods.
 */
using Vrf.Persistence.Data;
using Vrf.Presentation.ViewModels.Mounting;
using PrincipleOutdoorViewModel = Vrf.Presentation.ViewModels.Principle.OutdoorViewModel;

namespace Vrf.Persistence.DataConverters
{
    /// <summary>
    /// Converts between outdoor data and model classes.
    /// </summary>
    public static class OutdoorDataConverter
    {
        /// <summary>
        /// The mounting overload also saves Rotation; the schematic one does not.
        /// </summary>
        public static OutdoorData GetOutdoorData(OutdoorViewModel outdoor)
        {
            var outdoorData = new OutdoorData()
                                  {
                                      Elevation = outdoor.Elevation,
                                      ExtensionFlags = outdoor.ExtensionFlags,
                                      Location = outdoor.Location,
                                      Model = outdoor.ModelName,
                                      Rotation = outdoor.Rotation,
                                      SnowProtectionHoodSetId = outdoor.SnowProtectionHoodSetId
                                  };
            return outdoorData;
        }

        public static OutdoorData GetOutdoorData(PrincipleOutdoorViewModel outdoor)
        {
            // Rotation is left unset here, so a record saved by this overload carries no rotation
            // of the unit.
            OutdoorData outdoorData = new OutdoorData()
            {
                Elevation = outdoor.Elevation,
                ExtensionFlags = outdoor.ExtensionFlags,
                Location = (Point3D)outdoor.Location,
                Model = outdoor.ModelName,
                SnowProtectionHoodSetId = outdoor.SnowProtectionHoodSetId
            };
            return outdoorData;
        }

        public static OutdoorViewModel GetMountingOutdoor(OutdoorData outdoorData)
        {
            OutdoorViewModel outdoorViewModel = new OutdoorViewModel();
            outdoorViewModel.ModelName = outdoorData.Model;
            outdoorViewModel.ExtensionFlags = outdoorData.ExtensionFlags;
            // The saved location is cast to Point2D, the reverse of the direct assignment in the
            // mounting overload of GetOutdoorData.
            outdoorViewModel.Location = (Point2D)outdoorData.Location;
            outdoorViewModel.Rotation = outdoorData.Rotation;
            outdoorViewModel.ElevationAboveFloor = outdoorData.Elevation;
            outdoorViewModel.SnowProtectionHoodSetId = outdoorData.SnowProtectionHoodSetId;
            return outdoorViewModel;
        }

        /// <summary>
        /// systemViewModelBase is not used; rotation is not restored for schematic units.
        /// </summary>
        public static PrincipleOutdoorViewModel GetPrincipleOutdoor(OutdoorData outdoorData, Vrf.Presentation.ViewModels.SystemViewModelBase systemViewModelBase)
        {
            PrincipleOutdoorViewModel outdoorViewModel = new PrincipleOutdoorViewModel();
            outdoorViewModel.ModelName = outdoorData.Model;
            // Runs after ModelName is set and before the other fields are restored, so whatever it
            // derives sees the saved model name.
            outdoorViewModel.RefreshConnections();
            outdoorViewModel.ExtensionFlags = outdoorData.ExtensionFlags;
            outdoorViewModel.Location = (System.Drawing.Point)outdoorData.Location;
            outdoorViewModel.ElevationAboveFloor = outdoorData.Elevation;
            outdoorViewModel.SnowProtectionHoodSetId = outdoorData.SnowProtectionHoodSetId;
            return outdoorViewModel;
        }
    }
}
