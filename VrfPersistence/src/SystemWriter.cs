/*
 * Converts a system view model into a SystemData persistence object: scalar settings, design
 * conditions, rooms, floors, system parts, items, text and weighting-factor profiles.
 * GetSystemData asks the derived writer for the concrete SystemData, and InitializeSystemData then
 * creates four static lookup tables, runs SetSystemData and clears the tables in a finally block.
 * SetSystemData fills the object in a fixed order, calling the abstract and virtual hooks along
 * the way. The tables are static, so GetRoomData, GetFloorData and GetSystemPart only work while
 * InitializeSystemData is running.
 */
namespace Vrf.Persistence
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LanriDor;
    using Presentation.ViewModels;
    using Persistence.Data;
    using Core;

    /// <summary>
    /// Base for the writers of each system kind; derived classes supply the abstract Create hooks
    /// that SetSystemData calls.
    /// </summary>
    internal abstract class SystemWriter
    {
        #region Fields

        /// <summary>
        /// Protected static tables shared by every writer instance; each run of
        /// InitializeSystemData replaces them with empty ones and sets them back to null when it
        /// finishes.
        /// </summary>
        protected static Dictionary<object, SystemItemData> CreatedItems;
        protected static Dictionary<object, SystemPartData> SystemParts;
        /// <summary>
        /// Cache that maps each room view model to one RoomData, so a room reached twice gives the
        /// same RoomData instance both times.
        /// </summary>
        private static Dictionary<object, RoomData> _rooms;
        private static Dictionary<object, FloorData> _floors;

        #endregion Fields

        #region Protected Properties

        /// <summary>
        /// Set by InitializeSystemData and read by SetSystemData and the profile helpers; unlike
        /// the static tables it is not cleared after a run.
        /// </summary>
        protected SystemViewModelBase SystemViewModel { get; private set; }

        #endregion Protected Properties

        #region Public Methods

        protected abstract SystemData CreateSystemData(SystemViewModelBase systemViewModel);

        protected abstract IEnumerable<PersistenceData> CreateSystemElements(SystemData systemData);

        protected abstract IEnumerable<PersistenceData> CreateCommunication();

        protected abstract SystemPartData[] CreateSystemPartsData();

        protected abstract IEnumerable<DrawingElementData> CreateText();

        /// <summary>
        /// Public entry point: CreateSystemData picks the concrete SystemData type, and
        /// InitializeSystemData fills it and returns that same object.
        /// </summary>
        public SystemData GetSystemData(SystemViewModelBase systemViewModel)
        {
            if (systemViewModel == null)
            {
                throw new ArgumentNullException(nameof(systemViewModel));
            }
            var systemData = this.CreateSystemData(systemViewModel);
            this.InitializeSystemData(systemData, systemViewModel);
            return systemData;
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Can also fill a SystemData the caller created. Both arguments are checked before any
        /// static table is touched.
        /// </summary>
        internal SystemData InitializeSystemData(SystemData systemData, SystemViewModelBase systemViewModel)
        {
            if (systemViewModel == null)
            {
                throw new ArgumentNullException(nameof(systemViewModel));
            }
            if (systemData == null)
            {
                throw new ArgumentNullException(nameof(systemData));
            }
            this.SystemViewModel = systemViewModel;
            // Each table gets an InstanceEqualityComparer, so that comparer, not the view models'
            // own Equals, decides whether two keys match.
            _floors = new Dictionary<object, FloorData>(new InstanceEqualityComparer<object>());
            CreatedItems = new Dictionary<object, SystemItemData>(new InstanceEqualityComparer<object>());
            _rooms = new Dictionary<object, RoomData>(new InstanceEqualityComparer<object>());
            SystemParts = new Dictionary<object, SystemPartData>(new InstanceEqualityComparer<object>());
            // The finally block clears the tables even when SetSystemData throws, so a later run
            // never sees entries from a failed one.
            try
            {
                this.SetSystemData(systemData);
                return systemData;
            }
            finally
            {
                _floors = null;
                CreatedItems = null;
                _rooms = null;
                SystemParts = null;
            }
        }

        #endregion Internal Methods

        #region Protected Methods

        /// <summary>
        /// Returns the cached RoomData or builds one from the room's dimensions, design
        /// temperatures and required loads. room must not be null, because Dictionary.TryGetValue
        /// throws on a null key.
        /// </summary>
        protected static RoomData GetRoomData(RoomViewModel room)
        {
            RoomData roomData;
            if (_rooms.TryGetValue(room, out roomData))
            {
                return roomData;
            }
            roomData = new RoomData
            {
                CoolingDb = room.CoolingDb,
                CoolingRh = room.CoolingRh,
                CoolingWb = room.CoolingWb,
                HeatingDb = room.HeatingDb,
                Height = room.Height,
                Length = room.Length,
                Name = room.RoomName,
                RequiredHeating = room.RequiredHeating,
                RequiredSensible = room.RequiredSensible,
                RequiredTotal = room.RequiredTotal,
                Width = room.Width
            };
            _rooms.Add(room, roomData);
            return roomData;
        }

        /// <summary>
        /// A null floor gives null without touching the cache, so systemData.Floors can hold null
        /// entries in the same positions.
        /// </summary>
        protected static FloorData GetFloorData(FloorViewModel floor)
        {
            if (floor == null)
            {
                return null;
            }
            FloorData floorData;
            if (_floors.TryGetValue(floor, out floorData))
            {
                return floorData;
            }
            floorData = new FloorData
            {
                Name = floor.Name,
                Elevation = floor.Elevation
            };
            _floors.Add(floor, floorData);
            return floorData;
        }

        /// <summary>
        /// Only looks up entries; it adds nothing and returns null for a part that has not been put
        /// into SystemParts during the current run.
        /// </summary>
        protected static SystemPartData GetSystemPart(IViewModelContainer systemPart)
        {
            SystemPartData systemPartData;
            if (SystemParts.TryGetValue(systemPart, out systemPartData))
            {
                return systemPartData;
            }
            return null;
        }

        /// <summary>
        /// Empty by default; SetSystemData calls it after SystemParts is set and before the element
        /// and communication items are built.
        /// </summary>
        protected virtual void AddAdditionalItems(SystemData systemData)
        {
        }

        /// <summary>
        /// Order matters: rooms and floors are cached first, then parts, then additional items,
        /// then element and communication items, then text and profiles.
        /// </summary>
        protected virtual void SetSystemData(SystemData systemData)
        {
            systemData.EquivalentRatio = this.SystemViewModel.EquivalentRatio;
            systemData.FsMulti = this.SystemViewModel.FsMulti;
            systemData.Id = this.SystemViewModel.Id;
            systemData.SystemNumber = this.SystemViewModel.SystemNo;
            systemData.LengthOrHeightChanged = this.SystemViewModel.LengthOrHeightChanged;
            systemData.Name = this.SystemViewModel.SystemName;
            systemData.PaintPipeCodes = this.SystemViewModel.PaintPipeCodes;
            systemData.PaintPipeLengths = this.SystemViewModel.PaintPipeLengths;
            systemData.PaintRoomNames = this.SystemViewModel.PaintRoomNames;
            systemData.ShowBranchModels = this.SystemViewModel.ShowBranchModels;
            systemData.PaintIndoorUnitNames = this.SystemViewModel.PaintIndoorUnitNames;
            systemData.ShowCorrectedCoolingValues = this.SystemViewModel.ShowCorrectedCoolingValues;
            systemData.ShowCorrectedHeatingValues = this.SystemViewModel.ShowCorrectedHeatingValues;
            systemData.ShowDistributedCoolingValues = this.SystemViewModel.ShowDistributedCoolingValues;
            systemData.ShowDistributedHeatingValues = this.SystemViewModel.ShowDistributedHeatingValues;
            systemData.SplitSystem = this.SystemViewModel.SplitSystem;
            // The enum is stored as its integer value.
            systemData.SplitSystemType = (int)this.SystemViewModel.SplitSystemType;
            systemData.ThreePipe = this.SystemViewModel.ThreePipe;
            systemData.SNetNumber = this.SystemViewModel.SNetNumber;
            systemData.IsPipesUpsizedManualyForMini = this.SystemViewModel.IsPipesUpsizedManualyForMini;
            systemData.CoolingContemporaryRatio = this.SystemViewModel.CoolingContemporaryRatio;
            systemData.HeatingContemporaryRatio = this.SystemViewModel.HeatingContemporaryRatio;
            // The cooling and heating blocks are skipped independently, so a missing side leaves
            // those SystemData fields at whatever they already held.
            if (this.SystemViewModel.DesignConditions != null)
            {
                if (this.SystemViewModel.DesignConditions.cooling != null)
                {
                    systemData.CoolingIndoorDryBulb = this.SystemViewModel.DesignConditions.cooling.indoorDryBulb;
                    systemData.CoolingIndoorWetBulb = this.SystemViewModel.DesignConditions.cooling.indoorWetBulb;
                    systemData.CoolingIndoorRh = this.SystemViewModel.DesignConditions.cooling.indoorRH;
                    systemData.CoolingOutdoorDryBulb = this.SystemViewModel.DesignConditions.cooling.outdoorDryBulb;
                }
                if (this.SystemViewModel.DesignConditions.heating != null)
                {
                    systemData.HeatingOutdoorDryBulb = this.SystemViewModel.DesignConditions.heating.outdoorDryBulb;
                    systemData.HeatingOutdoorWetBulb = this.SystemViewModel.DesignConditions.heating.outdoorWetBulb;
                    systemData.HeatingOutdoorRh = this.SystemViewModel.DesignConditions.heating.outdoorRH;
                    systemData.HeatingIndoorDryBulb = this.SystemViewModel.DesignConditions.heating.indoorDryBulb;
                }
            }
            // When Rooms is null, systemData.Rooms is left as it was. The array keeps the view
            // model's order, one slot per room.
            if (this.SystemViewModel.Rooms != null)
            {
                systemData.Rooms = new RoomData[this.SystemViewModel.Rooms.Count];
                for (var i = 0; i < this.SystemViewModel.Rooms.Count; i++)
                {
                    var roomData = GetRoomData(this.SystemViewModel.Rooms[i]);
                    systemData.Rooms[i] = roomData;
                }
            }
            if (this.SystemViewModel.Floors != null)
            {
                systemData.Floors = new FloorData[this.SystemViewModel.Floors.Count];
                for (var i = 0; i < this.SystemViewModel.Floors.Count; i++)
                {
                    var floorData = GetFloorData(this.SystemViewModel.Floors[i]);
                    systemData.Floors[i] = floorData;
                }
            }
            // Parts are assigned before AddAdditionalItems and CreateSystemElements run, so those
            // hooks see systemData.SystemParts already set.
            systemData.SystemParts = this.CreateSystemPartsData();
            this.AddAdditionalItems(systemData);
            // Items holds the element entries first and the communication entries after them. For
            // example, 5 elements and 2 communication entries give a 7-slot array, with the
            // communication entries at indexes 5 and 6.
            var persistenceData = new List<PersistenceData>(this.CreateSystemElements(systemData));
            persistenceData.AddRange(this.CreateCommunication());
            systemData.Items = persistenceData.ToArray();
            systemData.DrawingElements = this.CreateText().ToArray();
            // The weighting factors are null unless the active profile is the customized one; the
            // active profile name is always stored.
            systemData.ESEERUserCustomizedWeightingFactors = this.CreateESEERCustomizedUserProfileData();
            systemData.ESEERCurrentProfile = this.SystemViewModel.EuroventProfiles.ActiveProfile;
            systemData.UKSCOPUserCustomizedWeightingFactors = this.CreateUKSCOPCustomizedUserProfileData();
            systemData.UKSCOPCurrentProfile = this.SystemViewModel.UKSCOPProfiles.ActiveProfile;
        }

        /// <summary>
        /// Only the customized user profile has its factors copied, each as a name and value pair.
        /// With any other active profile the result is null, and only the profile name goes into
        /// ESEERCurrentProfile.
        /// </summary>
        private WeightingFactorData[] CreateESEERCustomizedUserProfileData()
        {
            if (SystemViewModel.EuroventProfiles.ActiveProfile == EuroventProfileNames.CustomizedUserProfile)
            {
                return SystemViewModel.EuroventProfiles[SystemViewModel.EuroventProfiles.ActiveProfile].WeightingFactors.Select(
                    f => new WeightingFactorData()
                    {
                        FactorWeightName = f.FactorWeightName,
                        FactorValue = f.FactorValue
                    }).ToArray();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same rule as the ESEER helper, applied to the UKSCOP profiles: factors are copied only
        /// when the customized user profile is active, otherwise null.
        /// </summary>
        private WeightingFactorData[] CreateUKSCOPCustomizedUserProfileData()
        {
            if (SystemViewModel.UKSCOPProfiles.ActiveProfile == UKSCOPProfileNames.CustomizedUserProfile)
            {
                return SystemViewModel.UKSCOPProfiles[SystemViewModel.UKSCOPProfiles.ActiveProfile].WeightingFactors.Select(
                    f => new WeightingFactorData()
                    {
                        FactorWeightName = f.FactorWeightName,
                        FactorValue = f.FactorValue
                    }).ToArray();
            }
            else
            {
                return null;
            }
        }

        #endregion Protected Methods
    }
}
