/*
 * Runs a branching wizard that collects the settings for a new VRF system and then builds and lays
 * out that system. The step objects are arranged into a tree whose child choices are predicates
 * over earlier answers such as product type, system type, floors and drawing type. Steps share one
 * DataSet with tables for floors, outdoor units, split indoor units, indoor units and rooms.
 * BuildSystem walks the node path from the root to the current step, letting each step refine the
 * system view model in turn. It then applies AHU/WHE defaults, hands the system to the main form,
 * and places units, pipe branches, connectors and control wires: on a grid for principle systems,
 * and in local rows converted to world coordinates for mounting systems. The layout methods share
 * the _items list of row-linking pipe branches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

using Vrf;
using Vrf.Collections;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.Wizard;
using LanriDor.Wizard.Steps;
using Core = Vrf.Core;
using Mounting = Vrf.Presentation.ViewModels.Mounting;
using Principle = Vrf.Presentation.ViewModels.Principle;
using SystemType = Vrf.Core.SystemType;


namespace LanriDor.Wizard {
  /// <summary>
  /// Each step is created once and kept in a field. The same instance is then reused by several
  /// tree nodes, for example the building layout step heads three different subtrees, so the
  /// answers a step holds are the same whichever branch reads them.
  /// </summary>
  public sealed class CreateSystemWizard : WizardBase {
    private readonly ConfigureSystemStep _configureSystemStep;
    private readonly BuildingLayoutStep _buildingLayoutStep;
    private readonly ImportBuildingPlanStep _importBuildingPlanStep;
    private readonly FloorsStep _floorsStep;
    private readonly SelectIndoorsStep _selectIndoorsStep;
    private readonly SpecifyProductRangeStep _specifyProductRangeStep;
    private readonly SelectOutdoorStep _selectOutdoorStep;
    private readonly SplitSystemStep _splitSystemStep;
    private readonly SelectSplitModeStep _selectFirstSplitUnitTypeStep;
    private readonly DataSet _data;
    /// <summary>
    /// Grid pitch in local mounting coordinates, used between units in a row and between rows;
    /// SetItemsLocation uses its own local constant with the same value 3.
    /// </summary>
    private const double SquareSize = 3;
    /// <summary>
    /// Pipe branches that link a row to the rest of the system, appended in layout order by
    /// SetItemsLocation. ProcessSystemParts reads the last entry as the link point of the row just
    /// placed, and ProcessSingleDrawing chains all entries by pipe. Entries accumulate across calls
    /// on the same wizard.
    /// </summary>
    private readonly List<Mounting.ItemViewModel> _items = new List<Mounting.ItemViewModel>();

    public CreateSystemWizard() {
      // Every step receives this wizard, so steps can read each other's answers through the
      // forwarding properties below. _data is assigned only after all steps exist, so a step
      // constructor must not read Data.
      _configureSystemStep = new ConfigureSystemStep(this);
      _buildingLayoutStep = new BuildingLayoutStep(this);
      _importBuildingPlanStep = new ImportBuildingPlanStep(this);
      _floorsStep = new FloorsStep(this);
      _selectIndoorsStep = new SelectIndoorsStep(this);
      _specifyProductRangeStep = new SpecifyProductRangeStep(this);
      _selectOutdoorStep = new SelectOutdoorStep(this);
      _splitSystemStep = new SplitSystemStep(this);
      _selectFirstSplitUnitTypeStep = new SelectSplitModeStep(this);
      _data = new DataSet();
      // The property is static, so constructing any wizard resets the flag for all code that reads
      // it.
      SnowProtectionHood = false;
      InitializeDataSet();
    }

    /// <summary>
    /// Hides the base property with a typed view; the cast throws InvalidCastException if the
    /// current node holds a step that is not a CreateSystemWizardStep.
    /// </summary>
    public new CreateSystemWizardStep CurrentStep {
      get {
        return (CreateSystemWizardStep)base.CurrentStep;
      }
    }

    public DataSet Data {
      get {
        return _data;
      }
    }

    /// <summary>
    /// DataTableCollection lookup by name returns null if no table of that name exists; the names
    /// must match those created in InitializeDataSet.
    /// </summary>
    public DataTable FloorsTable {
      get {
        return _data.Tables["Floors"];
      }
    }

    /// <summary>
    /// The rooms entered for a single floor; with several floors each floor has its own copy of
    /// this table, named "Rooms" and the floor ID.
    /// </summary>
    public DataTable RoomsTable {
      get {
        // Only the table named exactly "Rooms" from InitializeDataSet is returned here.
        return _data.Tables["Rooms"];
      }
    }

    public DataTable OutdoorsTable {
      get {
        return _data.Tables["OutdoorUnits"];
      }
    }

    public DataTable SplitIndoorsTable {
      get {
        return _data.Tables["SplitIndoorUnits"];
      }
    }

    public DataTable IndoorsTable {
      get {
        return _data.Tables["IndoorUnits"];
      }
    }

    /// <summary>
    /// Static, so the value is shared by every wizard instance and outlives the wizard that set it.
    /// </summary>
    public static bool SnowProtectionHood { get; set; }

    /// <summary>
    /// Sums GetIndoorCapacityFromDataRow over every row that has no error flag; rows with HasErrors
    /// set count as nothing, and an empty table gives 0.
    /// </summary>
    public float GetIndoorsCapacity() {
      return (from DataRow dataRow in IndoorsTable.Rows
              where !dataRow.HasErrors
              select GetIndoorCapacityFromDataRow(dataRow)).Sum();
    }

    /// <summary>
    /// Two ways to get a capacity. If a model is set, the catalogue object is looked up by the
    /// OriginalModel column, not IndoorModel, and its nominalCooling50High is used. Otherwise, when
    /// type and both required capacities are present, the requirements must lie inside the
    /// division's min/max nominals before the smallest fitting unit is chosen. Any other row, or a
    /// failed lookup, yields 0.
    /// </summary>
    public float GetIndoorCapacityFromDataRow(DataRow dataRow) {
      float capacity = 0;
      if (!String.IsNullOrEmpty(dataRow["IndoorModel"].ToString())) {
        string originalModel = dataRow["OriginalModel"].ToString();
        var tsoIndoor = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(originalModel, null);
        if (tsoIndoor != null) {
          capacity = tsoIndoor.nominalCooling50High;
        }
      }
      else if (!Convert.IsDBNull(dataRow["IndoorType"]) && !Convert.IsDBNull(dataRow["RequiredTotalCapacity"]) && !Convert.IsDBNull(dataRow["RequiredHeatingCapasity"])) {
        var divisionName = dataRow["IndoorType"].ToString();
        float requiredTotalCapacity;
        float requiredHeatingCapacity;
        // The TryParse results are ignored; a cell that does not parse leaves the out value at 0,
        // and parsing follows the current culture.
        float.TryParse(dataRow["RequiredHeatingCapasity"].ToString(), out requiredHeatingCapacity);
        float.TryParse(dataRow["RequiredTotalCapacity"].ToString(), out requiredTotalCapacity);
        var tsIndoorDivision = TSApplication.Instance.TALVATOData.GetIndoorDivisionByName(divisionName);
        if (tsIndoorDivision != null) {
          float minCapacity, maxCapacity, minHeating, maxHeating;
          tsIndoorDivision.GetMinMaxNominals(out minCapacity, out maxCapacity, out minHeating, out maxHeating);
          // Both checks must pass. For example, required cooling 5.6 with a division range of 2.2
          // to 14.0 passes that half, but the row still yields 0 if heating falls outside its own
          // range.
          bool check = requiredTotalCapacity.IsValueInStrictRange(minCapacity, maxCapacity) &&
                         requiredHeatingCapacity.IsValueInStrictRange(minHeating, maxHeating);
          if (check) {
            var tsoIndoor = GetIndoorDataObjectByRequiredData(divisionName, requiredTotalCapacity, requiredHeatingCapacity);
            capacity = tsoIndoor != null ? tsoIndoor.nominalCooling50High : 0;
          }
        }
      }
      return capacity;
    }

    /// <summary>
    /// Looks up the named division among the allowed ones, falling back to the first allowed
    /// division when the name is not found. SingleOrDefault throws if two allowed divisions share
    /// the name, and First throws if none are allowed. Units are ordered by cooling capacity, then
    /// by order.
    /// </summary>
    public TSOIndoor GetIndoorDataObjectByRequiredData(string indoorType, float requiredTotalCapacity, float requiredHeatingCapacity) {
      var allowedIndoorDivisions = GetAllowedIndoorDivisions().ToArray();
      var indoorUnits = allowedIndoorDivisions.SingleOrDefault(div => div.divisionName.Equals(indoorType)) ?? allowedIndoorDivisions.First();
      var indoorCapacities = indoorUnits.indoorUnits.Cast<TSOIndoor>().OrderBy(indoorUnit => indoorUnit.nominalCooling50High).ThenBy(indoor => indoor.order);
      // The first pass prefers current units; the fallback admits former ones. For example, with
      // required 5.6 cooling and 6.3 heating and units (4.5/5.0), (5.6/6.3 former) and (7.1/8.0),
      // the first pass returns the 7.1 unit. It returns null only when no unit meets both figures.
      return indoorCapacities.FirstOrDefault(indoorUnit => indoorUnit.nominalCooling50High >= requiredTotalCapacity 
        && indoorUnit.nominalHeating50High >= requiredHeatingCapacity && !indoorUnit.IsFormer)
        ?? indoorCapacities.FirstOrDefault(indoorUnit =>
        indoorUnit.nominalCooling50High >= requiredTotalCapacity && indoorUnit.nominalHeating50High >= requiredHeatingCapacity);
    }

    public bool IsTwoPipeMini(TSOutdoorDivision division) {
      // Case-insensitive comparison, so "MINI" and "mini" both match; a null systemType throws.
      return division.systemType.Equals("Mini", StringComparison.InvariantCultureIgnoreCase);
    }

    /// <summary>
    /// Flattens the divisions of every indoor group and keeps those whose FS-multi and split flags
    /// match the wizard's answers. A division also needs three-pipe permission, or the system must
    /// be three-pipe in the Electric series. The query is lazy and reads the step answers each time
    /// it is enumerated.
    /// </summary>
    public IEnumerable<TSIndoorDivision> GetAllowedIndoorDivisions() {
      return TSApplication.Instance.TALVATOData.indoorGroups
        .Cast<TSIndoorGroup>()
        .SelectMany(ig => ig.divisions.Cast<TSIndoorDivision>())
        .Where(id => id.group.IsFSMulti() == IsFsm && id.split == IsSplit
          && (id.group.IsAllowedFor3PipeSystem(IsThreePipe) || (IsThreePipe && SystemSeries == Core.SystemSeries.Electric)));
    }

    internal SystemViewModelBase BuildSystem() {
      // Steps run in root-to-current order, each receiving the previous step's result. The first
      // step gets null and must create the system, and each later step depends on what earlier
      // steps put in.
      var system = GetPath()
        .Aggregate((SystemViewModelBase)null, (current, step) => step.UpdateSystem(current));
      // Defaults are applied before the system is handed to the main form, and layout runs only
      // after that hand-off.
      InitializeAhuWheDefaultParameters(system);
      TfrmMain.Current.AddNewSystem(system);
      SetUnitsCoordinates(system);
      return system;
    }

    protected override WizardTreeNode CreateWizardTree() {
      // Root children are chosen by the first true predicate, in order: mounting split, principle
      // split, then the general branch. The order of the child nodes in the initializer must match
      // the order of the predicates, because GetChildNode picks a child by index.
      var root = new WizardTreeNode(_configureSystemStep, GetChildNode(() => IsMountingSplitSystemType, () => IsPrincipleSplitSystemType,
          () => true)){
              CreateMountingSplitSubTree(),
              CreatePrincipleSplitSubTree(),
              new WizardTreeNode(_buildingLayoutStep, GetChildNode(() => IsMultipleFloors, () => IsMountingSystemType, () => IsPrincipleSystemType)){
                  // A single predicate picks FirstChild or LastChild: mounting systems drawn on a
                  // single drawing import a building plan, and the rest go straight to input
                  // style.
                  new WizardTreeNode(_floorsStep, GetChildNode(() => IsMountingSystemType && DrawingType == DrawingType.SingleDrawing)){
                      CreateImportBuildingPlanSubtree(),
                      CreateSelectInputStyleSubtree()},
                      CreateImportBuildingPlanSubtree(),
                      CreateSelectInputStyleSubtree()
                  }
            };
      return root;
    }

    /// <summary>
    /// Principle split systems skip plan import: with multiple floors they go through the floors
    /// step, otherwise straight to split selection.
    /// </summary>
    private WizardTreeNode CreatePrincipleSplitSubTree() {
      return new WizardTreeNode(_buildingLayoutStep, GetChildNode(() => IsMultipleFloors)){
        new WizardTreeNode(_floorsStep, GetSingleChildNode()){ CreateSplitNodes() }, CreateSplitNodes()
      };
    }

    /// <summary>
    /// Mounting split systems always import a plan, except for multiple floors drawn on separate
    /// drawings, which go from floors straight to split selection.
    /// </summary>
    private WizardTreeNode CreateMountingSplitSubTree() {
      return new WizardTreeNode(_buildingLayoutStep, GetChildNode(() => IsMultipleFloors)){
        new WizardTreeNode(_floorsStep, GetChildNode(() => DrawingType == DrawingType.SingleDrawing)){
          new WizardTreeNode(_importBuildingPlanStep, GetSingleChildNode()){ CreateSplitNodes() }, CreateSplitNodes()
        }, 
        new WizardTreeNode(_importBuildingPlanStep, GetSingleChildNode()){ CreateSplitNodes() }
      };
    }

    private WizardTreeNode CreateSplitNodes() {
      // The split mode step always leads to the split system step, which is a leaf with no child
      // selector.
      return new WizardTreeNode(_selectFirstSplitUnitTypeStep, GetSingleChildNode()){
        new WizardTreeNode(_splitSystemStep, null)
      };
    }

    private WizardTreeNode CreateSelectInputStyleSubtree() {
      // Chain for non-split systems: select indoors, then product range, then outdoor selection as
      // the leaf.
      return new WizardTreeNode(_selectIndoorsStep, GetSingleChildNode()){
        new WizardTreeNode(_specifyProductRangeStep, GetSingleChildNode()){
          new WizardTreeNode(_selectOutdoorStep, null)
        }
      };
    }

    private WizardTreeNode CreateImportBuildingPlanSubtree() {
      return new WizardTreeNode(_importBuildingPlanStep, GetSingleChildNode()){
        CreateSelectInputStyleSubtree()
      };
    }

    private IEnumerable<CreateSystemWizardStep> GetPath() {
      // Pushes from the current node up to the root; a Stack enumerates last-pushed first, so the
      // result runs root first. For the mounting split path it yields configure, building layout,
      // import plan, split mode, split system.
      var path = new Stack<CreateSystemWizardStep>();
      var node = CurrentNode;
      do {
        path.Push((CreateSystemWizardStep)node.Value);
        node = node.Parent;
      }while (node != null);
      return path;
    }

    private static Func<WizardTreeNode, WizardTreeNode> GetSingleChildNode() {
      // Enumerable.Single over the node's children throws if the node has no child or more than
      // one.
      return Enumerable.Single<WizardTreeNode>;
    }

    private static Func<WizardTreeNode, WizardTreeNode> GetChildNode(Func<bool> condition) {
      // True selects the first child and false the last; the condition is evaluated when the
      // wizard navigates, not when the tree is built.
      return node => (WizardTreeNode)(condition() ? node.FirstChild : node.LastChild);
    }

    private static Func<WizardTreeNode, WizardTreeNode> GetChildNode(params Func<bool>[] conditions) {
      // The index of the first true condition selects the child at the same index, so with
      // conditions A, B, C and only B true, the second child is returned.
      return node => {
        for (int i = 0; i < conditions.Length; i++) {
          if (conditions[i]()) return node.ElementAt(i);
        }
        throw new ArgumentException("All conditions are false", "conditions");
      };
    }

    private void InitializeDataSet() {
      // Column names here are the keys steps and GetIndoorCapacityFromDataRow read, and casing
      // matters to the readers: the split table uses "model" while the outdoor table uses "Model".
      // Columns without a type hold strings.
      _data.DataSetName = "NewDataSet";
      DataTable floors = new DataTable("Floors");
      DataColumn floorName = new DataColumn("FloorName");
      // AutoIncrement gives each new floor row the next integer ID without the caller supplying
      // one.
      DataColumn id = new DataColumn("ID", typeof(int)){ AutoIncrement = true };
      DataColumn elevation = new DataColumn("Elevation", typeof(float ));
      floors.Columns.AddRange(new[]{
        floorName, id, elevation
      });
      _data.Tables.Add(floors);

      DataTable outdoorUnits = new DataTable("OutdoorUnits");
      DataColumn outdoorModel = new DataColumn("Model");
      DataColumn outdoorOriginalModel = new DataColumn("OriginalModel");
      outdoorUnits.Columns.Add(outdoorModel);
      outdoorUnits.Columns.Add(outdoorOriginalModel);
      _data.Tables.Add(outdoorUnits);

      DataTable splitIndoorUnits = new DataTable("SplitIndoorUnits");
      DataColumn splitIndoorModel = new DataColumn("model");
      DataColumn splitIndoorOriginalModel = new DataColumn("OriginalModel");
      splitIndoorUnits.Columns.Add(splitIndoorModel);
      splitIndoorUnits.Columns.Add(splitIndoorOriginalModel);
      _data.Tables.Add(splitIndoorUnits);

      DataTable indoorUnits = new DataTable("IndoorUnits");
      TSApplication tSApplication = TSApplication.Instance;
      // Captions come from translateString, so grid headers follow the application language, while
      // the column names stay fixed.
      DataColumn unitName = new DataColumn("UnitName"){ Caption = tSApplication.translateString(1734) };
      DataColumn floor = new DataColumn("Floor", typeof (FloorViewModel)){ Caption = tSApplication.translateString(384) };
      DataColumn roomName = new DataColumn("RoomName") { Caption = tSApplication.translateString(104) };
      DataColumn indoorType = new DataColumn("IndoorType") { Caption = tSApplication.translateString(415) };
      DataColumn indoorModel = new DataColumn("IndoorModel") { Caption = tSApplication.translateString(57) };
      DataColumn indoorOriginalModel = new DataColumn("OriginalModel");
      DataColumn requiredTotalCapacity = new DataColumn("RequiredTotalCapacity") { Caption = tSApplication.translateString(417) };
      DataColumn requiredSensibleCapacity = new DataColumn("RequiredSensibleCapacity") { Caption = tSApplication.translateString(203) };
      // The column name is spelled "RequiredHeatingCapasity" and GetIndoorCapacityFromDataRow
      // reads it by that exact spelling, so both must change together.
      DataColumn requiredHeatingCapacity = new DataColumn("RequiredHeatingCapasity") { Caption = tSApplication.translateString(204) };
      DataColumn coolingRnT = new DataColumn("CoolingDBT") { Caption = tSApplication.translateString(1722) };
      DataColumn coolingRnH = new DataColumn("CoolingRH") { Caption = tSApplication.translateString(1721) };
      DataColumn heatingRnT = new DataColumn("HeatingDBT") { Caption = tSApplication.translateString(1717) };
      DataColumn useRoomConditions = new DataColumn("UseRoomTemperatures");
      indoorUnits.Columns.AddRange(new[]{
        unitName, floor, roomName, indoorType, indoorModel, indoorOriginalModel, requiredTotalCapacity, 
        requiredSensibleCapacity, requiredHeatingCapacity, coolingRnT, coolingRnH, heatingRnT, useRoomConditions
      });
      _data.Tables.Add(indoorUnits);

      DataTable rooms = new DataTable("Rooms");
      rooms.Columns.AddRange(new[]{
        new DataColumn("RoomName"),
        new DataColumn("Floor", typeof(FloorViewModel)),
        new DataColumn("coolingRequirement", typeof(float)),
        new DataColumn("sensibleRequirement", typeof(float)),
        new DataColumn("heatingRequirement", typeof(float)),
        new DataColumn("IndoorUnitQty", typeof(int)){ DefaultValue = 1 },
        new DataColumn("ModelType"),
        new DataColumn("RoomLength", typeof(float)),
        new DataColumn("RoomWidth", typeof(float)),
        new DataColumn("RoomHeight", typeof(float))
      });
      _data.Tables.Add(rooms);
    }

    /// <summary>
    /// Checks each indoor unit for the AHU and WHE flags independently, so a model reporting both
    /// receives both sets of defaults.
    /// </summary>
    private void InitializeAhuWheDefaultParameters(SystemViewModelBase systemViewModelBase) {
      foreach (var indoorViewModel in systemViewModelBase.IndoorViewModels) {
        if (indoorViewModel.Model.IsAhuUnit) {
          indoorViewModel.Model.SetDefaultAhuValues(true);
        }
        if (indoorViewModel.Model.IsWheUnit) {
          indoorViewModel.Model.SetDefaultWheValues();
        }
      }
    }

    /// <summary>
    /// These properties forward to the step that owns each answer and read its live state, so a
    /// value changes as soon as the user revisits that step.
    /// </summary>
    public bool IsMultipleFloors {
      get {
        return _buildingLayoutStep.IsMultipleFloors;
      }
    }

    public bool IsSplit {
      get {
        return ProductType == Vrf.Core.ProductType.Split;
      }
    }

    public bool IsFsm {
      get {
        return SystemSeries == Core.SystemSeries.FsMulti;
      }
    }

    public bool IsThreePipe {
      get {
        return SystemWayType == Core.SystemWayType.ThreeWay;
      }
    }

    /// <summary>
    /// The split predicates combine product type with system type and drive the first branch choice
    /// in CreateWizardTree.
    /// </summary>
    public bool IsMountingSplitSystemType {
      get {
        return IsSplit && IsMountingSystemType;
      }
    }

    public bool IsPrincipleSplitSystemType {
      get {
        return IsSplit && IsPrincipleSystemType;
      }
    }

    public SystemType SystemType {
      get {
        return _configureSystemStep.SystemType;
      }
    }

    public bool IsMountingSystemType {
      get {
        return SystemType == SystemType.Mounting;
      }
    }

    public bool IsPrincipleSystemType {
      get {
        return SystemType == SystemType.Principle;
      }
    }

    public bool IsOutdoorSelectingMode {
      get {
        return _selectFirstSplitUnitTypeStep.IsOutdoorSelectingMode;
      }
    }

    public DrawingType DrawingType {
      get {
        return _floorsStep.DrawingType;
      }
    }

    public Vrf.Core.SystemSeries SystemSeries {
      get {
        return _configureSystemStep.SystemSeries;
      }
    }

    public Vrf.Core.ProductType ProductType {
      get {
        return _configureSystemStep.ProductType;
      }
    }

    public Core.SystemWayType SystemWayType {
      get {
        return _configureSystemStep.SystemWayType;
      }
    }

    public TSOutdoorDivision ProductDivision {
      get {
        return _specifyProductRangeStep.Division;
      }
    }

    public IList<FloorViewModel> Floors {
      get {
        return _floorsStep.Floors;
      }
    }

    public IList<SelectIndoorsStep.IndoorData> IndoorsData {
      get {
        return _selectIndoorsStep.IndoorsData;
      }
    }

    public IDictionary<string, float> OutdoorCapacityByDivisions {
      get {
        return _selectIndoorsStep.OutdoorCapacityByDivisions;
      }
    }

    public float IndoorsCapacity {
      get {
        return _selectIndoorsStep.IndoorsCapacity;
      }
    }

    public IList<RoomViewModel> Rooms {
      get {
        return _selectIndoorsStep.Rooms;
      }
    }

    public Vrf.Core.OutdoorLocation OutdoorLocation {
      get {
        return _buildingLayoutStep.OutdoorLocation;
      }
    }

    public string ProjectName {
      get { return _configureSystemStep.ProjectName; }
    }

    public float MaxOutdoorCapacityInSystemSeries { get { return _selectIndoorsStep.MaxOutdoorCapacityInSystemSeries; } }

    private void SetUnitsCoordinates(SystemViewModelBase system) {
      // Principle split systems are laid out by SplitSystemBuilder. Other principle systems put
      // one grid row of indoors per floor that has indoors, then the outdoor row.
      switch (system.SystemType) {
        case SystemType.Principle: {
          var principleSystem = (Principle.SystemViewModel)system;
          if (IsSplit) {
            SplitSystemBuilder.CreatePrincipleSplitSystem(principleSystem, Point.Empty);
          }
          else {
            var location = Point.Empty;
            int majorGridStep = principleSystem.MajorGridStep;
            if (IsMultipleFloors) {
              var floorSortedRooms = principleSystem.Floors.Select(
                floor => principleSystem.ViewModels.OfType<Principle.IndoorViewModel>()
                .Where(indoor => indoor.Floor == floor))
                .Where(indoors => indoors.Any());
              foreach (var indoors in floorSortedRooms) {
                SetItemsLocation(indoors.Cast<Principle.ItemViewModel>(), location, majorGridStep);
                // For example, with MajorGridStep 20 and two occupied floors, the indoor rows sit
                // at y 0 and 20 and location ends at 40. Outdoors then go to y 60, or to y -20 for
                // a roof location; a single floor puts outdoors at y 20.
                location = location.Add(0, majorGridStep);
              }
            }
            else {
              SetItemsLocation(principleSystem.ViewModels.OfType<Principle.IndoorViewModel>().Cast<Principle.ItemViewModel>(), location, majorGridStep);
            }
            var outdoors = principleSystem.ViewModels.OfType<Principle.OutdoorViewModel>();
            var outdoorLocation = OutdoorLocation == Vrf.Core.OutdoorLocation.Roof ? new Point(0, -majorGridStep)
              : location.Add(0, majorGridStep);
            SetItemsLocation(outdoors.Cast<Principle.ItemViewModel>(), outdoorLocation, majorGridStep);
            // Piping and wiring are generated only after every unit has its final grid position.
            principleSystem.DoAutomaticPiping();
            principleSystem.DoAutomaticWiring();
          }
        } break;
        case SystemType.Mounting: {
          var mountingSystem = (Mounting.SystemViewModel)system;
          // First() throws if the mounting system has no parts.
          var systemPart = mountingSystem.SystemParts.First();
          if (IsSplit) {
            SplitSystemBuilder.CreateMountingSplitSystem(mountingSystem, null);
            // Split systems on a single drawing across several floors still need elevation points
            // added to pipes and wires.
            if (IsMultipleFloors && DrawingType == DrawingType.SingleDrawing) {
              ResolveElevationOnPiping(mountingSystem);
              ResolveElevationOnControlWires(mountingSystem);
            }
          }
          else { 
            // Counts only floors that hold at least one unit; empty floors do not push the start
            // point down.
            var floorsCount = mountingSystem.Floors.Count(floor => mountingSystem.AllViewModels.OfType<Mounting.UnitViewModel>()
                  .Any(unitViewModel => floor == unitViewModel.Floor));
            // Starts one square right of the part origin and enough squares down to fit all rows.
            // For example, two occupied floors with multiple floors give y + (2+1)*3 = 9, and a
            // single floor with one occupied floor gives (1+2)*3 = 9.
            var location = systemPart.ToLocal(systemPart.Origin).Add(SquareSize,
              (floorsCount + (IsMultipleFloors ? 1 : 2)) * SquareSize);
            // The root unit is set before layout, because the elevation resolution after it starts
            // from RootUnit.
            mountingSystem.SetDefaultRootUnit();
            if (IsMultipleFloors) {
              // Separate drawings per floor need connectors between parts, while a single drawing
              // chains every row directly; a drawing type that matches neither gets no layout.
              if (DrawingType == DrawingType.MultipleDrawings) {
                ProcessSystemParts(mountingSystem, location);
              }
              else if (DrawingType == DrawingType.SingleDrawing) {
                ProcessSingleDrawing(mountingSystem, location);
                ValidateBranches(mountingSystem);
                ResolveElevationOnPiping(mountingSystem);
                ResolveElevationOnControlWires(mountingSystem);
              }
            }
            else {
              ProcessSingleDrawing(mountingSystem, location);
            }
            // All layout so far is in part-local coordinates; converting to world runs last, after
            // elevations, and branches are then validated again.
            ToWorld(mountingSystem);
            ValidateBranches(mountingSystem);
          }
        } break;
      }
    }

    private void ProcessSystemParts(Mounting.SystemViewModel mountingSystem, Point2D location) {
      // Only parts holding indoor units get rows; with none, nothing is placed, not even outdoors.
      // partMaxIndoorsCount sets how far right the right-hand wire connectors sit.
      var partsWithIndoors = mountingSystem.SystemParts.Where(part => part.ViewModels.OfType<Mounting.IndoorViewModel>().Any()).ToList();
      if (partsWithIndoors.Count == 0) { return; }
      int partMaxIndoorsCount = mountingSystem.SystemParts.Max(part => part.ViewModels.OfType<Mounting.IndoorViewModel>().Count());
      var outdoors = mountingSystem.AllViewModels.OfType<Mounting.OutdoorViewModel>().ToList();
      Mounting.PipeConnectorViewModel globalPipeConnector;
      Mounting.WireConnectorViewModel globalWireConnector;
      if (outdoors.Count > 0) {
        var part = outdoors[0].SystemPart;
        SetItemsLocation(outdoors.Cast<Mounting.ItemViewModel>().ToList(), location, part);
        // The global pipe connector sits 3 left and 1.5 off the outdoor row and is piped to the
        // last _items entry, the outdoor row's first branch that SetItemsLocation has just added.
        globalPipeConnector = CreatePipeConnector(part, location.Subtract(SquareSize, 1.5));
        var outItem = _items[_items.Count - 1];
        ConnectItemsByPipe(part, globalPipeConnector, globalPipeConnector.Location, outItem, outItem.Location);
        globalWireConnector = CreateAndProcessNewConnector(part, outdoors[0], location.Subtract(SquareSize, 0));
      }
      else {
        // Without outdoors both connectors start in the first indoor part and are left unconnected
        // at this point.
        globalPipeConnector = CreatePipeConnector(partsWithIndoors[0], location.Subtract(SquareSize, 1.5));
        globalWireConnector = CreateAndProcessNewConnector(partsWithIndoors[0], null, location.Subtract(SquareSize, 0));
      }
      
      // Indoor rows begin 4.5 below the outdoor row, matching ProcessSingleDrawing.
      location = location.Subtract(0,4.5);
      bool isNextPipeAtRight = true;
      double previousFloorElevation = 0;
      Mounting.ItemViewModel previousPipeBranch = null;
      for (int i = 0; i <= partsWithIndoors.Count - 1; i++) {
        var systemPart = partsWithIndoors[i];
        if (systemPart.DefaultFloor != null) {
          // Connector elevation is relative to the previous part's floor: floors at 0, 3 and 6
          // give 0, 3 and 3.
          if (globalPipeConnector != null) globalPipeConnector.Elevation = systemPart.DefaultFloor.Elevation - previousFloorElevation;
          if (globalWireConnector != null) globalWireConnector.Elevation = systemPart.DefaultFloor.Elevation - previousFloorElevation;
          previousFloorElevation = systemPart.DefaultFloor.Elevation;
        }
        var floorSortedRooms = systemPart.SystemViewModel.Floors
                             .Select(floor => systemPart.ViewModels.OfType<Mounting.IndoorViewModel>()
                               .Where(indoor => indoor.Floor == floor))
                             .Where(indoors => indoors.Any());
        // One row per floor that has indoors in this part, each row 3 below the last.
        foreach (var indoors in floorSortedRooms) {
          SetItemsLocation(indoors.Cast<Mounting.ItemViewModel>().ToList(), location, systemPart);
          Mounting.ControlWireViewModel controlWire = new Mounting.ControlWireViewModel();
          systemPart.AddViewModel(controlWire);
          if (globalWireConnector != null) {
            // Wiring snakes between sides. On a right pass the connector is reached from the row's
            // first unit via a point 3 to the left, and the next connector goes to the right end.
            // With partMaxIndoorsCount 4 and x 3, that connector sits at x 15, wired to the last
            // indoor. A left pass mirrors this.
            if (isNextPipeAtRight) {
              AddPoints(controlWire, location, location.Subtract(SquareSize, 0), globalWireConnector.Location);
              ConnectItems(controlWire, indoors.First(), globalWireConnector);
              // On the last part no further connector is made, so globalWireConnector becomes null
              // and later rows in that part get no wire link.
              globalWireConnector = i != partsWithIndoors.Count - 1 ? CreateAndProcessNewConnector(systemPart, indoors.Last(),
                location.Add(SquareSize * partMaxIndoorsCount, 0)) : null;
            }
            else {
              var lastIndoor = indoors.Last();
              AddPoints(controlWire, lastIndoor.Location, location.Add(SquareSize * partMaxIndoorsCount, 0), globalWireConnector.Location);
              ConnectItems(controlWire, lastIndoor, globalWireConnector);
              globalWireConnector = i != partsWithIndoors.Count - 1 ? CreateAndProcessNewConnector(systemPart, indoors.First(),
                location.Subtract(SquareSize, 0)) : null;
            }
            isNextPipeAtRight = !isNextPipeAtRight;
          }
          // A local pipe connector carries the pipe on to the next part; the last part has none.
          var localPipeConnector = i != partsWithIndoors.Count - 1 ? CreatePipeConnector(systemPart, location.Subtract(SquareSize, 0)) : null;
          var lastItem = _items[_items.Count - 1];
          // Subtracting (3, -1.5) places the branch 3 left of the row and 1.5 toward the row's
          // pipe branches, beside the row's first branch taken from _items.
          var pipeBranch = new Mounting.PipeBranchViewModel {
            Location = location.Subtract(SquareSize, -1.5)
          };
          systemPart.AddViewModel(pipeBranch);
          // Uses the incoming connector while one exists; once it is null, which happens on the
          // last part, the previous row's branch feeds this row.
          var pipeSource = globalPipeConnector != null ? (Mounting.ItemViewModel)globalPipeConnector : previousPipeBranch;
          ConnectItemsByPipe(systemPart, pipeSource, pipeSource.Location, pipeBranch, pipeBranch.Location);
          ConnectItemsByPipe(systemPart, pipeBranch, pipeBranch.Location, lastItem, lastItem.Location);
          previousPipeBranch = pipeBranch;
          if (localPipeConnector != null) {
            ConnectItemsByPipe(systemPart, pipeBranch, pipeBranch.Location, localPipeConnector, localPipeConnector.Location);
          }
          location = location.Subtract(0, SquareSize);
          // The local connector becomes the source for the next row, or null after the last part.
          globalPipeConnector = localPipeConnector;          
        }  
      }
    }

    private void ProcessSingleDrawing(Mounting.SystemViewModel mountingSystem, Point2D location) {
      var systemPart = mountingSystem.SystemParts[0];
      // An empty part leaves everything unplaced, including outdoors in other parts.
      if (!systemPart.ViewModels.Any()) { return; }
      var outdoors = mountingSystem.AllViewModels.OfType<Mounting.OutdoorViewModel>();
      SetItemsLocation(outdoors.Cast<Mounting.ItemViewModel>().ToList(), location, systemPart);
      location = location.Subtract(0, 4.5);
      var floors = systemPart.SystemViewModel.Floors;
      if (floors.Count > 0) {
        // One row per floor with indoors, 3 apart, starting 4.5 below the outdoors; with no floors
        // defined, all indoors share one row.
        foreach (var indoors in floors.Select(floor => systemPart.ViewModels
          .OfType<Mounting.IndoorViewModel>().Where(indoor => indoor.Floor == floor)).Where(indoors => indoors.Any())) {
          SetItemsLocation(indoors.Cast<Mounting.ItemViewModel>().ToList(), location, systemPart);
          location = location.Subtract(0, SquareSize);
        }
      }
      else {
        SetItemsLocation(systemPart.ViewModels.OfType<Mounting.IndoorViewModel>().Cast<Mounting.ItemViewModel>().ToList(), location, systemPart);
      }
      // Chains every collected row branch by pipe in _items order, outdoor row first, so rows must
      // be placed before this.
      ConnectItems(systemPart, _items);
      // Control wires between rows are added after pipes, grouped by each unit's final Y.
      ConnectByControlWire(systemPart);
    }

    private void ResolveElevationOnPiping(Mounting.SystemViewModel mountingSystem) {
      var rootUnit = mountingSystem.RootUnit;
      if (rootUnit != null) {
        // SingleOrDefault throws if the root unit has more than one pipe endpoint; with none,
        // nothing is added.
        var pipeRootConnection = rootUnit.GetEndPoints<Mounting.PipeViewModel>().SingleOrDefault();
        if (pipeRootConnection != null) {
          AddElevationPointOnPiping(pipeRootConnection.Communication, pipeRootConnection.OppositeEndPoint, rootUnit.Elevation);
        }
      }
    }

    /// <summary>
    /// Walks the pipe tree downward from the root. At a node with two or three onward pipes whose
    /// subtrees all report the same elevation, it inserts that height change on the incoming pipe.
    /// The carried elevation then becomes the subtree's elevation, so children do not insert it
    /// again.
    /// </summary>
    private void AddElevationPointOnPiping(Mounting.PipeViewModel pipeViewModel, IEndPoint<Mounting.PipeViewModel, ItemViewModelBase> childEndPoint, double elevation) {
      var unit = childEndPoint.Item as Mounting.ItemViewModel;
      if (unit != null) {
        var connections = unit.GetEndPoints<Mounting.PipeViewModel>().Where(
        endPoint => endPoint.Communication != childEndPoint.Communication).ToList();
        if (connections.Count == 2) {
          var firstElevation = GetElevationUnderItem(connections[0].OppositeEndPoint.Item, connections[0].Communication);
          var secondElevation = GetElevationUnderItem(connections[1].OppositeEndPoint.Item, connections[1].Communication);
          // For example, arriving at 0 with both subtrees at 3.0 inserts a point of 3.0 and passes
          // 3.0 down. Subtrees at 3.0 and 6.0 insert nothing here and leave the change to deeper
          // levels.
          if (elevation != firstElevation && firstElevation != null && (firstElevation == secondElevation)) {
            InsertElevation(pipeViewModel, firstElevation.Value - elevation);
            elevation = firstElevation.Value;
          }
        }
        else if (connections.Count == 3) {
          var firstElevation = GetElevationUnderItem(connections[0].OppositeEndPoint.Item, connections[0].Communication);
          var secondElevation = GetElevationUnderItem(connections[1].OppositeEndPoint.Item, connections[1].Communication);
          var thirdElevation = GetElevationUnderItem(connections[2].OppositeEndPoint.Item, connections[2].Communication);
          if (elevation != firstElevation && firstElevation != null && (firstElevation == secondElevation) && secondElevation == thirdElevation) {
            InsertElevation(pipeViewModel, firstElevation.Value - elevation);
            elevation = firstElevation.Value;
          }
        }
        else {
          // With any other count, an item that is a unit at a different elevation gets the
          // difference on its incoming pipe; the carried elevation is not updated in this branch.
          var outdoorViewModel = childEndPoint.Item as Mounting.UnitViewModel;
          if (outdoorViewModel != null && !MathUtils.Equals(elevation, outdoorViewModel.Elevation)) {
            InsertElevation(pipeViewModel, outdoorViewModel.Elevation - elevation);
          }
        }
        foreach (var connection in connections) {
          AddElevationPointOnPiping(connection.Communication, connection.OppositeEndPoint, elevation);
        }
      }
    }

    private void InsertElevation(Mounting.CommunicationViewModel communicationViewModel, double elevation) {
      // Near-zero differences add nothing. The point goes midway along the last segment, just
      // before the child end, and stores the relative change, not an absolute height.
      if (!MathUtils.IsWithinEpsilon(elevation)) {
        var midPoint = MathUtils.GetMidpoint(communicationViewModel.EndPoint.Location, communicationViewModel.SecondFromEnd.Location);
        var communicationPointViewModel = new Mounting.CommunicationPointViewModel(communicationViewModel.SystemPart.SystemViewModel, midPoint);
        communicationViewModel.InsertPointBefore(communicationPointViewModel, communicationViewModel.EndPoint);
        communicationPointViewModel.Elevation = elevation;
      }
    }

    /// <summary>
    /// A unit reports its own elevation. Any other item recurses down every pipe except the parent
    /// one and reports the first child's value, stopping at the first disagreement. For example,
    /// children 3.0 and 3.0 give 3.0, children 3.0 and 6.0 give 3.0, and an item with no onward
    /// pipes gives null.
    /// </summary>
    private double? GetElevationUnderItem(ItemViewModelBase item, Mounting.PipeViewModel parentPipe) {
      if (item == null) { return null; }
      var unitViewModel = item as Mounting.UnitViewModel;
      if (unitViewModel != null) { return unitViewModel.Elevation; }
      var childEndpoints = item.GetEndPoints<Mounting.PipeViewModel>().Where(
        endPoint => endPoint.Communication != parentPipe);
      double? result = null;
      foreach (var childEndPoint in childEndpoints) {
        var elevation = GetElevationUnderItem(childEndPoint.OppositeEndPoint.Item as Mounting.ItemViewModel, childEndPoint.Communication);
        if (result == null) result = elevation;
        if (elevation != result) return result;
      }
      return result;
    }

    private void ResolveElevationOnControlWires(Mounting.SystemViewModel mountingSystem) {
      var rootUnit = mountingSystem.RootUnit;
      if (rootUnit != null) {
        // Every wire leaving the root is followed, unlike piping, which expects a single pipe.
        var allWiresConnections = rootUnit.GetEndPoints<Mounting.ControlWireViewModel>();
        foreach (var connection in allWiresConnections) {
          var controlWire = connection.Communication;
          AddElevationPointOnWiring(controlWire, connection.OppositeEndPoint, rootUnit.Elevation);
        }
      }
    }

    /// <summary>
    /// Each unit at a different elevation from the carried value gets the difference on its
    /// incoming wire, and the carried value becomes that unit's elevation. Non-unit items such as
    /// connectors pass the value through unchanged.
    /// </summary>
    private void AddElevationPointOnWiring(Mounting.ControlWireViewModel controlWire,
      IEndPoint<Mounting.ControlWireViewModel, ItemViewModelBase> childConnection, double elevation) {
      var childUnit = childConnection.Item;
      if (childUnit != null) {
        var unitViewModel = childUnit as Mounting.UnitViewModel;
        if (unitViewModel != null && !MathUtils.Equals(elevation, unitViewModel.Elevation)) {
          InsertElevation(controlWire, unitViewModel.Elevation - elevation);
          elevation = unitViewModel.Elevation;
        }
        foreach (var connection in childUnit.GetEndPoints<Mounting.ControlWireViewModel>().Where(connection => connection.Communication != controlWire)) {
          var childWire = connection.Communication;
          AddElevationPointOnWiring(childWire, connection.OppositeEndPoint, elevation);
        }
      }
    }

    /// <summary>
    /// Places principle items left to right, offset grid units apart, starting at location.
    /// </summary>
    private static void SetItemsLocation(IEnumerable<Principle.ItemViewModel> items, Point location, int offset) {
      foreach (var item in items) {
        item.Location = location;
        location = location.Add(offset, 0);
      }
    }

    /// <summary>
    /// Places each item 3 apart along X and gives each its own pipe branch 1.5 off the row, on the
    /// opposite side for outdoor rows. For example, three indoors from (3,9) sit at x 3, 6 and 9
    /// with branches at y 10.5. The first item decides the offset side and the three-pipe flag for
    /// the whole row.
    /// </summary>
    private void SetItemsLocation(IList<Mounting.ItemViewModel> items, Point2D location, Mounting.SystemViewModel.SystemPart systemPart) {
      const int squareSize = 3;
      var item = items.FirstOrDefault();
      if (item == null) return;
      double offset = 1.5;
      if (item is Mounting.OutdoorViewModel) offset = -offset;
      bool isThreePipeIndoorSystem = SystemWayType == Core.SystemWayType.ThreeWay && item is Mounting.IndoorViewModel;
      List<Mounting.PipeBranchViewModel> branches = new List<Mounting.PipeBranchViewModel>();
      for (int i = 0; i <= items.Count - 1; location = location.Add(squareSize, 0), i++) {
        items[i].Location = location;
        var unitViewModel = items[i] as Mounting.UnitViewModel;
        // Units are counter-rotated by the part rotation so they keep their orientation once
        // ToWorld applies the part transform.
        if (unitViewModel != null) { unitViewModel.Rotate(-systemPart.Rotation); }
        Mounting.PipeBranchViewModel pipeBranch = new Mounting.PipeBranchViewModel { Location = location.Add(0, offset) };
        branches.Add(pipeBranch);
        systemPart.AddViewModel(pipeBranch);
        // On three-way systems, indoor rows get a solenoid between each branch and its unit.
        ConnectItemsByPipe(systemPart, pipeBranch, items[i], isThreePipeIndoorSystem);
        if (i == 0) {
          // we need use only first pipeBranch for connecting all other
          if (IsMultipleFloors && (DrawingType == DrawingType.MultipleDrawings)) {
            _items.Add(pipeBranch);
          }
          else {
            // On a single drawing an extra branch 3 left of the first one, at (0,10.5) in the
            // example, becomes the row's link point. It is only made when the system has outdoors
            // or any floor holds a unit.
            bool outdoorsExists = systemPart.SystemViewModel.AllViewModels.OfType<Mounting.OutdoorViewModel>().Any();
            if (outdoorsExists || systemPart.SystemViewModel.Floors.Count(floor => systemPart.SystemViewModel.AllViewModels.OfType<Mounting.UnitViewModel>()
                .Any(unit => floor == unit.Floor)) > 0) {
              Mounting.PipeBranchViewModel globalPipeBranch = new Mounting.PipeBranchViewModel { Location = location.Add(-squareSize, offset) };
              systemPart.AddViewModel(globalPipeBranch);
              ConnectItemsByPipe(systemPart, globalPipeBranch, pipeBranch);
              _items.Add(globalPipeBranch);
            }
          }
        }
      }

      // Chains neighbouring branches so one pipe runs along the row; n items give n-1 links.
      for (int i = 0; i < branches.Count-1; i++) {
        ConnectItemsByPipe(systemPart, branches[i], branches[i + 1]);
      }
      ConnectUnitsInSimilarRowByControlWire(items, systemPart);
    }

    private static void ConnectItemsByPipe(Mounting.SystemViewModel.SystemPart systemPart,
      Mounting.ItemViewModel item1, Mounting.ItemViewModel item2, bool isNeedSolenoid = false) {
      // Uses the items' current locations as the pipe's end points.
      ConnectItemsByPipe(systemPart, item1, item1.Location, item2, item2.Location, isNeedSolenoid);
    }

    private static void ConnectItemsByPipe(Mounting.SystemViewModel.SystemPart systemPart,
      Mounting.ItemViewModel item1, Point2D item1Location, Mounting.ItemViewModel item2, Point2D item2Location, bool isNeedSolenoid = false) {
        Mounting.PipeViewModel pipe = new Mounting.PipeViewModel();
        systemPart.AddViewModel(pipe);
        AddPoints(pipe, item1Location);
        item1.Connect(pipe.EndPoint1);
        if (isNeedSolenoid) {
          var solenoid = new Mounting.SolenoidViewModel { Location = new Point2D((item1Location.X+ item2Location.X) / 2, (item1Location.Y + item2Location.Y) / 2) };
          systemPart.AddViewModel(solenoid);
          AddPoints(pipe, solenoid.Location);
          solenoid.Connect(pipe.EndPoint2);

          var pipe2 = new Mounting.PipeViewModel();
          systemPart.AddViewModel(pipe2);
          AddPoints(pipe2, solenoid.Location, item2Location);
          ConnectItems(pipe2, solenoid, item2);
        }
        else {
          AddPoints(pipe, item2Location);
          item2.Connect(pipe.EndPoint2);
        }
    }

    /// <summary>
    /// Pipes each item to the next, so n items give n-1 pipes in list order.
    /// </summary>
    private static void ConnectItems(Mounting.SystemViewModel.SystemPart systemPart, IList<Mounting.ItemViewModel> items) {
      for (int i = 0; i < items.Count - 1; i++) {
        ConnectItemsByPipe(systemPart, items[i], items[i + 1]);
      }
    }

    private static void ValidateBranches(Mounting.SystemViewModel systemViewModel) {
      // Works on a ToList snapshot and validates branches from last added to first.
      var pipeBranches = systemViewModel.AllViewModels.OfType<Mounting.PipeBranchViewModel>().ToList();
      for (int i = pipeBranches.Count - 1; i >= 0; i--) {
        pipeBranches[i].Validate();
      }
    }

    private static Mounting.PipeConnectorViewModel CreatePipeConnector(Mounting.SystemViewModel.SystemPart systemPart, Point2D location) {
      var connector = new Mounting.PipeConnectorViewModel {
        Location = location
      };
      // The connector is registered through RecordAddCommunicationConnectorAction instead of
      // AddViewModel and is returned without any pipe attached.
      systemPart.SystemViewModel.RecordAddCommunicationConnectorAction(connector, systemPart);
      return connector;
    }

    private static void ConnectUnitsInSimilarRowByControlWire(IEnumerable<Mounting.ItemViewModel> items, Mounting.SystemViewModel.SystemPart systemPart) {
      // Wires units in X order, so n items give n-1 straight two-point wires.
      var sortedItems = items.OrderBy(item => item.Location.X).ToList();
      for (int i = 0; i < sortedItems.Count - 1; i++) {
        Mounting.ControlWireViewModel controlWire = new Mounting.ControlWireViewModel();
        systemPart.AddViewModel(controlWire);
        AddPoints(controlWire, sortedItems[i].Location, sortedItems[i + 1].Location);
        ConnectItems(controlWire, sortedItems[i], sortedItems[i + 1]);
      }
    }

    private static void ConnectByControlWire(Mounting.SystemViewModel.SystemPart systemPart) {
      // Rows are keyed by rounded Y, taken from highest to lowest. The first link runs on the left
      // if the top row is all outdoors and on the right otherwise, then the side alternates. For
      // example, rows at 9, 4.5 and 1.5 link 9 to 4.5 on the left and 4.5 to 1.5 on the right.
      Dictionary<int, List<Mounting.UnitViewModel>> unitGroups = GroupUnits(systemPart);
      if (unitGroups.Count == 0) return;
      bool connectOutdoorsRear = false;
      var sortedPairs = unitGroups.OrderByDescending(pair => pair.Key).ToList();
      connectOutdoorsRear = sortedPairs[0].Value.All(unit => unit is Mounting.OutdoorViewModel);
      for (int i = 0; i < sortedPairs.Count - 1; i++) {
        var sortedFirstUnits = sortedPairs[i].Value.OrderBy(unit => unit.Location.X);
        var sortedSecondUnits = sortedPairs[i + 1].Value.OrderBy(unit => unit.Location.X);
        Mounting.UnitViewModel firstUnit, secondUnit;
        if (connectOutdoorsRear) {
          firstUnit = sortedFirstUnits.First();
          secondUnit = sortedSecondUnits.First();
          ConnectTwoUnitsInDifferentRowByControlWire(systemPart, firstUnit, secondUnit, -SquareSize);
        }
        else {
          firstUnit = sortedFirstUnits.Last();
          secondUnit = sortedSecondUnits.Last();
          ConnectTwoUnitsInDifferentRowByControlWire(systemPart, firstUnit, secondUnit, SquareSize);
        }
        connectOutdoorsRear = !connectOutdoorsRear;
      }
    }

    private static void ConnectTwoUnitsInDifferentRowByControlWire(Mounting.SystemViewModel.SystemPart systemPart, Mounting.UnitViewModel unit1, Mounting.UnitViewModel unit2,
      double offset) {
      Mounting.ControlWireViewModel controlWire = new Mounting.ControlWireViewModel();
      systemPart.AddViewModel(controlWire);
      // Routes outside both units: offset 3 with units at (3,9) and (6,4.5) gives points (3,9),
      // (9,9), (9,4.5), (6,4.5); a negative offset uses the smaller X instead.
      double maxX = offset > 0 ? Math.Max(unit1.Location.X, unit2.Location.X) : Math.Min(unit1.Location.X, unit2.Location.X);
      AddPoints(controlWire, unit1.Location, new Point2D(maxX + offset, unit1.Location.Y),
        new Point2D(maxX + offset, unit2.Location.Y), unit2.Location);
      ConnectItems(controlWire, unit1, unit2);
    }

    private static Dictionary<int, List<Mounting.UnitViewModel>> GroupUnits(Mounting.SystemViewModel.SystemPart systemPart) {
      Dictionary<int, List<Mounting.UnitViewModel>> unitGroups = new Dictionary<int, List<Mounting.UnitViewModel>>();
      foreach (var unit in systemPart.ViewModels.OfType<Mounting.UnitViewModel>()) {
        // Math.Round uses banker's rounding, so 4.5 becomes 4 and 1.5 becomes 2; units whose
        // rounded Y matches share one row.
        int y = (int)Math.Round(unit.Location.Y);
        List<Mounting.UnitViewModel> unitsRow;
        if (!unitGroups.TryGetValue(y, out unitsRow)) {
          unitsRow = new List<Mounting.UnitViewModel>();
          unitGroups.Add(y, unitsRow);
        }
        unitsRow.Add(unit);
      }
      return unitGroups;
    }

    private static Mounting.WireConnectorViewModel CreateAndProcessNewConnector(Mounting.SystemViewModel.SystemPart part,
      Mounting.ItemViewModel item, Point2D connectorLocation) {
      // Registers a wire connector at the given point and, when an item is given, wires it
      // straight to that item.
      Mounting.WireConnectorViewModel newConnector = new Mounting.WireConnectorViewModel {Location = connectorLocation};
      part.SystemViewModel.RecordAddCommunicationConnectorAction(newConnector, part);
      if (item != null) {
        var controlWire = new Mounting.ControlWireViewModel();
        part.AddViewModel(controlWire);
        AddPoints(controlWire, connectorLocation, item.Location);
        ConnectItems(controlWire, newConnector, item);
      }
      return newConnector;
    }

    private static void AddPoints<T>(T communication, params Point2D[] points) where T : Mounting.CommunicationViewModel {
      foreach (var point in points) {
        // Points are appended in argument order, so the first point lies at the communication's
        // EndPoint1 side.
        communication.AddPointLast(new Mounting.CommunicationPointViewModel(communication.SystemPart.SystemViewModel, point));
      }
    }

    private static void ConnectItems<T>(T communication, IItemViewModel item1, IItemViewModel item2) where T : Mounting.CommunicationViewModel {
      // item1 takes EndPoint1 and item2 takes EndPoint2, matching the point order AddPoints gives.
      item1.Connect(communication.EndPoint1);
      item2.Connect(communication.EndPoint2);
    }

    private static void ToWorld(Mounting.SystemViewModel mountingSystem) {
      // Converts every communication point first, then items other than pipe connectors, wire
      // connectors and solenoids. Solenoids are set through SetInitLocation, and the two connector
      // types keep their local coordinates.
      foreach (var communication in mountingSystem.AllViewModels.OfType<Mounting.CommunicationViewModel>()) {
        foreach (var point in communication.Points) {
          point.Location = communication.SystemPart.ToWorld(point.Location);
        }
      }

      foreach (var item in mountingSystem.AllViewModels.OfType<Mounting.ItemViewModel>().Where(item => !(item is Mounting.PipeConnectorViewModel)
        && !(item is Mounting.WireConnectorViewModel) && !(item is Mounting.SolenoidViewModel))) {
        item.Location = item.SystemPart.ToWorld(item.Location);
      }
      foreach (var solenoid in mountingSystem.AllViewModels.OfType<Mounting.SolenoidViewModel>()) {
        solenoid.SetInitLocation( solenoid.SystemPart.ToWorld(solenoid.Location));
      }
    }
  }
}
