/*
 * Builds equipment-list tables in a DataSet from a project's systems. Each grouped item becomes a
 * row: indoor units, branches, valves, remotes, panels, pipe sizes, wire lengths, controllers and
 * refrigerant figures. Every row carries a sort-order value, and indoor rows also carry their unit
 * names. BuildList runs the per-system builder for each system, splitting it into system and
 * extension parts where it has an extension, and copies all rows into one table. It then appends
 * controller rows read from a tree view and a project section where GroupRows merges like rows
 * across systems. The two helper columns are dropped before the DataSet is returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Vrf.Core;
using LanriDor.Classes;
using ValnoVo;

namespace LanriDor
{
    /// <summary>
    /// Holds the DataSet, application object and project captured at construction; every build
    /// method adds its table to that one DataSet.
    /// </summary>
    public class TEquipmentList
    {   
        /// <summary>
        /// One output line for a controller type: how many there are, plus the description and
        /// model shown in the Model and Type columns. It is a class, so changing qty on an item
        /// taken from a list changes the stored item itself.
        /// </summary>
        public class TSystemControllerGroup
        {
            /// <summary>
            /// Gives qty 0 and "?" placeholders; callers that use this constructor overwrite all
            /// three properties before the item is used.
            /// </summary>
            public TSystemControllerGroup(): this(0, "?", "?")
            {
            }
            /// <summary>
            /// Takes the description and model from the node data's partDesc and partModel, so a
            /// group built from one node stands for every counted node.
            /// </summary>
            public TSystemControllerGroup(int pQty, TCCData pNodeData) : this(pQty, pNodeData.partDesc, pNodeData.partModel)
            {
            }
            public TSystemControllerGroup(int pQty, string pDesc, string pModel)
            {
                qty = pQty;
               desc = pDesc;
               model = pModel;
            }

            public int qty { get; set; }
            public string desc { get; set; }
            public string model { get; set; }
        }
        
        /// <summary>
        /// Receives each table built by BuildList or BuildListForSystem. Every table is named
        /// "Table1", and a DataSet cannot hold two tables with the same name, so one instance can
        /// run only one build.
        /// </summary>
        private DataSet ds;
        private TSApplication sa;
        /// <summary>
        /// Snapshot of the active project at construction; later changes of the active project are
        /// not seen by this instance.
        /// </summary>
        private TProject project;

        /// <summary>
        /// Caches the localized heading of the Type column, because every row writer and the
        /// grouping code look that column up by this exact string.
        /// </summary>
        public TEquipmentList(TSApplication talvatoApp)
        {
            ds = new DataSet("eList");
            sa = talvatoApp;
            project = sa.ActiveProject;
            _typeColumnName = TSApplication.Instance.translateString(1736);
        }

        /// <summary>
        /// Counts indoor units in the system whose scheduleTimer flag is set and returns either an
        /// empty list or a list with one controller group for that count. GetSystemControllers then
        /// adds to this list.
        /// </summary>
        public ArrayList getIduBoltOnsAsGroups(TSystem pSystem)
        {
            ArrayList result = new ArrayList();
            int iduBoltOnsAsGroups = 0;
            for (int i = 0; i < pSystem.DrawingObjects.Count; i++)
            {
                if (pSystem.DrawingObjects[i] is TIndoor)
                {
                    // Only TIndoor drawing objects are checked; other object kinds in
                    // DrawingObjects are skipped.
                    if (((TIndoor) pSystem.DrawingObjects[i]).scheduleTimer) iduBoltOnsAsGroups++;
                }
            }

            // With no flagged indoor units no group is added, so no zero-quantity row reaches the
            // table.
            if (iduBoltOnsAsGroups > 0)
            {
                string schedTimerDesc = string.Empty;
                // The model lookup also fills schedTimerDesc through the ref argument, which is
                // why the description is read after the model in this initializer.
                var newGroup = new TSystemControllerGroup
                {
                    qty = iduBoltOnsAsGroups,
                    model = sa.TALVATOData.getSystemControllerModel(3, ref schedTimerDesc),
                    desc = schedTimerDesc
                };
                result.Add(newGroup);
            }
            return result;         
        }

        /// <summary>
        /// Helper column holding each indoor row's unit names as an IList&lt;string&gt;; it is read
        /// by UpdateTypeColumnsForIndoors and removed before the DataSet is returned.
        /// </summary>
        private const string UnitNameColumnName = "unitNames";
        /// <summary>
        /// Helper column holding each row's GroupOrder, used for sorting and for spotting indoor
        /// rows; it is also removed before returning.
        /// </summary>
        private const string GroupOrderColumnName = "groupOrder";
        private readonly string _typeColumnName;

        /// <summary>
        /// Builds the project-wide list. Steps: per-system rows (system part first, then extension
        /// part), a blank separator row, project controllers, another separator, the merged project
        /// section, a separator, the controllers again, then indoor type text with unit names. The
        /// per-system source rows are kept in systemRows and extensionRows so the project section
        /// can regroup them.
        /// </summary>
        public DataSet BuildList(TreeView pTV)
        {
            // Controllers are read from the tree view nodes, not from the systems, so they appear
            // once for the whole project rather than per system.
            var sysControllerGroups = GetProjectControllers(pTV);

            DataTable dataTable = CreateTable();
            ds.Tables.Add(dataTable);

            var systemRows = new List<DataRow>();
            var extensionRows = new List<DataRow>();

            // Each system adds its own block of rows, ordered by GroupOrder by FillDataTable.
            foreach (SystemModel systemModel in project.SystemModels)
            {
                // A system with an extension is split so that its own equipment and the
                // extension's equipment can be listed and later totalled separately.
                if (systemModel.LegacyModel.IsHasExtension())
                {
                    SystemModel systemPart, extensionPart;
                    TSystem.SeparateSystemAccordingToExtension(sa, systemModel, out systemPart, out extensionPart);

                    // The rows built for the extension part go to extensionRows;
                    // ExportEquipmentListPerProject switches to a two-section layout as soon as
                    // that list is not empty.
                    FillDataTable(dataTable, BuildListForSystem(systemPart, true).Rows.Cast<DataRow>(), systemRows);
                    FillDataTable(dataTable, BuildListForSystem(extensionPart, true).Rows.Cast<DataRow>(), extensionRows);
                }
                else
                    FillDataTable(dataTable, BuildListForSystem(systemModel, true).Rows.Cast<DataRow>(), systemRows);
            }

            // An empty row acts as a visual separator. Its GroupOrder cell is DBNull, which
            // UpdateTypeColumnsForIndoors checks for.
            dataTable.Rows.Add(dataTable.NewRow());
            ExportGroupedControllers(dataTable, sysControllerGroups);
            dataTable.Rows.Add(dataTable.NewRow());

            // The project section sums quantities of the source rows across systems; these source
            // rows still hold their GroupOrder and unit-name values.
            ExportEquipmentListPerProject(dataTable, systemRows, extensionRows);
            dataTable.Rows.Add(dataTable.NewRow());

            ExportGroupedControllers(dataTable, sysControllerGroups);

            // Runs after every row has been added, so unit names are appended to indoor rows of
            // every system block. Grouped project rows carry no GroupOrder value and are not
            // touched here.
            UpdateTypeColumnsForIndoors(dataTable);

            // The helper columns are dropped only after UpdateTypeColumnsForIndoors and GroupRows
            // have read them; removing them earlier would make those lookups fail.
            dataTable.Columns.Remove(UnitNameColumnName);
            dataTable.Columns.Remove(GroupOrderColumnName);
            return ds;
        }

        /// <summary>
        /// Builds the list for the system shown in the given tab only: the same per-system rows as
        /// BuildList, with no controller rows and no project section.
        /// </summary>
        public DataSet BuildListForSystem(TreeView pTV, TfrmSystem ActiveSystemTab)
        {
            DataTable dataTable = CreateTable();
            ds.Tables.Add(dataTable);

            var systemRows = new List<DataRow>();
            var extensionRows = new List<DataRow>();

            // The tab's view model is cast to TSystem for the extension check, while its Model
            // supplies the SystemModel that the row builder takes.
            TSystem system = (TSystem)ActiveSystemTab.SystemViewModel;
            SystemModel systemModel = ActiveSystemTab.SystemViewModel.Model;

            // Here the extension check goes through the TSystem view model, where BuildList uses
            // the model's LegacyModel.
            if (system.IsHasExtension())
            {
                SystemModel systemPart, extensionPart;
                TSystem.SeparateSystemAccordingToExtension(sa, systemModel, out systemPart, out extensionPart);

                FillDataTable(dataTable, BuildListForSystem(systemPart, true).Rows.Cast<DataRow>(), systemRows);
                FillDataTable(dataTable, BuildListForSystem(extensionPart, true).Rows.Cast<DataRow>(), extensionRows);
            }
            else
                FillDataTable(dataTable, BuildListForSystem(systemModel, true).Rows.Cast<DataRow>(), systemRows);
            
            // The collected row lists are not read again in this method; only the combined table
            // is finished and returned.
            UpdateTypeColumnsForIndoors(dataTable);

            dataTable.Columns.Remove(UnitNameColumnName);
            dataTable.Columns.Remove(GroupOrderColumnName);
            return ds;
        }

        /// <summary>
        /// Column headings other than the two helper columns come from localized text, so every row
        /// writer has to use the same text properties to address cells.
        /// </summary>
        private DataTable CreateTable()
        {
            var dataTable = new DataTable("Table1");
            dataTable.Columns.Add(sa.txt.System);
            dataTable.Columns.Add(sa.txt.Model);
            dataTable.Columns.Add(_typeColumnName);
            dataTable.Columns.Add(sa.txt.Code);
            // Qty is typed double. String quantities written by the row builders are converted by
            // DataTable on assignment, and GroupRows casts the cell straight to double.
            dataTable.Columns.Add(sa.txt.Qty, typeof(double));
            dataTable.Columns.Add(GroupOrderColumnName, typeof(GroupOrder));
            dataTable.Columns.Add(UnitNameColumnName, typeof(IList<string>));
            return dataTable;
        }

        /// <summary>
        /// Replaces the Type text of indoor rows with "type (name1, name2, …)", using the unit
        /// names stored in the helper column.
        /// </summary>
        private void UpdateTypeColumnsForIndoors(DataTable dt)
        {
            // Separator, controller and grouped project rows have no GroupOrder value, so the
            // DBNull test keeps the cast from failing on them.
            Func<DataRow, bool> isIndoorRow = dataRow => !Convert.IsDBNull(dataRow[GroupOrderColumnName]) && (GroupOrder)dataRow[GroupOrderColumnName] == GroupOrder.Indoor;
            foreach (DataRow dataRow in dt.Rows.Cast<DataRow>().Where(isIndoorRow))
                dataRow[_typeColumnName] = GetTypeString(dataRow[_typeColumnName].ToString(), (IList<string>)dataRow[UnitNameColumnName]);
        }

        /// <summary>
        /// Copies the rows into the target table sorted by GroupOrder and records the source rows,
        /// not the imported copies, in collection for later regrouping.
        /// </summary>
        private static void FillDataTable(DataTable dataTable, IEnumerable<DataRow> rows, ICollection<DataRow> collection)
        {
            // OrderBy is stable, so rows with equal GroupOrder keep the order in which
            // BuildListForSystem added them.
            foreach (DataRow dataRow in rows.OrderBy(row => (GroupOrder)row[GroupOrderColumnName]))
            {
                // ImportRow copies values into dataTable; the source row stays in its own
                // per-system table, which is what the collection refers to.
                dataTable.ImportRow(dataRow);
                collection.Add(dataRow);
            }
        }

        /// <summary>
        /// Builds one system's rows section by section and returns them in a new table. Sections:
        /// indoor groups, branches outside AHU kits, expansion valves, sensors, remotes, panels,
        /// interface adaptors; then, only when isPrintAdditionalInfo is true, merged branches,
        /// headers, pipes, oil pipe, wires, ball valves and system controllers. T10 controllers,
        /// refrigerant figures and water quantity follow, and composite-item equipment is merged in
        /// last.
        /// </summary>
        public DataTable BuildListForSystem(SystemModel systemModel, bool isPrintAdditionalInfo)
        {
            TSystem system = systemModel.LegacyModel;

            DataTable resultTable = CreateTable();
            ArrayList indoorUnits = SystemObjectHelper.GetGroupedIndoorUnits(system);
            ArrayList indoorPanels = GetGroupedIndoorPanels(system.DrawingObjects);
            List<TSystem.TRemoteGroup> remoteControllers = SystemObjectHelper.GetRemoteControllers(system, sa);
            List<TSystem.TRemoteGroup> remoteSensors = SystemObjectHelper.GetRemoteSensors(system, sa);
            var groupedExpansionValves = SystemObjectHelper.GroupExpansionValves(system);
            int fsmInterfaceAdaptors = SystemObjectHelper.countFsmInterfaceAdaptors(system);
            int ctrlT10 = SystemObjectHelper.countOfT10(system);
            // The system name is written into the System cell of the first row only. When
            // composite items exist the flag starts true, so the name skips the standard rows and
            // goes onto the first composite row added at the end.
            bool systemNameWasInserted = systemModel.GetCompositeEquipmentItems.Any();
            List<TBranchGroup> ahuKitsInBranches, otherBranches;

            for (int i = 0; i < indoorUnits.Count; i++)
            {
                TIndoorGroup group = (TIndoorGroup)indoorUnits[i];
                DataRow dataRow = resultTable.NewRow();
                if (!systemNameWasInserted)
                {
                    dataRow[sa.txt.System] = system.SystemName;
                    systemNameWasInserted = true;
                }
                dataRow[sa.txt.Model] = group.model;
                // Type starts as the indoor unit's division name; UpdateTypeColumnsForIndoors
                // later appends the unit names stored below.
                dataRow[_typeColumnName] = group.unitRef.IndoorDataObject.division.divisionName;
                dataRow[sa.txt.Code] = string.Empty;
                dataRow[sa.txt.Qty] = group.qty.ToString();
                dataRow[GroupOrderColumnName] = GroupOrder.Indoor;
                // Unit names are collected from all indoor units whose model matches the group,
                // ignoring case. An aggregative unit also matches when its model string contains
                // the group's model. Empty names are dropped. Example: units "A1"/"" of model X
                // give ["A1"].
                dataRow[UnitNameColumnName] = system.DrawingObjects.OfType<TIndoor>()
                    .Where(indoor => indoor.Model.Equals(group.model, StringComparison.InvariantCultureIgnoreCase) || indoor.IsAggregativeModel && indoor.Model.Contains(group.model))
                    .Select(indoor => indoor.UnitName)
                    .Where(unitName => !string.IsNullOrEmpty(unitName))
                    .ToArray();
                resultTable.Rows.Add(dataRow);
            }

            // Splits grouped branches into AHU-kit branches, used later in the additional-info
            // block, and the remaining branches, listed here.
            SystemObjectHelper.GetAhuKitsInsideBranches(system, out ahuKitsInBranches, out otherBranches);
            foreach (TBranchGroup branch in otherBranches)
            {
                DataRow dataRow = resultTable.NewRow();
                if (!systemNameWasInserted)
                {
                    dataRow[sa.txt.System] = system.SystemName;
                    systemNameWasInserted = true;
                }
                dataRow[sa.txt.Model] = branch.model;
                dataRow[_typeColumnName] = sa.translator.getString(75);
                // The code comes from the referenced branch when there is one, otherwise from the
                // group's own branchModelID.
                dataRow[sa.txt.Code] = branch.branchRef != null ? branch.branchRef.branchModelID : branch.branchModelID;
                dataRow[sa.txt.Qty] = branch.qty.ToString();
                dataRow[GroupOrderColumnName] = GroupOrder.Branch;
                resultTable.Rows.Add(dataRow);
            }

            // Each dictionary entry is one valve kind with its count; the valve's ToString text is
            // used as the model.
            foreach (KeyValuePair<ExternalExpansionValve, int> valvePair in groupedExpansionValves)
            {
                DataRow dataRow = resultTable.NewRow();
                if (!systemNameWasInserted)
                {
                    dataRow[sa.txt.System] = system.SystemName;
                    systemNameWasInserted = true;
                }
                dataRow[sa.txt.Model] = valvePair.Key.ToString();
                dataRow[_typeColumnName] = TSApplication.Instance.translator.getString(993);
                dataRow[sa.txt.Code] = valvePair.Key.Code;
                // Stored as an int, which the double Qty column converts.
                dataRow[sa.txt.Qty] = valvePair.Value;
                dataRow[GroupOrderColumnName] = GroupOrder.ExpansionValve;
                resultTable.Rows.Add(dataRow);
            }

            for (int i = 0; i < remoteSensors.Count; i++)
            {
                TSystem.TRemoteGroup group = remoteSensors[i];
                DataRow dataRow = resultTable.NewRow();
                if (!systemNameWasInserted)
                {
                    dataRow[sa.txt.System] = system.SystemName;
                    systemNameWasInserted = true;
                }
                dataRow[sa.txt.Model] = group.model;
                dataRow[sa.txt.Qty] = group.qty.ToString();
                dataRow[_typeColumnName] = group.type;
                dataRow[GroupOrderColumnName] = GroupOrder.RemoteSensor;
                resultTable.Rows.Add(dataRow);
            }

            for (int i = 0; i < remoteControllers.Count; i++)
            {
                TSystem.TRemoteGroup group = remoteControllers[i];
                DataRow dataRow = resultTable.NewRow();
                if (!systemNameWasInserted)
                {
                    dataRow[sa.txt.System] = system.SystemName;
                    systemNameWasInserted = true;
                }
                dataRow[sa.txt.Model] = group.model;
                dataRow[sa.txt.Qty] = group.qty.ToString();
                dataRow[_typeColumnName] = group.type;
                dataRow[GroupOrderColumnName] = GroupOrder.RemoteController;
                resultTable.Rows.Add(dataRow);
            }

            for (int i = 0; i < indoorPanels.Count; i++)
            {
                TPanelGroup group = (TPanelGroup)indoorPanels[i];
                DataRow dataRow = resultTable.NewRow();
                if (!systemNameWasInserted)
                {
                    dataRow[sa.txt.System] = system.SystemName;
                    systemNameWasInserted = true;
                }
                dataRow[sa.txt.Model] = group.model;
                dataRow[_typeColumnName] = sa.translateString(625).ToString();
                dataRow[sa.txt.Code] = string.Empty;
                dataRow[sa.txt.Qty] = group.qty.ToString();
                dataRow[GroupOrderColumnName] = GroupOrder.Panel;
                resultTable.Rows.Add(dataRow);
            }

            // At most one interface-adaptor row per system, holding the counted total.
            if (fsmInterfaceAdaptors > 0)
            {
                DataRow dataRow = resultTable.NewRow();
                if (!systemNameWasInserted)
                {
                    dataRow[sa.txt.System] = system.SystemName;
                    systemNameWasInserted = true;
                }
                dataRow[sa.txt.Model] = CompanyRelatedConstants.InterfaceAdaptorForFSMAsRemoteControl;
                dataRow[sa.txt.Qty] = fsmInterfaceAdaptors.ToString();
                dataRow[_typeColumnName] = sa.txt.InterfaceAdaptor.ToString();
                dataRow[GroupOrderColumnName] = GroupOrder.InterfaceAdaptor;
                resultTable.Rows.Add(dataRow);
            }

            // Only this block depends on isPrintAdditionalInfo; every call in this file passes
            // true.
            if (isPrintAdditionalInfo)
            {
                // AHU-kit branches are merged first and the other grouped branches after, so
                // merged branch rows keep that order.
                List<TBranchGroup> branchesForOutput = new List<TBranchGroup>();
                SystemObjectHelper.MergeBranchGroups(branchesForOutput, ahuKitsInBranches);
                SystemObjectHelper.MergeBranchGroups(branchesForOutput, SystemObjectHelper.GetGroupedBranches(system));

                ArrayList groupedHeaders = GetGroupedHeaders(system.Branches);
                ArrayList groupedPipeSizes = SystemObjectHelper.GetListofPipeSizes(system);
                // Indoor scheduleTimer groups seed the list, and GetSystemControllers adds this
                // system's controllers to that same list.
                ArrayList startSystemControllers = getIduBoltOnsAsGroups(system);
                ArrayList systemControllers = GetSystemControllers(project, system, startSystemControllers);

                for (int i = 0; i < branchesForOutput.Count; i++)
                {
                    var group = branchesForOutput[i];
                    DataRow dataRow = resultTable.NewRow();
                    if (!systemNameWasInserted)
                    {
                        dataRow[sa.txt.System] = system.SystemName;
                        systemNameWasInserted = true;
                    }
                    dataRow[sa.txt.Model] = group.model;
                    dataRow[_typeColumnName] = sa.translator.getString(75);
                    dataRow[sa.txt.Code] = group.branchRef != null ? group.branchRef.branchModelID : group.branchModelID;
                    dataRow[sa.txt.Qty] = group.qty.ToString();
                    dataRow[GroupOrderColumnName] = GroupOrder.Branch;
                    resultTable.Rows.Add(dataRow);
                }

                for (int i = 0; i < groupedHeaders.Count; i++)
                {
                    TBranchGroup group = (TBranchGroup)groupedHeaders[i];
                    DataRow dataRow = resultTable.NewRow();
                    if (!systemNameWasInserted)
                    {
                        dataRow[sa.txt.System] = system.SystemName;
                        systemNameWasInserted = true;
                    }
                    dataRow[sa.txt.Model] = group.model;
                    dataRow[_typeColumnName] = sa.txt.Header;
                    // Header groups from GetGroupedHeaders always hold the first header branch, so
                    // the code is looked up from the header model.
                    if (group.branchRef != null)
                    {
                        dataRow[sa.txt.Code] = sa.TALVATOData.getHeaderCodeFromModel(group.model);
                    }
                    dataRow[sa.txt.Qty] = group.qty.ToString();
                    dataRow[GroupOrderColumnName] = GroupOrder.Header;
                    resultTable.Rows.Add(dataRow);
                }

                for (int i = 0; i < groupedPipeSizes.Count; i++)
                {
                    pipeWrapper newItem = (pipeWrapper)groupedPipeSizes[i];
                    DataRow dataRow = resultTable.NewRow();
                    if (!systemNameWasInserted)
                    {
                        dataRow[sa.txt.System] = system.SystemName;
                        systemNameWasInserted = true;
                    }
                    // A three-pipe size shows "liquid x suction x discharge" and any other size
                    // "liquid x suction", each diameter converted by TPipe.ConvertPipeDiameter.
                    dataRow[sa.txt.Model] = newItem.ps.ps_3pipes ? TPipe.ConvertPipeDiameter(newItem.ps.liquid, false) + " x " + TPipe.ConvertPipeDiameter(newItem.ps.suction, false) + " x " + TPipe.ConvertPipeDiameter(newItem.ps.discharge, false) : TPipe.ConvertPipeDiameter(newItem.ps.liquid, false) + " x " + TPipe.ConvertPipeDiameter(newItem.ps.suction, false);
                    // The pipe length is written as N2 text, for example 12.5 becomes "12.50", and
                    // the double Qty column then parses that text.
                    dataRow[sa.txt.Qty] = newItem.length.ToString("N2");
                    dataRow[_typeColumnName] = sa.translator.getString(45);
                    dataRow[sa.txt.Code] = newItem.ps.code;
                    dataRow[GroupOrderColumnName] = GroupOrder.Pipe;
                    resultTable.Rows.Add(dataRow);
                }

                // The oil-pipe row is written only when a length exists, always with the fixed
                // 6.35 diameter text as its model.
                if (system.OilPipeLength != null)
                {
                    DataRow dataRow = resultTable.NewRow();
                    if (!systemNameWasInserted)
                    {
                        dataRow[sa.txt.System] = system.SystemName;
                        systemNameWasInserted = true;
                    }
                    dataRow[sa.txt.Model] = TPipe.ConvertPipeDiameter(6.35f, false);
                    dataRow[sa.txt.Qty] = string.Format("{0:N2}", system.OilPipeLength.Value);
                    dataRow[_typeColumnName] = sa.translator.getString(697);
                    dataRow[sa.txt.Code] = string.Empty;
                    dataRow[GroupOrderColumnName] = GroupOrder.OilPipe;
                    resultTable.Rows.Add(dataRow);
                }

                // Wire rows leave Model empty, so GroupRows groups them by their Type text across
                // systems.
                if (system.ControlWiresLength != null)
                {
                    DataRow dataRow = resultTable.NewRow();
                    dataRow[_typeColumnName] = TSApplication.Instance.translateString(130);
                    dataRow[sa.txt.Qty] = string.Format("{0:N2}", system.ControlWiresLength.Value);
                    dataRow[GroupOrderColumnName] = GroupOrder.ControlWire;
                    resultTable.Rows.Add(dataRow);
                }

                // The group-wire length is listed only for three-pipe systems that have a value.
                if (system.threePipe && system.GroupWiresLength != null)
                {
                    DataRow dataRow = resultTable.NewRow();
                    dataRow[_typeColumnName] = TSApplication.Instance.translateString(984);
                    dataRow[sa.txt.Qty] = string.Format("{0:N2}", system.GroupWiresLength.Value);
                    dataRow[GroupOrderColumnName] = GroupOrder.GroupWire;
                    resultTable.Rows.Add(dataRow);
                }

                // One row per pipe diameter. The size is part of the Type text and Model is empty,
                // so GroupRows merges ball valves of equal size across systems.
                var ballValvesGroupedBySize = SystemObjectHelper.GetListOfBallValveSizes(system);
                foreach (KeyValuePair<float, int> item in ballValvesGroupedBySize)
                {
                    float pipeDiameter = item.Key;
                    int ballValveAmount = item.Value;

                    var ballValveDescription = sa.txt.BallValve + " " + TPipe.ConvertPipeDiameter(pipeDiameter, true);

                    var row = resultTable.NewRow();
                    if (!systemNameWasInserted)
                    {
                        row[sa.txt.System] = system.SystemName;
                        systemNameWasInserted = true;
                    }

                    row[sa.txt.Model] = string.Empty;
                    row[sa.txt.Qty] = ballValveAmount;
                    row[_typeColumnName] = ballValveDescription;
                    row[GroupOrderColumnName] = GroupOrder.BallValve;
                    resultTable.Rows.Add(row);
                }

                // One row per controller model, holding its count and the description returned by
                // the model lookup.
                for (int i = 0; i < systemControllers.Count; i++)
                {
                    TSystemControllerGroup group = (TSystemControllerGroup)systemControllers[i];
                    DataRow dataRow = resultTable.NewRow();
                    if (!systemNameWasInserted)
                    {
                        dataRow[sa.txt.System] = system.SystemName;
                        systemNameWasInserted = true;
                    }
                    dataRow[sa.txt.Model] = group.model;
                    dataRow[sa.txt.Qty] = group.qty.ToString();
                    dataRow[_typeColumnName] = group.desc;
                    dataRow[GroupOrderColumnName] = GroupOrder.SystemController;
                    resultTable.Rows.Add(dataRow);
                }
            }

            // T10 controllers are counted outside the isPrintAdditionalInfo block, so they are
            // listed in both modes.
            if (ctrlT10 > 0)
            {
                DataRow dataRow = resultTable.NewRow();
                if (!systemNameWasInserted)
                {
                    dataRow[sa.txt.System] = system.SystemName;
                    systemNameWasInserted = true;
                }
                dataRow[sa.txt.Model] = CompanyRelatedConstants.CZ_T10;
                dataRow[sa.txt.Qty] = ctrlT10.ToString();
                dataRow[_typeColumnName] = sa.txt.Ctrls_T10.ToString();
                dataRow[GroupOrderColumnName] = GroupOrder.T10;
                resultTable.Rows.Add(dataRow);
            }

            // The additional-charge, total-refrigerant and limit-density rows are always added,
            // even when the value is zero.
            DataRow newRow = resultTable.NewRow();
            if (!systemNameWasInserted)
            {
                newRow[sa.txt.System] = system.SystemName;
                systemNameWasInserted = true;
            }
            newRow[sa.txt.Model] = string.Empty;
            float additionalCharge = system.AdditionalCharge;
            // Rounded to two decimals; for example 3.456 kg becomes 3.46.
            newRow[sa.txt.Qty] = Math.Round((double)additionalCharge, 2);
            newRow[_typeColumnName] = sa.translator.getString(318) + " (kg)";
            newRow[sa.txt.Code] = string.Empty;
            newRow[GroupOrderColumnName] = GroupOrder.AdditionalCharge;
            resultTable.Rows.Add(newRow);

            DataRow newRow2 = resultTable.NewRow();
            if (!systemNameWasInserted)
            {
                newRow2[sa.txt.System] = system.SystemName;
                systemNameWasInserted = true;
            }
            newRow2[sa.txt.Model] = string.Empty;
            newRow2[sa.txt.Qty] = Math.Round((double)system.TotalAmountOfRefrigerant, 2);
            newRow2[_typeColumnName] = sa.translator.getString(1668) + " (kg)";
            newRow2[sa.txt.Code] = string.Empty;
            newRow2[GroupOrderColumnName] = GroupOrder.TotalAmountOfRefrigerant;
            resultTable.Rows.Add(newRow2);

            DataRow newRow3 = resultTable.NewRow();
            if (!systemNameWasInserted)
            {
                newRow3[sa.txt.System] = system.SystemName;
                systemNameWasInserted = true;
            }
            newRow3[sa.txt.Model] = string.Empty;
            // Density keeps four decimals; GroupRows leaves these rows out of the project totals
            // by matching this exact type text.
            newRow3[sa.txt.Qty] = Math.Round((double)system.LimitDensity, 4);
            newRow3[_typeColumnName] = sa.translator.getString(317) + " (kg/m3)";
            newRow3[sa.txt.Code] = string.Empty;
            newRow3[GroupOrderColumnName] = GroupOrder.LimitDensity;
            resultTable.Rows.Add(newRow3);

            // Adds one row only when the system has at least one WHE indoor unit.
            ExportMinimumWaterQuantity(resultTable, system);

            // Reset so that the first composite row added below carries the system name.
            systemNameWasInserted = false;
            // This query is lazy, so each FirstOrDefault below also sees rows added earlier in
            // these loops; a later composite item with the same model raises that row's quantity
            // instead of adding a new one.
            IEnumerable<DataRow> dataRows = resultTable.Rows.OfType<DataRow>();
            foreach (ICompositeEquipmentItem compositeEquipmentItem in systemModel.GetCompositeEquipmentItems)
            {
                foreach (EquipmentInfo itemInfo in compositeEquipmentItem.GetMainEquipmentItemsInfo())
                {
                    // Matching is by exact Model value with object Equals; a cell holding DBNull
                    // never equals a model string.
                    DataRow existingRow = dataRows.FirstOrDefault(row => row[sa.txt.Model].Equals(itemInfo.Model));
                    // The existing quantity is read with Convert.ToInt32 and the item's quantity
                    // is added to it.
                    if (existingRow != null)
                        existingRow[sa.txt.Qty] = Convert.ToInt32(existingRow[sa.txt.Qty]) + itemInfo.Quantity;
                    else
                    {
                        DataRow dataRow = resultTable.NewRow();
                        if (!systemNameWasInserted)
                        {
                            dataRow[sa.txt.System] = system.SystemName;
                            systemNameWasInserted = true;
                        }
                        dataRow[sa.txt.Model] = itemInfo.Model;
                        dataRow[sa.txt.Qty] = itemInfo.Quantity;
                        dataRow[_typeColumnName] = itemInfo.Type;
                        dataRow[sa.txt.Code] = itemInfo.Code;
                        dataRow[GroupOrderColumnName] = itemInfo.GroupOrder;
                        resultTable.Rows.Add(dataRow);
                    }
                }
                // Additional items follow the same merge-or-add rule as main items, but a new row
                // never receives the system name.
                foreach (EquipmentInfo additionalItemInfo in compositeEquipmentItem.GetAdditionalEquipmentItemsInfo())
                {
                    DataRow existingRow = dataRows.FirstOrDefault(row => row[sa.txt.Model].Equals(additionalItemInfo.Model));
                    if (existingRow != null)
                        existingRow[sa.txt.Qty] = Convert.ToInt32(existingRow[sa.txt.Qty]) + additionalItemInfo.Quantity;
                    else
                    {
                        DataRow dataRow = resultTable.NewRow();
                        dataRow[sa.txt.Model] = additionalItemInfo.Model;
                        dataRow[sa.txt.Qty] = additionalItemInfo.Quantity;
                        dataRow[_typeColumnName] = additionalItemInfo.Type;
                        dataRow[sa.txt.Code] = additionalItemInfo.Code;
                        dataRow[GroupOrderColumnName] = additionalItemInfo.GroupOrder;
                        resultTable.Rows.Add(dataRow);
                    }
                }
            }
            return resultTable;
        }

        /// <summary>
        /// Adds one row with the summed minimum water quantity in litres of all WHE indoor units.
        /// For example, units needing 20 and 30 give 50.
        /// </summary>
        private void ExportMinimumWaterQuantity(DataTable dataTable, TSystem system)
        {
            // Returns without a row when no indoor unit is WHE, so systems without them show no
            // zero line.
            if (!system.DrawingObjects.OfType<TIndoor>().Any(indoor => indoor.IsWhe))
                return;
            
            int combinedMinimumWaterQuantity = system.DrawingObjects.OfType<TIndoor>()
                .Where(indoor => indoor.IsWhe).Sum(indoor => indoor.IndoorDataObject.MinimumWaterQuantity);
            
            DataRow newRow = dataTable.NewRow();
            newRow[sa.txt.Model] = string.Empty;
            newRow[sa.txt.Qty] = combinedMinimumWaterQuantity;
            newRow[_typeColumnName] = string.Format("{0} ({1})", sa.translator.getString(1063), "L");
            newRow[sa.txt.Code] = string.Empty;
            newRow[GroupOrderColumnName] = GroupOrder.MinimumWaterQuantity;
            dataTable.Rows.Add(newRow);
        }

        private ArrayList GetGroupedOutdoorUnits(ArrayList outdoorUnits)
        {
            ArrayList result = new ArrayList();

            for (int i = 0; i < outdoorUnits.Count; i++)
            {
                if (outdoorUnits[i] is TOutdoor)
                {
                    TOutdoor tmpOdu = (TOutdoor)outdoorUnits[i];
                    bool newModel = true;

                    for (int j = 0; j < result.Count; j++)
                    {
                        TOutdoorGroup tmpGroup = (TOutdoorGroup)result[j];

                        if (tmpGroup.model == tmpOdu.Model)
                        {
                            newModel = false;
                            tmpGroup.qty++;
                            result[j] = tmpGroup;
                            break;
                        }
                    }

                    if (newModel)
                    {
                        TOutdoorGroup newGroup;
                        newGroup.model = tmpOdu.Model;
                        newGroup.qty = 1;
                        newGroup.unitRef = tmpOdu;
                        result.Add(newGroup);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Counts controller nodes of each type in the tree view and returns one group per type,
        /// using the first node's data for description and model. System controllers are split by
        /// part model and PAIMS modules by type. The order of additions sets the order of the
        /// output rows.
        /// </summary>
        private static List<TSystemControllerGroup> GetProjectControllers(TreeView pTV)
        {
            var resultArrayList = new List<TSystemControllerGroup>();
            
            var amyControllers = TCCNode.findAllByType(pTV, TCCData.eCCType.AMY);
            var emergencyShutdownControllers = TCCNode.findAllByType(pTV, TCCData.eCCType.EMERGENCY_SHUTDOWN);
            var paimsModuleControllers = TCCNode.findAllByType(pTV, TCCData.eCCType.PAIMSModuleController);
            var intelligentControllers = TCCNode.findAllByType(pTV, TCCData.eCCType.INTELLIGENT_CONTROLLER);
            var ouSmartPiController = TCCNode.findAllByType(pTV, TCCData.eCCType.OU_SP);
            var systemControllers = TCCNode.findAllByType(pTV, TCCData.eCCType.SYSTEM_CONTROLLER);
            var iuSmartPiController = TCCNode.findAllByType(pTV, TCCData.eCCType.IU_SP);
            var lonWorksGateways = TCCNode.findAllByType(pTV, TCCData.eCCType.LONWORKS);
            var schedulerTimers = TCCNode.findAllByType(pTV, TCCData.eCCType.ON_OFF);
            var scheduleTimers = TCCNode.findAllByType(pTV, TCCData.eCCType.SCHEDULE_TIMER);
            var pamsControllers = TCCNode.findAllByType(pTV, TCCData.eCCType.COMMS_ADAPTOR_AUTO);
            var coolHeatSelectors = TCCNode.findAllByType(pTV, TCCData.eCCType.COOL_HEAT_SELECTOR);
            var webControllers = TCCNode.findAllByType(pTV, TCCData.eCCType.WEB_CONTROLLER);
            // Both adaptor node types are counted together as one group, described by whichever
            // node comes first.
            pamsControllers.AddRange(TCCNode.findAllByType(pTV, TCCData.eCCType.COMMS_ADAPTOR_PM));

            // Each single-group type is added only when at least one node exists, so no
            // zero-quantity group is created.
            if (amyControllers.Count > 0)
                resultArrayList.Add(new TSystemControllerGroup(amyControllers.Count, amyControllers[0].ccData));
            
            // Called at this point so that PAIMS groups come right after the AMY group in the
            // output.
            FillInGroupedPaimsModuleControllers(paimsModuleControllers, resultArrayList);

            if (intelligentControllers.Count > 0)
                resultArrayList.Add(new TSystemControllerGroup(intelligentControllers.Count, intelligentControllers[0].ccData));

            if (pamsControllers.Count > 0)
                resultArrayList.Add(new TSystemControllerGroup(pamsControllers.Count, pamsControllers[0].ccData));
            
            if (ouSmartPiController.Count > 0)
                resultArrayList.Add(new TSystemControllerGroup(ouSmartPiController.Count, ouSmartPiController[0].ccData));
            
            if (systemControllers.Count > 0)
            {
                // System controllers with different part models get separate groups; for example
                // three nodes of model A and one of B give groups A:3 and B:1.
                var groupedSysControllers = systemControllers.GroupBy(c => c.ccData.partModel);
                foreach (var controllersGroup in groupedSysControllers)
                    resultArrayList.Add(new TSystemControllerGroup(controllersGroup.Count(), controllersGroup.First().ccData));
            }

            if (iuSmartPiController.Count > 0) 
                resultArrayList.Add(new TSystemControllerGroup(iuSmartPiController.Count, iuSmartPiController[0].ccData));
            
            if (lonWorksGateways.Count > 0) 
                resultArrayList.Add(new TSystemControllerGroup(lonWorksGateways.Count, lonWorksGateways[0].ccData));
            
            if (schedulerTimers.Count > 0)
                resultArrayList.Add(new TSystemControllerGroup(schedulerTimers.Count, schedulerTimers[0].ccData));

            if (scheduleTimers.Count > 0) resultArrayList.Add(new TSystemControllerGroup(scheduleTimers.Count, scheduleTimers[0].ccData));
            if (coolHeatSelectors.Count > 0)
                resultArrayList.Add(new TSystemControllerGroup(coolHeatSelectors.Count, coolHeatSelectors[0].ccData));

            if (webControllers.Count > 0)
                resultArrayList.Add(new TSystemControllerGroup(webControllers.Count, webControllers[0].ccData));

            if (emergencyShutdownControllers.Count > 0)
                resultArrayList.Add(new TSystemControllerGroup(emergencyShutdownControllers.Count, emergencyShutdownControllers[0].ccData));
            return resultArrayList;
        }

        /// <summary>
        /// Adds one group per distinct ccData.Type among the nodes, counting nodes and taking
        /// description and model from the first node of each group.
        /// </summary>
        private static void FillInGroupedPaimsModuleControllers(IEnumerable<TCCNode> nodes, List<TSystemControllerGroup> result)
        {
            // Cast throws InvalidCastException if any passed node is not a PAimsModuleNode.
            var paimsModuleControllersGroupedByType = nodes.Cast<PAimsModuleNode>().GroupBy(n => n.ccData.Type);
            foreach (var group in paimsModuleControllersGroupedByType)
            {
                var firstPAimsNode = group.First();
                result.Add(new TSystemControllerGroup(group.Count(), firstPAimsNode.ccData));
            }
        }
        
        /// <summary>
        /// Adds the controllers belonging to this system to pStartList and returns that same list,
        /// so the caller's list is changed too. Controllers are grouped by the model string from
        /// the model lookup.
        /// </summary>
        private ArrayList GetSystemControllers(TProject project, TSystem system, ArrayList pStartList)
        {
            // all of project's controllers and all contrllers in this system!!
            ArrayList resultArrayList = pStartList;
            // The project's controllers are joined with the system's fixed-reference controllers
            // when that list exists; the loop below keeps only those whose systemRef is this
            // system.
            List<TSystemController> arr = system.ControllersWithFixedReferenceToSystem != null ? project.projectControllers.Cast<TSystemController>().Concat(system.ControllersWithFixedReferenceToSystem).ToList() :
                project.projectControllers.Cast<TSystemController>().ToList();

            for (int i = 0; i < arr.Count; i++)
            {
                TSystemController controller = arr[i];
                if (controller.systemRef == system)
                {
                    string schedTimerDesc = string.Empty;
                    // The lookup returns the model and fills the description through the ref
                    // argument.
                    string modelSchedTimer = sa.TALVATOData.getSystemControllerModel(controller.SCtype, ref schedTimerDesc);

                    bool bNewModelSchedTimer = true;
                    // Linear search by exact model string; a match raises that group's quantity,
                    // otherwise a new group with quantity 1 is appended.
                    for (int j = 0; j < resultArrayList.Count; j++)
                    {
                        TSystemControllerGroup group = (TSystemControllerGroup)resultArrayList[j];
                        if (group.model == modelSchedTimer)
                        {
                            bNewModelSchedTimer = false;
                            group.qty += 1;
                            resultArrayList[j] = group;
                            break;
                        }
                    }

                    if (bNewModelSchedTimer)
                    {
                        TSystemControllerGroup newGroup = new TSystemControllerGroup();
                        newGroup.qty = 1;
                        newGroup.model = modelSchedTimer;
                        newGroup.desc = schedTimerDesc;
                        resultArrayList.Add(newGroup);
                    }

                    // A controller's schedule control is counted as one more controller, grouped
                    // by its own model in the same way.
                    if (controller.schedualControl != null)
                    {
                        string schedulerDesc = string.Empty;
                        string modelScheduler = sa.TALVATOData.getSystemControllerModel(controller.schedualControl.SCtype, ref schedulerDesc);

                        bNewModelSchedTimer = true;
                        for (int j = 0; j < resultArrayList.Count; j++)
                        {
                            TSystemControllerGroup group2 = (TSystemControllerGroup)resultArrayList[j];
                            if (group2.model == modelScheduler)
                            {
                                bNewModelSchedTimer = false;
                                group2.qty += 1;
                                resultArrayList[j] = group2;
                                break;
                            }
                        }
                        if (bNewModelSchedTimer)
                        {
                            TSystemControllerGroup newGroup = new TSystemControllerGroup();
                            newGroup.qty = 1;
                            newGroup.model = modelScheduler;
                            newGroup.desc = schedulerDesc;
                            resultArrayList.Add(newGroup);
                        }
                    }
                }
            }

            return resultArrayList;
        }

        /// <summary>
        /// Groups the panels of indoor units by panel model name, in order of first appearance. For
        /// example panels A, B, A give A:2, B:1; units without a panel are skipped.
        /// </summary>
        private ArrayList GetGroupedIndoorPanels(ArrayList indoorUnits)
        {
            ArrayList result = new ArrayList();

            for (int i = 0; i < indoorUnits.Count; i++)
            {
                if (indoorUnits[i] is TIndoor)
                {
                    TSIndoorPanel panelRef = ((TIndoor)indoorUnits[i]).Panel;

                    if (panelRef != null)
                    {
                        string panelModel = panelRef.ModelName;
                        bool newModel = true;

                        for (int j = 0; j < result.Count; j++)
                        {
                            TPanelGroup tmpGroup = (TPanelGroup)result[j];

                            if (tmpGroup.model == panelModel)
                            {
                                newModel = false;
                                tmpGroup.qty++;
                                // TPanelGroup is a struct, so tmpGroup is an unboxed copy and must
                                // be written back for the raised quantity to be stored.
                                result[j] = tmpGroup;
                                break;
                            }
                        }

                        if (newModel)
                        {
                            TPanelGroup newGroup;
                            newGroup.model = panelModel;
                            newGroup.qty = 1;

                            result.Add(newGroup);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Groups visible header branches by header model, in order of first appearance; a paired
        /// header counts as two.
        /// </summary>
        private ArrayList GetGroupedHeaders(ArrayList branches)
        {
            ArrayList result = new ArrayList();

            for (int i = 0; i < branches.Count; i++)
            {
                if (branches[i] is TBranchImageLocation)
                {
                    TBranchImageLocation branch = (TBranchImageLocation)branches[i];

                    // Only branches that are both visible and marked as header are counted.
                    if (((branch.visible == true) && (branch.isHeader == true)))
                    {
                        bool newModel = true;

                        for (int j = 0; j < result.Count; j++)
                        {
                            TBranchGroup tmpGroup = (TBranchGroup)result[j];

                            if (tmpGroup.model == branch.headerModel)
                            {
                                newModel = false;

                                // Example: one paired and one single header of the same model give
                                // a quantity of 3.
                                if (branch.headerIsPaired == true)
                                {
                                    tmpGroup.qty += 2;
                                }
                                else
                                {
                                    tmpGroup.qty++;
                                }

                                result[j] = tmpGroup;
                                break;
                            }
                        }

                        if (newModel)
                        {
                            TBranchGroup newGroup = new TBranchGroup();
                            newGroup.model = branch.headerModel;

                            if (branch.headerIsPaired == true)
                            {
                                newGroup.qty = 2;
                            }
                            else
                            {
                                newGroup.qty = 1;
                            }

                            // The first header branch of each model is kept, and
                            // BuildListForSystem uses it to decide whether to fill the Code cell.
                            newGroup.branchRef = branch;
                            result.Add(newGroup);
                        }
                    }
                }
            }

            return result;
        }

        private static void CopyRows(IEnumerable<DataRow> rows, ICollection<DataRow> collection)
        {
            foreach (DataRow dataRow in rows)
            {
                DataRow currentRow = dataRow;
                if (!collection.Any(row => ReferenceEquals(row, currentRow)))
                    collection.Add(dataRow);
            }
        }
        
        /// <summary>
        /// Writes a section heading row and then the grouped totals: one section under the project
        /// name, or two labelled sections when extension rows exist.
        /// </summary>
        private void ExportEquipmentListPerProject(DataTable dataTable, IEnumerable<DataRow> system, ICollection<DataRow> extensions)
        {
            DataRow newRow = dataTable.NewRow();
            newRow[sa.txt.System] = sa.translateString(1739);
            dataTable.Rows.Add(newRow);

            // Extension rows exist only when some system was split in BuildList, which is when
            // system and extension totals are listed apart.
            if (extensions.Count > 0)
            {
                GroupRows(dataTable, system, string.Format("{0}: {1}", sa.translateString(771), project.ProjectName));
                // The extension flag changes how indoor unit names are looked up for the extension
                // section.
                GroupRows(dataTable, extensions, string.Format("{0}: {1}", sa.translateString(472), project.ProjectName), true);
            }
            else
                GroupRows(dataTable, system, project.ProjectName);
        }

        /// <summary>
        /// Merges rows with the same key across systems into one row, summing Qty and joining
        /// distinct codes. Only the first output row gets firstColumnText. Example: model X with 2
        /// in one system and 3 in another gives one row X with 5.
        /// </summary>
        private void GroupRows(DataTable dataTable, IEnumerable<DataRow> rows, string firstColumnText, bool isExtensionSystem = false)
        {
            string modelColumn = sa.txt.Model, typeColumn = _typeColumnName, codeColumn = sa.txt.Code, qtyColumn = sa.txt.Qty;
            bool assigned = true;
            // The key is the model, or the Type text when the model is empty, so model-less rows
            // such as wires and refrigerant figures also merge.
            Func<DataRow, string> keySelector = row =>
            {
                var value = row[modelColumn] as string;
                return string.IsNullOrEmpty(value) ? (string)row[typeColumn] : value;
            };

            var limitDensityTypeString = sa.translator.getString(317) + " (kg/m3)";
            // Limit-density rows are dropped, rows are ordered by GroupOrder, and then grouped
            // ignoring case; GroupBy keeps the order of each key's first row.
            foreach (var group in rows.Where(row => !row[typeColumn].ToString().Equals(limitDensityTypeString, StringComparison.CurrentCulture)).OrderBy(row => ((GroupOrder)row[GroupOrderColumnName])).GroupBy(keySelector, StringComparer.CurrentCultureIgnoreCase))
            {
                DataRow newRow = dataTable.NewRow();
                if (assigned)
                {
                    newRow[sa.txt.System] = firstColumnText;
                    assigned = false;
                }
                DataRow anyRow = group.First();
                // Only indoor groups get unit names, looked up across all project systems by the
                // first row's model; the result is appended straight to the Type text.
                var indoorUnitNames = Convert.ToInt32(anyRow[GroupOrderColumnName]) == (int)GroupOrder.Indoor 
                    ? SystemModelExtensions.GetIndoorUnitNamesInProjectByModel(project.SystemModels, anyRow[modelColumn].ToString(), false, isExtensionSystem) 
                    : string.Empty;
                // Model and Type text come from the group's first row, so case differences inside
                // a group keep the first row's spelling.
                newRow[modelColumn] = anyRow[modelColumn];
                newRow[typeColumn] = !string.IsNullOrEmpty(indoorUnitNames) ? anyRow[typeColumn] + indoorUnitNames : anyRow[typeColumn];
                newRow[codeColumn] = GetCodes(@group, codeColumn);
                // Each Qty cell is cast to double; the column is typed double, so its values are
                // boxed doubles.
                newRow[qtyColumn] = @group.Sum(dataRow => (double)dataRow[qtyColumn]);
                dataTable.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Joins the distinct non-empty values of the column with ", ". For example "A", "", "A",
        /// "B" give "A, B", and all-empty values give an empty string.
        /// </summary>
        private static string GetCodes(IEnumerable<DataRow> dataRows, string columnName)
        {
            var codes = dataRows.Select(row => row[columnName].ToString()).Where(code => !string.IsNullOrEmpty(code)).Distinct(StringComparer.CurrentCulture).ToArray();
            if (codes.Length == 0)
                return string.Empty;
            return codes.Aggregate((str1, str2) => str1 + ", " + str2);
        }

        /// <summary>
        /// Appends the unit names in parentheses. For example ("T", ["R1", "R2"]) gives "T (R1,
        /// R2)"; an empty list returns typeName unchanged.
        /// </summary>
        private static string GetTypeString(string typeName, IList<string> indoorUnitNames)
        {
            if (indoorUnitNames.Count > 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append(indoorUnitNames[0]);
                for (int i = 1; i < indoorUnitNames.Count; i++)
                {
                    stringBuilder.Append(", ");
                    stringBuilder.Append(indoorUnitNames[i]);
                }
                return string.Format("{0} ({1})", typeName, stringBuilder);
            }
            return typeName;
        }     

        /// <summary>
        /// Writes one row per controller group with model, description and quantity. The System and
        /// helper columns are left empty, so indoor processing skips these rows.
        /// </summary>
        private void ExportGroupedControllers(DataTable dataTable, List<TSystemControllerGroup> groupedControllers)
        {
            foreach (TSystemControllerGroup systemControllerGroup in groupedControllers)
            {
                DataRow newRow = dataTable.NewRow();
                newRow[sa.txt.Model] = systemControllerGroup.model;
                newRow[_typeColumnName] = systemControllerGroup.desc;
                // qty is an int, which the double Qty column converts.
                newRow[sa.txt.Qty] = systemControllerGroup.qty;
                dataTable.Rows.Add(newRow);
            }
        }
    }
}
