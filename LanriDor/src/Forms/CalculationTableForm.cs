/*
 * Shows a calculation summary for one chosen system in two DevExpress grids, each bound to a
 * DataTable built in code. The load handler sets captions and grid field names, creates both
 * tables, fills the system combo box, then fills the tables. Changing the combo selection refills
 * both tables from the system whose name matches the selected item. The indoor grid gets one typed
 * row per indoor unit. The totals grid gets a single row of preformatted strings holding outdoor
 * and indoor sums and the capacity ratio, and that ratio's colour depends on the system's limits.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf.Presentation.ViewModels;
using LanriDor.Components;
using LanriDor.Properties;

namespace LanriDor.Forms
{
    public partial class CalculationTableForm : Form
    {
        /// <summary>
        /// When null, the first system in the list is selected on load; otherwise this name is
        /// selected in the combo box.
        /// </summary>
        private readonly string _currentSystemName;
        /// <summary>
        /// Kept as given and enumerated again on every fill (Any, foreach and Single). It should
        /// yield the same systems each time, and system names must be unique because lookups by
        /// name use Single.
        /// </summary>
        private readonly IEnumerable<SystemViewModelBase> _systems;
        /// <summary>
        /// Bound to gcSummaryData once it is created. It is cleared and refilled on each selection
        /// change rather than replaced.
        /// </summary>
        private DataTable _indoorTable;

        #region Indoor Table Column Field Names
        /// <summary>
        /// Each constant serves both as a DataColumn name and as the matching grid column
        /// FieldName, so a renamed constant keeps the two in step.
        /// </summary>
        private const string UnitNumber = "UnitNumber";
        private const string UnitName = "UnitName";
        private const string RoomName = "RoomName";
        private const string Model = "Model";
        private const string NominalCooling = "NominalCooling";
        private const string NominalHeating = "NominalHeating";
        private const string CorrectedCooling = "CorrectedCooling";
        private const string CorrectedSensible = "CorrectedSensible";
        private const string CorrectedHeating = "CorrectedHeating";
        private const string DistributedCooling = "DistributedCooling";
        private const string DistributedSensible = "DistributedSensible";
        private const string DistributedHeating = "DistributedHeating";
        #endregion

        /// <summary>
        /// Holds at most one row. It is cleared before each fill, so the totals grid always shows
        /// only the current system.
        /// </summary>
        private DataTable _systemTotalsTable;

        #region System Total Table Column Field Names
        /// <summary>
        /// These columns are created without a type, so they default to string and receive text
        /// that is already formatted.
        /// </summary>
        private const string Cooling = "Cooling";
        private const string Heating = "Heating";
        private const string OutdoorNominalCooling = "OutdoorNominalCooling";
        private const string OutdoorNominalHeating = "OutdoorNominalHeating";
        private const string OutdoorCorrectedCooling = "OutdoorCorrectedCooling";
        private const string OutdoorCorrectedHeating = "OutdoorCorrectedHeating";
        private const string IndoorNominalCooling = "IndoorNominalCooling";
        private const string IndoorNominalHeating = "IndoorNominalHeating";
        private const string IndoorCorrectedCooling = "IndoorCorrectedCooling";
        private const string IndoorCorrectedHeating = "IndoorCorrectedHeating";
        private const string IndoorDistributedCooling = "IndoorDistributedCooling";
        private const string IndoorDistributedHeating = "IndoorDistributedHeating";
        private const string CapacityRatio = "CapacityRatio";
        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent runs first so the designer controls exist. The arguments are only
        /// stored here, and no data is read until the form loads.
        /// </summary>
        public CalculationTableForm(IEnumerable<SystemViewModelBase> systems, string currentSystemName)
        {
            InitializeComponent();

            _systems = systems;
            _currentSystemName = currentSystemName;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Order matters. Both tables must exist before LoadSystems, because setting the combo
        /// selection raises SelectedIndexChanged, and OnSystemChanged fills the tables right away.
        /// The fills that follow then run a second time on the same tables.
        /// </summary>
        private void OnSummaryTableFormLoad(object sender, EventArgs e)
        {
            SetIndoorTableCaptions();
            SetSystemTotalsCaptions();
            SetIndoorTableFieldNames();
            SetSystemTotalsFieldNames();
            CreateIndoorTable();
            CreateSystemTotalsTable();

            // With no systems the combo box stays empty and nothing is filled. That prevents the
            // name lookups from running with no selected item.
            if (_systems.Any())
            {
                LoadSystems();
                FillIndoorTable();
                FillSystemTotalsTable();
            }
        }

        /// <summary>
        /// Also fires during LoadSystems when the initial selection is set. The capacity ratio
        /// column is hidden for split systems and shown for all others.
        /// </summary>
        private void OnSystemChanged(object sender, EventArgs e)
        {
            FillSystemTotalsTable();
            FillIndoorTable();

            var selectedSystem = _systems.Single(sys => sys.SystemName.Equals(comSystem.SelectedItem.ToString()));
            colCapacity.Visible = !selectedSystem.SplitSystem;
        }

        /// <summary>
        /// KeyPreview is enabled on the form, so Escape closes it even when a grid or the combo box
        /// has focus.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Disposes the designer component container when present, then lets the base Form release
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Captions come from numbered translated strings at load time, so the designer's "@"
        /// placeholder captions are replaced. The form icon and title are set here too.
        /// </summary>
        private void SetIndoorTableCaptions()
        {
            Icon = Resources.AplIcon;
            Text = TSApplication.Instance.translateString(493);
            // The label text gets a trailing colon, and long translations are cut with an
            // ellipsis.
            lbSystem.SetTextWithAutoEllipsis(string.Format("{0}:", TSApplication.Instance.translateString(16)));
            bandUnitInformation.Caption = TSApplication.Instance.translateString(108);
            colUnitNumber.Caption = TSApplication.Instance.translateString(339);
            colUnitName.Caption = TSApplication.Instance.translateString(1734);
            colRoomName.Caption = TSApplication.Instance.translateString(104);
            colUnitModel.Caption = TSApplication.Instance.translateString(57);
            bandNominalCapacity.Caption = TSApplication.Instance.translateString(1748);
            colNominalCooling.Caption = TSApplication.Instance.translateString(202);
            colNominalHeating.Caption = TSApplication.Instance.translateString(204);
            bandCorrectedCapacity.Caption = TSApplication.Instance.translateString(1749);
            colCorrectCooling.Caption = TSApplication.Instance.translateString(202);
            colCorrectedSensible.Caption = TSApplication.Instance.translateString(203);
            colCorrectedHeating.Caption = TSApplication.Instance.translateString(204);
            bandDistributedCapacity.Caption = TSApplication.Instance.translateString(1750);
            colDistributedCooling.Caption = TSApplication.Instance.translateString(202);
            colDistributedSensible.Caption = TSApplication.Instance.translateString(203);
            colDistributedHeating.Caption = TSApplication.Instance.translateString(204);
        }

        /// <summary>
        /// The nominal and corrected sub-bands share one caption between the outdoor and indoor
        /// groups, set through chained assignment.
        /// </summary>
        private void SetSystemTotalsCaptions()
        {
            bandOutdoor.Caption = TSApplication.Instance.translateString(198);
            bandIndoor.Caption = TSApplication.Instance.translateString(199);
            bandCapacityRatio.Caption = TSApplication.Instance.translateString(197);
            bandOutdoorNominal.Caption = bandIndoorNominal.Caption = TSApplication.Instance.translateString(763);
            bandOutdoorCorrected.Caption = bandIndoorCorrected.Caption = TSApplication.Instance.translateString(200);
            bandIndoorDistributed.Caption = TSApplication.Instance.translateString(201);
        }

        /// <summary>
        /// Binds each grid column to its DataTable column by name. A column whose FieldName matches
        /// no table column shows empty cells.
        /// </summary>
        private void SetIndoorTableFieldNames()
        {
            colUnitNumber.FieldName = UnitNumber;
            colUnitName.FieldName = UnitName;
            colRoomName.FieldName = RoomName;
            colUnitModel.FieldName = Model;
            colNominalCooling.FieldName = NominalCooling;
            colNominalHeating.FieldName = NominalHeating;
            colCorrectCooling.FieldName = CorrectedCooling;
            colCorrectedSensible.FieldName = CorrectedSensible;
            colCorrectedHeating.FieldName = CorrectedHeating;
            colDistributedCooling.FieldName = DistributedCooling;
            colDistributedSensible.FieldName = DistributedSensible;
            colDistributedHeating.FieldName = DistributedHeating;
        }

        /// <summary>
        /// colCapacity is bound to the CapacityRatio field, the only totals column outside the
        /// cooling and heating pairs.
        /// </summary>
        private void SetSystemTotalsFieldNames()
        {
            colCooling.FieldName = Cooling;
            colHeating.FieldName = Heating;
            colOutdoorNominalCooling.FieldName = OutdoorNominalCooling;
            colOutdoorNominalHeating.FieldName = OutdoorNominalHeating;
            colOutdoorCorrectedCooling.FieldName = OutdoorCorrectedCooling;
            colOutdoorCorrectedHeating.FieldName = OutdoorCorrectedHeating;
            colIndoorNominalCooling.FieldName = IndoorNominalCooling;
            colIndoorNominalHeating.FieldName = IndoorNominalHeating;
            colIndoorCorrectedCooling.FieldName = IndoorCorrectedCooling;
            colIndoorCorrectedHeating.FieldName = IndoorCorrectedHeating;
            colIndoorDistributedCooling.FieldName = IndoorDistributedCooling;
            colIndoorDistributedHeating.FieldName = IndoorDistributedHeating;
            colCapacity.FieldName = CapacityRatio;
        }

        /// <summary>
        /// Capacity columns are typed float and the unit number is int, so the grid sorts them as
        /// numbers. Name, room and model default to string.
        /// </summary>
        private void CreateIndoorTable()
        {
            _indoorTable = new DataTable(@"SummaryData");

            DataColumn unitNumberColumn = new DataColumn(UnitNumber, typeof(int));
            DataColumn unitNameColumn = new DataColumn(UnitName);
            DataColumn roomNameColumn = new DataColumn(RoomName);
            DataColumn modelColumn = new DataColumn(Model);
            DataColumn nominalCoolingColumn = new DataColumn(NominalCooling, typeof(float));
            DataColumn nominalHeatingColumn = new DataColumn(NominalHeating, typeof(float));
            DataColumn correctedCoolingColumn = new DataColumn(CorrectedCooling, typeof(float));
            DataColumn correctedSensibleColumn = new DataColumn(CorrectedSensible, typeof(float));
            DataColumn correctedHeatingColumn = new DataColumn(CorrectedHeating, typeof(float));
            DataColumn distributedCoolingColumn = new DataColumn(DistributedCooling, typeof(float));
            DataColumn distributedSensibleColumn = new DataColumn(DistributedSensible, typeof(float));
            DataColumn distributedHeatingColumn = new DataColumn(DistributedHeating, typeof(float));

            _indoorTable.Columns.AddRange(new[]
                {
                    unitNumberColumn,
                    unitNameColumn,
                    roomNameColumn,
                    modelColumn,
                    nominalCoolingColumn,
                    nominalHeatingColumn,
                    correctedCoolingColumn,
                    correctedSensibleColumn,
                    correctedHeatingColumn,
                    distributedCoolingColumn,
                    distributedSensibleColumn,
                    distributedHeatingColumn
                });

            // Assigning the empty table binds the grid once. Later row changes to _indoorTable
            // show up without rebinding.
            gcSummaryData.DataSource = _indoorTable;
        }

        /// <summary>
        /// Mirrors CreateIndoorTable for the totals grid. All thirteen columns are untyped strings,
        /// matching the formatted values written in FillSystemTotalsTable.
        /// </summary>
        private void CreateSystemTotalsTable()
        {
            _systemTotalsTable = new DataTable(@"SystemTotals");

            DataColumn coolingColumn = new DataColumn(Cooling);
            DataColumn heatingColumn = new DataColumn(Heating);
            DataColumn outdoorNominalCooling = new DataColumn(OutdoorNominalCooling);
            DataColumn outdoorNominalHeating = new DataColumn(OutdoorNominalHeating);
            DataColumn outdoorCorrectedCooling = new DataColumn(OutdoorCorrectedCooling);
            DataColumn outdoorCorrectedHeating = new DataColumn(OutdoorCorrectedHeating);
            DataColumn indoorNominalCooling = new DataColumn(IndoorNominalCooling);
            DataColumn indoorNominalHeating = new DataColumn(IndoorNominalHeating);
            DataColumn indoorCorrectedCooling = new DataColumn(IndoorCorrectedCooling);
            DataColumn indoorCorrectedHeating = new DataColumn(IndoorCorrectedHeating);
            DataColumn indoorDistributedCooling = new DataColumn(IndoorDistributedCooling);
            DataColumn indoorDistributedHeating = new DataColumn(IndoorDistributedHeating);
            DataColumn capacityRatio = new DataColumn(CapacityRatio);

            _systemTotalsTable.Columns.AddRange(new[]
            {
                coolingColumn,
                heatingColumn,
                outdoorNominalCooling,
                outdoorNominalHeating,
                outdoorCorrectedCooling,
                outdoorCorrectedHeating,
                indoorNominalCooling,
                indoorNominalHeating,
                indoorCorrectedCooling,
                indoorCorrectedHeating,
                indoorDistributedCooling,
                indoorDistributedHeating,
                capacityRatio
            });

            gcSystemTotals.DataSource = _systemTotalsTable;
        }

        /// <summary>
        /// Item names come from SystemName in enumeration order. Each assignment to the selection
        /// raises OnSystemChanged.
        /// </summary>
        private void LoadSystems()
        {
            foreach (var system in _systems)
                comSystem.Properties.Items.Add(system.SystemName);

            if (_currentSystemName != null)
                comSystem.SelectedItem = _currentSystemName;
            else
                comSystem.SelectedIndex = 0;
        }

        /// <summary>
        /// The selected system is found by matching its name to the combo text, and Single throws
        /// if no system or several systems carry that name. Every value is rounded to two decimals
        /// with Math.Round, which by default rounds midpoints to even. Each value is then written
        /// as text with the "0.00" format.
        /// </summary>
        private void FillSystemTotalsTable()
        {
            _systemTotalsTable.Rows.Clear();

            var selectedSystem = _systems.Single(system =>
                system.SystemName.Equals(comSystem.SelectedItem.ToString()));

            // Sums the nominal capacity of every outdoor unit. For example, units of 14.0 and 12.5
            // give 26.50.
            double outdoorNominalCooling =
                Math.Round((double)selectedSystem.OutdoorViewModels.Sum(x => x.Model.LegacyModel.NominalCooling), 2);

            double outdoorNominalHeating =
                Math.Round((double)selectedSystem.OutdoorViewModels.Sum(x => x.Model.LegacyModel.NominalHeating), 2);

            // When an outdoor combination exists, its own capacities replace the summed ones
            // wherever they are not null. For example, a sum of 26.5 with a combination cooling
            // value of 28 shows "28.00". A null value keeps the sum.
            var outdoorCombination = selectedSystem.Model.GetCurrentOutdoorCombination();
            if (outdoorCombination != null)
            {
                outdoorNominalCooling = outdoorCombination.CoolingCapacity ?? outdoorNominalCooling;
                outdoorNominalHeating = outdoorCombination.HeatingCapacity ?? outdoorNominalHeating;
            }

            double indoorNominalCooling;
            double indoorNominalHeating;

            // Split systems look up each indoor unit's capacity for its fan speed within this
            // system. Other systems sum the models' nominal values directly.
            if (selectedSystem.SplitSystem)
            {
                indoorNominalCooling =
                    Math.Round(selectedSystem.IndoorViewModels.Sum(indoorViewModel => TSApplication.Instance.TALVATOData.GetCoolingWithFanSpeed(indoorViewModel.Model.LegacyModel, indoorViewModel.FanSpeed, selectedSystem.Model.LegacyModel)), 2);
                indoorNominalHeating =
                   Math.Round(selectedSystem.IndoorViewModels.Sum(indoorViewModel => TSApplication.Instance.TALVATOData.GetHeatingWithFanSpeed(indoorViewModel.Model.LegacyModel, indoorViewModel.FanSpeed, selectedSystem.Model.LegacyModel)), 2);
            }
            else
            {
                indoorNominalCooling =
                    Math.Round(selectedSystem.IndoorViewModels.Sum(indoorViewModel => indoorViewModel.Model.NominalCooling), 2);
                indoorNominalHeating =
                   Math.Round(selectedSystem.IndoorViewModels.Sum(indoorViewModel => indoorViewModel.Model.NominalHeating), 2);
            }

            double indoorCorrectedCooling =
                Math.Round((double)selectedSystem.IndoorViewModels.Sum(x => x.Model.CorrectedCooling), 2);

            double indoorCorrectedHeating =
                Math.Round((double)selectedSystem.IndoorViewModels.Sum(x => x.Model.CorrectedHeating), 2);

            double indoorDistributedCooling =
                Math.Round((double)selectedSystem.IndoorViewModels.Sum(x => x.Model.DistributedCooling), 2);

            double indoorDistributedHeating =
                Math.Round((double)selectedSystem.IndoorViewModels.Sum(x => x.Model.DistributedHeating), 2);

            // Read from the system's legacy model, not computed from the sums above.
            double capacityRatio = selectedSystem.Model.LegacyModel.capacityRatio;

            var row = _systemTotalsTable.NewRow();
            // The first band shows translated "cooling" and "heating" labels. Heating sits on the
            // second row of the banded layout, so each pair of values reads as a cooling line
            // above a heating line.
            row[Cooling] = TSApplication.Instance.translateString(202);
            row[Heating] = TSApplication.Instance.translateString(204);
            row[OutdoorNominalCooling] = outdoorNominalCooling.ToString("0.00");
            row[OutdoorNominalHeating] = outdoorNominalHeating.ToString("0.00");
            row[OutdoorCorrectedCooling] = indoorDistributedCooling.ToString("0.00");
            row[OutdoorCorrectedHeating] = indoorDistributedHeating.ToString("0.00");
            row[IndoorNominalCooling] = indoorNominalCooling.ToString("0.00");
            row[IndoorNominalHeating] = indoorNominalHeating.ToString("0.00");
            row[IndoorCorrectedCooling] = indoorCorrectedCooling.ToString("0.00");
            row[IndoorCorrectedHeating] = indoorCorrectedHeating.ToString("0.00");
            row[IndoorDistributedCooling] = indoorDistributedCooling.ToString("0.00");
            row[IndoorDistributedHeating] = indoorDistributedHeating.ToString("0.00");

            // The colour applies to the whole column, which holds only this one row. A ratio below
            // the minimum or above the maximum turns red. For example, with limits 0.5 and 1.3, a
            // ratio of 1.35 is red and 1.0 is black.
            float minCapacityRatio;
            float maxCapacityRatio;
            selectedSystem.Model.GetCapacityRatioLimits(out minCapacityRatio, out maxCapacityRatio);
            colCapacity.AppearanceCell.ForeColor =
                (capacityRatio < minCapacityRatio || capacityRatio > maxCapacityRatio)
                    ? Color.Red
                    : Color.Black;
            // A ratio of exactly zero shows as an empty cell. Other values keep one decimal, so
            // 1.04 shows as "1.0".
            row[CapacityRatio] = (capacityRatio.Equals(0))
                ? string.Empty
                : capacityRatio.ToString("0.0");

            _systemTotalsTable.Rows.Add(row);
        }

        /// <summary>
        /// Adds one row per indoor unit of the selected system, in the order IndoorViewModels
        /// returns them. Values stay numeric, with no string formatting, so the grid formats them.
        /// </summary>
        private void FillIndoorTable()
        {
            _indoorTable.Rows.Clear();

            var selectedSystem = _systems.Single(system =>
                system.SystemName.Equals(comSystem.SelectedItem.ToString()));

            foreach (var indoorViewModel in selectedSystem.IndoorViewModels)
            {
                var row = _indoorTable.NewRow();
                row[UnitNumber] = indoorViewModel.UnitNumber;
                row[UnitName] = indoorViewModel.UnitName;
                row[RoomName] = indoorViewModel.RoomName;
                row[Model] = indoorViewModel.ModelName;

                // Nominal values here always come from the fan-speed lookup, even for systems that
                // are not split. The non-split totals use the model's nominal values instead.
                TSData tsData = TSApplication.Instance.TALVATOData;
                float indoorNominalCooling = tsData.GetCoolingWithFanSpeed(indoorViewModel.Model.LegacyModel, indoorViewModel.FanSpeed, selectedSystem.Model.LegacyModel);
                float indoorNominalHeating = tsData.GetHeatingWithFanSpeed(indoorViewModel.Model.LegacyModel, indoorViewModel.FanSpeed, selectedSystem.Model.LegacyModel);
                row[NominalCooling] = Math.Round(indoorNominalCooling, 2);
                row[NominalHeating] = Math.Round(indoorNominalHeating, 2);
                row[CorrectedCooling] = Math.Round((double)indoorViewModel.CorrectedCooling, 2);
                // A sensible value that rounds to zero or below is stored as NaN in place of a
                // number. For example, 0.004 rounds to 0.00 and becomes NaN, while 3.456 becomes
                // 3.46.
                double correctedSensible = Math.Round((double)indoorViewModel.CorrectedSensible, 2) > 0
                                              ? Math.Round((double)indoorViewModel.CorrectedSensible, 2)
                                              : double.NaN;
                row[CorrectedSensible] = correctedSensible;
                row[CorrectedHeating] = Math.Round((double)indoorViewModel.CorrectedHeating, 2);
                row[DistributedCooling] = Math.Round((double)indoorViewModel.DistributedCooling, 2);
                // Uses the same rule as the corrected sensible value: only a positive rounded
                // distributed sensible capacity is stored as a number.
                double distributedSensible = Math.Round((double)indoorViewModel.DistributedSensible, 2) > 0
                                                 ? Math.Round((double)indoorViewModel.DistributedSensible, 2)
                                                 : double.NaN;
                row[DistributedSensible] = distributedSensible;
                row[DistributedHeating] = Math.Round((double)indoorViewModel.DistributedHeating, 2);

                _indoorTable.Rows.Add(row);
            }
        }
        #endregion
    }
}
