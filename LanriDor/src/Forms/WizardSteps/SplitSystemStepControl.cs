using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Vrf;
using DevExpress.XtraEditors.Controls;
using Vrf.Core;
using LanriDor.Components;
using LanriDor.Forms;
using LanriDor.Wizard;
using LanriDor.Wizard.Steps;
using Vrf.Presentation.Wizard;

namespace LanriDor.Forms.WizardSteps
{
	/// <summary>
	/// Class for the wizard step selection for split system
	/// </summary>
	public class SplitSystemStepControl : WizardStepControlBase
	{
		#region Fields

		/// <summary>
		/// The wizard which is handled by this control.
		/// </summary>
		private readonly CreateSystemWizard _createSystemWizard;

		/// <summary>
		/// Indicator that the control is on load bool.
		/// </summary>
		private bool _isOnLoad;

		/// <summary>
		/// Indicator that unit type was changed by user. Using when indoor is changed. Default controllers selected.
		/// </summary>
		private bool _isUnitTypeChanged;

		/// <summary>
		/// Remote control model SET id for the indoor;
		/// </summary>
		private int _indoorRCModelSetId;

		/// <summary>
		/// Working copy of the controller choices, taken from the step in the constructor. Before
		/// the controller combos are rebuilt, the current combo values are saved into it, and
		/// SetControllers reselects from it afterwards. ResetAllControllers and
		/// SetAHUDefaultControllers overwrite its ids.
		/// </summary>
		private IndoorUnitControls _controllers;
		/// <summary>
		/// Model of the indoor unit that was focused before the current one.
		/// OnIndoorTableFocusedRowChanged uses it to reset the controllers when focus moves off an
		/// AHU unit, and updates it only when the new model resolves to an indoor unit.
		/// </summary>
		private string _previousIndoorModel;

		/// <summary>
		/// True when the main controller type and model last matched the AHU defaults.
		/// ProcessAHUControllers asks for confirmation only when the selection moves away from such
		/// a matching state.
		/// </summary>
		private bool _prevMainContrModelWasAHUDefault;
		/// <summary>
		/// The same flag as above, for the sub controller.
		/// </summary>
		private bool _prevSubContrModelWasAHUDefault;
		#endregion

		#region Constructor

		/// <summary>
		/// Builds the control
		/// </summary>
		/// <param name="wizardStep">
		/// The wizard step.
		/// </param>
		public SplitSystemStepControl(SplitSystemStep wizardStep)
			: base(wizardStep)
		{
			// The designer controls must exist before the grids are bound and the floor combos are
			// set below.
			InitializeComponent();
			
			// Binds the outdoor grid to the OutdoorUnits member of the wizard data, and
			// RefreshDataSource makes the grid read the current rows at once. Rows read back
			// through the OriginalModel column carry the plain model name that every lookup here
			// uses.
			this.gcOutdoorModels.DataMember = "OutdoorUnits";
			this.gcOutdoorModels.DataSource = WizardStep.Wizard.Data;
			this.gcOutdoorModels.RefreshDataSource();

			// Binds the indoor grid to the SplitIndoorUnits member of the same wizard data.
			this.gcIndoorModels.DataMember = "SplitIndoorUnits";
			this.gcIndoorModels.DataSource = WizardStep.Wizard.Data;
			this.gcIndoorModels.RefreshDataSource();

			// get controllers from step
			_controllers = WizardStep.IndoorUnitControls;

			// Floor
			this.cboIndoorFloorList.SelectedItem = WizardStep.SelectedIndoorFloor; 
			// The floor combos have no items at this point. LoadFloors in OnLoad refills them and
			// selects these floors again, falling back to the first floor when a saved floor is
			// not listed.
			this.cboOutdoorFloorList.SelectedItem = WizardStep.SelectedOutdoorFloor;

			// The cast yields null when base.Wizard is another wizard type, and the floor boxes
			// then keep their designer visibility.
			_createSystemWizard = base.Wizard as CreateSystemWizard;
			if (_createSystemWizard != null)
			{
				this.gbIndoorFloors.Visible = _createSystemWizard.IsMultipleFloors;
				this.gbOutdoorFloors.Visible = _createSystemWizard.IsMultipleFloors;
			}
		}

		#endregion
		#region Properties

		/// <summary>
		/// Indoor selection done.
		/// </summary>
		private bool IsIndoorsLoaded
		{
			// Stays false in outdoor-leading mode, and is false only while the indoor side loads
			// in indoor-leading mode. While it is false, OnIndoorTableFocusedRowChanged skips
			// UpdateAfterIndoorTableChanges, so loading the indoors does not reload the outdoors.
			get;
			set;
		}

		/// <summary>
		/// Outdoor selection done.
		/// </summary>
		private bool IsOutdoorsLoaded
		{
			// Guards the outdoor-leading cascade. While it is false, a change of outdoor division
			// or focused outdoor row does not reload the indoor side. OnLoad sets it to true only
			// after the outdoors are loaded.
			get;
			set;
		}

		/// <summary>
		/// Indicates, that step is loading data now with events disabling.
		/// </summary>
		private bool IsStepLoading
		{
			// True for the whole initial unit load in OnLoad. FillIndoorUnitsTable then prefers
			// the step's saved indoor model over the grid focus, and
			// ComboOutdoorDivisionsOnSelectedIndexChanged keeps the step's saved system type
			// instead of the currently checked radio.
			get;
			set;
		}

		#endregion

		#region Wizard steps

		/// <summary>
		/// Sets the step->4 done
		/// </summary>
		public override void AcceptChanges()
		{
			// set selected split system type parameter in wizard step.
			this.WizardStep.SplitSystemType = this.GetSplitSystemType();
			// set selected outdoor unit model in wizard step.
			this.WizardStep.SplitOutdoorModel = this.GetFocusedOutdoorModel();
			// save selected floors
			if (_createSystemWizard.IsMultipleFloors)
			{
				// Floors are written back only in multiple-floor mode, so a single-floor wizard
				// keeps whatever floors the step already had.
				this.WizardStep.SelectedIndoorFloor = this.cboIndoorFloorList.SelectedItem as Vrf.Presentation.ViewModels.FloorViewModel;
				this.WizardStep.SelectedOutdoorFloor = cboOutdoorFloorList.SelectedItem as Vrf.Presentation.ViewModels.FloorViewModel;

			}
			// set selected split indoor unit model in wizard step.
			this.WizardStep.SplitIndoorModel = this.GetFocusedIndoorModel();
			// set selected indoor unit controllers model in wizard step.
			this.WizardStep.IndoorUnitControls = new IndoorUnitControls
				 {
					 MainController =                            ((TSRemoteControllerType)cboMainRemote.SelectedItem).Id,
					 MainControllerModel =                       comboMainModel.SelectedItem == null ? 0 : ((TSRemoteControllerModel)comboMainModel.SelectedItem).Id,
					 SpecialisedWirelessMain =                   comboMainWirelessType.Properties.Items.Count != 0 && ((RCSpecialisedWireless)comboMainWirelessType.SelectedItem).IsSpecialisedWireless,
					 SubController =                             ((TSRemoteControllerType)cboSubRemote.SelectedItem).Id,
					 SubControllerModel =                        comboSubModel.SelectedItem == null ? 0 : ((TSRemoteControllerModel)comboSubModel.SelectedItem).Id,
					 SpecialisedWirelessSub =                    comboSubWirelessType.Properties.Items.Count != 0 && ((RCSpecialisedWireless)comboSubWirelessType.SelectedItem).IsSpecialisedWireless,
					 T10 =                                       chkT10.Checked,
					 RemoteSensor =                              ((RCRemoteSensor)comboRemoteSensor.SelectedItem).Id == 0 ? false : true,
					 RemoteSensorModel =                         ((RCRemoteSensor)comboRemoteSensor.SelectedItem).Id
				 };

			// The hood flag is stored through a static member of CreateSystemWizard, not on the
			// step, and EnableSnowProtectionHoodCheckBox reads it back during load. In the
			// controller block above, an empty model combo is saved as id 0, and a sensor id of 0
			// means no remote sensor.
			CreateSystemWizard.SnowProtectionHood = chkSnowProtectionHood.Checked;
		}

		/// <summary>
		/// Hides the base property with the typed step. The constructor accepts only a
		/// SplitSystemStep, which it passes to the base, so the cast matches what the base was
		/// given.
		/// </summary>
		protected SplitSystemStep WizardStep
		{
			get
			{
				return (SplitSystemStep)base.WizardStep;
			}
		}

		#endregion

		#region Load

		/// <summary>
		/// Loads the leading side first and the dependent side second, then the floors, T10 and the
		/// panel order. The flags set around each step tell the event handlers fired by these loads
		/// how far the load has got.
		/// </summary>
		protected override void OnLoad(EventArgs args)
		{
			base.OnLoad(args);
			// _isOnLoad stays true through the whole load. The controller, sensor and wireless
			// combos then restore the step's saved ids instead of database defaults, and the snow
			// hood box restores the wizard's stored flag.
			_isOnLoad = true;

			SetCaptions();
			IsStepLoading = true;

			// The leading side loads with its loaded flag false, so its own division and focus
			// events do not reload the other side yet. The flag is then set, and the dependent
			// side loads once, filtered against the leading side's focused unit.
			if (WizardStep.Wizard.IsOutdoorSelectingMode)
			{
				IsOutdoorsLoaded = false;
				LoadOutdoorUnits();
				IsOutdoorsLoaded = true;
				LoadIndoorUnits();
			}
			else
			{
				IsIndoorsLoaded = false;
				LoadIndoorUnits();
				IsIndoorsLoaded = true;
				LoadOutdoorUnits();
			}

			IsStepLoading = false;
			// Floors load after the units and outside IsStepLoading, because they do not depend on
			// the unit selection.
			LoadFloors();

			
			// Load T10 
			chkT10.Checked = WizardStep.IndoorUnitControls.T10;
			// Panel order is set last, after the mode has been read and all data loaded.
			SetPanelsLocation();
			_isOnLoad = false;
		}

		/// <summary>
		/// Set captions.
		/// </summary>
		private void SetCaptions()
		{
			// Every caption is replaced at load with a translated string fetched by numeric id, so
			// the designer's texts are never shown.
			chkSnowProtectionHood.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1873));

			grpSplitOutdoors.Text = TSApplication.Instance.translateString(423);
			grpSplitSystemType.Text = TSApplication.Instance.translateString(1435);
			// These plain radio captions are extended later by DisableEnableSplitRadioButton with
			// the indoor count and class, for example "Double (2 x class)".
			rdoSplitSingle.Text = TSApplication.Instance.translateString(410);
			rdoSplitDouble.Text = TSApplication.Instance.translateString(411);
			rdoSplitTriple.Text = TSApplication.Instance.translateString(101);
			rdoSplitDoubleTwin.Text = TSApplication.Instance.translateString(412);
			lblIndoorFloorName.Text = TSApplication.Instance.translateString(1776);
			lblOutdoorFloorName.Text = TSApplication.Instance.translateString(1777);
			grpSplitIndoor.Text = TSApplication.Instance.translateString(1766);
			gbControls.Text = TSApplication.Instance.translator.getString(400);
			lbMain.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(460));
			lbWirelessType1.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(561));
			lbSub.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(461));
			lbWirelessType2.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(561));
			lbRemoteSensor.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1806));
			chkT10.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(212));
			
		}

		/// <summary>
		/// Puts the leading side's panel on the left: the outdoor panel in outdoor-selecting mode,
		/// the indoor panel otherwise. It swaps only when the order is wrong, so repeated calls
		/// leave the layout as it is. With the designer positions, indoor-leading mode moves the
		/// outdoor panel from x 12 to x 402 and the indoor panel the other way.
		/// </summary>
		private void SetPanelsLocation()
		{
			if (WizardStep.Wizard.IsOutdoorSelectingMode)
			{
				if (panelIndoors.Location.X < panelOutdoors.Location.X)
				{
					SwapPanelsLocation();
				}
			}
			else
			{
				if (panelOutdoors.Location.X < panelIndoors.Location.X)
				{
					SwapPanelsLocation();
				}
			}
		}

		/// <summary>
		/// Only the locations are exchanged. Both panels have the designer size 375 by 356, so the
		/// swap keeps the layout aligned.
		/// </summary>
		private void SwapPanelsLocation()
		{
			Point p = panelOutdoors.Location;
			panelOutdoors.Location = panelIndoors.Location;
			panelIndoors.Location = p;
		}

		/// <summary>
		/// Does nothing in single-floor mode. Otherwise it rebuilds both floor lists from the
		/// wizard's floors and reselects the step's saved floors, falling back to the first entry
		/// when a saved floor is not in the list.
		/// </summary>
		private void LoadFloors()
		{
			if (_createSystemWizard.IsMultipleFloors)
			{
				this.cboIndoorFloorList.Properties.Items.Clear();
				this.cboOutdoorFloorList.Properties.Items.Clear();
				// The same floor objects go into both lists, so Contains can compare them with the
				// step's saved floor objects.
				foreach (Vrf.Presentation.ViewModels.FloorViewModel floor in _createSystemWizard.Floors)
				{
					this.cboIndoorFloorList.Properties.Items.Add(floor);
					this.cboOutdoorFloorList.Properties.Items.Add(floor);
				}

				this.cboIndoorFloorList.SelectedItem =
					this.cboIndoorFloorList.Properties.Items.Contains(WizardStep.SelectedIndoorFloor)
						? WizardStep.SelectedIndoorFloor
						: this.cboIndoorFloorList.Properties.Items[0];
				this.cboOutdoorFloorList.SelectedItem =
					this.cboOutdoorFloorList.Properties.Items.Contains(WizardStep.SelectedOutdoorFloor)
						? WizardStep.SelectedOutdoorFloor
						: this.cboOutdoorFloorList.Properties.Items[0];
			}
		}

		#region Outdoors loading

		/// <summary>
		/// Gets the models for the specified type from the database to the combo.
		/// </summary>
		private void LoadOutdoorUnits()
		{
			// remember selected outdoor division
			string storedDivision = this.comboOutdoorDivisions.Text;

			// outdoor units divisions
            IEnumerable<TSOutdoorDivision> outdoorDivisions = TSApplication.Instance.TALVATOData.SplitOutdoorDivisions;
			
			// The division name read above survives this clear, and in indoor-leading mode it is
			// used to reselect the same division after the refill.
			this.comboOutdoorDivisions.Properties.Items.Clear();

			// outdoor divisions
			if (WizardStep.Wizard.IsOutdoorSelectingMode)
			{
                // When outdoors lead, nothing constrains them yet, so every split outdoor division
                // is listed. The selection then follows the step's saved outdoor model.
                foreach (TSOutdoorDivision outdoorDivision in outdoorDivisions)
                {
					// Add division
					this.comboOutdoorDivisions.Properties.Items.Add(outdoorDivision.DivisionName);
				}

				this.SelectRespectiveOutdoorDivision(WizardStep.SplitOutdoorModel);
			}
			else
			{
			    // When indoors lead, a division is listed only if GetRespectiveOutdoors finds at
			    // least one outdoor in it for the focused indoor unit, with no system-type filter.
			    // If no indoor is focused, no division is listed.
			    IEnumerable<TSOutdoorDivision> divisions = outdoorDivisions.
			        Where(outdoorDivision => GetRespectiveOutdoors(outdoorDivision).Any());
                foreach (TSOutdoorDivision outdoorDivision in divisions)
                {
				    string divisionName = outdoorDivision.DivisionName;

					// Add division
					this.comboOutdoorDivisions.Properties.Items.Add(divisionName);
				}

				// Passing the stored division keeps the user's current division across reloads,
				// instead of jumping to the division of the saved model.
				this.SelectRespectiveOutdoorDivision(WizardStep.SplitOutdoorModel, storedDivision);
			}
		}

		/// <summary>
		/// Selects the respective item in the outdoor unit division combobox and the respective line in the corresponding gridview.
		/// </summary>
		/// <param name="outdoorModel">
		/// The outdoor unit model.
		/// </param>
		/// <param name="division">
		/// The outdoor unit division.
		/// </param>
		private void SelectRespectiveOutdoorDivision(string outdoorModel, string division = null)
		{
			// With a saved model and no division to keep, the division is derived from the model.
			// Otherwise the given division name wins, or the first entry if the name is not
			// listed, and the model is only focused if it appears in the refilled grid.
			if (!string.IsNullOrEmpty(outdoorModel) && String.IsNullOrEmpty(division))
			{
                TSOutdoorDivision targetDivision = TSApplication.Instance.TALVATOData.getOutdoorDivisionFromModel(outdoorModel);
			    // Replaces the model's division with its topmost ancestor before the lookup. If
			    // that name is not among the combo items, the first division is selected.
			    while (targetDivision.HasParentDivison)
			    {
			        targetDivision = targetDivision.ParentDivision;
			    }
				
                this.comboOutdoorDivisions.SelectedIndex = this.comboOutdoorDivisions.Properties.Items.Contains(targetDivision.DivisionName)
					? this.comboOutdoorDivisions.Properties.Items.IndexOf(targetDivision.DivisionName)
					: 0;

				// Setting SelectedIndex above can refill the grid through the division change
				// handler, so the model row is focused only after that.
				this.SelectRespectiveOutdoorModel(outdoorModel);

				return;
			}

			// An empty combo leaves nothing to select, and the grid keeps its current rows.
			if (this.comboOutdoorDivisions.Properties.Items.Count > 0)
			{
				this.comboOutdoorDivisions.SelectedIndex = this.comboOutdoorDivisions.Properties.Items.Contains(division)
					? this.comboOutdoorDivisions.Properties.Items.IndexOf(division)
					: 0;
				// In outdoor-leading mode the radios are recomputed for the outdoor now focused,
				// with Single as the preferred type.
				if (this.WizardStep.Wizard.IsOutdoorSelectingMode)
				{
					RecognizeSplitSystemType(this.GetFocusedOutdoorModel(), SplitSystemType.Single);
				}

				this.SelectRespectiveOutdoorModel(outdoorModel);
			}
		}

		/// <summary>
		/// Selects the respective line in the gridview.
		/// </summary>
		/// <param name="outdoorModel">
		/// The outdoor unit model.
		/// </param>
		private void SelectRespectiveOutdoorModel(string outdoorModel)
		{
			// Matches on OriginalModel, ignoring case, so the display name of former units
			// (FullModelName) plays no part. The table index is turned into a grid row handle, and
			// if no row matches, the focus stays where it was.
			foreach (DataRow row in WizardStep.Wizard.OutdoorsTable.Rows)
			{
				if (row["OriginalModel"].ToString().Equals(outdoorModel, StringComparison.OrdinalIgnoreCase))
				{
					int rowIndex = this.gvOutdoorModels.GetRowHandle(WizardStep.Wizard.OutdoorsTable.Rows.IndexOf(row));
					this.gvOutdoorModels.FocusedRowHandle = rowIndex;
					// Scrolls the grid so the focused row is the top visible row.
					this.gvOutdoorModels.TopRowIndex = rowIndex;
					if (this.WizardStep.Wizard.IsOutdoorSelectingMode)
					{
						// Recomputes the radios for this outdoor, preferring the type saved in the
						// step.
						this.RecognizeSplitSystemType(outdoorModel, WizardStep.SplitSystemType);
					}

					break;
				}
			}
		}
		#endregion

		#region Indoors loading

		/// <summary>
		/// Fills the various unit tables from the talvato database.
		/// </summary>
		private void LoadIndoorUnits()
		{
			// remember selected indoor division
			string storedDivision = this.comboIndoorDivision.Text;

			// The division text read above survives this clear and is offered to
			// SelectRespectiveIndoorDivision to be reselected.
			this.comboIndoorDivision.Properties.Items.Clear();

			// get the items from the database, and add them to the combo
			TSData talvatoData = TSApplication.Instance.TALVATOData;

			// Lists every split division across all indoor groups that has at least one unit
			// passing GetRespectiveIndoors. In outdoor-leading mode this means a unit compatible
			// with the focused outdoor and the checked system type.
			foreach (TSIndoorDivision indoorDivision in talvatoData.indoorGroups.Cast<TSIndoorGroup>().SelectMany(tsIndoorGroup => tsIndoorGroup.divisions.Cast<TSIndoorDivision>().Where(division => division.split))
			    .Where(tsIndoorDivision => this.GetRespectiveIndoors(tsIndoorDivision).Count > 0))
			{
				this.comboIndoorDivision.Properties.Items.Add(indoorDivision.divisionName);
			}

			// Loadind model names.
			this.SelectRespectiveIndoorDivision(WizardStep.SplitIndoorModel, storedDivision);
		}

		/// <summary>
		/// Selects the respective item in the indoor unit division combobox and the respective line in the corresponding gridview.
		/// </summary>
		/// <param name="indoorModel">
		/// The indoor unit model.
		/// </param>
		private void SelectRespectiveIndoorDivision(string indoorModel, string storedDivision = null)
		{
			// With a saved model, the previously shown division is kept if it is still listed, and
			// the model row is not refocused here. Otherwise the split division containing the
			// model is found, and both the division and the row are selected. Without a model, the
			// stored division or the first one is selected.
			if (!string.IsNullOrEmpty(indoorModel))
			{
				if (this.comboIndoorDivision.Properties.Items.Contains(storedDivision))
				{
					this.comboIndoorDivision.SelectedIndex = this.comboIndoorDivision.Properties.Items.IndexOf(storedDivision);
					return;
				}

                // SingleOrDefault expects the model in at most one split division. It returns null
                // when no division has it and throws when two do. Model names are compared
                // ignoring case.
                TSIndoorDivision indoorDivision = TSApplication.Instance.TALVATOData.indoorGroups.Cast<TSIndoorGroup>().SelectMany(tsIndoorGroup => tsIndoorGroup.divisions.Cast<TSIndoorDivision>()
                    .Where(division => division.split)).SingleOrDefault(division => division.indoorUnits.Cast<TSOIndoor>().Any(indoor => indoor.model.Equals(indoorModel, StringComparison.OrdinalIgnoreCase)));

				// When no division contains the model, the combo selection is left unchanged.
				if (indoorDivision != null)
				{
					this.SelectIndoorDivision(indoorDivision.divisionName);
					this.SelectRespectiveIndoorModel(indoorModel);
				}
			}
			else
			{
				this.SelectIndoorDivision(storedDivision);
			}
		}

		/// <summary>
		/// IndexOf returns -1 for a name that is not listed or is null, and the first division is
		/// then selected whenever the list is not empty.
		/// </summary>
		private void SelectIndoorDivision(string divisionName)
		{
			this.comboIndoorDivision.SelectedIndex = this.comboIndoorDivision.Properties.Items.IndexOf(divisionName);

			if (this.comboIndoorDivision.SelectedIndex == -1 && this.comboIndoorDivision.Properties.Items.Count > 0)
			{
				this.comboIndoorDivision.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Selects the respective line in the gridview.
		/// </summary>
		/// <param name="indoorModel">
		/// The indoor unit model.
		/// </param>
		private void SelectRespectiveIndoorModel(string indoorModel)
		{
			// Same lookup as for outdoors: the match is on OriginalModel ignoring case, and focus
			// stays unchanged when no row matches.
			foreach (DataRow row in WizardStep.Wizard.SplitIndoorsTable.Rows)
			{
				if (row["OriginalModel"].ToString().Equals(indoorModel, StringComparison.OrdinalIgnoreCase))
				{
					int rowIndex = this.gvIndoorModels.GetRowHandle(WizardStep.Wizard.SplitIndoorsTable.Rows.IndexOf(row));
					this.gvIndoorModels.FocusedRowHandle = rowIndex;
					this.gvIndoorModels.TopRowIndex = rowIndex;
					break;
				}
			}

			// In indoor-leading mode the system-type radios are recomputed from the focused indoor
			// after every reselect, even when the model was not found.
			if (!this.WizardStep.Wizard.IsOutdoorSelectingMode)
			{
				this.RecognizeSplitSystemType(this.GetFocusedIndoorModel(), WizardStep.SplitSystemType);
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// Called the right outdoor unit models should be displayed.
		/// </summary>
		/// <param name="sender">
		/// The combobox.
		/// </param>
		/// <param name="e">
		/// The argument.
		/// </param>
		private void ComboOutdoorDivisionsOnSelectedIndexChanged(object sender, EventArgs e)
		{
			// Refills the outdoor grid for the newly selected division before anything below reads
			// the focused outdoor.
			this.FillOutdoorUnitModels();

			// Outdoor-leading: once the initial load is done, a new outdoor division reloads the
			// indoor divisions for the newly focused outdoor. Indoor-leading: the radios are
			// recomputed. During the load the step's saved type is used, so the type chosen on an
			// earlier visit is not replaced by whatever radio is checked.
			if (this.WizardStep.Wizard.IsOutdoorSelectingMode)
			{
				if (this.IsOutdoorsLoaded)
				{
					LoadIndoorUnits();
				}
			}
			else
			{
			    // when load stop, frooze SSUT radioButton
				RecognizeSplitSystemType(GetFocusedIndoorModel(), IsStepLoading ? WizardStep.SplitSystemType : GetSplitSystemType());
				
			}
		}

        /// <summary>
		/// Called the right indoor unit models should be displayed.
		/// </summary>
		/// <param name="sender">
		/// The combobox.
		/// </param>
		/// <param name="e">
		/// The argument.
		/// </param>
		private void OnComboboxIndoorSelectedIndexChanged(object sender, EventArgs e)
		{
			// The indoor grid refill happens first, because the outdoor filter and the controller
			// rebuild below read the newly focused indoor.
			FillIndoorUnitsTable();

			// In indoor-leading mode the outdoor grid depends on the focused indoor, so it is
			// refilled right after the indoor grid.
			if (!WizardStep.Wizard.IsOutdoorSelectingMode)
			{
				FillOutdoorUnitModels();
			}

			// If Main or Sub master controller's contents are prepopulated
			// with the default ones, indoor unit change will reset them
			string indoorDivisionName = comboIndoorDivision.Text;
			// Looks up the split division by name, ignoring case. The controllers are rebuilt only
			// when such a division exists, for example not when the combo text is empty.
			TSIndoorDivision prevDivision = TSApplication.Instance.TALVATOData.indoorGroups.Cast<TSIndoorGroup>().SelectMany(tsIndoorGroup => tsIndoorGroup.divisions.Cast<TSIndoorDivision>()).
				SingleOrDefault(division => division.split && division.divisionName.Equals(indoorDivisionName, StringComparison.OrdinalIgnoreCase));

			if(prevDivision != null)
			{
				// Saves the current combo choices into _controllers before the combos are rebuilt,
				// keeping the earlier value wherever a combo is empty. SetControllers can then
				// restore them if the new indoor's model set still offers them.
				_controllers.MainController = cboMainRemote.SelectedItem != null ? ((TSRemoteControllerType) cboMainRemote.SelectedItem).Id : _controllers.MainController;
				_controllers.MainControllerModel = comboMainModel.SelectedItem != null ? ((TSRemoteControllerModel) comboMainModel.SelectedItem).Id : _controllers.MainControllerModel;
				_controllers.SubController = cboSubRemote.SelectedItem != null ? ((TSRemoteControllerType)cboSubRemote.SelectedItem).Id : _controllers.SubController;
				_controllers.SubControllerModel = comboSubModel.SelectedItem != null ? ((TSRemoteControllerModel)comboSubModel.SelectedItem).Id : _controllers.SubControllerModel;
				_controllers.SpecialisedWirelessMain = comboMainWirelessType.SelectedItem != null ? ((RCSpecialisedWireless)comboMainWirelessType.SelectedItem).IsSpecialisedWireless : _controllers.SpecialisedWirelessMain;
				_controllers.SpecialisedWirelessSub = comboSubWirelessType.SelectedItem != null ? ((RCSpecialisedWireless)comboSubWirelessType.SelectedItem).IsSpecialisedWireless: _controllers.SpecialisedWirelessSub;
				_controllers.RemoteSensorModel = comboRemoteSensor.SelectedItem != null ? ((RCRemoteSensor)comboRemoteSensor.SelectedItem).Id : _controllers.RemoteSensorModel;
				// While _isUnitTypeChanged is true, the sensor refresh triggered by the rebuild
				// selects the empty sensor, and an empty main model list does not refresh the
				// sensor at all. SetControllers then restores the saved choices where possible.
				_isUnitTypeChanged = true;
				buildControlCombos(cboMainRemote, true);
				buildControlCombos(cboSubRemote, false);
				_isUnitTypeChanged = false;
				SetControllers();
			}
		}

		/// <summary>
		/// Reselects each combo from _controllers only where an item with a matching id exists, and
		/// combos without a match keep their current selection. Each assignment can fire that
		/// combo's change handler, which may refill the dependent combos. This is why the types are
		/// set before their models and the sensor last.
		/// </summary>
		private void SetControllers()
		{
            if(cboMainRemote.Properties.Items.OfType<TSRemoteControllerType>().Any(controller => controller.Id == _controllers.MainController))
            {
                cboMainRemote.SelectedItem = cboMainRemote.Properties.Items.OfType<TSRemoteControllerType>().First(controller => controller.Id == _controllers.MainController);
			}

            if(comboMainModel.Properties.Items.OfType<TSRemoteControllerModel>().Any(controller => controller.Id == _controllers.MainControllerModel))
			{
                comboMainModel.SelectedItem = comboMainModel.Properties.Items.OfType<TSRemoteControllerModel>().First(controller => controller.Id == _controllers.MainControllerModel);
			}

            if(cboSubRemote.Properties.Items.OfType<TSRemoteControllerType>().Any(controller => controller.Id == _controllers.SubController))
			{
                cboSubRemote.SelectedItem = cboSubRemote.Properties.Items.OfType<TSRemoteControllerType>().First(controller => controller.Id == _controllers.SubController);
			}

            if(comboSubModel.Properties.Items.OfType<TSRemoteControllerModel>().Any(controller => controller.Id == _controllers.SubControllerModel))
			{
                comboSubModel.SelectedItem = comboSubModel.Properties.Items.OfType<TSRemoteControllerModel>().First(controller => controller.Id == _controllers.SubControllerModel);
			}

            // Wireless entries are matched on their IsSpecialisedWireless flag, so the first entry
            // with the same flag is chosen.
            if(comboMainWirelessType.Properties.Items.OfType<RCSpecialisedWireless>().Any(controller => controller.IsSpecialisedWireless == _controllers.SpecialisedWirelessMain))
			{
                comboMainWirelessType.SelectedItem = comboMainWirelessType.Properties.Items.OfType<RCSpecialisedWireless>().First(controller => controller.IsSpecialisedWireless == _controllers.SpecialisedWirelessMain);
			}

            if(comboSubWirelessType.Properties.Items.OfType<RCSpecialisedWireless>().Any(controller => controller.IsSpecialisedWireless == _controllers.SpecialisedWirelessSub))
			{
                comboSubWirelessType.SelectedItem = comboSubWirelessType.Properties.Items.OfType<RCSpecialisedWireless>().First(controller => controller.IsSpecialisedWireless == _controllers.SpecialisedWirelessSub);
			}
			
			//Sensor
			if (comboRemoteSensor.Properties.Items.OfType<RCRemoteSensor>().Any(controller => controller.Id == _controllers.RemoteSensorModel))
			{
                comboRemoteSensor.SelectedItem = comboRemoteSensor.Properties.Items.OfType<RCRemoteSensor>().First(controller => controller.Id == _controllers.RemoteSensorModel);
			}	
		}

		/// <summary>
		/// Fills the table with outdoor unit models for the currently selected type.
		/// </summary>
		private void FillOutdoorUnitModels()
		{
			// The focused outdoor is read before the table is cleared, so the same model can be
			// refocused after the refill.
			string division = this.comboOutdoorDivisions.Text;
			string focusedOutdoor = this.GetFocusedOutdoorModel();
			
			// An empty division text means the combo is not filled yet, and the table is left
			// untouched.
			if (string.IsNullOrEmpty(division))
			{
				return;
			}

			// Clears the wizard's outdoor table in place, which empties the bound grid until the
			// rows below are added.
			this.WizardStep.Wizard.OutdoorsTable.Clear();

            TSOutdoorDivision outdoorDivision = TSApplication.Instance.TALVATOData.GetSplitOutdoorDivisionByName(division);
            if (outdoorDivision != null)
            {
			    // In indoor-leading mode the checked system type also filters the rows. For
			    // example, with Double checked, only outdoors with a combination of that quantity
			    // for the focused indoor's class are listed. In outdoor-leading mode every outdoor
			    // of the division is listed.
			    foreach (TSOutdoor outdoor in GetRespectiveOutdoors(outdoorDivision, GetSplitSystemType()))
			    {
				    DataRow outdoorUnit = this.WizardStep.Wizard.OutdoorsTable.NewRow();
				    // Former units show their full model name, but OriginalModel always holds the
				    // plain model, and focus lookups read that column.
				    outdoorUnit["Model"] = outdoor.IsFormer ? outdoor.FullModelName : outdoor.model;
				    outdoorUnit["OriginalModel"] = outdoor.model;
				    this.WizardStep.Wizard.OutdoorsTable.Rows.Add(outdoorUnit);
			    }

			    // If the previous model is not among the new rows, the focus stays where the grid
			    // put it after the refill.
			    if (this.WizardStep.Wizard.OutdoorsTable.Rows.Count > 0)
			    {
				    this.SelectRespectiveOutdoorModel(focusedOutdoor);
				    if (this.WizardStep.Wizard.IsOutdoorSelectingMode)
				    {
					    // In outdoor-leading mode the radios are recomputed for the focused
					    // outdoor, with Single as the preferred type.
					    RecognizeSplitSystemType(this.GetFocusedOutdoorModel(), SplitSystemType.Single);
				    }
			    }
            }
		}

		/// <summary>
		/// Gets the outdoors by indoor.
		/// </summary>
		/// <remarks>
		/// if systemType is passed, returns the outdoor units, which are suitable for the indoor model in the current system type.
		/// if systemType is not specified, returns all outdoor units, that are allowed to be connected to the indoor with the current type.
		/// </remarks>
		/// <param name="outdoorDivision">Outdoor division.</param>
		/// <param name="systemType">Type of the system.</param>
		/// <returns>Outdoor units.</returns>
		private IEnumerable<TSOutdoor> GetRespectiveOutdoors(TSOutdoorDivision outdoorDivision, SplitSystemType? systemType = null)
		{
			// In outdoor-leading mode every outdoor in the division is returned, sorted by order,
			// because outdoors lead and are not constrained. In indoor-leading mode the result
			// stays empty until an indoor row is focused.
			IEnumerable<TSOutdoor> outdoorUnits = Enumerable.Empty<TSOutdoor>();
			
			if (!WizardStep.Wizard.IsOutdoorSelectingMode)
			{
				string focusedIndoor = GetFocusedIndoorModel();
				if (!string.IsNullOrEmpty(focusedIndoor))
				{
					TSOIndoor indoor = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(focusedIndoor);
					// Delegates to the overload that filters by the indoor's group rules.
					outdoorUnits = GetRespectiveOutdoors(outdoorDivision.EnumerateOutdoorUnits(), indoor, systemType);
				}
			}
			else
			{
				outdoorUnits = outdoorDivision.EnumerateOutdoorUnits().OrderBy(outdoor => outdoor.order);
			}

			return outdoorUnits;
		}

	    /// <summary>
	    /// The indoor's group picks the rule. Air curtain units match the exact model pair in
	    /// AirCurtainPACiCombinations. Air handling units accept an outdoor whose class has a
	    /// single-indoor combination with the class of any indoor in the same division, ignoring
	    /// systemType. All other units need a split combination for both classes.
	    /// </summary>
	    private IEnumerable<TSOutdoor> GetRespectiveOutdoors(IEnumerable<TSOutdoor> outdoorUnits,
            TSOIndoor indoor, SplitSystemType? systemType = null)
	    {
	        TSIndoorDivision indoorDivision = indoor.division;

	        IEnumerable<TSplitComination> splitCombinations = TSApplication.Instance.TALVATOData.SplitCominations;
	        IEnumerable<TSOutdoor> filteredCombinations;
	        if (indoorDivision.group.IsAirCuratinUnits())
	        {
	            filteredCombinations = outdoorUnits.Where(
	                (outdoor) =>
	                TSApplication.Instance.TALVATOData.AirCurtainPACiCombinations.Any(
	                    combination => IsAirCurtain(combination, outdoor, indoor, systemType)));
	        }
            else if (indoorDivision.group.IsAirHandlingUnits())
	        {
	            // For AHU indoors, the whole division's indoor classes count, not only the focused
	            // unit's class.
	            var indoorUnits = indoor.division.IndoorUnits;
	            filteredCombinations = outdoorUnits.Where(
                     outdoor =>
                     splitCombinations.Any(
                         combination => (combination.OUClass == outdoor.Class) &&
                                        indoorUnits.Any(ind => ind.Class == combination.IDUClass) &&
                                        combination.IDUQty == 1)
                 );
	        }
	        else
	        {
	            filteredCombinations = outdoorUnits.Where(
	                (outdoor) => splitCombinations.Any(
	                    (combination) =>
	                    IsSplitCombinationValid(combination, outdoor, indoor, systemType)
	                    ));
	        }

            // The filters are deferred, so the combination tables are scanned again each time the
            // result is enumerated, for example once by Any in LoadOutdoorUnits and once more when
            // the grid is filled.
            return filteredCombinations.OrderBy(outdoor => outdoor.order);
	    }

	    /// <summary>
	    /// Compares both model names ignoring case. With a system type, IndoorsCount must also
	    /// equal the type's integer value. Without one, any count of that pair passes.
	    /// </summary>
	    private static bool IsAirCurtain(AirCurtainPACiCombination combination, TSOutdoor outdoor, TSOIndoor indoor, SplitSystemType? splitSystemType = null)
        {
            bool result = combination.IndoorModel.Equals(indoor.model, StringComparison.OrdinalIgnoreCase) &&
	                    combination.OutdoorModel.Equals(outdoor.model, StringComparison.OrdinalIgnoreCase);

            if (splitSystemType.HasValue)
            {
                result &= combination.IndoorsCount == (int)splitSystemType.Value;
            }
            return result;
        }
        /// <summary>
        /// A combination fits when both classes match. An outdoor with MaxIndoorUnitsForOutdoor
        /// also rejects combinations that need more indoors than that, so a maximum of 2 rejects a
        /// combination with IDUQty 3.
        /// </summary>
        private static bool IsSplitCombinationValid(TSplitComination combination, TSOutdoor outdoor, TSOIndoor indoor, SplitSystemType? splitSystemType = null)
        {
            var result = combination.OUClass == outdoor.Class && combination.IDUClass == indoor.Class;
            // A null maximum means no limit on the indoor count.
            if (outdoor.MaxIndoorUnitsForOutdoor.HasValue)
            {
                result &= combination.IDUQty <= outdoor.MaxIndoorUnitsForOutdoor.Value;
            }
            if (splitSystemType.HasValue)
            {
                // Same rule as in IsAirCurtain: the system type's integer value is the required
                // IDUQty.
                result &= combination.IDUQty == (int)splitSystemType.Value;
            }
            return result;
        }


        /// <summary>
		/// Fills the table with target unit models for the currently selected type.
		/// </summary>
		private void FillIndoorUnitsTable()
		{
			// The focused indoor is read before the table is cleared, so it can be restored after
			// the refill.
			string indoorDivisionName = this.comboIndoorDivision.Text;
			string focusedIndoorModel = this.GetFocusedIndoorModel();
			
			if (string.IsNullOrEmpty(indoorDivisionName))
			{
				return;
			}

			// Clears the wizard's split indoor table in place, emptying the bound indoor grid
			// until the rows below are added.
			this.WizardStep.Wizard.SplitIndoorsTable.Clear();

            // Only a split division whose name matches the combo text, ignoring case, is used.
            // With no match the table stays empty.
            TSIndoorDivision indoorDivision = TSApplication.Instance.TALVATOData.indoorGroups.Cast<TSIndoorGroup>().SelectMany(tsIndoorGroup => tsIndoorGroup.divisions.Cast<TSIndoorDivision>())
                .SingleOrDefault(division => division.split && division.divisionName.Equals(indoorDivisionName, StringComparison.OrdinalIgnoreCase));
			
			if (indoorDivision != null)
			{
				foreach (TSOIndoor indoorUnit in this.GetRespectiveIndoors(indoorDivision))
				{
					DataRow indoorRow = this.WizardStep.Wizard.SplitIndoorsTable.NewRow();
					// The visible column shows indoorUnit.ToString(), while OriginalModel keeps
					// the plain model that the lookups use.
					indoorRow["model"] = indoorUnit.ToString();
					indoorRow["OriginalModel"] = indoorUnit.model;
					this.WizardStep.Wizard.SplitIndoorsTable.Rows.Add(indoorRow);
				}

				if (this.WizardStep.Wizard.SplitIndoorsTable.Rows.Count > 0)
				{
					// The focus is chosen in this order: the grid's previous focus, except during
					// the initial load; then the step's saved model; otherwise the first row.
					if (!(string.IsNullOrEmpty(focusedIndoorModel)) && !this.IsStepLoading)
					{
						this.SelectRespectiveIndoorModel(focusedIndoorModel);
					}
					else if (!string.IsNullOrEmpty(this.WizardStep.SplitIndoorModel))
					{
						this.SelectRespectiveIndoorModel(this.WizardStep.SplitIndoorModel);
					}
					else
					{
						// Handle 0 is the first row, set only when neither a previous nor a saved
						// model is available.
						gvIndoorModels.FocusedRowHandle = 0;
					}
				}
			}
		}

		/// <summary>
		/// Gets the indoors by outdoor.
		/// </summary>
		/// <param name="indoorDivision">The indoor division.</param>
		/// <returns>Indoor units table.</returns>
		private List<TSOIndoor> GetRespectiveIndoors(TSIndoorDivision indoorDivision)
		{
			// Chooses the indoor filter by mode: against the focused outdoor when outdoors lead,
			// or against the combination tables alone when indoors lead.
			IEnumerable<TSOIndoor> indoorUnits;
			TSData talvatoData = TSApplication.Instance.TALVATOData;
			IEnumerable<TSplitComination> splitCombinations = talvatoData.SplitCominations;

			if (WizardStep.Wizard.IsOutdoorSelectingMode)
			{
				string outdoorModel = this.GetFocusedOutdoorModel();
				TSOutdoor outdoorUnit = talvatoData.getTOutdoor(outdoorModel);
				indoorUnits = GetRespectiveIndoorsByOutdoor(indoorDivision, splitCombinations, outdoorUnit);
			}
			else
			{
				indoorUnits = GetRespectiveIndoors(indoorDivision, splitCombinations);
			}

			// Sorted by order and copied into a list, so LoadIndoorUnits can take Count and the
			// fill loop can iterate the same fixed result.
			return indoorUnits.OrderBy(x => x.order).ToList();
		}

		/// <summary>
		/// Indoor-leading filter. Air curtains are kept when any air-curtain combination's indoor
		/// has the same class. AHUs are kept when their class equals the focused outdoor's class.
		/// Other units need any split combination with their class.
		/// </summary>
		private IEnumerable<TSOIndoor> GetRespectiveIndoors(TSIndoorDivision indoorDivision, IEnumerable<TSplitComination> splitCombinations)
		{
			TSData talvatoData = TSApplication.Instance.TALVATOData;
			TSIndoorGroup indoorGroup = indoorDivision.group;

			if (indoorGroup.IsAirCuratinUnits())
			{
				return indoorDivision.IndoorUnits.Where(indoor => talvatoData.AirCurtainPACiCombinations.Any(airCurtainPaCiCombination =>  talvatoData.getIndoorDataObjectByModel(airCurtainPaCiCombination.IndoorModel).Class == indoor.Class));
			}

		    if (indoorGroup.IsAirHandlingUnits())
		    {
		        string outdoorModel = this.GetFocusedOutdoorModel();
		        var outdoor = talvatoData.getTOutdoor(outdoorModel);
		        if (outdoor == null)
		        {
		            // When no outdoor resolves, only the first unit of the AHU division is
		            // offered, so the division can still be listed.
		            return new[] {indoorDivision.IndoorUnits.First()};
		        }

		        var focusedOutdoorClass = outdoor.Class;
		        return indoorDivision.IndoorUnits.Where(indoor => indoor.Class == focusedOutdoorClass);
		    }
		    return indoorDivision.IndoorUnits.Where(indoor => splitCombinations.Any(combination => combination.IDUClass == indoor.Class));
			
		}

		/// <summary>
		/// Outdoor-leading filter. Air curtains are checked against the exact model pair and the
		/// checked system type. Other units need a split combination for both classes with IDUQty
		/// equal to the checked type. AHU divisions are dropped entirely unless Single is checked.
		/// </summary>
		private IEnumerable<TSOIndoor> GetRespectiveIndoorsByOutdoor(TSIndoorDivision indoorDivision, IEnumerable<TSplitComination> splitCombinations, TSOutdoor outdoor)
		{
			IEnumerable<TSOIndoor> indoorUnits = indoorDivision.IndoorUnits;
			if (indoorDivision.group.IsAirCuratinUnits())
			{
				return indoorUnits.Where(indoorUnit => this.IsAirCurtainUnitAllowed(indoorUnit.model, outdoor.model));
			}

			SplitSystemType splitSystemType = this.GetSplitSystemType();
			IEnumerable<TSOIndoor> indoorUnitsFiltered = indoorUnits.Where(
				indoor => splitCombinations.Any(
					combination =>  IsSplitCombinationValid(combination, outdoor, indoor, splitSystemType)));

			// The query above is deferred, so returning an empty sequence here means it is never
			// scanned.
			if (!IsAHUDivisionCurrentlyAllowed(indoorDivision))
			{
				return Enumerable.Empty<TSOIndoor>();
			}

			return indoorUnitsFiltered;
		}

		/// <summary>
		/// Determines whether is an air curtain unit allowed for the currently selected indoor and outdoor .
		/// </summary>
		/// <param name="indoorModel">Indoor model.</param>
		/// <param name="outdoorModel">Outdoor model.</param>
		/// <returns>True if allowed, otherwise false.</returns>
		private bool IsAirCurtainUnitAllowed(string indoorModel, string outdoorModel)
		{
			// Same rule as IsAirCurtain, but the count comes from the checked radio instead of a
			// passed type.
			int splitSystemType = (int)GetSplitSystemType();
			return TSApplication.Instance.TALVATOData.AirCurtainPACiCombinations
				.Any(c => c.IndoorsCount == splitSystemType && 
					c.IndoorModel.Equals(indoorModel, StringComparison.OrdinalIgnoreCase) && 
					c.OutdoorModel.Equals(outdoorModel, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Determines whether new AHU division allowed to be shown. If currently seleced IDU is AHU and trying to switch to another AHU - 
		/// AHUs can be switched only if system type is OUS.
		/// </summary>
		/// <param name="incomeDivision">Income division.</param>
		/// <returns>Is new AHU division currently allowed to be shown.</returns>
		private bool IsAHUDivisionCurrentlyAllowed(TSIndoorDivision incomeDivision)
		{
			// Non-AHU divisions always pass. AHU divisions pass only while Single is checked, so
			// with Double checked no AHU division is offered when outdoors lead.
			if (incomeDivision.group.IsAirHandlingUnits() && this.GetSplitSystemType() != SplitSystemType.Single)
			{
				return false;
			}

			return true;
		}
		#endregion

		private void OnOutdoorTableFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			UpdateAfterOutdoorTableChanges();
			EnableSnowProtectionHoodCheckBox();
		}
		
		/// <summary>
		/// The hood is enabled only for outdoors whose SnowProtectionHoodSet is nonzero. During
		/// load the wizard's stored flag is restored; later the user's tick is kept. A disabled box
		/// is always unchecked.
		/// </summary>
		private void EnableSnowProtectionHoodCheckBox()
		{
			string outdoorModel = GetFocusedOutdoorModel();
			
			if (string.IsNullOrEmpty(outdoorModel))
			{
				return;
			}

			TSOutdoor outdoor = TSApplication.Instance.TALVATOData.getOUByModel(outdoorModel);
			
			if (outdoor != null)
			{
				// An empty model or an unknown outdoor leaves the box as it was.
				chkSnowProtectionHood.Enabled = outdoor.SnowProtectionHoodSet != 0;
				if (_isOnLoad)
				{
					chkSnowProtectionHood.Checked = chkSnowProtectionHood.Enabled && CreateSystemWizard.SnowProtectionHood;
				}
				else
				{
					chkSnowProtectionHood.Checked = chkSnowProtectionHood.Enabled && chkSnowProtectionHood.Checked;
				}
			}
		}

		/// <summary>
		/// Reacts to a new focused outdoor: outdoor-leading mode reloads the indoor side, and
		/// indoor-leading mode only adjusts the Single caption for AHU indoors.
		/// </summary>
		private void UpdateAfterOutdoorTableChanges()
		{
			string outdoorModel = GetFocusedOutdoorModel();
			
			if (string.IsNullOrEmpty(outdoorModel))
			{
				return;
			}

			// Skipped until the outdoors are loaded. After that it reloads the indoor divisions,
			// recomputes the radios while keeping the checked type where possible, then refills
			// the indoor grid for the new outdoor.
			if (WizardStep.Wizard.IsOutdoorSelectingMode)
			{
				if (IsOutdoorsLoaded)
				{
					LoadIndoorUnits();
					RecognizeSplitSystemType(outdoorModel, GetSplitSystemType());
					FillIndoorUnitsTable();
				}
			}
			else
			{
				// For an AHU indoor, the Single caption shows one unit of the chosen outdoor's
				// class, in the form "Single (1 x class)".
				string indoorModel = GetFocusedIndoorModel();
				if (!string.IsNullOrEmpty(indoorModel))
				{
					TSIndoorDivision division = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(indoorModel).division;
					if (division.group.IsAirHandlingUnits())
					{
						TSOutdoor outdoor = TSApplication.Instance.TALVATOData.getOUByModel(outdoorModel);
						if (outdoor != null)
						{
							rdoSplitSingle.Text = string.Format("{0} ({1} x {2})", TSApplication.Instance.translateString(410), 1, outdoor.Class);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns an empty string when no row is focused (a negative handle, for example on an
		/// empty grid). Callers treat an empty string as no selection.
		/// </summary>
		private string GetFocusedOutdoorModel()
		{
			string result = string.Empty;
			
			// check if there is any focused rows
			if (this.gvOutdoorModels.FocusedRowHandle > -1)
			{
				result = this.gvOutdoorModels.GetDataRow(this.gvOutdoorModels.FocusedRowHandle)["OriginalModel"].ToString();
			}

			return result;
		}

		/// <summary>
		/// Tests RowCount rather than the focused handle, and returns an empty string for an empty
		/// grid.
		/// </summary>
		private string GetFocusedIndoorModel()
		{
			string result = string.Empty;
			if (this.gvIndoorModels.RowCount > 0)
			{
				result = this.gvIndoorModels.GetDataRow(this.gvIndoorModels.FocusedRowHandle)["OriginalModel"].ToString();
			}

			return result;
		}

		/// <summary>
		/// Tries to recognize SplitSystemType by unit model.
		/// </summary>
		/// <param name="unitModel">Unit model.</param>
		/// <param name="splitSystemType">Currently selected system type.</param>
		private void RecognizeSplitSystemType(string unitModel, SplitSystemType splitSystemType)
		{
			// Starts from all split combinations. In outdoor-leading mode they are narrowed to the
			// given outdoor's class and its indoor maximum. In indoor-leading mode they are
			// replaced by the quantities reachable from the selected outdoor division, and all
			// combinations are kept if that division is not found.
			TSplitComination[] respectiveOutdoorClassCombinations = TSApplication.Instance.TALVATOData.SplitCominations.ToArray();
			if (WizardStep.Wizard.IsOutdoorSelectingMode)
			{
				TSOutdoor outdoorData = TSApplication.Instance.TALVATOData.getOUByModel(unitModel);
				respectiveOutdoorClassCombinations = respectiveOutdoorClassCombinations.Where(combination => combination.OUClass == outdoorData.Class).ToArray();
				if (outdoorData.MaxIndoorUnitsForOutdoor != null)
				{
					respectiveOutdoorClassCombinations = respectiveOutdoorClassCombinations
						.Where(combination => combination.IDUQty <= outdoorData.MaxIndoorUnitsForOutdoor).ToArray();
				}
			}
			else 
			{
				// Without a selected outdoor division the radios are left unchanged.
				if (this.comboOutdoorDivisions.SelectedItem == null)
				{
					return;
				}

				TSOIndoor indoor = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(unitModel);
				string outdoorDivisionName = this.comboOutdoorDivisions.SelectedItem.ToString();
			    TSOutdoorDivision outdoorDivision = TSApplication.Instance.TALVATOData.GetSplitOutdoorDivisionByName(outdoorDivisionName);
                if (outdoorDivision != null)
			    {
			        respectiveOutdoorClassCombinations = GetRespectiveOutdoorClassCombinations(outdoorDivision, indoor).ToArray();
			    }
			}

			// The radios are enabled by combinations with 1, 2, 3 and 4 indoors respectively.
			this.DisableEnableSplitRadioButton(respectiveOutdoorClassCombinations, this.rdoSplitSingle, 1, TSApplication.Instance.translateString(410));
			this.DisableEnableSplitRadioButton(respectiveOutdoorClassCombinations, this.rdoSplitDouble, 2, TSApplication.Instance.translateString(411));
			this.DisableEnableSplitRadioButton(respectiveOutdoorClassCombinations, this.rdoSplitTriple, 3, TSApplication.Instance.translateString(101));
			this.DisableEnableSplitRadioButton(respectiveOutdoorClassCombinations, this.rdoSplitDoubleTwin, 4, TSApplication.Instance.translateString(412));
			
			// The preferred type stays checked if its radio is enabled. Otherwise the first
			// enabled radio from Single to DoubleTwin is checked. For example, with Triple
			// preferred and only Single and Double enabled, Single is checked.
			bool isSingleTypeSet = splitSystemType == SplitSystemType.Single
								   && this.rdoSplitSingle.Enabled;
			
			bool isDoubleTypeSet = splitSystemType == SplitSystemType.Double && this.rdoSplitDouble.Enabled;
			bool isTripleTypeSet = splitSystemType == SplitSystemType.Triple && this.rdoSplitTriple.Enabled;
			bool isDoubleTwinTypeSet = splitSystemType == SplitSystemType.DoubleTwin && this.rdoSplitDoubleTwin.Enabled;
			
			if (isSingleTypeSet || isDoubleTypeSet || isTripleTypeSet || isDoubleTwinTypeSet)
			{
				// Setting Checked raises OnSplitTypeChanged for every radio whose state changes,
				// and that handler reloads the dependent side.
				this.rdoSplitSingle.Checked = splitSystemType == SplitSystemType.Single;
				this.rdoSplitDouble.Checked = splitSystemType == SplitSystemType.Double;
				this.rdoSplitTriple.Checked = splitSystemType == SplitSystemType.Triple;
				this.rdoSplitDoubleTwin.Checked = splitSystemType == SplitSystemType.DoubleTwin;

				return;
			}
			
			// If no radio is enabled, none is checked, because disabling a radio also unchecks it,
			// and GetSplitSystemType then returns Undefined.
			if (this.rdoSplitSingle.Enabled)
			{
				this.rdoSplitSingle.Checked = true;
			}
			else if (this.rdoSplitDouble.Enabled)
			{
				this.rdoSplitDouble.Checked = true;
			}
			else if (this.rdoSplitTriple.Enabled)
			{
				this.rdoSplitTriple.Checked = true;
			}
			else if (this.rdoSplitDoubleTwin.Enabled)
			{
				this.rdoSplitDoubleTwin.Checked = true;
			}
		}

		/// <summary>
		/// Builds combinations that carry only IDUQty and IDUClass, used to drive the radios. AHU
		/// indoors get a single one-indoor entry. Air curtains get each indoors count once, from
		/// combinations that pair this indoor with an outdoor of the division. Other indoors get
		/// each quantity once, for classes found among the division's compatible outdoors.
		/// </summary>
		private IEnumerable<TSplitComination> GetRespectiveOutdoorClassCombinations(TSOutdoorDivision outdoorDivision, TSOIndoor indoor)
		{
			TSIndoorGroup indoorGroup = indoor.division.group;
			if (indoorGroup.IsAirHandlingUnits())
			{
				// An AHU offers only the Single type, labelled with its own class.
				return new[] { new TSplitComination { IDUQty = 1, IDUClass = indoor.Class } };
			}

			if (indoorGroup.IsAirCuratinUnits())
			{
				return TSApplication.Instance.TALVATOData.AirCurtainPACiCombinations
					.Where(airCurtainPaCiCombination => airCurtainPaCiCombination.IndoorModel == indoor.model &&
						outdoorDivision.EnumerateOutdoorUnits().Any(outdoor => airCurtainPaCiCombination.OutdoorModel == outdoor.model))
					.GroupBy(group => new { group.IndoorModel, group.IndoorsCount })
					.Select(group => group.First())
					.Select(combination => new TSplitComination{ IDUQty = combination.IndoorsCount, IDUClass = combination.Class});
			}

			IEnumerable<TSplitComination> splitCombinations = TSApplication.Instance.TALVATOData.SplitCominations;
			IEnumerable<TSOutdoor> outdoorsForIndoor = GetRespectiveOutdoors(outdoorDivision);

			// The class filter fixes IDUClass, so grouping by class and quantity leaves one entry
			// per quantity.
			return splitCombinations
				.Where(combination => combination.IDUClass == indoor.Class && outdoorsForIndoor.Any(outdoor => outdoor.Class == combination.OUClass))
				.GroupBy(group => new { group.IDUClass, group.IDUQty })
				.Select(group => group.First())
				.Select(combination => new TSplitComination { IDUQty = combination.IDUQty, IDUClass = combination.IDUClass});
		}

		/// <summary>
		/// A radio with a matching entry is enabled and labelled with the count and class, so
		/// Double with an entry of class X reads "Double (2 x X)". Without an entry the radio is
		/// disabled, unchecked and shows the plain caption.
		/// </summary>
		private void DisableEnableSplitRadioButton(IEnumerable<TSplitComination> respectiveOutdoorClassCombinations, RadioButton radioButton, int indoorsQuantity, string radioButtonText)
		{
			// SingleOrDefault expects at most one combination for each quantity, and throws when
			// it finds more.
			TSplitComination splitCombination = respectiveOutdoorClassCombinations.SingleOrDefault(combination => combination.IDUQty == indoorsQuantity);
			if (splitCombination != null)
			{
				radioButton.Enabled = true;
				radioButton.Text = string.Format("{0} ({1} x {2})", radioButtonText, indoorsQuantity, splitCombination.IDUClass);
			}
			else
			{
				radioButton.Enabled = false;
				radioButton.Checked = false;
				radioButton.Text = string.Format("{0}", radioButtonText);
			}
		}

		/// <summary>
		/// Returns the first checked radio in the order Single, Double, Triple, DoubleTwin, and
		/// Undefined when none is checked.
		/// </summary>
		private SplitSystemType GetSplitSystemType()
		{
			if (this.rdoSplitSingle.Checked)
			{
				// Undefined is returned when no radio is checked.
				return SplitSystemType.Single;
			}

			if (this.rdoSplitDouble.Checked)
			{
				return SplitSystemType.Double;
			}

			if (this.rdoSplitTriple.Checked)
			{
				return SplitSystemType.Triple;
			}

			if (this.rdoSplitDoubleTwin.Checked)
			{
				return SplitSystemType.DoubleTwin;
			}

			return SplitSystemType.Undefined;
		}
		
		/// <summary>
		/// CustomDrawCell runs for each cell, so the whole focused row is painted in the highlight
		/// color.
		/// </summary>
		private void gvOutdoorModels_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.RowHandle == gvOutdoorModels.FocusedRowHandle)
			{
				e.Appearance.BackColor = Color.CornflowerBlue;
			}
		}

		private void OnIndoorGridDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.RowHandle == gvIndoorModels.FocusedRowHandle)
			{
				e.Appearance.BackColor = Color.CornflowerBlue;
			}
		}

		/// <summary>
		/// Records the focused indoor's controller model set and applies or clears the AHU
		/// controller defaults, then, once the indoors are loaded, refreshes the outdoor side.
		/// </summary>
		private void OnIndoorTableFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			string indoorModel = GetFocusedIndoorModel();
			TSOIndoor indoor = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(indoorModel);
			TSOIndoor prevIndoor = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(_previousIndoorModel);
			if (indoor != null)
			{
				// The model set id limits which RCModelSets rows the controller combos and the
				// sensor list use from here on.
				_indoorRCModelSetId = indoor.RCModelSetId;
				// A modern AHU (IsAHU and not former) gets the default controllers for both roles.
				// Moving from an AHU to a non-AHU resets the stored controller ids to 0.
				if (indoor.IsAHU && !indoor.IsFormer)
				{
					SetAHUDefaultControllers(indoorModel, true, true);
				}
				else if(prevIndoor != null && prevIndoor.IsAHU)
				{
					ResetAllControllers();
				}

				_previousIndoorModel = indoorModel;
			}

			// Skipped while the grid is empty or the indoors are still loading.
			if (gvIndoorModels.RowCount > 0 && IsIndoorsLoaded)
			{
				UpdateAfterIndoorTableChanges();
			}
		}

		/// <summary>
		/// Acts only when indoors lead: it reloads the outdoor divisions, recomputes the radios,
		/// then refills the outdoor grid.
		/// </summary>
		private void UpdateAfterIndoorTableChanges()
		{
			if (!WizardStep.Wizard.IsOutdoorSelectingMode)
			{
				LoadOutdoorUnits();
				RecognizeSplitSystemType(GetFocusedIndoorModel(), GetSplitSystemType());
				FillOutdoorUnitModels();
			}
		}

		/// <summary>
		/// When a floor is selected, its name is shown as the combo's tooltip.
		/// </summary>
		private void cboFloorList_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBoxEdit comboBox = (ComboBoxEdit)sender;
			if (comboBox.SelectedIndex >= 0)
			{
				comboBox.ToolTip = ((Vrf.Presentation.ViewModels.FloorViewModel)comboBox.SelectedItem).Name;
			}
		}

		/// <summary>
		/// WinForms raises CheckedChanged both for the radio being unchecked and for the one being
		/// checked, so a single click reloads the dependent side twice.
		/// </summary>
		private void OnSplitTypeChanged(object sender, EventArgs e)
		{
			if (WizardStep.Wizard.IsOutdoorSelectingMode)
			{
				LoadIndoorUnits();
				FillIndoorUnitsTable();
			}
			else
			{
				LoadOutdoorUnits();
				FillOutdoorUnitModels();
			}
		}

		#region Remote
		/// <summary>
		/// Lists each controller type once, ordered by TypeId, from the RCModelSets rows of the
		/// current model set that are available for the requested role. During load the step's
		/// saved type is kept if it is listed. Otherwise the row flagged IsDefaultChoiceType
		/// supplies the selection, which is null when no row is flagged.
		/// </summary>
		private void buildControlCombos(ComboBoxEdit cbo, bool forMain)
		{
			var setRows = TSApplication.Instance.TALVATOData.RCModelSets.Where(x => x.SetId == _indoorRCModelSetId && ((x.IsAvailableForMain & forMain) | (x.IsAvailableForSub && !forMain)) )
				.OrderBy(x => x.TypeId).ToList();	
			
			// The saved type is consulted only during load; afterwards it is null and the default
			// type is always selected.
			TSRemoteControllerType controllerBeforeReset = _isOnLoad ? RCUtils.GetTypeById(forMain ? WizardStep.IndoorUnitControls.MainController : WizardStep.IndoorUnitControls.SubController) : null; 
			var defaultController = (TSRemoteControllerType)null;
			var needToSelectDefault = true;
			
			cbo.Properties.Items.Clear();
			foreach(var row in setRows)
			{
				if ((row.IsAvailableForMain & forMain) | (row.IsAvailableForSub && !forMain))
				{
					var controllerType = RCUtils.GetTypeById(row.TypeId);
					// Contains skips a type already added by an earlier row of the set.
					if (!cbo.Properties.Items.Contains(controllerType))
					{
						// populate the remote with the type defined in db
						cbo.Properties.Items.Add(controllerType);
						if (row.IsDefaultChoiceType)
						{
							defaultController = controllerType;
						}

						// Finding the saved type among the added types means it can stay selected.
						if (controllerType == controllerBeforeReset)
						{
							needToSelectDefault = false;
						}
					}
				}
			}

			// current option is no longer avaible
			cbo.SelectedItem = needToSelectDefault ? defaultController : controllerBeforeReset;
		}

		/// <summary>
		/// For a modern AHU, choosing the first entry first runs ProcessAHUControllers. If the user
		/// cancels leaving the defaults, those defaults are reapplied and the normal refresh below
		/// is skipped.
		/// </summary>
		private void OnComboboxMainControllerIndexChanged(object sender, EventArgs e)
		{
			if (IsFocusedIndoorModernAHU() && ((ComboBoxEdit)sender).SelectedIndex == 0 && ProcessAHUControllers(true))
			{
				return;
			}
			OnCboRemoteIndexChanged(cboMainRemote, comboMainModel, comboMainWirelessType, true);
			CheckSensorAndSubController();
		}

		/// <summary>
		/// Same as the main handler, for the sub controller.
		/// </summary>
		private void OnComboboxSubControllerIndexChanged(object sender, EventArgs e)
		{
			if (IsFocusedIndoorModernAHU() && ((ComboBoxEdit)sender).SelectedIndex == 0 && ProcessAHUControllers(false))
			{
				return;
			}
			OnCboRemoteIndexChanged(cboSubRemote, comboSubModel, comboSubWirelessType, false);
			CheckSensorAndSubController();
		}

		/// <summary>
		/// Filters the model set rows down to this indoor's set, the chosen type and the role. Type
		/// ids 3, 10 and 11 show the wireless-type combo and hide the model combo. Every other type
		/// hides the wireless combo and lists models.
		/// </summary>
		private void OnCboRemoteIndexChanged(ComboBoxEdit cboRemote, ComboBoxEdit comboModel, ComboBoxEdit comboWirelessType, bool isMain)
		{
			int controllerTypeId = ((TSRemoteControllerType)cboRemote.SelectedItem).Id;
			List<TSRCModelSet> filteredSetRows = TSApplication.Instance.TALVATOData.RCModelSets
				.Where(x => x.SetId == _indoorRCModelSetId && x.TypeId == controllerTypeId && (isMain ? x.IsAvailableForMain : x.IsAvailableForSub)).ToList();
			LabelControl lbWirelesType = isMain ? lbWirelessType1 : lbWirelessType2;
			
			// populate wireless combobox with specialises
			switch(controllerTypeId)
			{
				// These ids are matched as plain numbers against the selected type's Id.
				case 3:
				case 10:
				case 11:
					lbWirelesType.Text = TSApplication.Instance.translateString(561);
					comboWirelessType.Visible = true;
					comboWirelessType.Enabled = true;
					
					comboModel.Visible = false;
					LoadComboWirelessType(comboWirelessType, RCUtils.GetSpecialisedWirelessFromRowSet(filteredSetRows),  isMain ? WizardStep.IndoorUnitControls.SpecialisedWirelessMain : WizardStep.IndoorUnitControls.SpecialisedWirelessSub);
					break;
				default:
					lbWirelesType.Text = TSApplication.Instance.translateString(1801);
					comboWirelessType.Properties.Items.Clear();
					comboWirelessType.Visible = false;

					comboModel.Visible = true;
					comboModel.Enabled = true;
					LoadComboModel(comboModel, filteredSetRows, isMain);
					break;
			}
		}

		/// <summary>
		/// Fills the model combo from rows with a nonzero ModelId that are available for this role.
		/// </summary>
		private void LoadComboModel(ComboBoxEdit comboModel, List<TSRCModelSet> rowsFromRCModelSets, bool isMain)
		{
			// During load the saved model id for this role is the target. Outside load it is 0,
			// and rows flagged IsDefaultChoiceModel decide the selection.
			int controllerModelId =  _isOnLoad ? (isMain? WizardStep.IndoorUnitControls.MainControllerModel : WizardStep.IndoorUnitControls.SubControllerModel) : 0;
			
			comboModel.Properties.Items.Clear();
			// clear specwireless
			ComboBoxEdit cboSpecWireless = isMain ? comboMainWirelessType : comboSubWirelessType;
			comboModel.Properties.Items.Clear();
			// Clears the wireless selection for this role, because the model path and the wireless
			// path are never shown together.
			cboSpecWireless.SelectedItem = null;
			
			foreach(TSRCModelSet row in rowsFromRCModelSets)
			{
				// Rows with ModelId 0 add no model.
				if (row.ModelId != 0)
				{
					if ((row.IsAvailableForMain & isMain) || (row.IsAvailableForSub && !isMain))
					{
						TSRemoteControllerModel modelRCContr = RCUtils.GetModelById(row.ModelId);
						if (modelRCContr != null)
						{
							// adding default selected
							if (!comboModel.Properties.Items.Contains(modelRCContr))
							{
								comboModel.Properties.Items.Add(modelRCContr);
							}

							// Later matching rows override earlier selections, so the last
							// matching row wins.
							if (modelRCContr.Id == controllerModelId && _isOnLoad == true )
							{
								comboModel.SelectedItem = modelRCContr;
							}
							else if (!_isOnLoad && row.IsDefaultChoiceModel)
							{
								comboModel.SelectedItem = modelRCContr;
							}
						}
					}
				}
			}

			// With no models, the combo is disabled and the sensor list is refreshed, except for
			// the main combo during a unit-type change.
			if (comboModel.Properties.Items.Count == 0)
			{
				comboModel.SelectedItem = null;
				comboModel.Enabled = false;
				if (!_isUnitTypeChanged || comboModel != comboMainModel)
				{
					populateRemoteSensor();
				}
				
			}
		}

		/// <summary>
		/// Fills the wireless combo. During load the entry whose flag equals the saved flag is
		/// selected. Outside load the default choice is selected, unless the other role already
		/// uses a specialised wireless.
		/// </summary>
		private void LoadComboWirelessType(ComboBoxEdit comboWirelessType, List<RCSpecialisedWireless> specWirelesses, bool previouslySelectedWirelessType)
		{
			comboWirelessType.Properties.Items.Clear();
			if (specWirelesses != null)
			{
				// The other role's choice constrains this one: if it is specialised, this role is
				// steered to a non-specialised entry.
				ComboBoxEdit otherCombo = comboWirelessType == comboMainWirelessType ? comboSubWirelessType : comboMainWirelessType;
				bool isSpecWirelessSet = (otherCombo.SelectedItem != null && ((RCSpecialisedWireless)otherCombo.SelectedItem).IsSpecialisedWireless);
				
				foreach(RCSpecialisedWireless specWireless in specWirelesses)
				{
					comboWirelessType.Properties.Items.Add(specWireless);
					if (_isOnLoad)
					{
						// located here because need to be executed when user expands the list
						if (specWireless.IsSpecialisedWireless == previouslySelectedWirelessType)
						{
							comboWirelessType.SelectedItem = specWireless;
						}
					}
					else
					{
						if (specWireless.IsDefaultChoice && !isSpecWirelessSet)
						{
							comboWirelessType.SelectedItem = specWireless;
						}

						// When the other role is specialised, every non-specialised entry is
						// selected in turn, so the last one wins. Specialised entries are selected
						// only if the list has no non-specialised entry.
						if (isSpecWirelessSet)
						{
							if (specWireless.IsSpecialisedWireless && specWirelesses.Any(x => !x.IsSpecialisedWireless))
							{
								continue;
							}
							comboWirelessType.SelectedItem = specWireless;
						}
					}
				}
			}
		}

		private void OnComboMainWirelessTypeIndexChanged(object sender, EventArgs e)
		{
			OnComboWirelessTypeIndexChanged(comboMainWirelessType, comboMainModel);
			CheckSensorAndSubController();
		}

		private void OnComboSubWirelessTypeIndexChanged(object sender, EventArgs e)
		{
			OnComboWirelessTypeIndexChanged(comboSubWirelessType, comboSubModel);
			CheckSensorAndSubController();
		}

		/// <summary>
		/// The chosen wireless entry's model is added to the hidden model combo and selected, so
		/// AcceptChanges and the sensor logic find a model id on both paths. A cleared wireless
		/// selection empties the model combo.
		/// </summary>
		private void OnComboWirelessTypeIndexChanged(ComboBoxEdit comboWirelessType, ComboBoxEdit comboModel)
		{
			RCSpecialisedWireless specWireless = (RCSpecialisedWireless)comboWirelessType.SelectedItem;
			if (specWireless != null)
			{
				TSRemoteControllerModel modelRCContr = RCUtils.GetModelById(specWireless.ModelId);
				// Selecting this model raises the model combo's change handler, which refreshes
				// the sensor list.
				comboModel.Properties.Items.Add(modelRCContr);
				comboModel.SelectedItem = modelRCContr;
			}
			else
			{
				comboModel.Properties.Items.Clear();
			}
		}

		/// <summary>
		/// For a modern AHU, ProcessAHUControllers may cancel the change and reapply the defaults,
		/// and the sensor refresh is then skipped.
		/// </summary>
		private void OnComboMainModelIndexChanged(object sender, EventArgs e)
		{
			if (IsFocusedIndoorModernAHU() && ProcessAHUControllers(true))
			{
				return;
			}
			OnComboModelIndexChanged(comboMainModel);
			CheckSensorAndSubController();
		}

		private void OnComboSubModelIndexChanged(object sender, EventArgs e)
		{
			if (IsFocusedIndoorModernAHU() && ProcessAHUControllers(false))
			{
				return;
			}
			OnComboModelIndexChanged(comboSubModel);
			CheckSensorAndSubController();
		}

		/// <summary>
		/// A model change only refreshes the sensor list.
		/// </summary>
		private void OnComboModelIndexChanged(ComboBoxEdit comboModel)
		{
			populateRemoteSensor();
		}

		/// <summary>
		/// Rebuilds the sensor list: an empty entry with id 0 comes first, followed by the sensors
		/// allowed for the current set and the main and sub model ids (0 for an empty combo),
		/// ordered by Order. The selection then follows the prior choice, the default or the saved
		/// id.
		/// </summary>
		private void populateRemoteSensor()
        {
			string idvName = (string) comboIndoorDivision.SelectedItem;
			TSApplication.Instance.TALVATOData.GetIndoorDivisionByName(idvName);

			// remember selected sensor
			RCRemoteSensor remoteSensor = (RCRemoteSensor) comboRemoteSensor.SelectedItem;

            // clear items
			comboRemoteSensor.Properties.Items.Clear();

			// add empty model
			RCRemoteSensor emptySensorModel = new RCRemoteSensor() { Id = 0, ModelName = string.Empty, Priority = 0, NameTranslationId = 1804 };
			// Reusing the previously selected empty entry keeps the same object in the list, so
			// the Contains check below can find and reselect it.
			if (remoteSensor != null && remoteSensor.Id == 0)
			{
				comboRemoteSensor.Properties.Items.Add(remoteSensor);
			}
			else
			{
				comboRemoteSensor.Properties.Items.Add(emptySensorModel);
			}
			
			// get available remote sensors
			int mainModelId = 0;
			int subModelId = 0;
			if (comboMainModel.SelectedItem != null)
			{
				mainModelId = ((TSRemoteControllerModel)comboMainModel.SelectedItem).Id;
			}
			if (comboSubModel.SelectedItem != null)
			{
				subModelId = ((TSRemoteControllerModel)comboSubModel.SelectedItem).Id;
			}
			IEnumerable<RCRemoteSensor> sensors = RCUtils.GetAvailableRemoteSensors(_indoorRCModelSetId, mainModelId, subModelId);
			
			// get default sensor
			RCRemoteSensor defaultSensor = _isUnitTypeChanged ? emptySensorModel : RCUtils.GetDefaultRemoteSensor(sensors);
			// During load the saved sensor id wins, and an id of 0 maps to the empty entry.
			// Otherwise the default is the empty entry during a unit-type change, or the computed
			// default sensor.
			if (_isOnLoad)
			{
				defaultSensor = WizardStep.IndoorUnitControls.RemoteSensorModel != 0 ? RCUtils.GetRemoteSensorModelById(WizardStep.IndoorUnitControls.RemoteSensorModel) : emptySensorModel;	
			}
			// A null sensor list leaves only the empty entry, selected and disabled.
			if (sensors != null)
			{
				// populate the remote sensor
				comboRemoteSensor.Enabled = true;
				foreach (RCRemoteSensor sensor in sensors.OrderBy(x => x.Order))
				{
					comboRemoteSensor.Properties.Items.Add(sensor);
				}
				
				// Normally the prior choice survives if it is still offered, and the default is
				// used otherwise. During a unit-type change the default is always applied.
				if (!_isUnitTypeChanged)
				{
					if (remoteSensor != null && comboRemoteSensor.Properties.Items.Contains(remoteSensor))
					{
						comboRemoteSensor.SelectedItem = remoteSensor;
					}
					else if (defaultSensor != null)
					{
						comboRemoteSensor.SelectedItem = defaultSensor;
					}
				}
				else
				{
					comboRemoteSensor.SelectedItem = defaultSensor;
				}

				// Falls back to the empty entry at index 0 when nothing matched.
				if (comboRemoteSensor.SelectedItem == null)
				{
					comboRemoteSensor.SelectedIndex = 0;
				}
			}
			else
			{
				comboRemoteSensor.SelectedIndex = 0;
				comboRemoteSensor.Enabled = false;
			}
			
		}
		
		private void comboRemoteSensor_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckSensorAndSubController();
		}

		/// <summary>
		/// The sub controller and the remote sensor exclude each other. A sub type other than the
		/// first entry clears and disables the sensor; otherwise a chosen sensor resets the sub to
		/// the first entry and disables it. Then the main model's flags may forbid either one.
		/// </summary>
		private void CheckSensorAndSubController()
		{
			// The sub combo is re-enabled first, so a restriction that no longer applies is lifted
			// before the checks below run again.
			cboSubRemote.Enabled = true;
		
			if (this.cboSubRemote.SelectedIndex != 0)
			{
				this.comboRemoteSensor.SelectedIndex = 0;
				this.comboRemoteSensor.Enabled = false; 
			}
			else if(this.comboRemoteSensor.SelectedIndex != 0)
			{
				this.cboSubRemote.SelectedIndex = 0;
				this.cboSubRemote.Enabled = false;
			}

			// The forbid checks need a main model, so they are skipped while the main model combo
			// is empty.
			if (this.comboMainModel.SelectedItem != null)
			{
				CheckIfSubIsForbidden();
				CheckIfRemoteSensorIsForbidden();
			}
		}

		/// <summary>
		/// When the main model forbids sub controllers, an IsIncluded sub model is kept but locked,
		/// and any other sub is reset to the first type and disabled.
		/// </summary>
		private void CheckIfSubIsForbidden()
		{
			TSRemoteControllerModel rcm = RCUtils.GetModelById(((TSRemoteControllerModel)comboMainModel.SelectedItem).Id);
			if (rcm != null && (rcm).IsSubRemoteControllersForbidden)
			{
				if (comboSubModel.SelectedItem != null &&
					RCUtils.GetModelById(((TSRemoteControllerModel)comboSubModel.SelectedItem).Id).IsIncluded)
				{
					comboSubModel.Enabled = false;
				}
				else
				{
					this.cboSubRemote.SelectedIndex = 0;
					this.cboSubRemote.Enabled = false;
				}
			}
		}

		/// <summary>
		/// A main model that forbids remote sensors clears the sensor to the empty entry and
		/// disables the combo.
		/// </summary>
		private void CheckIfRemoteSensorIsForbidden()
		{
			TSRemoteControllerModel rcm = RCUtils.GetModelById(((TSRemoteControllerModel)comboMainModel.SelectedItem).Id);
			if (rcm != null && (rcm).IsRemoteSensorForbidden)
			{
				this.comboRemoteSensor.SelectedIndex = 0;
				this.comboRemoteSensor.Enabled = false;
			}
		}

		/// <summary>
		/// Zeroes the stored controller and sensor ids, leaving the wireless flags unchanged.
		/// SetControllers then reselects only the combos that list an item with id 0.
		/// </summary>
		private void ResetAllControllers()
		{
			_controllers.MainController = 0;
			_controllers.MainControllerModel = 0;
			_controllers.SubController = 0;
			_controllers.SubControllerModel = 0;
			_controllers.RemoteSensorModel = 0;
			SetControllers();
		}

		/// <summary>
		/// Writes the database default type and model for the AHU's set into _controllers, then
		/// rebuilds and refreshes the chosen roles with _isUnitTypeChanged set, so the sensor
		/// default is the empty entry. The rebuild selects from its own default flags, or from the
		/// saved ids during load, and does not apply the ids written here.
		/// </summary>
		private void SetAHUDefaultControllers(string ahuModelName, bool main, bool sub)
		{
			TSOIndoor data = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(ahuModelName);
			_isUnitTypeChanged = true;
			if (main)
			{
				_controllers.MainController = RCUtils.GetDefaultTypeId(data.RCModelSetId, true);
				_controllers.MainControllerModel = RCUtils.GetDefaultModelIdByType(_controllers.MainController, data.RCModelSetId, true);
				buildControlCombos(cboMainRemote, true);
				OnCboRemoteIndexChanged(cboMainRemote, comboMainModel, comboMainWirelessType, true);
			}

			if (sub)
			{
				_controllers.SubController = RCUtils.GetDefaultTypeId(data.RCModelSetId, false);
				_controllers.SubControllerModel = RCUtils.GetDefaultModelIdByType(_controllers.SubController, data.RCModelSetId, false);
				buildControlCombos(cboSubRemote, false);
				OnCboRemoteIndexChanged(cboSubRemote, comboSubModel, comboSubWirelessType, false);
			}

			_isUnitTypeChanged = false;
		}

		/// <summary>
		/// Processes the AHU controllers.
		/// </summary>
		/// <param name="isMain">Is it main or sub controller?</param>
		/// <returns>Was it processed or canceled by user?</returns>
		private bool ProcessAHUControllers(bool isMain)
		{
			// Returns true only when the user declines to leave the AHU defaults; the defaults are
			// then reapplied for that role and its flag is set again. Otherwise it records whether
			// the current selection equals the defaults and returns false, so the caller
			// continues.
			TSOIndoor focusedIndoor = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(GetFocusedIndoorModel());
			if (!IsFocusedIndoorModernAHU())
			{
				return false;
			}

			int defaultController = RCUtils.GetDefaultTypeId(focusedIndoor.RCModelSetId, isMain);
			int defaultControllerModel = RCUtils.GetDefaultModelIdByType(defaultController, focusedIndoor.RCModelSetId, isMain);

			// A sub role whose default model id is 0 is not guarded.
			if (!isMain && defaultControllerModel == 0)
			{
				return false;
			}


			TSRemoteControllerType selectedType = isMain ? (TSRemoteControllerType)cboMainRemote.SelectedItem : (TSRemoteControllerType)cboSubRemote.SelectedItem;
			TSRemoteControllerModel selectedModel = isMain ? (TSRemoteControllerModel)comboMainModel.SelectedItem : (TSRemoteControllerModel)comboSubModel.SelectedItem;

			if (selectedType == null || selectedModel == null)
			{
				return false;
			}

			if (defaultController != selectedType.Id
				|| defaultControllerModel != selectedModel.Id)
			{
				// Asks only when moving away from a selection that matched the defaults, and never
				// during load. Cancel, the default button, restores the defaults for this role
				// alone.
				if (isMain ? _prevMainContrModelWasAHUDefault : _prevSubContrModelWasAHUDefault)
				{
					if (!_isOnLoad)
					{
						if (MessageBox.Show(TSApplication.Instance.translator.getString(1847, new string[] { RCUtils.GetModelNameById(defaultControllerModel) }), TSApplication.Instance.translateString(8), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
							!= DialogResult.OK)
						{
							SetAHUDefaultControllers(GetFocusedIndoorModel(), isMain, !isMain);
							if (isMain)
							{
								_prevMainContrModelWasAHUDefault = true;
							}
							else
							{
								_prevSubContrModelWasAHUDefault = true;
							}

							return true;
						}
					}

				}
			}

			// Records the match for the next change, so the question is asked only once per move
			// away from the defaults.
			if (defaultController == selectedType.Id && defaultControllerModel == selectedModel.Id)
			{
				if (isMain)
				{
					_prevMainContrModelWasAHUDefault = true;
				}
				else
				{
					_prevSubContrModelWasAHUDefault = true;
				}
			}
			else
			{
				if (isMain)
				{
					_prevMainContrModelWasAHUDefault = false;
				}
				else
				{
					_prevSubContrModelWasAHUDefault = false;
				}
			}

			return false;
		}

		/// <summary>
		/// False for an empty or unknown model. Otherwise true for units flagged IsAHU that are not
		/// former units.
		/// </summary>
		private bool IsFocusedIndoorModernAHU()
		{
			TSOIndoor focusedIndoor = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(GetFocusedIndoorModel());
			return focusedIndoor != null && focusedIndoor.IsAHU && !focusedIndoor.IsFormer;
		}
		
		#endregion
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on an explicit dispose, then lets the base
			// release the control.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpSplitOutdoors = new System.Windows.Forms.GroupBox();
			this.gcOutdoorModels = new DevExpress.XtraGrid.GridControl();
			this.gvOutdoorModels = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colOUModel = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOriginalOutdoorModel = new DevExpress.XtraGrid.Columns.GridColumn();
			this.comboOU = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
			this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.comboOutdoorDivisions = new DevExpress.XtraEditors.ComboBoxEdit();
			this.grpSplitSystemType = new System.Windows.Forms.GroupBox();
			this.rdoSplitDoubleTwin = new System.Windows.Forms.RadioButton();
			this.rdoSplitTriple = new System.Windows.Forms.RadioButton();
			this.rdoSplitDouble = new System.Windows.Forms.RadioButton();
			this.rdoSplitSingle = new System.Windows.Forms.RadioButton();
			this.gbIndoorFloors = new System.Windows.Forms.GroupBox();
			this.lblIndoorFloorName = new System.Windows.Forms.Label();
			this.cboIndoorFloorList = new DevExpress.XtraEditors.ComboBoxEdit();
			this.panelOutdoors = new System.Windows.Forms.Panel();
			this.gbOutdoorFloors = new System.Windows.Forms.GroupBox();
			this.lblOutdoorFloorName = new System.Windows.Forms.Label();
			this.cboOutdoorFloorList = new DevExpress.XtraEditors.ComboBoxEdit();
			this.panelIndoors = new System.Windows.Forms.Panel();
			this.gbControls = new System.Windows.Forms.GroupBox();
			this.comboRemoteSensor = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbRemoteSensor = new DevExpress.XtraEditors.LabelControl();
			this.chkT10 = new DevExpress.XtraEditors.CheckEdit();
			this.comboSubModel = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboSubWirelessType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbWirelessType2 = new DevExpress.XtraEditors.LabelControl();
			this.comboMainModel = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboMainWirelessType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbWirelessType1 = new DevExpress.XtraEditors.LabelControl();
			this.lbSub = new DevExpress.XtraEditors.LabelControl();
			this.lbMain = new DevExpress.XtraEditors.LabelControl();
			this.cboSubRemote = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cboMainRemote = new DevExpress.XtraEditors.ComboBoxEdit();
			this.grpSplitIndoor = new System.Windows.Forms.GroupBox();
			this.gcIndoorModels = new DevExpress.XtraGrid.GridControl();
			this.gvIndoorModels = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.repositoryItemGridLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
			this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.comboIndoorDivision = new DevExpress.XtraEditors.ComboBoxEdit();
			this.chkSnowProtectionHood = new DevExpress.XtraEditors.CheckEdit();
			this.grpSplitOutdoors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcOutdoorModels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvOutdoorModels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOutdoorDivisions.Properties)).BeginInit();
			this.grpSplitSystemType.SuspendLayout();
			this.gbIndoorFloors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboIndoorFloorList.Properties)).BeginInit();
			this.panelOutdoors.SuspendLayout();
			this.gbOutdoorFloors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboOutdoorFloorList.Properties)).BeginInit();
			this.panelIndoors.SuspendLayout();
			this.gbControls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboRemoteSensor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkT10.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSubModel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSubWirelessType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboMainModel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboMainWirelessType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboSubRemote.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboMainRemote.Properties)).BeginInit();
			this.grpSplitIndoor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcIndoorModels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvIndoorModels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboIndoorDivision.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSnowProtectionHood.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// grpSplitOutdoors
			// 
			this.grpSplitOutdoors.Controls.Add(this.chkSnowProtectionHood);
			this.grpSplitOutdoors.Controls.Add(this.gcOutdoorModels);
			this.grpSplitOutdoors.Controls.Add(this.comboOutdoorDivisions);
			this.grpSplitOutdoors.Location = new System.Drawing.Point(0, 0);
			this.grpSplitOutdoors.Name = "grpSplitOutdoors";
			this.grpSplitOutdoors.Size = new System.Drawing.Size(375, 177);
			this.grpSplitOutdoors.TabIndex = 3;
			this.grpSplitOutdoors.TabStop = false;
			this.grpSplitOutdoors.Text = "@Select the Outdoor Unit";
			// 
			// gcOutdoorModels
			// 
			this.gcOutdoorModels.DataMember = "OutdoorUnits";
			// 
			// gcOutdoorModels.EmbeddedNavigator
			// 
			this.gcOutdoorModels.EmbeddedNavigator.Name = "";
			this.gcOutdoorModels.Location = new System.Drawing.Point(13, 46);
			this.gcOutdoorModels.MainView = this.gvOutdoorModels;
			this.gcOutdoorModels.Name = "gcOutdoorModels";
			this.gcOutdoorModels.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.comboOU,
            this.repositoryItemGridLookUpEdit1});
			this.gcOutdoorModels.Size = new System.Drawing.Size(344, 98);
			this.gcOutdoorModels.TabIndex = 1;
			this.gcOutdoorModels.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOutdoorModels,
            this.gridView2});
			// 
			// gvOutdoorModels
			// 
			this.gvOutdoorModels.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOUModel,
            this.colOriginalOutdoorModel});
			this.gvOutdoorModels.GridControl = this.gcOutdoorModels;
			this.gvOutdoorModels.Name = "gvOutdoorModels";
			this.gvOutdoorModels.OptionsBehavior.Editable = false;
			this.gvOutdoorModels.OptionsView.ShowColumnHeaders = false;
			this.gvOutdoorModels.OptionsView.ShowGroupPanel = false;
			this.gvOutdoorModels.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvOutdoorModels_CustomDrawCell);
			this.gvOutdoorModels.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnOutdoorTableFocusedRowChanged);
			// 
			// colOUModel
			// 
			this.colOUModel.Caption = "gridColumn1";
			this.colOUModel.FieldName = "Model";
			this.colOUModel.Name = "colOUModel";
			this.colOUModel.Visible = true;
			this.colOUModel.VisibleIndex = 0;
			// 
			// colOriginalOutdoorModel
			// 
			this.colOriginalOutdoorModel.Caption = "gridColumn1";
			this.colOriginalOutdoorModel.FieldName = "OriginalModel";
			this.colOriginalOutdoorModel.Name = "colOriginalOutdoorModel";
			// 
			// comboOU
			// 
			this.comboOU.AutoHeight = false;
			this.comboOU.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboOU.Name = "comboOU";
			// 
			// repositoryItemGridLookUpEdit1
			// 
			this.repositoryItemGridLookUpEdit1.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
			this.repositoryItemGridLookUpEdit1.AutoHeight = false;
			this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemGridLookUpEdit1.DisplayMember = "OutdoorUnits.model";
			this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
			this.repositoryItemGridLookUpEdit1.ValueMember = "OutdoorUnits.model";
			this.repositoryItemGridLookUpEdit1.View = this.gridView3;
			// 
			// gridView3
			// 
			this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.gridView3.Name = "gridView3";
			this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView3.OptionsView.ShowGroupPanel = false;
			// 
			// gridView2
			// 
			this.gridView2.GridControl = this.gcOutdoorModels;
			this.gridView2.Name = "gridView2";
			// 
			// comboOutdoorDivisions
			// 
			this.comboOutdoorDivisions.Location = new System.Drawing.Point(13, 20);
			this.comboOutdoorDivisions.Name = "comboOutdoorDivisions";
			this.comboOutdoorDivisions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboOutdoorDivisions.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboOutdoorDivisions.Size = new System.Drawing.Size(344, 20);
			this.comboOutdoorDivisions.TabIndex = 0;
			this.comboOutdoorDivisions.SelectedIndexChanged += new System.EventHandler(this.ComboOutdoorDivisionsOnSelectedIndexChanged);
			// 
			// grpSplitSystemType
			// 
			this.grpSplitSystemType.Controls.Add(this.rdoSplitDoubleTwin);
			this.grpSplitSystemType.Controls.Add(this.rdoSplitTriple);
			this.grpSplitSystemType.Controls.Add(this.rdoSplitDouble);
			this.grpSplitSystemType.Controls.Add(this.rdoSplitSingle);
			this.grpSplitSystemType.Location = new System.Drawing.Point(0, 183);
			this.grpSplitSystemType.Name = "grpSplitSystemType";
			this.grpSplitSystemType.Size = new System.Drawing.Size(375, 118);
			this.grpSplitSystemType.TabIndex = 4;
			this.grpSplitSystemType.TabStop = false;
			this.grpSplitSystemType.Text = "@System Type";
			// 
			// rdoSplitDoubleTwin
			// 
			this.rdoSplitDoubleTwin.AutoEllipsis = true;
			this.rdoSplitDoubleTwin.Location = new System.Drawing.Point(11, 92);
			this.rdoSplitDoubleTwin.Name = "rdoSplitDoubleTwin";
			this.rdoSplitDoubleTwin.Size = new System.Drawing.Size(346, 17);
			this.rdoSplitDoubleTwin.TabIndex = 3;
			this.rdoSplitDoubleTwin.Text = "@Double Twin";
			this.rdoSplitDoubleTwin.UseVisualStyleBackColor = true;
			this.rdoSplitDoubleTwin.CheckedChanged += new System.EventHandler(this.OnSplitTypeChanged);
			// 
			// rdoSplitTriple
			// 
			this.rdoSplitTriple.AutoEllipsis = true;
			this.rdoSplitTriple.Location = new System.Drawing.Point(11, 68);
			this.rdoSplitTriple.Name = "rdoSplitTriple";
			this.rdoSplitTriple.Size = new System.Drawing.Size(346, 17);
			this.rdoSplitTriple.TabIndex = 2;
			this.rdoSplitTriple.Text = "@Triple";
			this.rdoSplitTriple.UseVisualStyleBackColor = true;
			this.rdoSplitTriple.CheckedChanged += new System.EventHandler(this.OnSplitTypeChanged);
			// 
			// rdoSplitDouble
			// 
			this.rdoSplitDouble.AutoEllipsis = true;
			this.rdoSplitDouble.Location = new System.Drawing.Point(11, 44);
			this.rdoSplitDouble.Name = "rdoSplitDouble";
			this.rdoSplitDouble.Size = new System.Drawing.Size(346, 17);
			this.rdoSplitDouble.TabIndex = 1;
			this.rdoSplitDouble.Text = "@Double";
			this.rdoSplitDouble.UseVisualStyleBackColor = true;
			this.rdoSplitDouble.CheckedChanged += new System.EventHandler(this.OnSplitTypeChanged);
			// 
			// rdoSplitSingle
			// 
			this.rdoSplitSingle.AutoEllipsis = true;
			this.rdoSplitSingle.Checked = true;
			this.rdoSplitSingle.Location = new System.Drawing.Point(11, 20);
			this.rdoSplitSingle.Name = "rdoSplitSingle";
			this.rdoSplitSingle.Size = new System.Drawing.Size(346, 17);
			this.rdoSplitSingle.TabIndex = 0;
			this.rdoSplitSingle.TabStop = true;
			this.rdoSplitSingle.Text = "@Single";
			this.rdoSplitSingle.UseVisualStyleBackColor = true;
			this.rdoSplitSingle.CheckedChanged += new System.EventHandler(this.OnSplitTypeChanged);
			// 
			// gbIndoorFloors
			// 
			this.gbIndoorFloors.Controls.Add(this.lblIndoorFloorName);
			this.gbIndoorFloors.Controls.Add(this.cboIndoorFloorList);
			this.gbIndoorFloors.Location = new System.Drawing.Point(0, 307);
			this.gbIndoorFloors.Name = "gbIndoorFloors";
			this.gbIndoorFloors.Size = new System.Drawing.Size(375, 46);
			this.gbIndoorFloors.TabIndex = 5;
			this.gbIndoorFloors.TabStop = false;
			// 
			// lblIndoorFloorName
			// 
			this.lblIndoorFloorName.AutoEllipsis = true;
			this.lblIndoorFloorName.Location = new System.Drawing.Point(6, 19);
			this.lblIndoorFloorName.Name = "lblIndoorFloorName";
			this.lblIndoorFloorName.Size = new System.Drawing.Size(145, 17);
			this.lblIndoorFloorName.TabIndex = 45;
			this.lblIndoorFloorName.Text = "@Floor Name";
			// 
			// cboIndoorFloorList
			// 
			this.cboIndoorFloorList.Location = new System.Drawing.Point(157, 16);
			this.cboIndoorFloorList.Name = "cboIndoorFloorList";
			this.cboIndoorFloorList.Properties.AutoComplete = false;
			this.cboIndoorFloorList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.cboIndoorFloorList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboIndoorFloorList.Size = new System.Drawing.Size(200, 20);
			this.cboIndoorFloorList.TabIndex = 44;
			this.cboIndoorFloorList.SelectedIndexChanged += new System.EventHandler(this.cboFloorList_SelectedIndexChanged);
			// 
			// panelOutdoors
			// 
			this.panelOutdoors.Controls.Add(this.gbOutdoorFloors);
			this.panelOutdoors.Controls.Add(this.grpSplitSystemType);
			this.panelOutdoors.Controls.Add(this.grpSplitOutdoors);
			this.panelOutdoors.Location = new System.Drawing.Point(12, 6);
			this.panelOutdoors.Name = "panelOutdoors";
			this.panelOutdoors.Size = new System.Drawing.Size(375, 356);
			this.panelOutdoors.TabIndex = 7;
			// 
			// gbOutdoorFloors
			// 
			this.gbOutdoorFloors.Controls.Add(this.lblOutdoorFloorName);
			this.gbOutdoorFloors.Controls.Add(this.cboOutdoorFloorList);
			this.gbOutdoorFloors.Location = new System.Drawing.Point(0, 307);
			this.gbOutdoorFloors.Name = "gbOutdoorFloors";
			this.gbOutdoorFloors.Size = new System.Drawing.Size(375, 46);
			this.gbOutdoorFloors.TabIndex = 6;
			this.gbOutdoorFloors.TabStop = false;
			// 
			// lblOutdoorFloorName
			// 
			this.lblOutdoorFloorName.AutoEllipsis = true;
			this.lblOutdoorFloorName.Location = new System.Drawing.Point(6, 19);
			this.lblOutdoorFloorName.Name = "lblOutdoorFloorName";
			this.lblOutdoorFloorName.Size = new System.Drawing.Size(145, 17);
			this.lblOutdoorFloorName.TabIndex = 45;
			this.lblOutdoorFloorName.Text = "@Floor Name";
			// 
			// cboOutdoorFloorList
			// 
			this.cboOutdoorFloorList.Location = new System.Drawing.Point(157, 16);
			this.cboOutdoorFloorList.Name = "cboOutdoorFloorList";
			this.cboOutdoorFloorList.Properties.AutoComplete = false;
			this.cboOutdoorFloorList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.cboOutdoorFloorList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboOutdoorFloorList.Size = new System.Drawing.Size(200, 20);
			this.cboOutdoorFloorList.TabIndex = 44;
			// 
			// panelIndoors
			// 
			this.panelIndoors.Controls.Add(this.gbControls);
			this.panelIndoors.Controls.Add(this.grpSplitIndoor);
			this.panelIndoors.Controls.Add(this.gbIndoorFloors);
			this.panelIndoors.Location = new System.Drawing.Point(402, 6);
			this.panelIndoors.Name = "panelIndoors";
			this.panelIndoors.Size = new System.Drawing.Size(375, 356);
			this.panelIndoors.TabIndex = 10;
			// 
			// gbControls
			// 
			this.gbControls.Controls.Add(this.comboRemoteSensor);
			this.gbControls.Controls.Add(this.lbRemoteSensor);
			this.gbControls.Controls.Add(this.chkT10);
			this.gbControls.Controls.Add(this.comboSubModel);
			this.gbControls.Controls.Add(this.comboSubWirelessType);
			this.gbControls.Controls.Add(this.lbWirelessType2);
			this.gbControls.Controls.Add(this.comboMainModel);
			this.gbControls.Controls.Add(this.comboMainWirelessType);
			this.gbControls.Controls.Add(this.lbWirelessType1);
			this.gbControls.Controls.Add(this.lbSub);
			this.gbControls.Controls.Add(this.lbMain);
			this.gbControls.Controls.Add(this.cboSubRemote);
			this.gbControls.Controls.Add(this.cboMainRemote);
			this.gbControls.Location = new System.Drawing.Point(0, 134);
			this.gbControls.Name = "gbControls";
			this.gbControls.Size = new System.Drawing.Size(375, 167);
			this.gbControls.TabIndex = 5;
			this.gbControls.TabStop = false;
			this.gbControls.Text = "@Controls";
			// 
			// comboRemoteSensor
			// 
			this.comboRemoteSensor.Location = new System.Drawing.Point(168, 120);
			this.comboRemoteSensor.Name = "comboRemoteSensor";
			this.comboRemoteSensor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.comboRemoteSensor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboRemoteSensor.Size = new System.Drawing.Size(198, 20);
			this.comboRemoteSensor.TabIndex = 34;
			this.comboRemoteSensor.SelectedIndexChanged += new System.EventHandler(this.comboRemoteSensor_SelectedIndexChanged);
			// 
			// lbRemoteSensor
			// 
			this.lbRemoteSensor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.lbRemoteSensor.Location = new System.Drawing.Point(10, 123);
			this.lbRemoteSensor.Name = "lbRemoteSensor";
			this.lbRemoteSensor.Size = new System.Drawing.Size(116, 13);
			this.lbRemoteSensor.TabIndex = 33;
			this.lbRemoteSensor.Text = "@Sensor Model";
			// 
			// chkT10
			// 
			this.chkT10.Location = new System.Drawing.Point(7, 142);
			this.chkT10.Name = "chkT10";
			this.chkT10.Properties.Caption = "@T10";
			this.chkT10.Size = new System.Drawing.Size(148, 19);
			this.chkT10.TabIndex = 31;
			// 
			// comboSubModel
			// 
			this.comboSubModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboSubModel.Location = new System.Drawing.Point(168, 94);
			this.comboSubModel.Name = "comboSubModel";
			this.comboSubModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.comboSubModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboSubModel.Size = new System.Drawing.Size(198, 20);
			this.comboSubModel.TabIndex = 27;
			this.comboSubModel.SelectedIndexChanged += new System.EventHandler(this.OnComboSubModelIndexChanged);
			// 
			// comboSubWirelessType
			// 
			this.comboSubWirelessType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboSubWirelessType.Location = new System.Drawing.Point(168, 94);
			this.comboSubWirelessType.Name = "comboSubWirelessType";
			this.comboSubWirelessType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.comboSubWirelessType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboSubWirelessType.Size = new System.Drawing.Size(198, 20);
			this.comboSubWirelessType.TabIndex = 27;
			this.comboSubWirelessType.SelectedIndexChanged += new System.EventHandler(this.OnComboSubWirelessTypeIndexChanged);
			// 
			// lbWirelessType2
			// 
			this.lbWirelessType2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbWirelessType2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.lbWirelessType2.Location = new System.Drawing.Point(10, 97);
			this.lbWirelessType2.Name = "lbWirelessType2";
			this.lbWirelessType2.Size = new System.Drawing.Size(152, 13);
			this.lbWirelessType2.TabIndex = 20;
			this.lbWirelessType2.Text = "@Wireless Remote Type";
			// 
			// comboMainModel
			// 
			this.comboMainModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboMainModel.Location = new System.Drawing.Point(168, 42);
			this.comboMainModel.Name = "comboMainModel";
			this.comboMainModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.comboMainModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboMainModel.Size = new System.Drawing.Size(198, 20);
			this.comboMainModel.TabIndex = 25;
			this.comboMainModel.SelectedIndexChanged += new System.EventHandler(this.OnComboMainModelIndexChanged);
			// 
			// comboMainWirelessType
			// 
			this.comboMainWirelessType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboMainWirelessType.Location = new System.Drawing.Point(168, 42);
			this.comboMainWirelessType.Name = "comboMainWirelessType";
			this.comboMainWirelessType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.comboMainWirelessType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboMainWirelessType.Size = new System.Drawing.Size(198, 20);
			this.comboMainWirelessType.TabIndex = 25;
			this.comboMainWirelessType.SelectedIndexChanged += new System.EventHandler(this.OnComboMainWirelessTypeIndexChanged);
			// 
			// lbWirelessType1
			// 
			this.lbWirelessType1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbWirelessType1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.lbWirelessType1.Location = new System.Drawing.Point(10, 45);
			this.lbWirelessType1.Name = "lbWirelessType1";
			this.lbWirelessType1.Size = new System.Drawing.Size(152, 13);
			this.lbWirelessType1.TabIndex = 21;
			this.lbWirelessType1.Text = "@Wireless Remote Type";
			// 
			// lbSub
			// 
			this.lbSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbSub.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.lbSub.Location = new System.Drawing.Point(9, 73);
			this.lbSub.Name = "lbSub";
			this.lbSub.Size = new System.Drawing.Size(151, 13);
			this.lbSub.TabIndex = 22;
			this.lbSub.Text = "@Sub Remote Controller";
			// 
			// lbMain
			// 
			this.lbMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbMain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.lbMain.Location = new System.Drawing.Point(9, 19);
			this.lbMain.Name = "lbMain";
			this.lbMain.Size = new System.Drawing.Size(152, 13);
			this.lbMain.TabIndex = 23;
			this.lbMain.Text = "@Main Remote Controller";
			// 
			// cboSubRemote
			// 
			this.cboSubRemote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboSubRemote.Location = new System.Drawing.Point(168, 68);
			this.cboSubRemote.Name = "cboSubRemote";
			this.cboSubRemote.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.cboSubRemote.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboSubRemote.Size = new System.Drawing.Size(198, 20);
			this.cboSubRemote.TabIndex = 26;
			this.cboSubRemote.SelectedIndexChanged += new System.EventHandler(this.OnComboboxSubControllerIndexChanged);
			// 
			// cboMainRemote
			// 
			this.cboMainRemote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboMainRemote.Location = new System.Drawing.Point(168, 16);
			this.cboMainRemote.Name = "cboMainRemote";
			this.cboMainRemote.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.cboMainRemote.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboMainRemote.Size = new System.Drawing.Size(198, 20);
			this.cboMainRemote.TabIndex = 24;
			this.cboMainRemote.SelectedIndexChanged += new System.EventHandler(this.OnComboboxMainControllerIndexChanged);
			// 
			// grpSplitIndoor
			// 
			this.grpSplitIndoor.Controls.Add(this.gcIndoorModels);
			this.grpSplitIndoor.Controls.Add(this.comboIndoorDivision);
			this.grpSplitIndoor.Location = new System.Drawing.Point(0, 0);
			this.grpSplitIndoor.Name = "grpSplitIndoor";
			this.grpSplitIndoor.Size = new System.Drawing.Size(375, 126);
			this.grpSplitIndoor.TabIndex = 4;
			this.grpSplitIndoor.TabStop = false;
			this.grpSplitIndoor.Text = "@Select the Indoor Unit";
			// 
			// gcIndoorModels
			// 
			this.gcIndoorModels.DataMember = "SplitIndoorUnits";
			// 
			// gcIndoorModels.EmbeddedNavigator
			// 
			this.gcIndoorModels.EmbeddedNavigator.Name = "";
			this.gcIndoorModels.Location = new System.Drawing.Point(10, 45);
			this.gcIndoorModels.MainView = this.gvIndoorModels;
			this.gcIndoorModels.Name = "gcIndoorModels";
			this.gcIndoorModels.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemGridLookUpEdit2});
			this.gcIndoorModels.Size = new System.Drawing.Size(356, 78);
			this.gcIndoorModels.TabIndex = 1;
			this.gcIndoorModels.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvIndoorModels,
            this.gridView5});
			// 
			// gvIndoorModels
			// 
			this.gvIndoorModels.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
			this.gvIndoorModels.GridControl = this.gcIndoorModels;
			this.gvIndoorModels.Name = "gvIndoorModels";
			this.gvIndoorModels.OptionsBehavior.Editable = false;
			this.gvIndoorModels.OptionsView.ShowColumnHeaders = false;
			this.gvIndoorModels.OptionsView.ShowGroupPanel = false;
			this.gvIndoorModels.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnIndoorGridDrawCell);
			this.gvIndoorModels.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnIndoorTableFocusedRowChanged);
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "gridColumn1";
			this.gridColumn1.FieldName = "model";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			// 
			// repositoryItemComboBox1
			// 
			this.repositoryItemComboBox1.AutoHeight = false;
			this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			// 
			// repositoryItemGridLookUpEdit2
			// 
			this.repositoryItemGridLookUpEdit2.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
			this.repositoryItemGridLookUpEdit2.AutoHeight = false;
			this.repositoryItemGridLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemGridLookUpEdit2.DisplayMember = "OutdoorUnits.model";
			this.repositoryItemGridLookUpEdit2.Name = "repositoryItemGridLookUpEdit2";
			this.repositoryItemGridLookUpEdit2.ValueMember = "OutdoorUnits.model";
			this.repositoryItemGridLookUpEdit2.View = this.gridView4;
			// 
			// gridView4
			// 
			this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.gridView4.Name = "gridView4";
			this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView4.OptionsView.ShowGroupPanel = false;
			// 
			// gridView5
			// 
			this.gridView5.GridControl = this.gcIndoorModels;
			this.gridView5.Name = "gridView5";
			// 
			// comboIndoorDivision
			// 
			this.comboIndoorDivision.Location = new System.Drawing.Point(10, 19);
			this.comboIndoorDivision.Name = "comboIndoorDivision";
			this.comboIndoorDivision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboIndoorDivision.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboIndoorDivision.Size = new System.Drawing.Size(356, 20);
			this.comboIndoorDivision.TabIndex = 0;
			this.comboIndoorDivision.SelectedIndexChanged += new System.EventHandler(this.OnComboboxIndoorSelectedIndexChanged);
			// 
			// chkSnowProtectionHood
			// 
			this.chkSnowProtectionHood.Location = new System.Drawing.Point(11, 150);
			this.chkSnowProtectionHood.Name = "chkSnowProtectionHood";
			this.chkSnowProtectionHood.Properties.Caption = "@Snow Protection Hood";
			this.chkSnowProtectionHood.Size = new System.Drawing.Size(346, 19);
			this.chkSnowProtectionHood.TabIndex = 147;
			// 
			// SplitSystemStepControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelIndoors);
			this.Controls.Add(this.panelOutdoors);
			this.Name = "SplitSystemStepControl";
			this.Size = new System.Drawing.Size(785, 373);
			this.grpSplitOutdoors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcOutdoorModels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvOutdoorModels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOutdoorDivisions.Properties)).EndInit();
			this.grpSplitSystemType.ResumeLayout(false);
			this.gbIndoorFloors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cboIndoorFloorList.Properties)).EndInit();
			this.panelOutdoors.ResumeLayout(false);
			this.gbOutdoorFloors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cboOutdoorFloorList.Properties)).EndInit();
			this.panelIndoors.ResumeLayout(false);
			this.gbControls.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboRemoteSensor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkT10.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSubModel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSubWirelessType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboMainModel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboMainWirelessType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboSubRemote.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboMainRemote.Properties)).EndInit();
			this.grpSplitIndoor.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcIndoorModels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvIndoorModels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboIndoorDivision.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSnowProtectionHood.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grpSplitOutdoors;
		private DevExpress.XtraGrid.GridControl gcOutdoorModels;
		/// <summary>
		/// Public, unlike most designer fields, so code outside the control can reach the outdoor
		/// grid view.
		/// </summary>
		public DevExpress.XtraGrid.Views.Grid.GridView gvOutdoorModels;
		private DevExpress.XtraGrid.Columns.GridColumn colOUModel;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboOU;
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
		/// <summary>
		/// Holds division names as strings, and its Text is read back as the current division name.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit comboOutdoorDivisions;
		private System.Windows.Forms.GroupBox grpSplitSystemType;
		/// <summary>
		/// The four radios form one group in grpSplitSystemType, and only rdoSplitSingle starts
		/// checked.
		/// </summary>
		private System.Windows.Forms.RadioButton rdoSplitDoubleTwin;
		private System.Windows.Forms.RadioButton rdoSplitTriple;
		private System.Windows.Forms.RadioButton rdoSplitDouble;
		private System.Windows.Forms.RadioButton rdoSplitSingle;
		/// <summary>
		/// A hidden column holding the plain model name that GetFocusedOutdoorModel reads.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn colOriginalOutdoorModel;
		private System.Windows.Forms.GroupBox gbIndoorFloors;
		private DevExpress.XtraEditors.ComboBoxEdit cboIndoorFloorList;
		private System.Windows.Forms.Label lblIndoorFloorName;
		/// <summary>
		/// Changes places with panelIndoors through SetPanelsLocation, depending on which side
		/// leads.
		/// </summary>
		private System.Windows.Forms.Panel panelOutdoors;
		private System.Windows.Forms.Panel panelIndoors;
		private System.Windows.Forms.GroupBox gbControls;
		/// <summary>
		/// The model combo and the wireless-type combo of each role sit at the same point, and
		/// OnCboRemoteIndexChanged shows only one of them.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit comboSubModel;
		private DevExpress.XtraEditors.ComboBoxEdit comboSubWirelessType;
		private DevExpress.XtraEditors.LabelControl lbWirelessType2;
		private DevExpress.XtraEditors.ComboBoxEdit comboMainModel;
		private DevExpress.XtraEditors.ComboBoxEdit comboMainWirelessType;
		private DevExpress.XtraEditors.LabelControl lbWirelessType1;
		private DevExpress.XtraEditors.LabelControl lbSub;
		private DevExpress.XtraEditors.LabelControl lbMain;
		private DevExpress.XtraEditors.ComboBoxEdit cboSubRemote;
		/// <summary>
		/// Lists TSRemoteControllerType items built by buildControlCombos for the focused indoor's
		/// model set.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit cboMainRemote;
		private System.Windows.Forms.GroupBox grpSplitIndoor;
		private DevExpress.XtraGrid.GridControl gcIndoorModels;
		public DevExpress.XtraGrid.Views.Grid.GridView gvIndoorModels;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit2;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
		/// <summary>
		/// Holds division names as strings, and populateRemoteSensor casts its SelectedItem to
		/// string.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit comboIndoorDivision;
		private DevExpress.XtraEditors.CheckEdit chkT10;
		private System.Windows.Forms.GroupBox gbOutdoorFloors;
		private System.Windows.Forms.Label lblOutdoorFloorName;
		private DevExpress.XtraEditors.ComboBoxEdit cboOutdoorFloorList;
		/// <summary>
		/// Lists RCRemoteSensor items with the id 0 entry first, so index 0 always means no sensor.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit comboRemoteSensor;
		private DevExpress.XtraEditors.LabelControl lbRemoteSensor;
		/// <summary>
		/// Sits in the outdoor group, and its enabled state follows the focused outdoor's
		/// SnowProtectionHoodSet.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit chkSnowProtectionHood;
	}
}
