/*
 * Holds the settings and contents of one system and reads or writes them through the ISerializable
 * pattern. The version number sits under a key of its own, so this level of the class hierarchy
 * can change apart from its base and derived classes. GetObjectData always writes the newest
 * layout, tagged with Version. The deserialization constructor reads the stored number and hands
 * off to the matching ReadVersionN. From version 2 on, each reader first calls the one before it
 * and then reads the entries its version added, so older data gets defaults for what it lacks.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using Vrf.Core;

namespace Vrf.Persistence.Data
{
    [Serializable]
    public abstract class SystemData : PersistenceData
    {
        #region Serialization
        /// <summary>
        /// GetObjectData writes this number, and the highest case in the constructor must match it.
        /// When an entry is added, this number, GetObjectData, a new ReadVersionN that calls the
        /// previous reader, and a new case all have to change together, or the new entry is never
        /// read back.
        /// </summary>
        private const Int16 Version = 8;

        #region Constants
        /// <summary>
        /// These strings are the keys stored in the serialized data, so renaming any of them leaves
        /// existing data unreadable under that entry.
        /// </summary>
        private const string VersionName = "SystemModelVersion";
        private const string ItemsName = "Items";
        private const string StyleDataName = "StyleData";
        private const string IdName = "Id";
        private const string SystemNumberName = "SystemNumber";
        private const string RoomsName = "Rooms";
        private const string EquivalentRatioName = "EquivalentRatio";
        private const string SystemName = "SystemName";
        private const string PaintIndoorUnitNamesName = "PaintIndoorUnitNames";
        private const string ShowBranchModelsName = "ShowBranchModelsName";
        private const string PaintPipeLengthsName = "PaintPipeLengths";
        private const string PaintPipeCodesName = "PaintPipeCodes";
        private const string ShowDistributedCoolingValuesName = "ShowDistributedCoolingValues";       
        private const string ShowDistributedHeatingValuesName = "ShowDistributedHeatingValues";
        private const string ShowCorrectedCoolingValuesName = "ShowCorrectedCoolingValues";
        private const string ShowCorrectedHeatingValuesName = "ShowCorrectedHeatingValues";        
        private const string SplitSystemName = "SplitSystem";
        private const string FsMultiName = "FsMulti";
        private const string ThreePipeName = "ThreePipe";
        private const string LengthOrHeightChangedName = "LengthOrHeightChanged";
        private const string SplitSystemTypeName = "SplitSystemType";
        private const string CoolingIndoorDryBulbName = "CoolingIndoorDryBulb";
        private const string CoolingIndoorWetBulbName = "CoolingIndoorWetBulb";
        private const string CoolingIndoorRhName = "CoolingIndoorRh";
        private const string CoolingOutdoorDryBulbName = "CoolingOutdoorDryBulb";
        private const string HeatingOutdoorDryBulbName = "HeatingOutdoorDryBulb";
        private const string HeatingOutdoorWetBulbName = "HeatingOutdoorWetBulb";
        private const string HeatingOutdoorRhName = "HeatingOutdoorRh";
        private const string HeatingIndoorDryBulbName = "HeatingIndoorDryBulb";
        private const string SNetNumberName = "SNetNumber";
        private const string IsPipesUpsizedManualyForMiniName = "IsPipesUpsizedManualyForMini";
        private const string SystemPartsName = "SystemParts";
        private const string FloorsName = "Floors";
        private const string DrawingElementsName = "DrawingElements";        
        private const string RootUnitName = "RootUnit";
        private const string SvkVersionName = "SvkVersion";        
        private const string PaintRoomNamesName = "PaintRoomNames";
        private const string CoolingContemporaryRatioName = "CoolingContemporaryRatio";
        private const string HeatingContemporaryRatioName = "HeatingContemporaryRatio";
        private const string ESEERUserCustomizedWeightingFactorsName = "ESEERUserCustomizedWeightingFactors";
        private const string UKSCOPUserCustomizedWeightingFactorsName = "UKSCOPUserCustomizedWeightingFactors";
        private const string ESEERCurrentProfileName = "ESEERCurrentProfile";
        private const string UKSCOPCurrentProfileName = "UKSCOPCurrentProfile";
        #endregion
      
        /// <summary>
        /// Builds new data in code; every property starts at its type default, so
        /// PersistenceVersion is 0 and flags such as PaintIndoorUnitNames and PaintRoomNames are
        /// false until set.
        /// </summary>
        protected SystemData (){}

        /// <summary>
        /// Runs after the PersistenceData constructor and before the derived class's constructor
        /// body, so derived readers can rely on what is set here (SystemMountingData uses StyleData
        /// and replaces SystemParts).
        /// </summary>
        protected SystemData(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            try
            {
                // A missing key throws SerializationException, which the catch below turns into
                // InvalidDataException.
                var version = info.GetUInt16(VersionName);
                // Records the layout the object was read from; data from version 0 gives 0, the
                // same value a freshly constructed object has.
                PersistenceVersion = version;
                // Each case calls the reader for the stored version only, and that reader walks
                // down the chain itself; for example version 5 runs ReadVersion5, which goes
                // through 4, 3, 2 and 1 before reading the two contemporary ratios.
                switch (version)
                {
                    case 0:
                        ReadVersion0(info);
                        break;
                    case 1:
                        ReadVersion1(info);
                        break;
                    case 2:
                        ReadVersion2(info);
                        break;
                    case 3:
                        ReadVersion3(info);
                        break;
                    case 4:
                        ReadVersion4(info);
                        break;
                    case 5:
                        ReadVersion5(info);
                        break;
                    case 6:
                        ReadVersion6(info);
                        break;
                    case 7:
                        ReadVersion7(info);
                        break;
                    case 8:
                        ReadVersion8(info);
                        break;
                    default:
                        // Any number above 8 ends here; this InvalidDataException is not a
                        // SerializationException, so it passes the catch below unchanged.
                        throw new InvalidDataException("Wrong version of serialized SystemData");
                }
            }
            catch (SerializationException e)
            {
                // Gives callers one exception type for missing or mistyped entries and keeps the
                // original as the inner exception.
                throw new InvalidDataException("Invalid data", e);
            }
        }

        /// <summary>
        /// Writes only the newest layout; the entries written here are the ones the ReadVersion8
        /// chain reads back.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base entries share this SerializationInfo, so no key used here may repeat one
            // from PersistenceData or a derived class, or AddValue throws.
            base.GetObjectData(info, context);
            info.AddValue(VersionName, Version);
            info.AddValue(ItemsName, Items);
            info.AddValue(IdName, Id);
            info.AddValue(SystemNumberName, SystemNumber);            
            info.AddValue(PaintIndoorUnitNamesName, PaintIndoorUnitNames);
            info.AddValue(RoomsName, Rooms);            
            info.AddValue(EquivalentRatioName, EquivalentRatio);
            info.AddValue(SystemName, Name);
            info.AddValue(ShowBranchModelsName, ShowBranchModels);
            info.AddValue(PaintPipeLengthsName, PaintPipeLengths);
            info.AddValue(PaintPipeCodesName, PaintPipeCodes);
             info.AddValue(ShowDistributedCoolingValuesName, ShowDistributedCoolingValues);
            info.AddValue(ShowDistributedHeatingValuesName, ShowDistributedHeatingValues);
            info.AddValue(ShowCorrectedCoolingValuesName, ShowCorrectedCoolingValues);
            info.AddValue(ShowCorrectedHeatingValuesName, ShowCorrectedHeatingValues);
            info.AddValue(SplitSystemName, SplitSystem);
            info.AddValue(FsMultiName, FsMulti);          
            info.AddValue(ThreePipeName, ThreePipe);
            info.AddValue(LengthOrHeightChangedName, LengthOrHeightChanged);
            info.AddValue(SplitSystemTypeName, SplitSystemType);
            info.AddValue(CoolingIndoorDryBulbName, CoolingIndoorDryBulb);
            info.AddValue(CoolingIndoorWetBulbName, CoolingIndoorWetBulb);
            info.AddValue(CoolingIndoorRhName, CoolingIndoorRh);
            info.AddValue(CoolingOutdoorDryBulbName, CoolingOutdoorDryBulb);
            info.AddValue(HeatingOutdoorDryBulbName, HeatingOutdoorDryBulb);
            info.AddValue(HeatingOutdoorWetBulbName, HeatingOutdoorWetBulb);
            info.AddValue(HeatingOutdoorRhName, HeatingOutdoorRh);
            info.AddValue(HeatingIndoorDryBulbName, HeatingIndoorDryBulb);
            info.AddValue(SNetNumberName, SNetNumber);
            info.AddValue(IsPipesUpsizedManualyForMiniName, IsPipesUpsizedManualyForMini);            
            info.AddValue(SystemPartsName, SystemParts);            
            info.AddValue(FloorsName, Floors);
            info.AddValue(DrawingElementsName, DrawingElements);                        
            info.AddValue(RootUnitName, RootUnit);
            info.AddValue(PaintRoomNamesName, PaintRoomNames);
            info.AddValue(CoolingContemporaryRatioName, CoolingContemporaryRatio);
            info.AddValue(HeatingContemporaryRatioName, HeatingContemporaryRatio);
            info.AddValue(ESEERUserCustomizedWeightingFactorsName, ESEERUserCustomizedWeightingFactors);
            info.AddValue(ESEERCurrentProfileName, ESEERCurrentProfile);
            info.AddValue(UKSCOPUserCustomizedWeightingFactorsName, UKSCOPUserCustomizedWeightingFactors);
            info.AddValue(UKSCOPCurrentProfileName, UKSCOPCurrentProfile);
        }
        #endregion
        #region Properties
        public PersistenceData[] Items { get; set; }
        /// <summary>
        /// Read only from version 0 data and not written by GetObjectData, so objects loaded from
        /// later versions leave it null unless code sets it.
        /// </summary>
        public StyleData StyleData { get; set; }
        public Int32 Id { get; set; }
        public Int32 SystemNumber { get; set; }
        public RoomData[] Rooms { get; set; }
        public double EquivalentRatio { get; set; }
        public string Name { get; set; }
        public bool PaintIndoorUnitNames { get; set; }
        public bool ShowBranchModels { get; set; }
        public bool PaintPipeLengths { get; set; }
        public bool PaintPipeCodes { get; set; }
        public bool PaintRoomNames { get; set; }
        public bool ShowDistributedCoolingValues { get; set; }
        public bool ShowDistributedHeatingValues { get; set; }
        public bool ShowCorrectedCoolingValues { get; set; }
        public bool ShowCorrectedHeatingValues { get; set; }
        public bool SplitSystem { get; set; }
        public bool FsMulti { get; set; }
        public bool ThreePipe { get; set; }
        public Boolean LengthOrHeightChanged { get; set; }
        public Int32 SplitSystemType { get; set; }
        public double CoolingIndoorDryBulb { get; set; }
        public double CoolingIndoorWetBulb { get; set; }
        public double CoolingIndoorRh { get; set; }
        public double CoolingOutdoorDryBulb { get; set; }
        public double HeatingOutdoorDryBulb { get; set; }
        public double HeatingOutdoorWetBulb { get; set; }
        public double HeatingOutdoorRh { get; set; }
        public double HeatingIndoorDryBulb { get; set; }
        public Int32 SNetNumber { get; set; }
        public bool IsPipesUpsizedManualyForMini { get; set; }
        public SystemPartData[] SystemParts { get; set; }
        public FloorData[] Floors { get; set; }
        public DrawingElementData[] DrawingElements { get; set; }        
        public SystemItemData RootUnit { get; set; }
        /// <summary>
        /// Before version 5 these come from ExtraData through SimpleDataParams; from version 5 on
        /// they have their own entries.
        /// </summary>
        public float CoolingContemporaryRatio { get; set; }
        public float HeatingContemporaryRatio { get; set; }
        /// <summary>
        /// Stay null for data older than version 6, because no earlier reader assigns them, while
        /// the matching profile properties get fixed defaults.
        /// </summary>
        public WeightingFactorData[] ESEERUserCustomizedWeightingFactors { get; set; }
        public WeightingFactorData[] UKSCOPUserCustomizedWeightingFactors { get; set; }
        public EuroventProfileNames ESEERCurrentProfile { get; set; }
        public UKSCOPProfileNames UKSCOPCurrentProfile { get; set; }
        /// <summary>
        /// Not serialized; the constructor sets it to true only for data of version 7 or later, so
        /// older data and new objects have false.
        /// </summary>
        public bool HasProjectCommunictionConnectors { get; set; }

        public int PersistenceVersion { get; set; }
        #endregion

        #region Persistence versions
        /// <summary>
        /// Reads the oldest layout, which has no SystemParts, Floors or DrawingElements entries and
        /// no RootUnit, so RootUnit and the weighting factor arrays stay null and the three lists
        /// get defaults below.
        /// </summary>
        private void ReadVersion0(SerializationInfo info)
        {
            Items = (PersistenceData[])info.GetValue(ItemsName, typeof(PersistenceData[]));
            StyleData = (StyleData)info.GetValue(StyleDataName, typeof(StyleData));
            Id = info.GetInt32(IdName);
            SystemNumber = info.GetInt32(SystemNumberName);                        
            Rooms = (RoomData[])info.GetValue(RoomsName, typeof(RoomData[]));            
            EquivalentRatio = info.GetDouble(EquivalentRatioName);
            Name = info.GetString(SystemName);
            ShowBranchModels = info.GetBoolean(ShowBranchModelsName);
            PaintPipeLengths = info.GetBoolean(PaintPipeLengthsName);
            PaintPipeCodes = info.GetBoolean(PaintPipeCodesName);
            ShowDistributedCoolingValues = info.GetBoolean(ShowDistributedCoolingValuesName);
            ShowDistributedHeatingValues = info.GetBoolean(ShowDistributedHeatingValuesName);
            ShowCorrectedCoolingValues = info.GetBoolean(ShowCorrectedCoolingValuesName);
            ShowCorrectedHeatingValues = info.GetBoolean(ShowCorrectedHeatingValuesName);
            SplitSystem = info.GetBoolean(SplitSystemName);            
            FsMulti = info.GetBoolean(FsMultiName);
            ThreePipe = info.GetBoolean(ThreePipeName);
            LengthOrHeightChanged = info.GetBoolean(LengthOrHeightChangedName);
            SplitSystemType = info.GetInt32(SplitSystemTypeName);
            CoolingIndoorDryBulb = info.GetDouble(CoolingIndoorDryBulbName);
            CoolingIndoorWetBulb = info.GetDouble(CoolingIndoorWetBulbName);
            CoolingIndoorRh = info.GetDouble(CoolingIndoorRhName);
            CoolingOutdoorDryBulb = info.GetDouble(CoolingOutdoorDryBulbName);
            HeatingOutdoorDryBulb = info.GetDouble(HeatingOutdoorDryBulbName);
            HeatingOutdoorWetBulb = info.GetDouble(HeatingOutdoorWetBulbName);
            HeatingOutdoorRh = info.GetDouble(HeatingOutdoorRhName);
            HeatingIndoorDryBulb = info.GetDouble(HeatingIndoorDryBulbName);
            SNetNumber = info.GetInt32(SNetNumberName);
            IsPipesUpsizedManualyForMini=info.GetBoolean(IsPipesUpsizedManualyForMiniName);
            // One default part, an empty floor array and one default drawing element stand in for
            // the missing lists; SystemMountingData's version 0 reader later replaces these parts
            // when its own stored version is also 0.
            SystemParts = new SystemPartData[] { new SystemPartData() };
            Floors = new FloorData[0];
            DrawingElements = new DrawingElementData[] { new DrawingElementData() };
            // No contemporary ratio entries exist before version 5, so the values are taken from
            // ExtraData; ReadVersion5 overwrites them for newer data.
            CoolingContemporaryRatio = ExtraData.GetParam<float>(SimpleDataParams.CoolingContemporaryRatio);
            HeatingContemporaryRatio = ExtraData.GetParam<float>(SimpleDataParams.HeatingContemporaryRatio);
            // Fixed profiles for data older than version 6, which has no profile entries;
            // ReadVersion6 replaces them.
            ESEERCurrentProfile = EuroventProfileNames.EuroventProfile;
            UKSCOPCurrentProfile = UKSCOPProfileNames.StandardBuildingUKProfile;
            // Both flags default to true because their entries first appear in version 6 (indoor
            // unit names) and version 4 (room names); the later readers overwrite them with the
            // stored values.
            PaintIndoorUnitNames = true;
            PaintRoomNames = true;
        }

        /// <summary>
        /// Version 1 starts the chain for versions 2 to 8 and does not call ReadVersion0. It reads
        /// SystemParts, Floors and DrawingElements from the stream, and it has no StyleData entry.
        /// </summary>
        private void ReadVersion1(SerializationInfo info)
        {
            Items = (PersistenceData[])info.GetValue(ItemsName, typeof(PersistenceData[]));                        
            Id = info.GetInt32(IdName);
            SystemNumber = info.GetInt32(SystemNumberName);
            
            Rooms = (RoomData[])info.GetValue(RoomsName, typeof(RoomData[]));            
            EquivalentRatio = info.GetDouble(EquivalentRatioName);
            Name = info.GetString(SystemName);
            ShowBranchModels = info.GetBoolean(ShowBranchModelsName);
            PaintPipeLengths = info.GetBoolean(PaintPipeLengthsName);
            PaintPipeCodes = info.GetBoolean(PaintPipeCodesName);
            ShowDistributedCoolingValues = info.GetBoolean(ShowDistributedCoolingValuesName);
            ShowDistributedHeatingValues = info.GetBoolean(ShowDistributedHeatingValuesName);
            ShowCorrectedCoolingValues = info.GetBoolean(ShowCorrectedCoolingValuesName);
            ShowCorrectedHeatingValues = info.GetBoolean(ShowCorrectedHeatingValuesName);
            SplitSystem = info.GetBoolean(SplitSystemName);
            
            FsMulti = info.GetBoolean(FsMultiName);
            ThreePipe = info.GetBoolean(ThreePipeName);
            LengthOrHeightChanged = info.GetBoolean(LengthOrHeightChangedName);
            SplitSystemType = info.GetInt32(SplitSystemTypeName);            
            CoolingIndoorDryBulb = info.GetDouble(CoolingIndoorDryBulbName);
            CoolingIndoorWetBulb = info.GetDouble(CoolingIndoorWetBulbName);
            CoolingIndoorRh = info.GetDouble(CoolingIndoorRhName);
            CoolingOutdoorDryBulb = info.GetDouble(CoolingOutdoorDryBulbName);
            HeatingOutdoorDryBulb = info.GetDouble(HeatingOutdoorDryBulbName);
            HeatingOutdoorWetBulb = info.GetDouble(HeatingOutdoorWetBulbName);
            HeatingOutdoorRh = info.GetDouble(HeatingOutdoorRhName);
            HeatingIndoorDryBulb = info.GetDouble(HeatingIndoorDryBulbName);
            SNetNumber = info.GetInt32(SNetNumberName);
            IsPipesUpsizedManualyForMini = info.GetBoolean(IsPipesUpsizedManualyForMiniName);
            SystemParts = (SystemPartData[])info.GetValue(SystemPartsName, typeof(SystemPartData[]));            
            Floors = (FloorData[])info.GetValue(FloorsName, typeof(FloorData[]));
            DrawingElements = (DrawingElementData[])info.GetValue(DrawingElementsName, typeof(DrawingElementData[]));
            // Same ExtraData-based values as in version 0, overwritten when ReadVersion5 runs.
            CoolingContemporaryRatio = ExtraData.GetParam<float>(SimpleDataParams.CoolingContemporaryRatio);
            HeatingContemporaryRatio = ExtraData.GetParam<float>(SimpleDataParams.HeatingContemporaryRatio);
            ESEERCurrentProfile = EuroventProfileNames.EuroventProfile;
            UKSCOPCurrentProfile = UKSCOPProfileNames.StandardBuildingUKProfile;
            // Trace for version 4 data: PaintRoomNames is set to true here, then ReadVersion4
            // reads the stored value over it. PaintIndoorUnitNames stays true, because its entry
            // exists only from version 6.
            PaintIndoorUnitNames = true;
            PaintRoomNames = true;
        }       

        private void ReadVersion2(SerializationInfo info)
        {
            ReadVersion1(info);
            // RootUnit is stored from version 2; versions 0 and 1 leave it null.
            RootUnit = (SystemItemData)info.GetValue(RootUnitName, typeof(SystemItemData));
        }

        private void ReadVersion3(SerializationInfo info)
        {
            // Version 3 stored the same entries as version 2, so nothing more is read at this
            // level.
            ReadVersion2(info);            
        }

        private void ReadVersion4(SerializationInfo info)
        {
            ReadVersion3(info);
            // Replaces the true default set in ReadVersion1 with the stored flag.
            PaintRoomNames = info.GetBoolean(PaintRoomNamesName);
        }

        private void ReadVersion5(SerializationInfo info)
        {
            ReadVersion4(info);
            // Stored as floats from version 5, replacing the ExtraData values loaded by
            // ReadVersion1.
            CoolingContemporaryRatio = info.GetSingle(CoolingContemporaryRatioName);
            HeatingContemporaryRatio = info.GetSingle(HeatingContemporaryRatioName);
        }

        private void ReadVersion6(SerializationInfo info)
        {
            ReadVersion5(info);
            // Adds the user weighting factors, both current profiles and PaintIndoorUnitNames; the
            // profiles are read with GetValue and cast to their enum types.
            ESEERUserCustomizedWeightingFactors = (WeightingFactorData[])info.GetValue(ESEERUserCustomizedWeightingFactorsName, typeof(WeightingFactorData[]));
            ESEERCurrentProfile = (EuroventProfileNames)info.GetValue(ESEERCurrentProfileName, typeof(EuroventProfileNames));
            UKSCOPUserCustomizedWeightingFactors = (WeightingFactorData[])info.GetValue(UKSCOPUserCustomizedWeightingFactorsName, typeof(WeightingFactorData[]));
            UKSCOPCurrentProfile = (UKSCOPProfileNames)info.GetValue(UKSCOPCurrentProfileName, typeof(UKSCOPProfileNames));
            PaintIndoorUnitNames = info.GetBoolean(PaintIndoorUnitNamesName);
        }

        private void ReadVersion7(SerializationInfo info)
        {
            ReadVersion6(info);
            // Version 7 has the same entries as version 6; the only difference is that
            // HasProjectCommunictionConnectors becomes true.
            this.HasProjectCommunictionConnectors = true;
        }

        private void ReadVersion8(SerializationInfo info)
        {
            // Version 8 adds no entries at this level, so reading it is the same as reading
            // version 7.
            ReadVersion7(info);
        }
        
        #endregion
    }
}
