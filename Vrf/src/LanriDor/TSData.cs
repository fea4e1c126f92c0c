/*
 * Reads a product catalogue from XML into a DataSet, taking the schema and data either from two
 * streams passed in or from the schema and data files in the XML folder under the application
 * directory. The tables are then turned into typed objects: indoor groups holding divisions
 * holding units, outdoor divisions holding units, pipe sizes, branch kits, headers, valve kits,
 * combination tables, air-curtain data, region values and images. The constructor runs the loaders
 * in a fixed order, because later ones resolve IDs against objects that earlier ones built.
 * Everything else is a query over these in-memory collections, mostly linear scans by exact model
 * string, plus a few sizing and capacity formulas.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Drawing;
using System.Text.RegularExpressions;
using Vrf;
using Vrf.Core;
using Vrf.Core.enums;

namespace LanriDor {

   /// <summary>
   /// Every catalogue collection is filled by the constructor. The public lists and dictionaries
   /// are exposed directly, so changes made through them are seen by every later query on this
   /// object.
   /// </summary>
   public class TSData {

      /// <summary>
      /// Set to true in the constructor; nothing in this class sets it back to false.
      /// </summary>
      public bool dataMD5ChecksOK;

      /// <summary>
      /// Kept after construction, since every loader and cleanUp read tables from it by name. A
      /// table absent from the schema leaves Tables[name] null, and the loader that reads it cannot
      /// run.
      /// </summary>
      private DataSet dsTALVATOData;

      /// <summary>
      /// These are untyped lists: indoorGroups holds TSIndoorGroup, outdoorDivisions holds
      /// TSOutdoorDivision, pipeSizes holds TSPipeSize and headers holds TSHeader, and every reader
      /// casts the items back to those types.
      /// </summary>
      public ArrayList indoorGroups;
      public ArrayList outdoorDivisions;
      public ArrayList pipeSizes;
      public ArrayList headers;
      private ArrayList headerDivisions;
      /// <summary>
      /// Only kit rows with GroupID 4 are stored here. A kit is identified by ID and Version
      /// together, so the same ID can appear once per version.
      /// </summary>
      private ArrayList SVKs; // TSSVK's
      private ArrayList pipeSizesBranchToIndoor; // TSPipeSize's only each with 1 pipeSizeID
      /// <summary>
      /// Rows are kept in file order. getBranchPipeSize walks them expecting downstreamKW to rise
      /// within each table number and EU flag.
      /// </summary>
      public ArrayList pipeSizesBranchToBranch; // TSPipeSizeBranchToBranch's

      /// <summary>
      /// Supplies translated display names for divisions, groups and branches, and the controller
      /// type texts.
      /// </summary>
      private TSApplication talvatoApp;
      /// <summary>
      /// Built before any table is read, with a reference back to this object, so it can reach the
      /// catalogue only through that reference afterwards.
      /// </summary>
      public TCorrectionFactors correctionFactors;

      /// <summary>
      /// Filled by loadBranches and searched by getBranch, getBranchIDFromModel and
      /// getBranchModelFromID.
      /// </summary>
      private List<TSBranch> branches = new List<TSBranch>();
      public TSplitCombinations spliCombinations = new TSplitCombinations();

      /// <summary>
      /// Holds TSMaxIndoorUnit rows, one per outdoor division and HP, which the GetMaxIDU methods
      /// read.
      /// </summary>
      public ArrayList MaxIndoorUnits = new ArrayList();
      public List<TSOutdoorUnitsRestrictions> OutdoorUnitsRestrictions = new List<TSOutdoorUnitsRestrictions>();
      /// <summary>
      /// Holds every outdoor combination. Each one is also attached to its outdoor division when
      /// that division exists.
      /// </summary>
      public ArrayList OUCombinations = new ArrayList();
      public List<IndoorToOutdoorCombinations> IndoorToOutdoorCombinations = new List<IndoorToOutdoorCombinations>();
      /// <summary>
      /// Keyed by the Horsepower cell as a double, so a lookup must use exactly the value stored in
      /// the table. Rows with equal horsepower share one list.
      /// </summary>
      public Dictionary<Double, List<CapacityVariation>> CapacityVariations = new Dictionary<double, List<CapacityVariation>>();
      /// <summary>
      /// Keyed by indoor model, with each list in table row order. The PACi capacity lists reuse
      /// these same objects.
      /// </summary>
      public Dictionary<String, List<AirCurtainNominalCapacity>> AirCurtainHeatingNominalCapacities = new Dictionary<String, List<AirCurtainNominalCapacity>>();
      public Dictionary<String, List<AirCurtainInstallationCondition>> AirCurtainInstallationConditions = new Dictionary<string, List<AirCurtainInstallationCondition>>();
      public List<AirCurtainPACiCombination> AirCurtainPACiCombinations = new List<AirCurtainPACiCombination>();
      public List<TSCentralController> CentralControllers;
      public List<TSplitWithAHUCombination> splitWithAHUCombinations;
      public List<TSRemoteControllerType> RCTypes;
      public List<TSRemoteControllerModel> RCModels;
      public List<RCRemoteSensor> RCRemoteSensors;
      public List<TSRCModelSet> RCModelSets;
      public List<TSIndoorPanel> IndoorPanels;
      public List<TSPanelToSetMapping> PanelToSetMappings = new List<TSPanelToSetMapping>();
      private List<TSSVKContextMenuCombination> svkContextMenuCombinations;
      /// <summary>
      /// Filled from the link table once both the combinations and the capacities exist. Its keys
      /// are the objects in AirCurtainPACiCombinations, so lookups pass objects taken from that
      /// list.
      /// </summary>
      public Dictionary<AirCurtainPACiCombination, List<AirCurtainNominalCapacity>> AirCurtainPACiCombinationCapacity = new Dictionary<AirCurtainPACiCombination, List<AirCurtainNominalCapacity>>();

      /// <summary>
      /// Evaluated anew on every enumeration. Divisions that report a parent division are left out
      /// even when they are flagged split.
      /// </summary>
      public IEnumerable<TSOutdoorDivision> SplitOutdoorDivisions => outdoorDivisions.Cast<TSOutdoorDivision>().Where(division => division.IsSplit && !division.HasParentDivison);

      /// <summary>
      /// Casts every stored item, so enumeration fails at the first item that is not a
      /// TSplitComination.
      /// </summary>
      public IEnumerable<TSplitComination> SplitCominations => spliCombinations.combinations.Cast<TSplitComination>();

      /// <summary>
      /// The name match ignores case. Returns null when no top-level split division has that name.
      /// </summary>
      public TSOutdoorDivision GetSplitOutdoorDivisionByName(string divisionName) {
         return SplitOutdoorDivisions.FirstOrDefault(division => division.DivisionName.Equals(divisionName, StringComparison.OrdinalIgnoreCase));
      }

      /// <summary>
      /// Its properties are set by name from the RegionSpecificValues table in
      /// LoadRegionSpecificValues.
      /// </summary>
      public RegionSpecificValues RegionSpecificValues = new RegionSpecificValues();

      /// <summary>
      /// Both stores start from the application directory. loadImageStore fills the screen store
      /// from rows whose Usage is Screen and the export store from all other rows.
      /// </summary>
      public TImageStore imageStoreScreen = new TImageStore(AppDomain.CurrentDomain.BaseDirectory + "\\");
      public TImageStore imageStoreExport = new TImageStore(AppDomain.CurrentDomain.BaseDirectory + "\\");

      /// <summary>
      /// When both streams are passed, the data comes from them and the indoor group toolbar
      /// bitmaps are skipped. When either is null, the files are read instead and the bitmaps are
      /// loaded too.
      /// </summary>
      public TSData(TSApplication sa, Stream inputDataXml, Stream inputDataSchema) {
         talvatoApp = sa;
         correctionFactors = new TCorrectionFactors(this);
         //---------------------------
         indoorGroups = new ArrayList();
         outdoorDivisions = new ArrayList();
         pipeSizes = new ArrayList();
         headers = new ArrayList();
         headerDivisions = new ArrayList();
         SVKs = new ArrayList();
         pipeSizesBranchToIndoor = new ArrayList();
         pipeSizesBranchToBranch = new ArrayList();
         dataMD5ChecksOK = true;
         bool isLoadImages = true;
         //---------------------------
         dsTALVATOData = new DataSet();
         // When only one of the two streams is given, it is ignored.
         if (!ReferenceEquals(inputDataXml, null) && !ReferenceEquals(inputDataSchema, null)) {
            // The schema is read first so each column gets its declared type. The loaders cast
            // cells straight to int, double, float and bool, which would fail on the string
            // columns that ReadXml infers when no schema is present.
            dsTALVATOData.ReadXmlSchema(inputDataSchema);
            dsTALVATOData.ReadXml(inputDataXml);
            isLoadImages = false;
         } else {
            dsTALVATOData.ReadXmlSchema(AppDomain.CurrentDomain.BaseDirectory + "\\XML\\DATASchema.XML");
            dsTALVATOData.ReadXml(AppDomain.CurrentDomain.BaseDirectory + "\\XML\\DATA.XML");
         }
         //---------------------------
         loadIndoorGroups(isLoadImages);
         loadIndoorDivisions();
         loadIndoorUnits();

         // Linking needs every division to be loaded first. Charge limits, outdoor units,
         // restrictions and outdoor combinations all find their division by ID, so they come
         // after.
         loadOutdoorDivisions(); LinkOutdoorDivisions();
         LoadChargeLimits();
         
         loadOutdoorUnits();
         LoadOutdoorUnitsRestrictions();
         
         loadPipeSizes();
         loadBranchToBranchSizes(); loadBranches();
         loadHeaderDivisions(); loadHeaders(); loadSVKs();
         svkContextMenuCombinations = LoadTable<TSSVKContextMenuCombination>("SVKContextMenuCombination");
         CentralControllers = LoadTable<TSCentralController>("CentralController");
         splitWithAHUCombinations = LoadTable<TSplitWithAHUCombination>("SplitWithAHUCombination");
         RCTypes = LoadTable<TSRemoteControllerType>("RCType");
         RCModels = LoadTable<TSRemoteControllerModel>("RCModel");
         RCRemoteSensors = LoadTable<RCRemoteSensor>("RCRemoteSensor");
         RCModelSets = LoadTable<TSRCModelSet>("RCModelSet");
         // Indoor panels are loaded before the panel mappings, which resolve each panel ID against
         // this list.
         IndoorPanels = LoadTable<TSIndoorPanel>("IndoorPanel");
         LoadPanelToSetMappings();
         loadSplitCominations();

         LoadMaxIndoorUnits();
         LoadOUCombinations();
         LoadIndoorOutdoorCombinations();
         LoadCapacityVariations();

         // The nominal capacities and the PACi combinations must both exist before the capacity
         // link call. It links them by ID and fails when either side is missing.
         LoadAirCurtainAdditionalNominalCapacities();
         LoadAirCurtainInstallationCondition();
         LoadAirCurtainCombinationsForPACi();
         LoadAirCurtainCombinationCapacityForPACi();

         LoadRegionSpecificValues();
         // Runs last among the loaders, and ExtraData.Initialize follows once all tables are in
         // memory.
         loadImageStore();

         ExtraData.Initialize();
      }

      /// <summary>
      /// One object per row: each public field or settable property takes the value of the column
      /// of the same name; empty cells leave the default.
      /// </summary>
      private List<T> LoadTable<T>(string tableName) where T : new() {
         var items = new List<T>();
         // The table's columns drive the mapping, so members that have no column keep their
         // defaults.
         DataTable table = dsTALVATOData.Tables[tableName];
         foreach (DataRow row in table.Rows) {
            var item = new T();
            foreach (DataColumn column in table.Columns) {
               // A null cell is skipped, so the new object keeps whatever value its constructor or
               // initializer gave.
               if (row[column] == DBNull.Value) { continue; }
               // Members are matched by column name using a case-sensitive public lookup, trying
               // fields first and then properties.
               FieldInfo field = typeof(T).GetField(column.ColumnName);
               if (field != null) {
                  // Convert.ChangeType converts the cell to the member's declared type, so an int
                  // column can fill a double field; for example, 3 becomes 3.0.
                  field.SetValue(item, Convert.ChangeType(row[column], field.FieldType));
               } else {
                  PropertyInfo property = typeof(T).GetProperty(column.ColumnName);
                  property.SetValue(item, Convert.ChangeType(row[column], property.PropertyType), null);
               }
            }
            items.Add(item);
         }
         return items;
      }

      /// <summary>
      /// Each row puts a panel, by its ID, into a panel set.
      /// </summary>
      private void LoadPanelToSetMappings() {
         DataTableReader dataReader = dsTALVATOData.Tables["PanelToSetMapping"].CreateDataReader();
         while (dataReader.Read()) {
            // Copied into a local so the lambda below compares against this row's panel ID.
            int panelId = (int)dataReader["PanelId"];
            // Panel is null when no loaded indoor panel has the ID. Id, SetId and both flags are
            // cast directly, so those cells must not be empty.
            PanelToSetMappings.Add(new TSPanelToSetMapping {
               Id = (int)dataReader["Id"],
               SetId = (int)dataReader["SetId"],
               Panel = IndoorPanels.FirstOrDefault(panel => panel.Id == panelId),
               IsDefault = (bool)dataReader["IsDefault"],
               IsDefaultOnLegacyLoad = (bool)dataReader["IsDefaultOnLegacyLoad"]
            });
         }
      }

      private void LoadRegionSpecificValues() {
         // Each row names one property of RegionSpecificValues in Name, its text in Value and a
         // type tag in Type. A later row naming the same property overwrites an earlier one.
         var dataRegionSpecificValues = dsTALVATOData.Tables["RegionSpecificValues"].CreateDataReader();
         while (dataRegionSpecificValues.Read()) {
            var regionSpecificPropertyType = typeof(RegionSpecificValues);
            // Looks up the public property named by the Name cell; the lookup is case-sensitive.
            PropertyInfo property = regionSpecificPropertyType.GetProperty(((string)dataRegionSpecificValues["Name"]));
            object parsedValue = ParseValue(((string)dataRegionSpecificValues["Value"]), ((string)dataRegionSpecificValues["Type"]));
            property.SetValue(RegionSpecificValues,parsedValue, null);
         }
      }

      /// <summary>
      /// Maps the Type tag to a parser: Boolean goes through Convert.ToBoolean, Int32 and Enum
      /// become int, and Double and Single both become float. Any other tag returns the text
      /// unchanged. For example, ("2.5", "Double") gives the float 2.5 and ("True", "Boolean")
      /// gives true. Numbers are parsed in the current culture's format.
      /// </summary>
      private object ParseValue(string value, string valueType) {
         switch (valueType) {
            case "Boolean":
               return Convert.ToBoolean(value);
            case "Int32":
            case "Enum":
               return Convert.ToInt32(value);
            case "Double":
            case "Single":
               return Convert.ToSingle(value);
            default:
               return value;
         }
      }

      /// <summary>
      /// Returns a new list ordered by AirOutletTemperature, so callers get ascending temperature
      /// order whatever the order of the link rows. Returns null when the combination is null or
      /// has no linked capacities.
      /// </summary>
      public List<AirCurtainNominalCapacity> GetAirCurtainNominalCapacitiesForPACiCombination(AirCurtainPACiCombination combination) {
         List<AirCurtainNominalCapacity> capacities;
         if (combination != null && AirCurtainPACiCombinationCapacity.TryGetValue(combination, out capacities)) {
            return capacities.OrderBy(c => c.AirOutletTemperature).ToList();
         }
         return null;
      }

      /// <summary>
      /// Reads through the application's TALVATOData instance rather than this object. A
      /// combination matches on exact outdoor and indoor model, with IndoorsCount equal to the
      /// numeric value of splitSystemType. SingleOrDefault throws when two rows match. With no
      /// match, the indoor's capacities are set to null, replacing any it had.
      /// </summary>
      public void SuggestPACiAirCurtainCapacities(TIndoor indoor, SplitSystemType splitSystemType, string outdoorModelName, string indoorModelName) {
         var foundCombination = TSApplication.Instance.TALVATOData.AirCurtainPACiCombinations.SingleOrDefault(c => c.OutdoorModel.Equals(outdoorModelName) && c.IndoorModel.Equals(indoorModelName) && c.IndoorsCount == (int)splitSystemType);
         var capacities = TSApplication.Instance.TALVATOData.GetAirCurtainNominalCapacitiesForPACiCombination(foundCombination);
         indoor.AirCurtainNominalCapacities = capacities;
      }

      /// <summary>
      /// Assigns only when the indoor model has capacities; otherwise the indoor keeps its current
      /// list. The PACi method instead sets null when nothing matches.
      /// </summary>
      public void SuggestAirCurtainCapacities(TIndoor indoor) {
         List<AirCurtainNominalCapacity> capacities;
         if (TSApplication.Instance.TALVATOData.AirCurtainHeatingNominalCapacities.TryGetValue(indoor.Model, out capacities))
            indoor.AirCurtainNominalCapacities = capacities;
      }

      /// <summary>
      /// Follows the same rule as SuggestAirCurtainCapacities, for installation conditions keyed by
      /// indoor model.
      /// </summary>
      public void SuggestAirCurtainInstallationCondition(TIndoor indoor) {
         List<AirCurtainInstallationCondition> installationConditions;
         if (TSApplication.Instance.TALVATOData.AirCurtainInstallationConditions.TryGetValue(indoor.Model, out installationConditions))
            indoor.AirCurtainInstallationConditions = installationConditions;
      }

      /// <summary>
      /// Empty Model, Path or File cells become empty strings, and an empty Scale becomes 1.
      /// </summary>
      public void loadImageStore() {
         DataTableReader imageDT = dsTALVATOData.Tables["Image"].CreateDataReader();
         while (imageDT.Read()) {
            string model = "";
            string path = "";
            string file = "";
            double scale = 1;
            if (imageDT["Model"] != DBNull.Value) { model = (string)imageDT["Model"]; }
            if (imageDT["Path"] != DBNull.Value) { path = (string)imageDT["Path"]; }
            if (imageDT["File"] != DBNull.Value) { file = (string)imageDT["File"]; }
            if (imageDT["Scale"] != DBNull.Value) { scale = (double)imageDT["Scale"]; }
            // Path and file are joined with a backslash: "Units" and "a.png" give "Units\a.png",
            // and an empty path gives "\a.png".
            string strFullPath = path + "\\" + file;

            // The comparison is case-sensitive, and Usage has no null check, so the cell must be
            // present. Screen images are added with false as the third argument and export images
            // with true.
            if ((string)imageDT["Usage"] == "Screen") {
               imageStoreScreen.addItem(strFullPath, model, false, scale);
            } else {
               imageStoreExport.addItem(strFullPath, model, true, scale);
            }
         }
         TDeclarations.FlushMemory();
      }

      /// <summary>
      /// Calls the full overload and discards the type text.
      /// </summary>
      public string getSystemControllerModel(int type) {
         string typeText = null;
         return getSystemControllerModel(type, ref typeText);
      }

      /// <summary>
      /// Tests the type against each eSCType constant in turn. An unknown type returns "?" as the
      /// model and sets typeText to "?", overwriting whatever the caller passed in.
      /// </summary>
      public string getSystemControllerModel(int type, ref string typeText) {
         string model = "?";
         typeText = "?";

         if (type == eSCType.SYSTEM_CONTROLLER) {
            model = CompanyRelatedConstants.contSHA_KC64AG;
            typeText = talvatoApp.translateString(215);
         } else if (type == eSCType.INTELLIGENT_CONTROLLER) {
            model = CompanyRelatedConstants.contSHA_KT256BG;
            typeText = talvatoApp.translateString(216);
         } else if (type == eSCType.SCHEDULE_TIMER) {
            model = CompanyRelatedConstants.contSHA_TM64AG;
            typeText = talvatoApp.translateString(217);
         } else if (type == eSCType.COMMUNICATION_ADAPTOR) {
            model = CompanyRelatedConstants.contSHA_KA128AGB;
            typeText = talvatoApp.translateString(218);
         } else if (type == eSCType.LONWORKS_ADAPTOR) {
            model = CompanyRelatedConstants.contSHA_LN16UGB;
            typeText = talvatoApp.translateString(219);
         } else if (type == eSCType.OUTDOOR_SER_PAR) {
            model = CompanyRelatedConstants.contACC_XSP4U1G;
            typeText = talvatoApp.translateString(220);
         } else if (type == eSCType.INDOOR_SER_PAR) {
            model = CompanyRelatedConstants.contACC_SP16TAGB;
            typeText = talvatoApp.translateString(518);
         } else if (type == eSCType.AMY_SOFTWARE) {
            model = CompanyRelatedConstants.contAMY_Software;
            typeText = talvatoApp.translateString(519);
         } else if (type == eSCType.INTERFACE_ADAPTOR) {
            model = CompanyRelatedConstants.contSHA_KL4UGB;
            typeText = talvatoApp.translateString(1450);
         } else if (type == eSCType.ON_OFF_CONTROLLER) {
            model = CompanyRelatedConstants.contSHA_KC16KAGB;
            // Unlike the other branches, this text comes from a named property of the translation
            // texts rather than from a numbered string.
            typeText = talvatoApp.txt.OnOff_Controller;
         }
         return model;
      }

      /// <summary>
      /// Takes the largest iduCount among all rows for the division, across every HP. For rows (HP
      /// 8, 13) and (HP 10, 16) it returns 16. A null division or no rows gives 0.
      /// </summary>
      public int GetMaxIDUForDivision(TSOutdoorDivision ouDivision) {
         if (ouDivision == null) { return 0; }
         int maxIDUs = 0;
         foreach (Object obj in this.MaxIndoorUnits) {
            TSMaxIndoorUnit maxIDU = obj as TSMaxIndoorUnit;
            if (maxIDU.OUDivisionID == ouDivision.id) {
               if (maxIDU.iduCount > maxIDUs) {
                  maxIDUs = maxIDU.iduCount;
               }
            }
         }
         return maxIDUs;
      }

      /// <summary>
      /// Returns the count from the first row for this division whose HP equals hp by
      /// MathUtils.Equals. Returns 0 when the division is null or no HP matches.
      /// </summary>
      public int GetMaxIDUForDivisionAndHP(TSOutdoorDivision ouDivision, float hp) {
         if (ouDivision == null) { return 0; }
         foreach (Object obj in this.MaxIndoorUnits) {
            TSMaxIndoorUnit maxIDU = obj as TSMaxIndoorUnit;
            if (maxIDU.OUDivisionID == ouDivision.id) {
               if (MathUtils.Equals(maxIDU.HP, hp)) {
                  return maxIDU.iduCount;
               }
            }
         }
         return 0;
      }

      /// <summary>
      /// The most indoor units a split outdoor unit takes: the largest indoor count of the split
      /// combinations of its class; 0 when it has none.
      /// </summary>
      public int GetMaxIDUForSplitOutdoorModel(TOutdoor outdoor) {
         // An unknown model gets class 0, which then matches any combinations stored with OUClass
         // 0. With class 3 combinations for 1, 2 and 4 indoor units, the result is 4.
         // DefaultIfEmpty keeps Max from throwing when no combination has the class.
         int outdoorClass = GetClassForOU(outdoor.Model);
         return SplitCominations.Where(combination => combination.OUClass == outdoorClass).Select(combination => combination.IDUQty).DefaultIfEmpty(0).Max();
      }

      /// <summary>
      /// Returns 0 when the model is unknown, and also when the loaded cell was empty, since
      /// loadOutdoorUnits stores 0 in that case.
      /// </summary>
      public float GetShippmentChargeForOU(string model) {
         TSOutdoor tso = getOUByModel(model);
         if (tso != null) {
            return Convert.ToSingle(tso.ShippmentCharge);
         }
         return 0;
      }

      /// <summary>
      /// The additional charge offset is the amount of refrigerant, in kg, included in the outdoor unit for free,
      /// that must be subtracted from the real charge of the outdoor unit to calculate the additional charge
      /// </summary>
      /// <param name="model">The outdoor unit model</param>
      /// <returns>The amount of refrigerant in kg included for free</returns>
      public float GetAdditionalChargeOffsetForOU(string model) {
         // Unknown models and empty cells both give 0, so nothing is subtracted.
         TSOutdoor tso = getOUByModel(model);
         if (tso != null) {
            return Convert.ToSingle(tso.additionalChargeOffset);
         }
         return 0;
      }

      /// <summary>
      /// Returns 0 when the model is unknown.
      /// </summary>
      public int GetClassForOU(string model) {
         TSOutdoor tso = getOUByModel(model);
         if (tso != null) {
            return tso.Class;
         }
         return 0;
      }

      /// <summary>
      /// Matches the model exactly and case-sensitively. Divisions are searched in their sorted
      /// order and units in each division's sorted order, and the first match in that order wins.
      /// Several methods below repeat this same scan.
      /// </summary>
      public TSOutdoor getOUByModel(string model) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  return tso;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// Returns 0 for an unknown model or an empty MagicKwHeating cell.
      /// </summary>
      public double getOUMagicHeatingKWByModel(string model) {
         TSOutdoor tso = getOUByModel(model);
         if (tso != null) {
            return tso.magicKwHeating;
         }
         return 0;
      }

      /// <summary>
      /// Returns -1 for a null indoor; otherwise starts from the indoor's nominal cooling.
      /// </summary>
      public float GetCoolingWithFanSpeed(TIndoor indoor, int fanspeed, TSystem system) {
         if (indoor == null) { return -1; }
         float coolingAtFanSpeed = Convert.ToSingle(indoor.NominalCooling);
         // Split systems ignore fanspeed. The shares below apply only when the system has exactly
         // one outdoor unit.
         if (system.splitSystem) {
            if (system.OutdoorUnits.Count == 1) {
               TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[0];
               int idus = 0;
               // Counts every TIndoor among the system's drawing objects, which need not include
               // the indoor passed in.
               for (int i = 0; i < system.DrawingObjects.Count; i++) {
                  if (system.DrawingObjects[i] is TIndoor) {
                     idus++;
                  }
               }
               if (idus > 0) {
                  // Splits the outdoor model's catalogue cooling evenly, so 7.1 over 2 indoor
                  // units gives 3.55 each. An unknown outdoor model gives 0.
                  coolingAtFanSpeed = getOutdoorNominalCoolingCapacity(outdoor.Model) / idus;
               }
               // For an air curtain, the share uses the outdoor object's NominalCooling instead.
               // When that is at most the sum of the indoor nominals, each indoor gets an equal
               // share of it; otherwise the indoor keeps its own nominal.
               if (indoor.IsAirCurtain) {
                  double sumCapacityIndoor = system.DrawingObjects.OfType<TIndoor>().Sum(i => i.NominalCooling);
                  if (outdoor.NominalCooling <= sumCapacityIndoor) {
                     coolingAtFanSpeed = outdoor.NominalCooling / idus;
                  } else {
                     coolingAtFanSpeed = Convert.ToSingle(indoor.NominalCooling);
                  }
               }
            }
         } else {
            // Outside split systems, units with IsAhu or IsWhe set keep their nominal at every
            // speed. High and any unlisted speed also keep the nominal.
            if (!indoor.IsAhu && !indoor.IsWhe) {
               switch (fanspeed) {
                  // Scales the nominal by the ratio of this speed's airflow to high airflow. Ultra
                  // high scales only for models with the prefix tested here. For example, a
                  // nominal of 5.6 with medium airflow 14 and high airflow 16 gives 4.9.
                  case TFanSpeed.UltraHigh: coolingAtFanSpeed = indoor.IndoorDataObject.model.StartsWith("SPW-UR") ? indoor.IndoorDataObject.airflowUHI / indoor.IndoorDataObject.airflowHI * coolingAtFanSpeed : coolingAtFanSpeed; break;
                  case TFanSpeed.Medium: coolingAtFanSpeed = indoor.IndoorDataObject.airflowMED / indoor.IndoorDataObject.airflowHI * coolingAtFanSpeed; break;
                  case TFanSpeed.Low: coolingAtFanSpeed = indoor.IndoorDataObject.airflowLOW / indoor.IndoorDataObject.airflowHI * coolingAtFanSpeed; break;
               }
            }
         }
         return coolingAtFanSpeed;
      }

      public float GetHeatingWithFanSpeed(TIndoor indoor, int fanspeed, TSystem system) {
         if (indoor == null) { return -1; }
         // Follows the same rules as GetCoolingWithFanSpeed except in split systems. There, an air
         // curtain keeps its own nominal heating and is not compared against the outdoor unit's
         // capacity.
         float heatingAtFanSpeed = Convert.ToSingle(indoor.NominalHeating);
         if (system.splitSystem) {
            if (!indoor.IsAirCurtain)
               if (system.OutdoorUnits.Count == 1) {
                  TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[0];
                  int idus = 0;
                  for (int i = 0; i < system.DrawingObjects.Count; i++) {
                     if (system.DrawingObjects[i] is TIndoor) {
                        idus++;
                     }
                  }
                  if (idus > 0) {
                     // Uses the outdoor model's catalogue heating from the table, split evenly
                     // over the indoor units counted above.
                     heatingAtFanSpeed = getOutdoorNominalHeatingCapacity(outdoor.Model) / idus;
                  }
               }
         } else {
            if (!indoor.IsAhu && !indoor.IsWhe) {
               switch (fanspeed) {
                  case TFanSpeed.UltraHigh: heatingAtFanSpeed = indoor.IndoorDataObject.model.StartsWith("SPW-UR") ? indoor.IndoorDataObject.airflowUHI / indoor.IndoorDataObject.airflowHI * heatingAtFanSpeed : heatingAtFanSpeed; break;
                  case TFanSpeed.Medium: heatingAtFanSpeed = indoor.IndoorDataObject.airflowMED / indoor.IndoorDataObject.airflowHI * heatingAtFanSpeed; break;
                  case TFanSpeed.Low: heatingAtFanSpeed = indoor.IndoorDataObject.airflowLOW / indoor.IndoorDataObject.airflowHI * heatingAtFanSpeed; break;
               }
            }
         }
         return heatingAtFanSpeed;
      }

      /// <summary>
      /// Removes outdoor units whose division does not exist, then indoor divisions with ID 66 or
      /// higher and divisions of series other than 3, together with their indoor units, and writes
      /// the result to TALVATO_cleaned.XML.
      /// </summary>
      private void cleanUp() {
         // IDs are collected first and rows removed afterwards, so removals never shift the
         // indices of a scan that is still running.
         ArrayList outdoorIds = new ArrayList();
         for (int i = 0; i < dsTALVATOData.Tables["Outdoor Unit"].Rows.Count; i++) {
            DataRow outdoorRow = dsTALVATOData.Tables["Outdoor Unit"].Rows[i];
            // An outdoor row counts as orphaned when no division row carries the ID found in its
            // ShitugaikiKubunID cell.
            int divisionId = (int)outdoorRow["ShitugaikiKubunID"];
            bool found = false;
            for (int j = 0; j < dsTALVATOData.Tables["Outdoor Unit Division"].Rows.Count; j++) {
               DataRow divisionRow = dsTALVATOData.Tables["Outdoor Unit Division"].Rows[j];
               if ((int)divisionRow["ID"] == divisionId) {
                  found = true; break;
               }
            }
            if (!found) { outdoorIds.Add((int)outdoorRow["id"]); }
         }
         for (int i = 0; i < outdoorIds.Count; i++) {
            int id = (int)outdoorIds[i];
            for (int j = 0; j < dsTALVATOData.Tables["Outdoor Unit"].Rows.Count; j++) {
               if ((int)dsTALVATOData.Tables["Outdoor Unit"].Rows[j]["ID"] == id) {
                  // Each collected ID removes only the first row carrying it, and then the inner
                  // scan stops.
                  dsTALVATOData.Tables["Outdoor Unit"].Rows.RemoveAt(j); break;
               }
            }
         }
         ArrayList divisionIds = new ArrayList();
         ArrayList indoorIds = new ArrayList();
         for (int i = 0; i < dsTALVATOData.Tables["Indoor Unit Division"].Rows.Count; i++) {
            DataRow divisionRow = dsTALVATOData.Tables["Indoor Unit Division"].Rows[i];
            // First pass: selects divisions with ID 66 and above, plus every indoor unit whose
            // ShitunaikiKubunNum points at them.
            if ((int)divisionRow["ID"] >= 66) {
               divisionIds.Add((int)divisionRow["ID"]);
               for (int j = 0; j < dsTALVATOData.Tables["Indoor Unit"].Rows.Count; j++) {
                  DataRow indoorRow = dsTALVATOData.Tables["Indoor Unit"].Rows[j];
                  if ((int)indoorRow["ShitunaikiKubunNum"] == (int)divisionRow["ID"]) {
                     indoorIds.Add((int)indoorRow["ID"]);
                  }
               }
            }
         }
         if (divisionIds.Count > 0) {
            for (int i = 0; i < divisionIds.Count; i++) {
               int id = (int)divisionIds[i];
               for (int j = 0; j < dsTALVATOData.Tables["Indoor Unit Division"].Rows.Count; j++) {
                  if ((int)dsTALVATOData.Tables["Indoor Unit Division"].Rows[j]["ID"] == id) {
                     dsTALVATOData.Tables["Indoor Unit Division"].Rows.RemoveAt(j); break;
                  }
               }
            }
         }
         if (indoorIds.Count > 0) {
            for (int i = 0; i < indoorIds.Count; i++) {
               int id = (int)indoorIds[i];
               for (int j = 0; j < dsTALVATOData.Tables["Indoor Unit"].Rows.Count; j++) {
                  if ((int)dsTALVATOData.Tables["Indoor Unit"].Rows[j]["ID"] == id) {
                     dsTALVATOData.Tables["Indoor Unit"].Rows.RemoveAt(j); break;
                  }
               }
            }
         }
         // The lists are cleared and the tables scanned again, so the second pass sees only rows
         // that survived the first.
         divisionIds.Clear(); indoorIds.Clear();
         for (int i = 0; i < dsTALVATOData.Tables["Indoor Unit Division"].Rows.Count; i++) {
            DataRow divisionRow = dsTALVATOData.Tables["Indoor Unit Division"].Rows[i];
            // Second pass: selects divisions in any series other than 3, together with their
            // indoor units.
            if ((int)divisionRow["SeriesID"] != 3) {
               divisionIds.Add((int)divisionRow["ID"]);
               for (int j = 0; j < dsTALVATOData.Tables["Indoor Unit"].Rows.Count; j++) {
                  DataRow indoorRow = dsTALVATOData.Tables["Indoor Unit"].Rows[j];
                  if ((int)indoorRow["ShitunaikiKubunNum"] == (int)divisionRow["ID"]) {
                     indoorIds.Add((int)indoorRow["ID"]);
                  }
               }
            }
         }
         if (divisionIds.Count > 0) {
            for (int i = 0; i < divisionIds.Count; i++) {
               int id = (int)divisionIds[i];
               for (int j = 0; j < dsTALVATOData.Tables["Indoor Unit Division"].Rows.Count; j++) {
                  if ((int)dsTALVATOData.Tables["Indoor Unit Division"].Rows[j]["ID"] == id) {
                     dsTALVATOData.Tables["Indoor Unit Division"].Rows.RemoveAt(j); break;
                  }
               }
            }
         }
         if (indoorIds.Count > 0) {
            for (int i = 0; i < indoorIds.Count; i++) {
               int id = (int)indoorIds[i];
               for (int j = 0; j < dsTALVATOData.Tables["Indoor Unit"].Rows.Count; j++) {
                  if ((int)dsTALVATOData.Tables["Indoor Unit"].Rows[j]["ID"] == id) {
                     dsTALVATOData.Tables["Indoor Unit"].Rows.RemoveAt(j); break;
                  }
               }
            }
         }
         // Saves the whole pruned DataSet beside the source files. The in-memory objects loaded
         // earlier are not rebuilt.
         dsTALVATOData.WriteXml(AppDomain.CurrentDomain.BaseDirectory + "\\XML\\TALVATO_cleaned.XML");
      }

      /// <summary>
      /// 0 means no override, which is also what an empty OverrideBranchTypeID cell leaves.
      /// getOutdoorDivisionBranchTypeID uses only values above 0.
      /// </summary>
      public int getOutdoorOverrideBranchID(string model) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  return tso.OverrideBranchTypeID;
               }
            }
         }
         return 0;
      }

      /// <summary>
      /// Returns the division that owns the first unit with this exact model, or null.
      /// </summary>
      public TSOutdoorDivision GetOUDivisionForSystemType(string model) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  return tsod;
               }
            }
         }
         return null;
      }

      public TSOutdoorDivision getOutdoorDivisionFromModel(string model) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  return tsod;
               }
            }
         }
         return null;
      }



      /// <summary>
      /// Returns the first division whose systemType equals the string exactly and whose _3way flag
      /// matches, or null when none does.
      /// </summary>
      public TSOutdoorDivision GetOUDivisionFromSystemType(string pSystemType, bool pThreePipe) {
         foreach (Object obj in this.outdoorDivisions) {
            TSOutdoorDivision tsod = obj as TSOutdoorDivision;
            if (tsod.systemType == pSystemType && tsod._3way == pThreePipe) {
               return tsod;
            }
         }
         return null;
      }

      public TSOutdoor getOutdoorFromModel(string model) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  return tso;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// Returns -1 when no unit has the model, and IsAllowedMoreOutdoorUnitsForSystem then passes
      /// that on as a division ID.
      /// </summary>
      public int getOutdoorDivisionIDFromModel(string model) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  return tsod.id;
               }
            }
         }
         return -1;
      }

      /// <summary>
      /// Stops both loops at the first match. An unknown model gives an empty string, not null.
      /// </summary>
      public string getOutdoorDivisionNameFromModel(string model) {
         string divisonName = String.Empty;
         bool found = false;
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  divisonName = tsod.DivisionName;
                  found = true;
                  break;
               }
            }
            if (found) { break; }
         }
         return divisonName;
      }

      /// <summary>
      /// One ID can exist in both the 2-pipe and the 3-pipe set, so a size is identified by its ID
      /// together with the ps_3pipes flag. Returns an empty string when no size matches both.
      /// </summary>
      public string getPipeSizeCode(int pipeSizeID, bool _3pipes) {
         for (int i = 0; i < pipeSizes.Count; i++) {
            TSPipeSize pz = (TSPipeSize)pipeSizes[i];
            if (pz.ID == pipeSizeID && pz.ps_3pipes == _3pipes) {
               return pz.code;
            }
         }
         return String.Empty;
      }

      public TSPipeSize getPipeSizeFromID(int id, bool _3pipes) {
         for (int i = 0; i < pipeSizes.Count; i++) {
            TSPipeSize pz = (TSPipeSize)pipeSizes[i];
            if (pz.ID == id && pz.ps_3pipes == _3pipes) {
               return pz;
            }
         }
         return null;
      }

      /// <summary>
      /// Joins the liquid, suction and discharge sizes with spaces in the current culture; for
      /// example, "9.52 15.88 0" for a size whose discharge is 0.
      /// </summary>
      public string getPipeSizeString(int pipeSizeID, bool _3pipes) {
         for (int i = 0; i < pipeSizes.Count; i++) {
            TSPipeSize pz = (TSPipeSize)pipeSizes[i];
            if (pz.ID == pipeSizeID && pz.ps_3pipes == _3pipes) {
               return String.Format("{0} {1} {2}", pz.liquid, pz.suction, pz.discharge);
            }
         }
         return String.Empty;
      }

      /// <summary>
      /// Only the first outdoor unit decides the division. Returns null when the system has no
      /// outdoor unit, the first one is null, or its model is null.
      /// </summary>
      public TSOutdoorDivision getOutdoorDivision(TSystem system) {
         if (system.OutdoorUnits.Count > 0 && system.OutdoorUnits[0] != null) {
            TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[0];
            if (outdoor.Model != null) {
               return getOutdoorDivisionFromModel(outdoor.Model);
            }
         }
         return null;
      }

      /// <summary>
      /// Returns the OutdoorDivison with DivisionId = <paramref name="divisionId"/>.
      /// </summary>
      public TSOutdoorDivision GetOutdoorDivisionById(int divisionId) {
         // SingleOrDefault throws when two divisions share the ID, and returns null when none has
         // it.
         return
            this.outdoorDivisions.Cast<TSOutdoorDivision>()
            .SingleOrDefault(od => od.id == divisionId);
      }

      /// <summary>
      /// Returns -1 when the system's division cannot be found.
      /// </summary>
      public int getOutdoorDivisionPipeTableNum(TSystem system) {
         TSOutdoorDivision division = getOutdoorDivision(system);
         if (division != null) {
            return division.oud_PipeSizeTableNum;
         }
         return -1;
      }

      public int getOutdoorDivisionPipeTableNumMain(TSystem system) {
         TSOutdoorDivision division = getOutdoorDivision(system);
         if (division != null) {
            return division.oud_PipeSizeTableNumMain;
         }
         return -1;
      }

      /// <summary>
      /// A positive override on the first outdoor unit's model takes precedence over the division's
      /// branchTypeID. Returns -1 when there is no outdoor unit, the model is null, or its division
      /// is unknown.
      /// </summary>
      public int getOutdoorDivisionBranchTypeID(TSystem system) {
         int branchType = -1;
         if (system.OutdoorUnits.Count > 0 && system.OutdoorUnits[0] != null) {
            TOutdoor outdoor = (TOutdoor)system.OutdoorUnits[0];
            if (outdoor.Model != null) {
               int override_branch_id = getOutdoorOverrideBranchID(outdoor.Model);
               if (override_branch_id > 0) {
                  branchType = override_branch_id;
               } else {
                  TSOutdoorDivision division = getOutdoorDivisionFromModel(outdoor.Model);
                  if (division != null) {
                     branchType = division.branchTypeID;
                  }
               }
            }
         }
         return branchType;
      }

      /// <summary>
      /// SVKModelID -1 means no kit. Otherwise exactly one kit must match both ID and Version, and
      /// Single throws when none or several do.
      /// </summary>
      public TSSVK getSVK(TSolenoid solenoid) {
         if (solenoid.SVKModelID == -1) {
            return null;
         } else {
            return SVKs.Cast<TSSVK>().Single(svk => svk.ID == solenoid.SVKModelID &&
               svk.Version == solenoid.Version);
         }
      }

      /// <summary>
      /// The first kit with the ID, of whichever version; null when none has it.
      /// </summary>
      public TSSVK getSVKFromID(int id) {
         return SVKs.Cast<TSSVK>().FirstOrDefault(svk => svk.ID == id);
      }

      public TSSVK GetSVKDataObjectbyId(int id) {
         return getSVKFromID(id);
      }

      /// <summary>
      /// Returns an empty string, not null, when no kit has the ID.
      /// </summary>
      public string getSVKModelFromID(int id) {
         TSSVK svk = getSVKFromID(id);
         return svk == null ? string.Empty : svk.model;
      }

      /// <summary>
      /// Returns the first kit whose model equals the string exactly, or null.
      /// </summary>
      public TSSVK getSVKIdByCode(string model) {
         return SVKs.Cast<TSSVK>().FirstOrDefault(svk => svk.model == model);
      }

      /// <summary>
      /// Returns the list that LoadTable read from the SVKContextMenuCombination table.
      /// </summary>
      public IEnumerable<TSSVKContextMenuCombination> GetSvkContextMenuCombinations() {
         return svkContextMenuCombinations;
      }

      /// <summary>
      /// Returns an empty string when the solenoid has no kit.
      /// </summary>
      public string getSVKModel(TSolenoid solenoid) {
         TSSVK svk = getSVK(solenoid);
         if (svk == null) {
            return string.Empty;
         }
         return svk.model;
      }

      public string getSVKModelShort(TSolenoid solenoid) {
         string model = getSVKModel(solenoid);
         // Finds the first word character followed by digits and then at least one non-digit, and
         // keeps those digits, so "AB123X" gives "123". Without such a pattern, as in "AB123", the
         // full model is returned, and an empty model stays empty.
         Match m = Regex.Match(model, @"\w(?<val>\d+)[^\d]+.*", RegexOptions.IgnoreCase);
         String val = m.Groups["val"].Value;
         if (val.Length > 0) {
            return val;
         }
         return model;
      }

      /// <summary>
      /// Returns the threeWay flag of the first header with the model, or false for an unknown
      /// model.
      /// </summary>
      public bool isHeader3Way(string model) {
         bool threeWay = false;
         for (int i = 0; i < headers.Count; i++) {
            if (((TSHeader)headers[i]).model == model) {
               threeWay = ((TSHeader)headers[i]).threeWay;
               break;
            }
         }
         return threeWay;
      }

      public bool isHeaderTALVATOPart(string model) {
         for (int i = 0; i < headers.Count; i++) {
            if (((TSHeader)headers[i]).model == model) {
               return ((TSHeader)headers[i]).TALVATOPart;
            }
         }
         return false;
      }

      /// <summary>
      /// An unknown model counts as 4 connections. Paired headers double the count, so a
      /// 6-connection header used in pairs gives 12.
      /// </summary>
      public int getHeaderNumPipes(string model, bool paired) {
         int numPipes = 4;
         for (int i = 0; i < headers.Count; i++) {
            if (((TSHeader)headers[i]).model == model) {
               numPipes = ((TSHeader)headers[i]).connections;
               break;
            }
         }
         if (paired) {
            return 2 * numPipes;
         } else {
            return numPipes;
         }
      }

      /// <summary>
      /// Returns an empty string when no header has the model.
      /// </summary>
      public string getHeaderCodeFromModel(string model) {
         for (int i = 0; i < headers.Count; i++) {
            if (((TSHeader)headers[i]).model == model) {
               return ((TSHeader)headers[i]).code;
            }
         }
         return String.Empty;
      }

      /// <summary>
      /// Returns an empty string when no branch has the ID.
      /// </summary>
      public string getBranchModelFromID(int branchID) {
         for (int i = 0; i < branches.Count; i++) {
            if (branches[i].ID == branchID) {
               return branches[i].model;
            }
         }
         return String.Empty;
      }

      /// <summary>
      /// Among kits of the requested version, picks the one with the smallest limit that still
      /// covers the load, with both values rounded to two decimals. With limits 5.6, 11.2 and 22.4
      /// and a load of 7.0, it returns the 11.2 kit. A load of 5.604 rounds to 5.6 and takes the
      /// 5.6 kit.
      /// </summary>
      public TSSVK getSolenoidValveKit(double downstreamKW, SvkVersion svkVersion) {
         TSSVK selectedSVK = null;
         double minKWdiff = double.MaxValue;

         foreach (TSSVK svk in SVKs.Cast<TSSVK>().Where(svk => svk.Version == svkVersion && Math.Round(downstreamKW, 2) <= Math.Round(svk.lessThanKW, 2))) {
            // minKWdiff holds the smallest limit found so far, not a difference.
            if (svk.lessThanKW < minKWdiff) {
               selectedSVK = svk;
               minKWdiff = svk.lessThanKW;
            }
         }
         // When no kit covers the load, a new kit with ID -1 and the requested version is returned
         // instead of null.
         return selectedSVK ?? new TSSVK { ID = -1, Version = svkVersion };
      }

      public int getBranchIDFromModel(int branchTypeID, string model) {
         for (int i = 0; i < branches.Count; i++) {
            if (branches[i].typeID == branchTypeID && branches[i].model == model) {
               return branches[i].ID;
            }
         }
         return -1;
      }

      /// <summary>
      /// Among kits matching the triple flag, type and outdoor flag, picks the one with the
      /// smallest limit at or above downstreamKW. When none is big enough, it falls back to the
      /// largest matching kit. With limits 22.4, 33 and 70, a load of 40 gives the 70 kit, and a
      /// load of 100 also gives it through the fallback.
      /// </summary>
      public int getBranch(double downstreamKW, int branchTypeID, bool outdoor, bool triple, bool GHPM3WayUpsize) {
         // The upsized limits apply only to branch type 11; for every other type the flag is
         // turned off.
         if (branchTypeID != 11) { GHPM3WayUpsize = false; }
         int branchID = -1;
         TSBranch biggestBranch = new TSBranch();
         double threshold = 0;
         for (int i = 0; i < branches.Count; i++) {
            if (branches[i].triple == triple && branches[i].typeID == branchTypeID && branches[i].outdoor == outdoor) {
               if (GHPM3WayUpsize) {
                  // While branchID is -1, the first fitting kit is accepted whatever threshold
                  // holds. Later kits replace it only when they have a smaller limit.
                  if (downstreamKW <= branches[i].lessThanKW_M3Way_Upsize && (branchID == -1 || branches[i].lessThanKW_M3Way_Upsize < threshold)) {
                     branchID = branches[i].ID;
                     threshold = branches[i].lessThanKW_M3Way_Upsize;
                  }
                  if (biggestBranch.lessThanKW_M3Way_Upsize < branches[i].lessThanKW_M3Way_Upsize) {
                     biggestBranch = branches[i];
                  }
               } else {
                  if (downstreamKW <= branches[i].lessThanKW) {
                     if (branchID == -1 || branches[i].lessThanKW < threshold) {
                        branchID = branches[i].ID;
                        threshold = branches[i].lessThanKW;
                     }
                  }
                  // The largest kit is tracked as a fallback, on each path by that path's limit.
                  if (biggestBranch.lessThanKW < branches[i].lessThanKW) {
                     biggestBranch = branches[i];
                  }
               }
            }
         }
         // When no kit matches the filters at all, biggestBranch is still the blank TSBranch
         // created above, and its ID is returned.
         if (branchID == -1) {
            branchID = biggestBranch.ID;
         }
         return branchID;
      }

      /// <summary>
      /// The pipe size ID depends only on the EU and double-kit flags and is always looked up in
      /// the 3-pipe set. Returns null when that set lacks the ID.
      /// </summary>
      public TSPipeSize getSVKPipeSize(bool EUPipeSizes, bool isDoubleSVK) {
         int pipe_id = -1;
         if (isDoubleSVK) {
            if (EUPipeSizes) {
               pipe_id = 66;
            } else {
               pipe_id = 3;
            }
         } else {
            if (EUPipeSizes) {
               pipe_id = 65;
            } else {
               pipe_id = 1;
            }
         }
         for (int i = 0; i < pipeSizes.Count; i++) {
            TSPipeSize pz = (TSPipeSize)pipeSizes[i];
            if (pz.ps_3pipes && pz.ID == pipe_id) {
               return pz;
            }
         }
         return null;
      }

      public TSPipeSize getBranchPipeSize(double downstreamKW, int pipeSizeTableNum, bool EUPipeSizes, bool is3Pipe) {
         int pipeSizeID = -1;
         int prevPipeSizeID = -1;
         // The load is first rounded to one decimal away from zero, so 12.25 becomes 12.3 and
         // 12.24 becomes 12.2.
         downstreamKW = Math.Round(downstreamKW, 1, MidpointRounding.AwayFromZero);
         // Each row's downstreamKW marks where its size starts. The size comes from the last row
         // at or below the load, found when the next row exceeds it. With rows 0→A, 10→B and 20→C,
         // a load of 15 gives B and a load of 25 gives C.
         for (int i = 0; i < pipeSizesBranchToBranch.Count; i++) {
            TSPipeSizeBranchToBranch pzBranch = (TSPipeSizeBranchToBranch)pipeSizesBranchToBranch[i];
            if (pzBranch.tableNum == pipeSizeTableNum && pzBranch.EU == EUPipeSizes) {
               if (pzBranch.downstreamKW > downstreamKW) {
                  pipeSizeID = prevPipeSizeID;
                  break;
               }
               prevPipeSizeID = pzBranch.pipeSizeID;
            }
         }
         // When no row exceeded the load, the last matching row's size is used. If the first row
         // already exceeds the load, or no row matches the table and EU flag, the ID stays -1 and
         // null is returned.
         if (pipeSizeID == -1) {
            pipeSizeID = prevPipeSizeID;
         }
         if (pipeSizeID >= 0) {
            for (int i = 0; i < pipeSizes.Count; i++) {
               TSPipeSize pz = (TSPipeSize)pipeSizes[i];
               // The ID from the table is resolved against the 2-pipe or 3-pipe set.
               if (pz.ID == pipeSizeID && pz.ps_3pipes == is3Pipe) {
                  return pz;
               }
            }
         }
         return null;
      }

      public TSOutdoor getTalvatoOutdoor(string model) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  return tso;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// Returns nominalCooling50, which is 0 for an empty cell; an unknown model also gives 0.
      /// </summary>
      public float getOutdoorNominalCoolingCapacity(string model) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  return Convert.ToSingle(tso.nominalCooling50);
               }
            }
         }
         return 0;
      }

      public float getOutdoorNominalHeatingCapacity(string model) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  return Convert.ToSingle(tso.nominalHeating50);
               }
            }
         }
         return 0;
      }

      /// <summary>
      /// Takes pipeSizeIDEU or pipeSizeID from the first unit with the model and resolves it in the
      /// set chosen by _3way. When that size is missing, the search stops with null rather than
      /// trying other units.
      /// </summary>
      public TSPipeSize getOutdoorPipeSize(string ouModel, int pipeSizeTableNum, bool _3way, bool EUPipeSize) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            bool found = false;
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == ouModel) {
                  for (int k = 0; k < pipeSizes.Count; k++) {
                     TSPipeSize pz = (TSPipeSize)pipeSizes[k];
                     if (EUPipeSize) {
                        if (pz.ID == tso.pipeSizeIDEU && pz.ps_3pipes == _3way) {
                           return pz;
                        }
                     } else {
                        if (pz.ID == tso.pipeSizeID && pz.ps_3pipes == _3way) {
                           return pz;
                        }
                     }
                  }
                  found = true;
                  break;
               }
            }
            if (found) { break; }
         }
         return null;
      }

      /// <summary>
      /// Searches only the 2-pipe sizes, using pipeSizeIDEU or pipeSizeID as picked by EUPipeSize.
      /// Returns null when the ID is not there.
      /// </summary>
      public TSPipeSize getIndoorPipeSize(TSOIndoor indoor, int pipeSizeTableNum, bool downStreamFromSVK, bool EUPipeSize, bool GHP) {
         TSPipeSize retVal = null;
         for (int i = 0; i < pipeSizes.Count; i++) {
            TSPipeSize pz = (TSPipeSize)pipeSizes[i];
            if (EUPipeSize) {
               if (pz.ID == indoor.pipeSizeIDEU && !pz.ps_3pipes) {
                  retVal = pz;
                  break;
               }
            } else {
               if (pz.ID == indoor.pipeSizeID && !pz.ps_3pipes) {
                  retVal = pz;
                  break;
               }
            }
         }
         return retVal;
      }

      private void loadBranchToBranchSizes() {
         DataTableReader sizeDT = dsTALVATOData.Tables["Size Branch to Branch"].CreateDataReader();
         while (sizeDT.Read()) {
            // For table numbers 14 and 17, the size comes from KumiawaseNum2 and rows with 0 there
            // are dropped. Every other table takes KumiawaseNum1 and keeps all its rows.
            if ((int)sizeDT["TableNum"] == 14 || (int)sizeDT["TableNum"] == 17) {
               if ((int)sizeDT["KumiawaseNum2"] != 0) {
                  // ILLEGAL BUT...
                  TSPipeSizeBranchToBranch pz = new TSPipeSizeBranchToBranch();
                  pz.tableNum = (int)sizeDT["TableNum"];
                  pz.downstreamKW = (double)sizeDT["Youryou"];
                  pz.pipeSizeID = (int)sizeDT["KumiawaseNum2"];
                  // EU is stored as an int and is true only for 1.
                  pz.EU = (int)sizeDT["EU"] == 1;
                  pipeSizesBranchToBranch.Add(pz);
               }
            } else {
               TSPipeSizeBranchToBranch pz = new TSPipeSizeBranchToBranch();
               pz.tableNum = (int)sizeDT["TableNum"];
               pz.downstreamKW = (double)sizeDT["Youryou"];
               pz.pipeSizeID = (int)sizeDT["KumiawaseNum1"];
               pz.EU = (int)sizeDT["EU"] == 1;
               pipeSizesBranchToBranch.Add(pz);
            }
         }
      }

      private void loadSVKs() {
         DataTableReader branchDT = dsTALVATOData.Tables["SV Kit"].CreateDataReader();
         while (branchDT.Read()) {
            // Rows in any other group are not loaded at all.
            if ((int)branchDT["GroupID"] == 4) {
               TSSVK svk = new TSSVK { ID = (int)branchDT["ID"], model = (String)branchDT["Hinban"], lessThanKW = (Single)(double)branchDT["ShitunaikiNouryoku"] };
               var version = (int)branchDT["SvkVersion"];
               // A version number not defined in SvkVersion throws InvalidDataException, which
               // aborts the whole constructor.
               if (!Enum.IsDefined(typeof(SvkVersion), version)) {
                  throw new InvalidDataException("wrong svk version");
               }
               svk.Version = (SvkVersion)version;
               // Optional columns left empty keep TSSVK's defaults.
               if (branchDT["Code"] != DBNull.Value) { svk.Code = (string)branchDT["Code"]; }
               if (branchDT["SlotsQty"] != DBNull.Value) { svk.SlotsQty = (int)branchDT["SlotsQty"]; }
               if (branchDT["IndoorConnections"] != DBNull.Value) { svk.IndoorConnections = (int)branchDT["IndoorConnections"]; }
               if (branchDT["IsComposite"] != DBNull.Value) { svk.IsComposite = (bool)branchDT["IsComposite"]; }
               if (branchDT["IsMultiHRBox"] != DBNull.Value) { svk.IsMultiHRBox = (bool)branchDT["IsMultiHRBox"]; }
               if (branchDT["Order"] != DBNull.Value) { svk.Order = (int)branchDT["Order"]; }
               SVKs.Add(svk);
            }
         }
      }

      private void loadHeaderDivisions() {
         DataTableReader headerDivDT = dsTALVATOData.Tables["HeaderDivision"].CreateDataReader();
         while (headerDivDT.Read()) {
            // Each header division pairs a model with an outdoor division ID, and both cells must
            // be present.
            TSHeaderOutdoorDivision hod = new TSHeaderOutdoorDivision();
            hod.divisionID = (int)headerDivDT["divisionID"];
            hod.model = (string)headerDivDT["model"];
            headerDivisions.Add(hod);
         }
      }

      private void loadHeaders() {
         DataTableReader headerBranchDT = dsTALVATOData.Tables["HeaderBranch"].CreateDataReader();
         while (headerBranchDT.Read()) {
            // Every header column is cast directly, so none may be empty.
            TSHeader h = new TSHeader();
            h.model = (string)headerBranchDT["Model"];
            h.code = (string)headerBranchDT["Code"];
            h.connections = (int)headerBranchDT["connections"];
            h.maxCapacity = (float)headerBranchDT["maxCapacity"];
            h.maxCapacityInPairs = (float)headerBranchDT["maxCapacityPair"];
            h.maxPipeLength = (float)headerBranchDT["maxPipeLength"];
            h.TALVATOPart = (bool)headerBranchDT["TALVATOPart"];
            h.canUseInPairs = (bool)headerBranchDT["UseInPairs"];
            h.threeWay = (bool)headerBranchDT["ThreeWay"];
            headers.Add(h);
         }
      }

      private void loadBranches() {
         DataTableReader branchDT = dsTALVATOData.Tables["Branch"].CreateDataReader();
         while (branchDT.Read()) {
            TSBranch b = new TSBranch();
            b.ID = (int)branchDT["ID"];
            b.typeID = (int)branchDT["TypeID"];
            // ThreeWayFlg and TripleFlg are separate flags; getBranch filters on triple, not on
            // _3pipes.
            b._3pipes = (bool)branchDT["ThreeWayFlg"];
            b.lessThanKW = Convert.ToSingle((double)branchDT["Nouryoku"]);
            // An empty upsize cell leaves lessThanKW_M3Way_Upsize at TSBranch's default, which the
            // upsize path of getBranch then compares against.
            if (branchDT["Nouryoku_M3Way_Upsize"] != DBNull.Value) {
               b.lessThanKW_M3Way_Upsize = Convert.ToSingle((double)branchDT["Nouryoku_M3Way_Upsize"]);
            }
            b.model = (string)branchDT["Hinban"];
            b.name = talvatoApp.translateString((int)branchDT["TranslationString"]);
            // A kit counts as outdoor only when ShitunaigaiKubun is 1.
            b.outdoor = (int)branchDT["ShitunaigaiKubun"] == 1;
            b.triple = (bool)branchDT["TripleFlg"];
            branches.Add(b);
         }
      }

      private void loadPipeSizes() {
         DataTableReader pipeSizesDT = dsTALVATOData.Tables["Tubing Size"].CreateDataReader();
         while (pipeSizesDT.Read()) {
            TSPipeSize ps = new TSPipeSize();
            ps.ID = (int)pipeSizesDT["ID"];
            // Kubun 2 marks the 3-pipe set; every other value means the 2-pipe set.
            ps.ps_3pipes = (int)pipeSizesDT["Kubun"] == 2;
            ps.liquid = Convert.ToSingle((double)pipeSizesDT["EkiKanSize"]);
            ps.suction = Convert.ToSingle((double)pipeSizesDT["GasKanSize"]);
            ps.discharge = Convert.ToSingle((double)pipeSizesDT["TosyutuKanSize"]);
            ps.code = (string)pipeSizesDT["Kigou"];
            pipeSizes.Add(ps);
         }
         // Sorting uses TSPipeSize's own comparison, and every lookup returns the first matching
         // size in that order.
         pipeSizes.Sort();
      }

      /// <summary>
      /// Public and appending: each extra call adds the rows again next to those the constructor
      /// loaded.
      /// </summary>
      public void LoadMaxIndoorUnits() {
         DataTableReader dataReader = dsTALVATOData.Tables["MaxIndoorUnits"].CreateDataReader();
         while (dataReader.Read()) {
            // HP comes from an int column, so MathUtils.Equals in GetMaxIDUForDivisionAndHP
            // compares whole numbers against the float passed in.
            this.MaxIndoorUnits.Add(new TSMaxIndoorUnit
            {
               OUDivisionID = (int)dataReader["OUDivisionID"],
               HP = (int)dataReader["HP"],
               iduCount = (int)dataReader["Qty"]
            });
         }
      }

      private void LoadOUCombinations() {
         DataTableReader dataReader = dsTALVATOData.Tables["OUCombination"].CreateDataReader();
         while (dataReader.Read()) {
            TSOUCombination ouc = new TSOUCombination();
            ouc.OUDivisionID = (int)dataReader["OUDivisionID"];
            // A combination holds up to three outdoor models; empty slots keep OUModel's defaults.
            if (dataReader["OU0"] != DBNull.Value) {
               ouc.OUModel[0] = (string)dataReader["OU0"];
            }
            if (dataReader["OU1"] != DBNull.Value) {
               ouc.OUModel[1] = (string)dataReader["OU1"];
            }
            if (dataReader["OU2"] != DBNull.Value) {
               ouc.OUModel[2] = (string)dataReader["OU2"];
            }
            if (dataReader["CombinationModel"] != DBNull.Value) { ouc.CombinationModel = (string)dataReader["CombinationModel"]; }
            if (dataReader["CoolingCapacity"] != DBNull.Value) { ouc.CoolingCapacity = (float)dataReader["CoolingCapacity"]; }
            if (dataReader["HeatingCapacity"] != DBNull.Value) { ouc.HeatingCapacity = (float)dataReader["HeatingCapacity"]; }
            if (dataReader["Width"] != DBNull.Value) { ouc.Width = (float)dataReader["Width"]; }
            if (dataReader["Height"] != DBNull.Value) { ouc.Height = (float)dataReader["Height"]; }
            if (dataReader["Depth"] != DBNull.Value) { ouc.Depth = (float)dataReader["Depth"]; }
            if (dataReader["RunningAmps380"] != DBNull.Value) { ouc.RunningAmps380 = (float)dataReader["RunningAmps380"]; }
            if (dataReader["RunningAmps400"] != DBNull.Value) { ouc.RunningAmps400 = (float)dataReader["RunningAmps400"]; }
            if (dataReader["RunningAmps415"] != DBNull.Value) { ouc.RunningAmps415 = (float)dataReader["RunningAmps415"]; }
            if (dataReader["PowerInput380"] != DBNull.Value) { ouc.PowerInput380 = (float)dataReader["PowerInput380"]; }
            if (dataReader["PowerInput400"] != DBNull.Value) { ouc.PowerInput400 = (float)dataReader["PowerInput400"]; }
            if (dataReader["PowerInput415"] != DBNull.Value) { ouc.PowerInput415 = (float)dataReader["PowerInput415"]; }
            OUCombinations.Add(ouc);
            // The combination stays in OUCombinations even when its division ID matches no loaded
            // division; it is simply not attached to one.
            var outdoorDivision = this.getOUDivisionByID(ouc.OUDivisionID);
            if (outdoorDivision != null)
               outdoorDivision.addOUCombination(ouc);
         }
      }

      /// <summary>
      /// Enum.Parse throws on a CombinationSides name not defined in IndoorOutdoorCombinationSides.
      /// Capacity and HP default to 0 when empty.
      /// </summary>
      private void LoadIndoorOutdoorCombinations() {
         DataTableReader dataReader = dsTALVATOData.Tables["IndoorOutdoorCombinations"].CreateDataReader();
         while (dataReader.Read()) {
            var icc = new IndoorToOutdoorCombinations {
               CombinationId = ((int)dataReader["ID"]),
               Capacity = dataReader["Capacity"] != DBNull.Value ? (int)dataReader["Capacity"] : 0,
               HP = dataReader["HP"] != DBNull.Value ? (int)dataReader["HP"] : 0,
               CombinationSides = (IndoorOutdoorCombinationSides)Enum.Parse(typeof(IndoorOutdoorCombinationSides), (string)dataReader["CombinationSides"]),

            };
            // Each combination rescans both side tables in full, so load time grows with the
            // number of combinations times the number of side rows.
            icc.OutdoorSideCombination = GetOutdoorSideCombinationsById(icc.CombinationId);
            icc.IndoorSideCombination = GetIndoorSideCombinationsById(icc.CombinationId);
            this.IndoorToOutdoorCombinations.Add(icc);
         }
      }

      /// <summary>
      /// Returns null, not an empty list, when no row references the combination, so either side
      /// may be null.
      /// </summary>
      private List<String> GetOutdoorSideCombinationsById(int combinationId) {
         List<String> outdoorSideCombinations = null;
         DataTableReader dataReader = dsTALVATOData.Tables["OutdoorSideCombinations"].CreateDataReader();
         while (dataReader.Read()) {
            var combinationID = (int)dataReader["IndoorOutdoorCombinationsID"];
            if (combinationID == combinationId) {
               if (ReferenceEquals(outdoorSideCombinations, null))
                  outdoorSideCombinations = new List<string>();
               outdoorSideCombinations.Add((string)dataReader["OutdoorModel"]);
            }
         }
         return outdoorSideCombinations;
      }

      private List<String> GetIndoorSideCombinationsById(int combinationId) {
         List<String> indoorSideCombinations = null;
         DataTableReader dataReader = dsTALVATOData.Tables["IndoorSideCombinations"].CreateDataReader();
         while (dataReader.Read()) {
            var combinationID = (int)dataReader["IndoorOutdoorCombinationsID"];
            if (combinationID == combinationId) {
               if (ReferenceEquals(indoorSideCombinations, null))
                  indoorSideCombinations = new List<string>();
               indoorSideCombinations.Add((string)dataReader["IndoorModel"]);
            }
         }
         return indoorSideCombinations;
      }

      private void LoadChargeLimits() {
         DataTableReader dataReader = dsTALVATOData.Tables["ChargeLimits"].CreateDataReader();
         while (dataReader.Read()) {
            // Limits for an unknown division are dropped, so the divisions must already be loaded.
            var outdoorDivision = this.getOUDivisionByID((int)dataReader["OUDivisionId"]);
            if (outdoorDivision != null) {
               outdoorDivision.AddOUChargeLimit((int)dataReader["OUCount"], (int)dataReader["ChargeLimit"]);
            }
         }
      }

      /// <summary>
      /// Returns 0 when no division has the ID.
      /// </summary>
      public int getMaxOutdoorForDivision(int divisionID) {
         TSOutdoorDivision tsod = this.getOUDivisionByID(divisionID);
         if (tsod != null) {
            return tsod.maxOU;
         }
         return 0;
      }

      public bool IsAllowedMoreOutdoorUnitsForSystem(TSystem incomeSystem, out int allowedOutdoorUnitsCountForCurrentDivison) {
         bool isAllowed = false;
         allowedOutdoorUnitsCountForCurrentDivison = 0;
         // A system with no outdoor unit may take any one.
         if (incomeSystem.OutdoorUnits.Count == 0) {
            // Place an OU Anywhere
            isAllowed = true;
         } else {
            // Otherwise the first unit's division sets the cap: 2 units under a maximum of 3 is
            // allowed, 3 is not. An unknown model gives division -1 and, unless some division has
            // that ID, a cap of 0, so nothing more is allowed.
            int divisionIDExisting = this.getOutdoorDivisionIDFromModel(((TOutdoor)incomeSystem.OutdoorUnits[0]).Model);
            allowedOutdoorUnitsCountForCurrentDivison = this.getMaxOutdoorForDivision(divisionIDExisting);
            isAllowed = incomeSystem.OutdoorUnits.Count < allowedOutdoorUnitsCountForCurrentDivison;
         }
         return isAllowed;
      }

      /// <summary>
      /// Returns the first division with the ID, or null.
      /// </summary>
      public TSOutdoorDivision getOUDivisionByID(int pDivisionID) {
         TSOutdoorDivision foundDivision = null;
         foreach (var obj in this.outdoorDivisions) {
            var outdoorDivision = obj as TSOutdoorDivision;
            if (outdoorDivision.id == pDivisionID) {
               foundDivision = outdoorDivision;
               break;
            }
         }
         return foundDivision;
      }

      /// <summary>
      /// Returns true when the first group with the ID has at least one split division, and false
      /// for an unknown group.
      /// </summary>
      public bool isGroupCompatibleWithSplit(int groupID) {
         for (int i = 0; i < indoorGroups.Count; i++) {
            TSIndoorGroup ig = (TSIndoorGroup)indoorGroups[i];
            if (ig.id == groupID) {
               for (int j = 0; j < ig.divisions.Count; j++) {
                  if (((TSIndoorDivision)ig.divisions[j]).split) {
                     return true;
                  }
               }
               break;
            }
         }
         return false;
      }

      private void LoadOutdoorUnitsRestrictions() {
         // All three columns are required. Rows are kept as read, with no link to the division
         // objects.
         DataTableReader dataReader = dsTALVATOData.Tables["Outdoor Units Restrictions"].CreateDataReader();
         while (dataReader.Read()) {
            var restriction = new TSOutdoorUnitsRestrictions();
            restriction.OUDivisionID = (int)dataReader["Outdoor Division Id"];
            restriction.MaxHP = (int)dataReader["Max HP Allowed"];
            restriction.MaxCount = (int)dataReader["Count"];
            this.OutdoorUnitsRestrictions.Add(restriction);
         }
      }

      private void LoadCapacityVariations() {
         DataTableReader dataReader = dsTALVATOData.Tables["CapacityVariations"].CreateDataReader();
         while (dataReader.Read()) {
            // The horsepower cell is used directly as the dictionary key.
            var hp = (double)dataReader["Horsepower"];
            List<CapacityVariation> list;
            if (!CapacityVariations.TryGetValue(hp, out list)) {
               list = new List<CapacityVariation>();
               CapacityVariations.Add(hp, list);
            }

            list.Add(new CapacityVariation {
               IndoorModel = (string)dataReader["IndoorModel"],
               CoolingCapacity = (double)dataReader["CoolingCapacity"],
               HeatingCapacity = (double)dataReader["HeatingCapacity"],
               SystemType = (string)dataReader["SystemType"]
            });
         }
      }

      private void LoadAirCurtainAdditionalNominalCapacities() {
         DataTableReader dataReader = dsTALVATOData.Tables["AirCurtainCapacities"].CreateDataReader();
         while (dataReader.Read()) {
            // AirOutletTemperature is parsed from its name, and an undefined name throws.
            // Capacities are grouped by model in row order.
            var capacity = new AirCurtainNominalCapacity {
               Id = (int)dataReader["ID"],
               IdnoorModel = (string)dataReader["Model"],
               AirOutletTemperature = (AirOutletTemperature)Enum.Parse(typeof(AirOutletTemperature), (string)dataReader["AirOutletTemperature"]),
               NominalCapacity = (double)dataReader["Capacity"]
            };

            List<AirCurtainNominalCapacity> nominalCapacities;
            if (AirCurtainHeatingNominalCapacities.TryGetValue(capacity.IdnoorModel, out nominalCapacities)) {
               nominalCapacities.Add(capacity);
            } else {
               AirCurtainHeatingNominalCapacities.Add(capacity.IdnoorModel, new List<AirCurtainNominalCapacity> { capacity });
            }
         }
      }

      private void LoadAirCurtainInstallationCondition() {
         DataTableReader dataReader = dsTALVATOData.Tables["AirCurtainInstallationCondition"].CreateDataReader();
         while (dataReader.Read()) {
            // Grouped by indoor model, the same way as the nominal capacities, with
            // InstallationCondition parsed from its name.
            var installationCondition = new AirCurtainInstallationCondition {
               Id = (int)dataReader["ID"],
               IndoorModel = (string)dataReader["Model"],
               InstallationCondition = (InstallationCondition)Enum.Parse(typeof(InstallationCondition), (string)dataReader["InstallationCondition"]),
               InstallationHeight = (double)dataReader["InstallationHeight"]
            };

            List<AirCurtainInstallationCondition> installationConditions;
            if (AirCurtainInstallationConditions.TryGetValue(installationCondition.IndoorModel, out installationConditions)) {
               installationConditions.Add(installationCondition);
            } else {
               AirCurtainInstallationConditions.Add(installationCondition.IndoorModel, new List<AirCurtainInstallationCondition> { installationCondition });
            }
         }
      }

      private void LoadAirCurtainCombinationsForPACi() {
         DataTableReader dataReader = dsTALVATOData.Tables["AirCurtainPACiCombinations"].CreateDataReader();
         while (dataReader.Read()) {
            // Every cell is cast directly, so none may be empty.
            var combination = new AirCurtainPACiCombination {
               Id = (int)dataReader["ID"],
               OutdoorModel = (string)dataReader["OutdoorModelName"],
               IndoorModel = (string)dataReader["IndoorModelName"],
               IndoorsCount = (int)dataReader["IndoorsCount"],
               Class = (int)dataReader["Class"]
            };

            AirCurtainPACiCombinations.Add(combination);
         }
      }

      private void LoadAirCurtainCombinationCapacityForPACi() {
         DataTableReader dataReader = dsTALVATOData.Tables["AirCurtainPACiCombinationCapacity"].CreateDataReader();
         while (dataReader.Read()) {
            var airCurtainPACiCombinationsId = (int)dataReader["AirCurtainPACiCombinationsID"];
            var airCurtainCapacitiesId = (int)dataReader["AirCurtainCapacitiesID"];
            // Single throws unless exactly one combination has the ID, and the same holds for the
            // capacity. Both must already be loaded, with unique IDs.
            var combination = AirCurtainPACiCombinations.Single(c => c.Id == airCurtainPACiCombinationsId);
            // Capacities are stored per model, so all lists are flattened to find one by ID. The
            // object found is the same one held in its model's list.
            var capacity = AirCurtainHeatingNominalCapacities.SelectMany(c => c.Value).Single(c => c.Id == airCurtainCapacitiesId);
            List<AirCurtainNominalCapacity> capacities;
            if (AirCurtainPACiCombinationCapacity.TryGetValue(combination, out capacities)) {
               capacities.Add(capacity);
            } else {
               AirCurtainPACiCombinationCapacity.Add(combination, new List<AirCurtainNominalCapacity> { capacity });
            }
         }
      }

      private void loadOutdoorUnits() {
         DataTableReader outdoorDT = dsTALVATOData.Tables["Outdoor Unit"].CreateDataReader();
         while (outdoorDT.Read()) {
            // Each unit row is attached to the first division with its ID; a row whose division
            // was not loaded is dropped.
            int divisionId = (int)outdoorDT["ShitugaikiKubunID"];
            for (int i = 0; i < outdoorDivisions.Count; i++) {
               TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
               if (tsod.id == divisionId) {
                  TSOutdoor tso = new TSOutdoor();
                  tso.division = tsod;
                  tso.model = (string)outdoorDT["Hinban"];
                  tso.order = (int)outdoorDT["No"];
                  // Bariki goes through Convert.ToSingle, so any numeric column type works. Most
                  // other cells are cast directly and must match the schema type exactly.
                  tso.HP = Convert.ToSingle(outdoorDT["Bariki"]);
                  tso.pipeSizeID = (int)outdoorDT["HaikanSizeNum"];
                  tso.phases = (int)outdoorDT["Phase"];
                  tso.Class = (int)outdoorDT["Class"];
                  // The installation and maintenance rectangles are null unless all four of their
                  // cells are filled.
                  tso.InstallationSpace = ReadInstallationSpace(outdoorDT);
                  tso.MaintenanceArea = ReadMaintenanceArea(outdoorDT);
                  if (outdoorDT["MaxTubeLength"] != DBNull.Value) {
                     tso.maxTubeLength = (int)outdoorDT["MaxTubeLength"];
                  }
                  if (outdoorDT["fuse"] != DBNull.Value) {
                     tso.fuse = (string)outdoorDT["fuse"];
                  }
                  // An empty CoolingOnly cell means false; otherwise only 1 means true.
                  if (outdoorDT["CoolingOnly"] == DBNull.Value) {
                     tso.coolingOnly = false;
                  } else {
                     tso.coolingOnly = (int)outdoorDT["CoolingOnly"] == 1;
                  }
                  if (outdoorDT["RunningAmps220"] != DBNull.Value) {
                     tso.RunningAmps220 = (float)outdoorDT["RunningAmps220"];
                  }
                  if (outdoorDT["RunningAmps230"] != DBNull.Value) {
                     tso.RunningAmps230 = (float)outdoorDT["RunningAmps230"];
                  }
                  if (outdoorDT["RunningAmps240"] != DBNull.Value) {
                     tso.RunningAmps240 = (float)outdoorDT["RunningAmps240"];
                  }
                  if (outdoorDT["RunningAmps380"] != DBNull.Value) {
                     tso.RunningAmps380 = (float)outdoorDT["RunningAmps380"];
                  }
                  if (outdoorDT["RunningAmps400"] != DBNull.Value) {
                     tso.RunningAmps400 = (float)outdoorDT["RunningAmps400"];
                  }
                  if (outdoorDT["RunningAmps415"] != DBNull.Value) {
                     tso.RunningAmps415 = (float)outdoorDT["RunningAmps415"];
                  }
                  if (outdoorDT["PowerInput220"] != DBNull.Value) {
                     tso.PowerInput220 = (float)outdoorDT["PowerInput220"];
                  }
                  if (outdoorDT["PowerInput230"] != DBNull.Value) {
                     tso.PowerInput230 = (float)outdoorDT["PowerInput230"];
                  }
                  if (outdoorDT["PowerInput240"] != DBNull.Value) {
                     tso.PowerInput240 = (float)outdoorDT["PowerInput240"];
                  }
                  if (outdoorDT["PowerInput380"] != DBNull.Value) {
                     tso.PowerInput380 = (float)outdoorDT["PowerInput380"];
                  }
                  if (outdoorDT["PowerInput400"] != DBNull.Value) {
                     tso.PowerInput400 = (float)outdoorDT["PowerInput400"];
                  }
                  if (outdoorDT["PowerInput415"] != DBNull.Value) {
                     tso.PowerInput415 = (float)outdoorDT["PowerInput415"];
                  }
                  if (outdoorDT["OverrideBranchTypeID"] != DBNull.Value) {
                     tso.OverrideBranchTypeID = (int)outdoorDT["OverrideBranchTypeID"];
                  }
                  // Required column: unlike most in this row, it is cast without a null check.
                  tso.pipeSizeIDEU = (int)outdoorDT["HaikanSizeNumEU"];
                  // The capacity, charge and dimension cells below default to 0 when empty, so a 0
                  // from the getters can mean either an unknown model or a value not given.
                  if (outdoorDT["SyukkajiJuutenbun"] == DBNull.Value) {
                     tso.ShippmentCharge = 0;
                  } else {
                     tso.ShippmentCharge = (double)outdoorDT["SyukkajiJuutenbun"];
                  }
                  if (outdoorDT["AdditionalChargeOffset"] == DBNull.Value) {
                     tso.additionalChargeOffset = 0;
                  } else {
                     tso.additionalChargeOffset = (double)outdoorDT["AdditionalChargeOffset"];
                  }
                  if (outdoorDT["MagicKwCooling"] == DBNull.Value) {
                     tso.magicKwCooling = 0;
                  } else {
                     tso.magicKwCooling = (double)outdoorDT["MagicKwCooling"];
                  }
                  if (outdoorDT["MagicKwHeating"] == DBNull.Value) {
                     tso.magicKwHeating = 0;
                  } else {
                     tso.magicKwHeating = (double)outdoorDT["MagicKwHeating"];
                  }
                  if (outdoorDT["ReibouNouryoku50"] == DBNull.Value) {
                     tso.nominalCooling50 = 0;
                  } else {
                     tso.nominalCooling50 = (double)outdoorDT["ReibouNouryoku50"];
                  }
                  if (outdoorDT["DanbouNouryoku50"] == DBNull.Value) {
                     tso.nominalHeating50 = 0;
                  } else {
                     tso.nominalHeating50 = (double)outdoorDT["DanbouNouryoku50"];
                  }
                  if (outdoorDT["ReibouNouryoku60"] == DBNull.Value) {
                     tso.nominalCooling60 = 0;
                  } else {
                     tso.nominalCooling60 = (double)outdoorDT["ReibouNouryoku60"];
                  }
                  if (outdoorDT["DanbouNouryoku60"] == DBNull.Value) {
                     tso.nominalHeating60 = 0;
                  } else {
                     tso.nominalHeating60 = (double)outdoorDT["DanbouNouryoku60"];
                  }
                  if (outdoorDT["Unit_height"] == DBNull.Value) {
                     tso.UnitHeight = 0;
                  } else {
                     tso.UnitHeight = (Single)outdoorDT["Unit_height"];
                  }
                  if (outdoorDT["Unit_width"] == DBNull.Value) {
                     tso.UnitWidth = 0;
                  } else {
                     tso.UnitWidth = (Single)outdoorDT["Unit_width"];
                  }
                  if (outdoorDT["Unit_depth"] == DBNull.Value) {
                     tso.UnitDepth = 0;
                  } else {
                     tso.UnitDepth = (Single)outdoorDT["Unit_depth"];
                  }
                  if (outdoorDT["Pipe_connection_X"] == DBNull.Value) {
                     tso.PipeConnectionX = 0;
                  } else {
                     tso.PipeConnectionX = (Single)outdoorDT["Pipe_connection_X"];
                  }
                  if (outdoorDT["Pipe_connection_Y"] == DBNull.Value) {
                     tso.PipeConnectionY = 0;
                  } else {
                     tso.PipeConnectionY = (Single)outdoorDT["Pipe_connection_Y"];
                  }
                  if (outdoorDT["Pipe_connection_Z"] == DBNull.Value) {
                     tso.PipeConnectionZ = 0;
                  } else {
                     tso.PipeConnectionZ = (Single)outdoorDT["Pipe_connection_Z"];
                  }
                  if (outdoorDT["FuelConsumptionCooling"] == DBNull.Value) {
                     tso.FuelConsumptionCooling = 0;
                  } else {
                     tso.FuelConsumptionCooling = (Single)outdoorDT["FuelConsumptionCooling"];
                  }
                  if (outdoorDT["FuelConsumptionHeating"] == DBNull.Value) {
                     tso.FuelConsumptionHeating = 0;
                  } else {
                     tso.FuelConsumptionHeating = (Single)outdoorDT["FuelConsumptionHeating"];
                  }
                  if (outdoorDT["IsFormer"] == DBNull.Value) {
                     tso.IsFormer = false;
                  } else {
                     tso.IsFormer = (int)outdoorDT["IsFormer"] == 1;
                  }
                  // Null here means no per-unit indoor limit was given.
                  if (outdoorDT["MaxIndoorUnitsForOutdoor"] == DBNull.Value) {
                     tso.MaxIndoorUnitsForOutdoor = null;
                  } else {
                     tso.MaxIndoorUnitsForOutdoor = (int)outdoorDT["MaxIndoorUnitsForOutdoor"];
                  }
                  if (outdoorDT["MaximumCoolingCapacity"] != DBNull.Value) {
                     tso.MaximumCoolingCapacity = (Single)outdoorDT["MaximumCoolingCapacity"];
                  }
                  if (outdoorDT["MaximumHeatingCapacity"] != DBNull.Value) {
                     tso.MaximumHeatingCapacity = (Single)outdoorDT["MaximumHeatingCapacity"];
                  }
                  if (outdoorDT["NominalCoolingPowerInput"] != DBNull.Value) {
                     tso.NominalCoolingPowerInput = (Single)outdoorDT["NominalCoolingPowerInput"];
                  }
                  if (outdoorDT["NominalHeatingPowerInput"] != DBNull.Value) {
                     tso.NominalHeatingPowerInput = (Single)outdoorDT["NominalHeatingPowerInput"];
                  }
                  // Pressure, cycle and capacity cells are converted to decimal whatever their
                  // stored numeric type.
                  if (outdoorDT["CoolHighPressure"] != DBNull.Value) {
                     tso.CoolHighPressure = Convert.ToDecimal(outdoorDT["CoolHighPressure"]);
                  }
                  if (outdoorDT["CoolLowPressure"] != DBNull.Value) {
                     tso.CoolLowPressure = Convert.ToDecimal(outdoorDT["CoolLowPressure"]);
                  }
                  if (outdoorDT["CoolFanCount"] != DBNull.Value) {
                     tso.CoolFanCount = (int)outdoorDT["CoolFanCount"];
                  }
                  if (outdoorDT["CoolFanRPM"] != DBNull.Value) {
                     tso.CoolFanRPM = (Int32)outdoorDT["CoolFanRPM"];
                  }

                  if (outdoorDT["HeatHighPressure"] != DBNull.Value) {
                     tso.HeatHighPressure = Convert.ToDecimal(outdoorDT["HeatHighPressure"]);
                  }
                  if (outdoorDT["HeatLowPressure"] != DBNull.Value) {
                     tso.HeatLowPressure = Convert.ToDecimal(outdoorDT["HeatLowPressure"]);
                  }
                  if (outdoorDT["HeatFanCount"] != DBNull.Value) {
                     tso.HeatFanCount = (Int32)outdoorDT["HeatFanCount"];
                  }
                  if (outdoorDT["HeatFanRPM"] != DBNull.Value) {
                     tso.HeatFanRPM = (Int32)outdoorDT["HeatFanRPM"];
                  }
                  if (outdoorDT["HeatInvCompRatedCycle"] != DBNull.Value) {
                     tso.HeatInvCompRatedCycle = Convert.ToDecimal(outdoorDT["HeatInvCompRatedCycle"]);
                  }
                  if (outdoorDT["HeatInvCompMaxCycle"] != DBNull.Value) {
                     tso.HeatInvCompMaxCycle = Convert.ToDecimal(outdoorDT["HeatInvCompMaxCycle"]);
                  }
                  if (outdoorDT["HeatInvExclusionCapacity"] != DBNull.Value) {
                     tso.HeatInvExclusionCapacity = Convert.ToDecimal(outdoorDT["HeatInvExclusionCapacity"]);
                  }
                  if (outdoorDT["HeatFixedVelocityExclusionCapacity1"] != DBNull.Value) {
                     tso.HeatFixedVelocityExclusionCapacity1 = Convert.ToDecimal(outdoorDT["HeatFixedVelocityExclusionCapacity1"]);
                  }
                  if (outdoorDT["HeatFixedVelocityExclusionCapacity2"] != DBNull.Value) {
                     tso.HeatFixedVelocityExclusionCapacity2 = Convert.ToDecimal(outdoorDT["HeatFixedVelocityExclusionCapacity2"]);
                  }
                  if (outdoorDT["ToRatedCapacitySurplusEnergy"] != DBNull.Value) {
                     tso.ToRatedCapacitySurplusEnergy = Convert.ToDecimal(outdoorDT["ToRatedCapacitySurplusEnergy"]);
                  }
                  if (outdoorDT["RatedCirculation"] != DBNull.Value) {
                     tso.RatedCirculation = (Int32)outdoorDT["RatedCirculation"];
                  }
                  if (outdoorDT["MaxCirculation"] != DBNull.Value) {
                     tso.MaxCirculation = (Int32)outdoorDT["MaxCirculation"];
                  }
                  if (outdoorDT["SnowProtectionHoodSet"] != DBNull.Value) {
                     tso.SnowProtectionHoodSet = (int)outdoorDT["SnowProtectionHoodSet"];
                  }
                  tsod.outdoorUnits.Add(tso);
                  break;
               }
            }
         }
         // Each division's units are sorted only after every row has been added, using TSOutdoor's
         // own comparison. The model scans above return the first match in this order.
         foreach (TSOutdoorDivision tsod in this.outdoorDivisions) {
            tsod.outdoorUnits.Sort();
         }
      }

      private void loadSplitCominations() {
         DataTableReader splitDT = dsTALVATOData.Tables["SplitCombination"].CreateDataReader();
         while (splitDT.Read()) {
            TSplitComination tsplit = new TSplitComination();
            tsplit.OUClass = (int)splitDT["OU_Class"];
            tsplit.IDUQty = (int)splitDT["IDU_Qty"];
            tsplit.IDUClass = (int)splitDT["IDU_Class"];
            tsplit.IDUModel = (string)splitDT["IDU_Model"];
            spliCombinations.combinations.Add(tsplit);
         }
      }

      private void loadOutdoorDivisions() {
         DataTableReader outdoorDivDT = dsTALVATOData.Tables["Outdoor Unit Division"].CreateDataReader();
         while (outdoorDivDT.Read()) {
            bool isSMulti;
            // The cell is read as text, so an empty cell, or any text other than true or false (in
            // any case), gives false.
            bool.TryParse(outdoorDivDT["IsFSMulti"].ToString(), out isSMulti);
            TSOutdoorDivision tsod = new TSOutdoorDivision {
               DivisionName = talvatoApp.translateString((int)outdoorDivDT["TranslationString"]),
               systemType = (string)outdoorDivDT["SystemType"],
               id = (int)outdoorDivDT["ID"],
               maxOU = (int)outdoorDivDT["MaxShitugaikiDaisuu"],
               _3way = (bool)outdoorDivDT["3WayFlg"],
               branchTypeID = (int)outdoorDivDT["BunkikanTypeID"],
               oud_PipeSizeTableNum = (int)outdoorDivDT["HaikanTableBangou"],
               oud_PipeSizeTableNumMain = (int)outdoorDivDT["PipeSizeTableMain"],
               IsFSMulti = isSMulti
            };

            // Child IDs above 0 are linked to their divisions later, by LinkOutdoorDivisions.
            if (outdoorDivDT["ChildDivisionID"] != DBNull.Value) { tsod.ChildDivisionID = (int)outdoorDivDT["ChildDivisionID"]; }
            if (outdoorDivDT["OrdinalNumber"] != DBNull.Value) { tsod.OrdinalNumber = (int)outdoorDivDT["OrdinalNumber"]; }
            if (outdoorDivDT["Split"] != DBNull.Value) { tsod.IsSplit = (int)outdoorDivDT["Split"] == 1; }
            if (outdoorDivDT["GasVRF"] != DBNull.Value) { tsod.IsGasVRF = (int)outdoorDivDT["GasVRF"] == 1; }
            if (outdoorDivDT["ElectricVRF"] != DBNull.Value) { tsod.isElectricVRF = (int)outdoorDivDT["ElectricVRF"] == 1; }
            if (outdoorDivDT["IsHighCOPDivision"] != DBNull.Value) { tsod.IsHighCopDivision = (int)outdoorDivDT["IsHighCOPDivision"] == 1; }
            if (outdoorDivDT["EquivalentDivisonCOP"] != DBNull.Value) { tsod.EquivalentDivisonCOP = (int)outdoorDivDT["EquivalentDivisonCOP"]; }

            outdoorDivisions.Add(tsod);
         }
         // Sorting by TSOutdoorDivision's own comparison sets the order that every division scan
         // in this class follows.
         outdoorDivisions.Sort();
      }

      private void LinkOutdoorDivisions() {
         // Sets the link in both directions. A ChildDivisionID must name a loaded division,
         // because the child found by getOUDivisionByID is then given its parent.
         foreach (var outdoorDivisionObject in this.outdoorDivisions.Cast<TSOutdoorDivision>()) {
            if (outdoorDivisionObject.ChildDivisionID > 0) {
               var childDivision = getOUDivisionByID(outdoorDivisionObject.ChildDivisionID);
               outdoorDivisionObject.SetChildDivision(childDivision);
               childDivision.SetParentDivision(outdoorDivisionObject);
            }
         }
      }

      private void loadIndoorDivisions() {
         DataTableReader divGrpDT = dsTALVATOData.Tables["Indoor Division Group"].CreateDataReader();
         // Each group-to-division row rescans the whole division table for that division's row,
         // then attaches a new division object to the first group with the group ID. A division
         // listed under two groups therefore becomes two separate objects.
         while (divGrpDT.Read()) {
            int groupID = (int)divGrpDT["GroupID"];
            int divID = (int)divGrpDT["DivisionID"];
            DataTableReader mainDT = dsTALVATOData.Tables["Indoor Unit Division"].CreateDataReader();
            while (mainDT.Read()) {
               if ((int)mainDT["ID"] == divID) {
                  for (int i = 0; i < indoorGroups.Count; i++) {
                     if (((TSIndoorGroup)indoorGroups[i]).id == groupID) {
                        TSIndoorDivision id = new TSIndoorDivision();
                        id.divisionName = talvatoApp.translateString((int)mainDT["TranslationString"]);
                        id.id = (int)mainDT["ID"];
                        id.series = (int)mainDT["SeriesID"];
                        id.group = (TSIndoorGroup)indoorGroups[i];
                        // ShitugaikiKubunBitFLG is cast directly and must be present. Split and
                        // OldController are optional and mean true only for 1.
                        id.BitFlg = (string)mainDT["ShitugaikiKubunBitFLG"];
                        if (mainDT["Split"] != DBNull.Value) { id.split = (int)mainDT["Split"] == 1; }
                        if (mainDT["OldController"] != DBNull.Value) { id.oldController = (int)mainDT["OldController"] == 1; }
                        ((TSIndoorGroup)indoorGroups[i]).divisions.Add(id);
                        break;
                     }
                  }
                  break;
               }
            }
         }
      }

      private void loadIndoorGroups(bool isLoadImages) {
         bool hasSpecialOrder = false;
         DataTableReader idgDT = dsTALVATOData.Tables["Indoor Group"].CreateDataReader();
         while (idgDT.Read()) {
            try {
               // GroupType is parsed ignoring case, and an unknown name throws.
               var tsIndoorGroup = new TSIndoorGroup {
                  id = (int)idgDT["GroupID"],
                  groupName = talvatoApp.translateString((int)idgDT["TranslationString"]),
                  ToolBoxName = talvatoApp.translateString((int)idgDT["ToolBoxTranslationString"]),
                  GroupType = (IndoorGroupType)Enum.Parse(typeof(IndoorGroupType), idgDT["GroupType"].ToString(), true)

               };
               // Bitmaps are loaded from Images\ImagesBar under the application directory only
               // when the data came from the files.
               if (isLoadImages) {
                  tsIndoorGroup.Image = (Bitmap)Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", "ImagesBar", (string)idgDT["ImageFile"]));
                  tsIndoorGroup.DisabledImage = (Bitmap)Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", "ImagesBar", (string)idgDT["DisabledImageFile"]));
               }
               if (idgDT["OrdinalNumber"] != DBNull.Value) { tsIndoorGroup.OrdinalNumber = (int)idgDT["OrdinalNumber"]; }
               indoorGroups.Add(tsIndoorGroup);
               if (tsIndoorGroup.OrdinalNumber != 0) { hasSpecialOrder = true; }
            } catch (System.Exception ex) {
               // Any failure on a row is logged and rethrown, so one bad group aborts the
               // constructor.
               Logger.Log(ex);
               throw;
            }
         }
         // Groups stay in table order unless at least one has a nonzero OrdinalNumber. In that
         // case, TSIndoorGroup's own comparison orders them all.
         if (hasSpecialOrder) { indoorGroups.Sort(); }
      }

      /// <summary>
      /// Takes the first run of digits in the model and parses it, so "AB45CD" gives 45. A model
      /// with no digits, such as "XYZ", gives -1, because the default bounds point at its first
      /// character and that fails to parse.
      /// </summary>
      static public int ExtractClassFromUnitModel(string OUModel) {
         int Class = 0;
         int posStartDigit = 0, posEndDigit = 1;
         bool startDigitFound = false;
         for (int i = 0; i < OUModel.Length - 1; i++) {
            char ch = Convert.ToChar(OUModel[i]);
            if (!startDigitFound) {
               if (Char.IsDigit(ch)) {
                  posStartDigit = i;
                  posEndDigit = i + 1;
                  startDigitFound = true;
               }
            } else {
               if (!Char.IsDigit(ch)) {
                  break;
               } else {
                  posEndDigit = i + 1;
               }
            }
         }
         if (posEndDigit > posStartDigit) {
            if (!Int32.TryParse(OUModel.Substring(posStartDigit, posEndDigit - posStartDigit), out Class)) {
               Class = -1;
            }
         }
         return Class;
      }

      /// <summary>
      /// Picks the unit with the lowest order. The first unit is always taken, because order starts
      /// at the 999 marker. For orders 3, 1 and 2, it returns the unit with order 1; an empty
      /// division gives null.
      /// </summary>
      public TSOIndoor getFirstIndoorInDivision(TSIndoorDivision div) {
         TSOIndoor indoor = null;
         int order = 999;
         for (int i = 0; i < div.indoorUnits.Count; i++) {
            TSOIndoor tsoi = (TSOIndoor)div.indoorUnits[i];
            if (order == 999 || tsoi.order < order) {
               indoor = tsoi;
               order = tsoi.order;
            }
         }
         return indoor;
      }

      /// <summary>
      /// Returns false for an unknown model.
      /// </summary>
      public bool isOutdoorCoolingOnly(string model) {
         TSOutdoor outdoor = getOutdoorFromModel(model);
         if (ReferenceEquals(outdoor, null)) { return false; }
         return outdoor.coolingOnly;
      }

      /// <summary>
      /// Returns true only when the first unit with the model has 3 phases, and false for an
      /// unknown model.
      /// </summary>
      public bool isOutdoor3Phase(TSystem system, string model) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  return tso.phases == 3;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// Only 220, 230, 240, 380, 400 and 415 select a value; any other voltage or an unknown model
      /// gives 0.
      /// </summary>
      public float getOutdoorRunningCurrent(string model, int voltage) {
         float runningCurrent = 0;
         bool found = false;
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  if (voltage == 220) {
                     runningCurrent = tso.RunningAmps220;
                  } else if (voltage == 230) {
                     runningCurrent = tso.RunningAmps230;
                  } else if (voltage == 240) {
                     runningCurrent = tso.RunningAmps240;
                  } else if (voltage == 380) {
                     runningCurrent = tso.RunningAmps380;
                  } else if (voltage == 400) {
                     runningCurrent = tso.RunningAmps400;
                  } else if (voltage == 415) {
                     runningCurrent = tso.RunningAmps415;
                  }
                  found = true;
                  break;
               }
            }
            if (found) { break; }
         }
         return runningCurrent;
      }

      /// <summary>
      /// Uses the same voltage choice as getOutdoorRunningCurrent and returns the matching power
      /// input.
      /// </summary>
      public float getOutdoorInputPower(string model, int voltage) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  switch (voltage) {
                     case 220: return tso.PowerInput220;
                     case 230: return tso.PowerInput230;
                     case 240: return tso.PowerInput240;
                     case 380: return tso.PowerInput380;
                     case 400: return tso.PowerInput400;
                     case 415: return tso.PowerInput415;
                     default: return 0;
                  }
               }
            }
         }
         return 0;
      }

      /// <summary>
      /// Returns an empty string only when no unit has the model; a known unit returns whatever its
      /// fuse field holds.
      /// </summary>
      public string getOutdoorFuse(string model) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  return tso.fuse;
               }
            }
         }
         return String.Empty;
      }

      public float getOutdoorHP(string model) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  return tso.HP;
               }
            }
         }
         return 0;
      }

      public TSOutdoor getTOutdoor(string model) {
         for (int i = 0; i < outdoorDivisions.Count; i++) {
            TSOutdoorDivision tsod = (TSOutdoorDivision)outdoorDivisions[i];
            for (int j = 0; j < tsod.outdoorUnits.Count; j++) {
               TSOutdoor tso = (TSOutdoor)tsod.outdoorUnits[j];
               if (tso.model == model) {
                  return tso;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// An unknown model gives 100; a known model with an empty MaxTubeLength cell returns
      /// TSOutdoor's default.
      /// </summary>
      public int getTOutdoor_MaxTubingLength(string model) {
         TSOutdoor tso = this.getTOutdoor(model);
         if (tso != null) {
            return tso.maxTubeLength;
         }
         return 100;
      }

      /// <summary>
      /// The same model can appear under several groups, divisions or classes, and the first match
      /// in group, division and unit order wins. indoorClass narrows the match to units of that
      /// class.
      /// </summary>
      public TSOIndoor getIndoorDataObjectByModel(string model, int? indoorClass = null) {
         for (int i = 0; i < indoorGroups.Count; i++) {
            TSIndoorGroup ig = (TSIndoorGroup)indoorGroups[i];
            for (int j = 0; j < ig.divisions.Count; j++) {
               TSIndoorDivision id = (TSIndoorDivision)ig.divisions[j];
               for (int k = 0; k < id.indoorUnits.Count; k++) {
                  TSOIndoor tsoi = (TSOIndoor)id.indoorUnits[k];
                  if (indoorClass.HasValue) {
                     if (tsoi.model == model && tsoi.Class == indoorClass) {
                        return tsoi;
                     }
                  } else {
                     if (tsoi.model == model) {
                        return tsoi;
                     }
                  }
               }
            }
         }
         return null;
      }

      /// <summary>
      /// The name match ignores case; the first match in group and division order is returned.
      /// </summary>
      public TSIndoorDivision GetIndoorDivisionByName(string disionName) {
         for (int i = 0; i < indoorGroups.Count; i++) {
            TSIndoorGroup ig = (TSIndoorGroup)indoorGroups[i];
            for (int j = 0; j < ig.divisions.Count; j++) {
               TSIndoorDivision id = (TSIndoorDivision)ig.divisions[j];
               if (String.Compare(id.divisionName, disionName, StringComparison.OrdinalIgnoreCase) == 0) {
                  return id;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// Returns the first unit of the first division in the group whose split flag and series
      /// match. Only the first group with the ID is searched.
      /// </summary>
      public TSOIndoor getFirstIndoorInGroup(int group, int series, bool split) {
         for (int i = 0; i < indoorGroups.Count; i++) {
            TSIndoorGroup ig = (TSIndoorGroup)indoorGroups[i];
            if (ig.id == group) {
               for (int j = 0; j < ig.divisions.Count; j++) {
                  TSIndoorDivision id = (TSIndoorDivision)ig.divisions[j];
                  if (id.split == split && id.series == series) {
                     return getFirstIndoorInDivision((TSIndoorDivision)ig.divisions[j]);
                  }
               }
               break;
            }
         }
         return null;
      }

      public TSIndoorGroup getIndoorGroupByIndoorDivision(string indoorDivision) {
         foreach (var tsIndoorGroupObject in this.indoorGroups.Cast<TSIndoorGroup>()) {
            // SingleOrDefault throws when one group has two divisions whose names are equal or
            // differ only in case.
            var tsIndoorDivision = tsIndoorGroupObject.divisions.Cast<TSIndoorDivision>().SingleOrDefault(div => div.divisionName.Equals(indoorDivision, StringComparison.OrdinalIgnoreCase));
            if (!ReferenceEquals(tsIndoorDivision, null))
               return tsIndoorGroupObject;
         }
         return null;
      }

      /// <summary>
      /// Compares every unit's phase count with the first unit's; an empty division makes
      /// outdoors[0] throw.
      /// </summary>
      public bool AllOutdoorsHaveSamePhase(TSOutdoorDivision division) {
         var outdoors = division.outdoorUnits.Cast<TSOutdoor>().ToArray();
         var firstOutdoor = outdoors[0];
         return outdoors.All(tsOutdoor => tsOutdoor.phases == firstOutdoor.phases);
      }

      /// <summary>
      /// Returns the tabled value for 15, 17, 19, 21, 23 and 25, and otherwise the formula below.
      /// For example, 20 gives 5 × 0.818 + 10.03 − 0.45 + 0 = 13.67.
      /// </summary>
      private double getEnthalpyAtWetBulb(double indoorWB) {
         // Only exact values hit the table: 15.0 does, but 15.1 goes to the formula.
         if (indoorWB == 15.0) return 10.03f;
         if (indoorWB == 17.0) return 11.41f;
         if (indoorWB == 19.0) return 12.91f;
         if (indoorWB == 21.0) return 14.53f;
         if (indoorWB == 23.0) return 16.29f;
         if (indoorWB == 25.0) return 18.21f;
         return (indoorWB - 15) * (0.818) + 10.03 - 0.45 + (indoorWB - 15 - 5) * (indoorWB - 15 - 5) / 57;
      }

      /// <summary>
      /// Converts totalCooling and inFan with the factor 860 and evaluates the formula from the
      /// enthalpy at the indoor wet bulb, the indoor dry bulb, airflow and bypass, then converts
      /// back. The result is capped at totalCooling but has no lower bound, so it can be negative.
      /// </summary>
      public float calcSensible(TDesignConditions des, float totalCooling, double airflow, double bypass, double inFan) {
         double indoorDB = des.cooling.indoorDryBulb;
         double enthalpy = getEnthalpyAtWetBulb(des.cooling.indoorWetBulb);
         double totalKcalPerHour = totalCooling * (860.0);
         double sensible = (indoorDB - (68.95 - 1930.3 / (enthalpy + 25.74 - (totalKcalPerHour + 860.0 * inFan) / (1.2 * airflow * bypass))))
            * (0.288) * airflow * bypass - (850) * inFan;
         double sensibleCooling = sensible / (860.0);
         if (sensibleCooling > totalCooling) { sensibleCooling = totalCooling; }
         return Convert.ToSingle(sensibleCooling);
      }

      private void loadIndoorUnits() {
         DataTableReader indoorDT = dsTALVATOData.Tables["Indoor Unit"].CreateDataReader();
         while (indoorDT.Read()) {
            bool found = false;
            // Each unit row goes to the first division with its ID in group and division order;
            // rows whose division was not loaded are dropped.
            int divisionId = (int)indoorDT["ShitunaikiKubunNum"];
            for (int i = 0; i < indoorGroups.Count; i++) {
               TSIndoorGroup ig = (TSIndoorGroup)indoorGroups[i];
               for (int j = 0; j < ig.divisions.Count; j++) {
                  TSIndoorDivision id = (TSIndoorDivision)ig.divisions[j];
                  if (id.id == divisionId) {
                     TSOIndoor indoor = new TSOIndoor();
                     indoor.model = (string)indoorDT["Keishiki"];
                     indoor.division = id;
                     indoor.order = (int)indoorDT["No"];
                     indoor.Class = (int)indoorDT["Class"];
                     // Bariki and the other float cells here are cast directly, so they must be
                     // float columns in the schema.
                     indoor.HP = (float)indoorDT["Bariki"];
                     indoor.pipeSizeID = (int)indoorDT["HaikanSizeNum"];
                     indoor.pipeSizeIDEU = (int)indoorDT["HaikanSizeNumEU"];

                     indoor.InstallationSpace = ReadInstallationSpace(indoorDT);
                     indoor.MaintenanceArea = ReadMaintenanceArea(indoorDT);

                     // Empty override cells become empty strings rather than null.
                     if (indoorDT["WirelessRemoteOverride"] == DBNull.Value) {
                        indoor.wirelessRemoteOverride = "";
                     } else {
                        indoor.wirelessRemoteOverride = (string)indoorDT["WirelessRemoteOverride"];
                     }
                     if (indoorDT["WirelessRemoteReceiverOverride"] == DBNull.Value) {
                        indoor.wirelessRemoteReceiverOverride = "";
                     } else {
                        indoor.wirelessRemoteReceiverOverride = (string)indoorDT["WirelessRemoteReceiverOverride"];
                     }
                     if (indoorDT["ReibouNouryoku50"] == DBNull.Value) {
                        indoor.nominalCooling50High = 0;
                     } else {
                        indoor.nominalCooling50High = (float)indoorDT["ReibouNouryoku50"];
                     }
                     if (indoorDT["DanbouNouryoku50"] == DBNull.Value) {
                        indoor.nominalHeating50High = 0;
                     } else {
                        indoor.nominalHeating50High = (float)indoorDT["DanbouNouryoku50"];
                     }
                     if (indoorDT["ReibouNouryoku60"] == DBNull.Value) {
                        indoor.nominalCooling60 = 0;
                     } else {
                        indoor.nominalCooling60 = (float)indoorDT["ReibouNouryoku60"];
                     }
                     if (indoorDT["DanbouNouryoku60"] == DBNull.Value) {
                        indoor.nominalHeating60 = 0;
                     } else {
                        indoor.nominalHeating60 = (float)indoorDT["DanbouNouryoku60"];
                     }
                     // Bypass, the airflows and InFan keep TSOIndoor's defaults when empty;
                     // GetCoolingWithFanSpeed divides by airflowHI.
                     if (indoorDT["Bypass"] != DBNull.Value) {
                        indoor.bypass = (float)indoorDT["Bypass"];
                     }
                     if (indoorDT["AirFlow"] != DBNull.Value) {
                        indoor.airflowHI = (float)indoorDT["AirFlow"];
                     }
                     if (indoorDT["AirFlowUHI"] != DBNull.Value) {
                        indoor.airflowUHI = (float)indoorDT["AirFlowUHI"];
                     }
                     if (indoorDT["AirFlowMED"] != DBNull.Value) {
                        indoor.airflowMED = (float)indoorDT["AirFlowMED"];
                     }
                     if (indoorDT["AirFlowLOW"] != DBNull.Value) {
                        indoor.airflowLOW = (float)indoorDT["AirFlowLOW"];
                     }
                     if (indoorDT["InFan"] != DBNull.Value) {
                        indoor.infanHI = (float)indoorDT["InFan"];
                     }

                     if (indoorDT["OffCoilTemperatureControl"] != DBNull.Value) {
                        indoor.OffCoilTemperatureControl = (int)indoorDT["OffCoilTemperatureControl"] == 1;
                     }
                     // BigDR is handed to SetBigDR rather than stored directly.
                     if (indoorDT["BigDR"] != DBNull.Value) {
                        indoor.SetBigDR((int)indoorDT["BigDR"]);
                     }
                     if (indoorDT["InterfaceAdapter"] != DBNull.Value) {
                        indoor.InterfaceAdapter = (int)indoorDT["InterfaceAdapter"] == 1;
                     }
                     if (indoorDT["FreshAirIntakeMode"] != DBNull.Value) {
                        indoor.CanUseFreshAirIntakeMode = (int)indoorDT["FreshAirIntakeMode"] == 1;
                     }
                     if (indoorDT["Aggregative"] != DBNull.Value) {
                        indoor.IsAggregative = (int)indoorDT["Aggregative"] == 1;
                     }
                     if (indoorDT["Fuse"] != DBNull.Value) {
                        indoor.fuse = (string)indoorDT["Fuse"];
                     }
                     if (indoorDT["RunningAmps220"] != DBNull.Value) {
                        indoor.RunningAmps220 = (float)indoorDT["RunningAmps220"];
                     }
                     if (indoorDT["RunningAmps230"] != DBNull.Value) {
                        indoor.RunningAmps230 = (float)indoorDT["RunningAmps230"];
                     }
                     if (indoorDT["RunningAmps240"] != DBNull.Value) {
                        indoor.RunningAmps240 = (float)indoorDT["RunningAmps240"];
                     }
                     if (indoorDT["InputPower220"] != DBNull.Value) {
                        indoor.PowerInput220 = (float)indoorDT["InputPower220"];
                     }
                     if (indoorDT["InputPower230"] != DBNull.Value) {
                        indoor.PowerInput230 = (float)indoorDT["InputPower230"];
                     }
                     if (indoorDT["InputPower240"] != DBNull.Value) {
                        indoor.PowerInput240 = (float)indoorDT["InputPower240"];
                     }
                     // Defaults to an empty string when the cell is empty.
                     indoor.panel = "";
                     if (indoorDT["Panel"] != DBNull.Value) {
                        indoor.panel = (string)indoorDT["panel"];
                     }
                     if (indoorDT["Unit_height"] == DBNull.Value) {
                        indoor.UnitHeight = 0;
                     } else {
                        indoor.UnitHeight = (Single)indoorDT["Unit_height"];
                     }
                     if (indoorDT["Unit_width"] == DBNull.Value) {
                        indoor.UnitWidth = 0;
                     } else {
                        indoor.UnitWidth = (Single)indoorDT["Unit_width"];
                     }
                     if (indoorDT["Unit_depth"] == DBNull.Value) {
                        indoor.UnitDepth = 0;
                     } else {
                        indoor.UnitDepth = (Single)indoorDT["Unit_depth"];
                     }
                     if (indoorDT["Pipe_connection_X"] == DBNull.Value) {
                        indoor.PipeConnectionX = 0;
                     } else {
                        indoor.PipeConnectionX = (Single)indoorDT["Pipe_connection_X"];
                     }
                     if (indoorDT["Pipe_connection_Y"] == DBNull.Value) {
                        indoor.PipeConnectionY = 0;
                     } else {
                        indoor.PipeConnectionY = (Single)indoorDT["Pipe_connection_Y"];
                     }
                     if (indoorDT["Pipe_connection_Z"] == DBNull.Value) {
                        indoor.PipeConnectionZ = 0;
                     } else {
                        indoor.PipeConnectionZ = (Single)indoorDT["Pipe_connection_Z"];
                     }

                     if (indoorDT["WaterFlowMax"] == DBNull.Value) {
                        indoor.WaterFlowMax = 0;
                     } else {
                        indoor.WaterFlowMax = (Single)indoorDT["WaterFlowMax"];
                     }
                     if (indoorDT["WaterFlowNormal"] == DBNull.Value) {
                        indoor.WaterFlowNormal = 0;
                     } else {
                        indoor.WaterFlowNormal = (Single)indoorDT["WaterFlowNormal"];
                     }
                     if (indoorDT["WaterFlowMin"] == DBNull.Value) {
                        indoor.WaterFlowMin = 0;
                     } else {
                        indoor.WaterFlowMin = (Single)indoorDT["WaterFlowMin"];
                     }
                     if (indoorDT["IsFormer"] == DBNull.Value) {
                        indoor.IsFormer = false;
                     } else {
                        indoor.IsFormer = (int)indoorDT["IsFormer"] == 1;
                     }

                     // An empty cell gives 0.
                     indoor.MinimumWaterQuantity = indoorDT["MinimumWaterQuantity"] != DBNull.Value ? (int)indoorDT["MinimumWaterQuantity"] : 0;
                     // The RC model set and panel set IDs stay at their defaults when empty.
                     if (indoorDT["RCModelSetId"] != DBNull.Value) {
                        indoor.RCModelSetId = (int)indoorDT["RCModelSetId"];
                     }
                     if (indoorDT["PanelSetId"] != DBNull.Value) {
                        indoor.PanelSetId = (int)indoorDT["PanelSetId"];
                     }

                     id.indoorUnits.Add(indoor);
                     found = true;
                     break;
                  }
               }
               if (found) {
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Returns a rectangle only when all four cells are filled; any empty cell gives null. The
      /// filled cells must hold float values.
      /// </summary>
      private static Vrf.Rectangle? ReadInstallationSpace(DataTableReader dataReader) {
         var installationOriginX = dataReader["InstallationOriginX"];
         var installationOriginZ = dataReader["InstallationOriginZ"];
         var installationWidth = dataReader["InstallationWidth"];
         var installationDepth = dataReader["InstallationDepth"];
         if (installationOriginX != DBNull.Value && installationOriginZ != DBNull.Value && installationWidth != DBNull.Value && installationDepth != DBNull.Value) {
            return new Vrf.Rectangle((float)installationOriginX, (float)installationOriginZ, (float)installationWidth, (float)installationDepth);
         }
         return null;
      }

      /// <summary>
      /// Follows the same rule as ReadInstallationSpace, using the four maintenance columns.
      /// </summary>
      private static Vrf.Rectangle? ReadMaintenanceArea(DataTableReader dataReader) {
         var maintenanceOriginX = dataReader["MaintenanceOriginX"];
         var maintenanceOriginZ = dataReader["MaintenanceOriginZ"];
         var maintenanceWidth = dataReader["MaintenanceWidth"];
         var maintenanceDepth = dataReader["MaintenanceDepth"];
         if (maintenanceOriginX != DBNull.Value && maintenanceOriginZ != DBNull.Value && maintenanceWidth != DBNull.Value && maintenanceDepth != DBNull.Value) {
            return new Vrf.Rectangle((float)maintenanceOriginX, (float)maintenanceOriginZ, (float)maintenanceWidth, (float)maintenanceDepth);
         }
         return null;
      }

      /// <summary>
      /// Returns the first header with the exact model, or null.
      /// </summary>
      public TSHeader findHeaderByModel(string pModel) {
         foreach (Object obj in this.headers) {
            TSHeader h = (TSHeader)obj;
            if (h.model == pModel) {
               return h;
            }
         }
         return null;
      }

      /// <summary>
      /// Casts the stored kits lazily, so the result reflects the list as it is at the time of
      /// enumeration.
      /// </summary>
      public IEnumerable<TSSVK> EnumerateSvk() {
         return this.SVKs.Cast<TSSVK>();
      }
   }
}
