/*
 * Implements the wizard step where the user picks an outdoor product range, a remote controller
 * type and model, and the snow protection hood option. OnLoad fills the controller list first and
 * the range list second. Each programmatic selection fires the same handlers the user triggers.
 * Controller changes rebuild the model list and the indoor hint. Range changes rerun the capacity
 * check and reset the hood checkbox. Stored choices are read from the step and from the static
 * CreateSystemWizard.SnowProtectionHood, and AcceptChanges writes them back. IsPageValidForward
 * blocks the Next step while the chosen range is too small for the indoors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LanriDor.Components;
using Vrf.Core;
using LanriDor.Wizard;
using LanriDor.Wizard.Steps;
using Vrf.Presentation.Wizard;
using System.Text;
using LanriDor.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IndoorData = LanriDor.Wizard.Steps.SelectIndoorsStep.IndoorData;
namespace LanriDor.Forms.WizardSteps
{
	public class SpecifyProductRangeStepControl : WizardStepControlBase
	{
		private bool _isOnLoad;
		private IContainer components;
		private LabelControl productRangeLabel;
		private ComboBoxEdit productRangeComboBox;
		private GroupBox controlsGroupBox;
		private ComboBox controllersComboBox;
		private Label controllerTypeLabel;
		private CheckBox defaultControlsCheckBox;
		private Label productRangeHelpLabel;
		private Panel panelWarning;
		private PictureBox pictureWarning;
		private LabelControl lbWarning;
		private ComboBox controllersModelComboBox;
		private Label controllerModelLabel;
		private Label lbDefaultController;
		private CheckEdit chkSnowProtectionHood;
		/// <summary>
		/// Casts the base step back to the type the constructor passed to the base class.
		/// </summary>
		protected SpecifyProductRangeStep WizardStep
		{
			get
			{
				return (SpecifyProductRangeStep)base.WizardStep;
			}
		}
		public SpecifyProductRangeStepControl(SpecifyProductRangeStep wizardStep) : base(wizardStep)
		{
			// Creates the controls and wires their events; translated texts are only set later in
			// OnLoad.
			this.InitializeComponent();
		}
		public override void AcceptChanges()
		{
			this.WizardStep.ControllerType = (this.controllersComboBox.SelectedItem as TSRemoteControllerType);
			// A direct cast: with no range selected this stores null, since the list only holds
			// TSOutdoorDivision items.
			this.WizardStep.Division = (TSOutdoorDivision)this.productRangeComboBox.SelectedItem;
			// A hidden model list means no model applies, so null is stored.
			this.WizardStep.ControllerModel = (this.controllersModelComboBox.Visible ? (this.controllersModelComboBox.SelectedItem as TSRemoteControllerModel) : null);
			// Written to a static on the wizard rather than to the step, so OnLoad and
			// EnableSnowProtectionHoodCheckBox read it back from there.
			CreateSystemWizard.SnowProtectionHood = this.chkSnowProtectionHood.Checked;
		}
		public override bool IsPageValidForward()
		{
			// Also shows or hides the warning panel as a side effect.
			return this.ValidateOutdoorDivisionByCapacity();
		}
		protected override void OnLoad(EventArgs args)
		{
			// Must stay set until both lists are loaded: while it is true, selecting a range
			// restores the stored snow protection hood choice instead of keeping the checkbox's
			// current state.
			this._isOnLoad = true;
			base.OnLoad(args);
			// Every caption is set from numeric translation ids on each load, replacing the
			// designer texts.
			this.chkSnowProtectionHood.SetTextWithAutoEllipsis(TSApplication.Instance.translator.getString(1873));
			this.productRangeHelpLabel.Text = TSApplication.Instance.translateString(398);
			this.productRangeLabel.SetTextWithAutoEllipsis(TSApplication.Instance.translateString(399));
			this.controlsGroupBox.Text = TSApplication.Instance.translateString(400);
			this.defaultControlsCheckBox.Text = TSApplication.Instance.translateString(401);
			this.controllerTypeLabel.Text = TSApplication.Instance.translateString(402);
			this.controllerModelLabel.Text = TSApplication.Instance.translateString(1801);
			// Cleared here so that only FillHintAboutChoiceApplicability decides what the hint
			// says.
			this.lbDefaultController.Text = string.Empty;
			// Selecting the stored controller type fires SelectedIndexChanged, which fills the
			// model list and the hint label before the product range is chosen.
			this.LoadControllers();
			// Selecting a range here fires OnProductRangeSelectedIndexChanged, which shows the
			// capacity warning at once and sets the hood checkbox while _isOnLoad is still true.
			this.LoadProductRanges();
			this._isOnLoad = false;
		}
		
		/// <summary>
		/// Fails when no range is selected; otherwise expects its name to be a key in OutdoorCapacityByDivisions.
		/// Equal capacity passes. For example, indoors 28 against outdoor 22.4 fails, and every
		/// range whose capacity is at least 28 is listed as a suggestion.
		/// </summary>
		private bool ValidateOutdoorDivisionByCapacity()
		{
			bool result = true;
			float indoorsCapacity = this.WizardStep.Wizard.IndoorsCapacity;
			TSOutdoorDivision division = (TSOutdoorDivision)this.productRangeComboBox.SelectedItem;
			if (division == null)
			{
				return false;
			}
			float outdoorCapacity = this.WizardStep.Wizard.OutdoorCapacityByDivisions[division.DivisionName];
			if (outdoorCapacity < indoorsCapacity)
			{
				result = false;
				// Formatted in the current culture, so 22.4 may appear as 22,4 in the message.
				string indoorsText = indoorsCapacity.ToString(CultureInfo.CurrentCulture);
				string outdoorText = outdoorCapacity.ToString(CultureInfo.CurrentCulture);
				// The first argument is the indoor total and the second is the range's capacity.
				string capacityMessage = TSApplication.Instance.translator.getString(1773, new string[]
				{
					indoorsText,
					outdoorText
				});
				StringBuilder stringBuilder = new StringBuilder();
				foreach (KeyValuePair<string, float> pair in this.WizardStep.Wizard.OutdoorCapacityByDivisions)
				{
					if (pair.Value >= indoorsCapacity)
					{
						// Each name starts on a new line. If no range is big enough, the
						// suggestion list is empty.
						stringBuilder.Append(String.Format("{0}{1}", Environment.NewLine, pair.Key));
					}
				}
				string suggestion = TSApplication.Instance.translator.getString(1774, new string[]
				{
					stringBuilder.ToString()
				});
				// The warning reads as the capacity message, then a line break, then the
				// suggestion text with its list of range names.
				string text = String.Format("{0}{1}{2}", capacityMessage, Environment.NewLine, suggestion);
				this.lbWarning.Text = text;
				this.pictureWarning.Image = Resources.Warning;
				this.panelWarning.Visible = true;
			}
			else
			{
				this.panelWarning.Visible = false;
			}
			return result;
		}
		
		/// <summary>
		/// Keeps the checkbox and the controller list in step: the list is enabled only while the
		/// box is checked, and unchecking forces the list back to index 0.
		/// </summary>
		private void DefaultControlsCheckBoxOnCheckedChanged(object sender, EventArgs args)
		{
			if (this.defaultControlsCheckBox.Checked)
			{
				this.controllersComboBox.Enabled = true;
				// Index 0 is tied to the unchecked box, so checking it moves to index 1, the first
				// type after it.
				if (this.controllersComboBox.SelectedIndex == 0)
				{
					this.controllersComboBox.SelectedIndex = 1;
				}
			}
			else
			{
				this.controllersComboBox.Enabled = false;
				// Also fires controllersComboBox_SelectedIndexChanged when the index actually
				// changes, which rebuilds the model list.
				this.controllersComboBox.SelectedIndex = 0;
			}
		}
		
		/// <summary>
		/// The checkbox logic relies on this order: type 0 at index 0 and type 1 at index 1. Type
		/// 14 is always last.
		/// </summary>
		private void LoadControllers()
		{
			// For FS Multi the list ends up as types 0, 1, 10, 11, 14 (five items); for every
			// other series it is 0, 1, 2, 3, 8, 14 (six items).
			this.controllersComboBox.Items.Clear();
			TSRemoteControllerType controllerType = RCUtils.GetTypeById(0);
			this.controllersComboBox.Items.Add(controllerType);
			controllerType = RCUtils.GetTypeById(1);
			this.controllersComboBox.Items.Add(controllerType);
			if (this.WizardStep.Wizard.SystemSeries == SystemSeries.FsMulti)
			{
				controllerType = RCUtils.GetTypeById(10);
				this.controllersComboBox.Items.Add(controllerType);
				controllerType = RCUtils.GetTypeById(11);
				this.controllersComboBox.Items.Add(controllerType);
			}
			else
			{
				controllerType = RCUtils.GetTypeById(2);
				this.controllersComboBox.Items.Add(controllerType);
				controllerType = RCUtils.GetTypeById(3);
				this.controllersComboBox.Items.Add(controllerType);
				controllerType = RCUtils.GetTypeById(8);
				this.controllersComboBox.Items.Add(controllerType);
			}
			controllerType = RCUtils.GetTypeById(14);
			this.controllersComboBox.Items.Add(controllerType);
			// A stored type is restored only if the current series still offers it; otherwise
			// index 0 is selected.
			if (this.WizardStep.ControllerType != null && this.controllersComboBox.Items.Contains(this.WizardStep.ControllerType))
			{
				this.controllersComboBox.SelectedItem = this.WizardStep.ControllerType;
			}
			else
			{
				this.controllersComboBox.SelectedIndex = 0;
			}
			// Index 0 is the unchecked state. Setting Checked fires
			// DefaultControlsCheckBoxOnCheckedChanged, which leaves a non-zero selection as it is.
			this.defaultControlsCheckBox.Checked = (this.controllersComboBox.SelectedIndex != 0);
		}
		
		/// <summary>
		/// Runs on every change of the controller index, including the ones the code makes itself
		/// in LoadControllers, the checkbox handler and the hint method.
		/// </summary>
		private void PopulateControllerModels()
		{
			this.controllersModelComboBox.Items.Clear();
			// Runs before the selected type is read, because it may reset the controller list to
			// index 0.
			this.FillHintAboutChoiceApplicability();
			IEnumerable<TSRemoteControllerModel> items = Enumerable.Empty<TSRemoteControllerModel>();
			TSRemoteControllerType selectedType = (TSRemoteControllerType)this.controllersComboBox.SelectedItem;
			// Models are offered only for type 14, and for type 1 outside FS Multi. Any other type
			// leaves the model list empty and hidden.
			if (selectedType != null && (selectedType.Id == 14 || (selectedType.Id == 1 && this.WizardStep.Wizard.SystemSeries != SystemSeries.FsMulti)))
			{
				// Takes set 1 entries for the selected type that are available for main use, maps
				// each entry to its model, drops unknown ids and removes duplicates.
				items = (from r in 
							 (from r in TSApplication.Instance.TALVATOData.RCModelSets
							  where r.SetId == 1 && r.TypeId == selectedType.Id && r.IsAvailableForMain
							  select r).Select(delegate(TSRCModelSet m)
							  {
								  return RCUtils.GetModelById(m.ModelId);
							  })
						 where r != null
						 select r).Distinct<TSRemoteControllerModel>();
				this.controllersModelComboBox.Items.AddRange((from t in items
															  select t).ToArray<TSRemoteControllerModel>());
			}
			if (this.controllersModelComboBox.Items.Count > 0)
			{
				// A stored model is restored only if it is still offered; otherwise the first
				// model is selected.
				if (this.WizardStep.ControllerModel != null && this.controllersModelComboBox.Items.Contains(this.WizardStep.ControllerModel))
				{
					this.controllersModelComboBox.SelectedItem = this.WizardStep.ControllerModel;
				}
				else
				{
					this.controllersModelComboBox.SelectedIndex = 0;
				}
				this.controllersModelComboBox.Visible = true;
				// Enabled explicitly because the designer creates the model list disabled.
				this.controllersModelComboBox.Enabled = true;
				this.controllerModelLabel.Visible = true;
			}
			else
			{
				this.controllersModelComboBox.Visible = false;
				this.controllerModelLabel.Visible = false;
				// Clears the selection so that a hidden list holds no model.
				this.controllersModelComboBox.SelectedIndex = -1;
			}
		}
		
		/// <summary>
		/// Applies only to the Electric and GasDriven series. For any other series the hint stays
		/// hidden and its text is left as it was.
		/// </summary>
		private void FillHintAboutChoiceApplicability()
		{
			this.lbDefaultController.Visible = false;
			if (this.WizardStep.Wizard.SystemSeries == SystemSeries.Electric || this.WizardStep.Wizard.SystemSeries == SystemSeries.GasDriven)
			{
				bool hasHydrokit = false;
				bool hasOtherIndoor = false;
				bool hasAhu = false;
				// Each indoor sets exactly one flag: hydrokit first, then a non-former AHU, and
				// otherwise an other indoor.
				foreach (IndoorData indoor in this.WizardStep.Wizard.IndoorsData)
				{
					TSOIndoor indoorDataObject = indoor.IndoorDataObject;
					if (indoorDataObject.IsHydrokit)
					{
						hasHydrokit = true;
					}
					else
					{
						// Former AHUs count as other indoors.
						if (indoorDataObject.IsAHU && !indoorDataObject.IsFormer)
						{
							hasAhu = true;
						}
						else
						{
							hasOtherIndoor = true;
						}
					}
				}
				// Example: one hydrokit and one wall unit set hasHydrokit and hasOtherIndoor, so
				// only hints 1826 and 1825 are shown and the controller stays editable. Two
				// hydrokits alone lock the group on type index 0.
				StringBuilder stringBuilder = new StringBuilder();
				// If every indoor is a hydrokit or a non-former AHU, the controller is forced to
				// index 0 and the group is locked. With other indoors present, only the hints are
				// shown.
				if ((hasHydrokit || hasAhu) && !hasOtherIndoor)
				{
					// If the index changes, this re-enters PopulateControllerModels through
					// SelectedIndexChanged. The nested call finds index 0 already selected and
					// does not recurse again.
					this.controllersComboBox.SelectedIndex = 0;
					this.WizardStep.ControllerType = (this.controllersComboBox.SelectedItem as TSRemoteControllerType);
					// Setting Checked to false fires the checkbox handler, which disables the list
					// and selects index 0 again.
					this.defaultControlsCheckBox.Checked = false;
					this.controlsGroupBox.Enabled = false;
					this.lbDefaultController.Visible = true;
					if (hasHydrokit)
					{
						stringBuilder.AppendLine(TSApplication.Instance.translateString(1825));
					}
					if (hasAhu)
					{
						stringBuilder.AppendLine(TSApplication.Instance.translateString(1841));
					}
				}
				else
				{
					if ((hasHydrokit || hasAhu) && hasOtherIndoor)
					{
						this.lbDefaultController.Visible = true;
						if (hasHydrokit)
						{
							stringBuilder.AppendLine(TSApplication.Instance.translateString(1826));
							stringBuilder.AppendLine(TSApplication.Instance.translateString(1825));
						}
						if (hasAhu)
						{
							stringBuilder.AppendLine(TSApplication.Instance.translateString(1842));
							stringBuilder.AppendLine(TSApplication.Instance.translateString(1841));
						}
					}
				}
				// When no flag combination matches, the text becomes empty and the label stays
				// hidden.
				this.lbDefaultController.Text = stringBuilder.ToString();
			}
		}
		
		/// <summary>
		/// Rebuilds the range list from scratch on each load. Each range must first match the
		/// system's three-way setting and then pass the filter for the current series.
		/// </summary>
		private void LoadProductRanges()
		{
			this.productRangeComboBox.Properties.Items.Clear();
			// True only for FS Multi, so FS Multi lists only FS Multi ranges and Electric lists
			// only the others.
			bool isInverterType = this.WizardStep.Wizard.SystemSeries == SystemSeries.FsMulti;
			bool isThreeWay = this.WizardStep.Wizard.SystemWayType == SystemWayType.ThreeWay;
			// Only ranges whose three-way flag matches the system's way type are considered.
			IEnumerable<TSOutdoorDivision> divisions = 
				from TSOutdoorDivision division in TSApplication.Instance.TALVATOData.outdoorDivisions
				where division._3way == isThreeWay
				select division;
			foreach (TSOutdoorDivision outdoorDivision in divisions)
			{
				switch (this.WizardStep.Wizard.SystemSeries)
				{
				case SystemSeries.GasDriven:
					// For Gas Driven the FS Multi flag is not checked; only the gas test applies.
					if (TSupportedDivisions.isGasVRF(outdoorDivision))
					{
						this.productRangeComboBox.Properties.Items.Add(outdoorDivision);
					}
					break;
				case SystemSeries.FsMulti:
					if (TSupportedDivisions.isElectricVRF(outdoorDivision) && outdoorDivision.IsFSMulti == isInverterType)
					{
						this.productRangeComboBox.Properties.Items.Add(outdoorDivision);
					}
					break;
				// Any series other than these three adds no range, so the list ends up empty.
				case SystemSeries.Electric:
					if (TSupportedDivisions.isElectricVRF(outdoorDivision) && outdoorDivision.IsFSMulti == isInverterType)
					{
						if (this.IsAhuWheIndoorExists())
						{
							// With a WHE AHU indoor, only these system types are listed, compared
							// ignoring case. "6H_1" is listed only when every AHU is a PAW160 or
							// PAW280.
							if (outdoorDivision.systemType.Equals("6_1", StringComparison.OrdinalIgnoreCase) || outdoorDivision.systemType.Equals("7_ME2", StringComparison.OrdinalIgnoreCase) || outdoorDivision.systemType.Equals("7_ME2_HighCOP", StringComparison.OrdinalIgnoreCase) || outdoorDivision.systemType.Equals("4", StringComparison.OrdinalIgnoreCase) || outdoorDivision.systemType.Equals("5_MF2", StringComparison.OrdinalIgnoreCase) || outdoorDivision.systemType.Equals("5_MF2_HighCOP", StringComparison.OrdinalIgnoreCase) || (outdoorDivision.systemType.Equals("6H_1", StringComparison.OrdinalIgnoreCase) && !this.WizardStep.Wizard.IndoorsData.Any((IndoorData i) => i.IndoorDataObject.IsAHU && !i.IndoorDataObject.IsAhuPAW160 && !i.IndoorDataObject.IsAhuPAW280)))
							{
								this.productRangeComboBox.Properties.Items.Add(outdoorDivision);
							}
						}
						else
						{
							this.productRangeComboBox.Properties.Items.Add(outdoorDivision);
						}
					}
					break;
				}
			}
			if (this.productRangeComboBox.Properties.Items.Count > 0)
			{
				// Restores the stored range if it is still listed; this selection fires the range
				// handler.
				this.SelectOutdoorDivision(this.WizardStep.Division);
				return;
			}
			// With no range available, both the selection and the text are cleared.
			this.productRangeComboBox.DeselectAll();
			this.productRangeComboBox.Text = "";
		}
		
		/// <summary>
		/// True when at least one indoor belongs to an air handling unit group or a water heat
		/// exchanger group.
		/// </summary>
		private bool IsAhuWheIndoorExists()
		{
			// Indoor divisions without a group are skipped.
			return (from indoorData in this.WizardStep.Wizard.IndoorsData
					select TSApplication.Instance.TALVATOData.getIndoorGroupByIndoorDivision(indoorData.IndoorDataObject.division.divisionName)).ToList<TSIndoorGroup>().Any((TSIndoorGroup indoorGroup) => indoorGroup != null && (indoorGroup.GroupType == IndoorGroupType.AirHandlingUnits || indoorGroup.GroupType == IndoorGroupType.WaterHeatExchangers));
		}
		
		private void SelectOutdoorDivision(TSOutdoorDivision storedDivision)
		{
			// SingleOrDefault throws if more than one item matches. If nothing matches, including
			// a null stored division, the first range is selected.
			TSOutdoorDivision matchingDivision = (from TSOutdoorDivision division in this.productRangeComboBox.Properties.Items
												   where division == storedDivision
												   select division).SingleOrDefault<TSOutdoorDivision>();
			if (matchingDivision != null)
			{
				this.productRangeComboBox.SelectedItem = matchingDivision;
				return;
			}
			// Safe to index here because LoadProductRanges calls this method only when the list
			// has at least one item.
			this.productRangeComboBox.SelectedIndex = 0;
		}
		
		/// <summary>
		/// Also runs during OnLoad, when SelectOutdoorDivision makes the first selection.
		/// </summary>
		private void OnProductRangeSelectedIndexChanged(object sender, EventArgs e)
		{
			this.ValidateOutdoorDivisionByCapacity();
			this.EnableSnowProtectionHoodCheckBox();
		}
		
		/// <summary>
		/// With no range selected, both the enabled state and the checked state of the checkbox are
		/// left unchanged.
		/// </summary>
		private void EnableSnowProtectionHoodCheckBox()
		{
			TSOutdoorDivision selectedDivision = (TSOutdoorDivision)this.productRangeComboBox.SelectedItem;
			if (selectedDivision != null)
			{
				// The first outdoor unit stands for the whole range, so the range must contain at
				// least one unit.
				TSOutdoor firstOutdoor = selectedDivision.outdoorUnits.Cast<TSOutdoor>().FirstOrDefault<TSOutdoor>();
				// A hood set of 0 on the range's first unit disables the checkbox.
				this.chkSnowProtectionHood.Enabled = (firstOutdoor.SnowProtectionHoodSet != 0);
				if (this._isOnLoad)
				{
					this.chkSnowProtectionHood.Checked = (this.chkSnowProtectionHood.Enabled && CreateSystemWizard.SnowProtectionHood);
					return;
				}
				// After load, the user's choice is kept unless the hood is unavailable, in which
				// case it is cleared.
				this.chkSnowProtectionHood.Checked = (this.chkSnowProtectionHood.Enabled && this.chkSnowProtectionHood.Checked);
			}
		}
		
		/// <summary>
		/// Keeps the model list and the hint in step with the controller type after every index
		/// change.
		/// </summary>
		private void controllersComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.PopulateControllerModels();
		}
		
		/// <summary>
		/// The components field is never assigned by InitializeComponent, so the null check guards
		/// its disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the layout and wires three handlers: range change, controller change and the
		/// checkbox. The controller and model lists start disabled and the warning panel starts
		/// hidden. Each BeginInit and SuspendLayout call is paired with an EndInit or ResumeLayout
		/// call at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.productRangeLabel = new LabelControl();
			this.productRangeComboBox = new ComboBoxEdit();
			this.controlsGroupBox = new GroupBox();
			this.controllersModelComboBox = new ComboBox();
			this.controllerModelLabel = new Label();
			this.controllersComboBox = new ComboBox();
			this.controllerTypeLabel = new Label();
			this.defaultControlsCheckBox = new CheckBox();
			this.productRangeHelpLabel = new Label();
			this.panelWarning = new Panel();
			this.pictureWarning = new PictureBox();
			this.lbWarning = new LabelControl();
			this.lbDefaultController = new Label();
			this.chkSnowProtectionHood = new CheckEdit();
			this.productRangeComboBox.Properties.BeginInit();
			this.controlsGroupBox.SuspendLayout();
			this.panelWarning.SuspendLayout();
			((ISupportInitialize)this.pictureWarning).BeginInit();
			this.chkSnowProtectionHood.Properties.BeginInit();
			base.SuspendLayout();
			this.productRangeLabel.AutoEllipsis = true;
			this.productRangeLabel.AutoSizeMode = LabelAutoSizeMode.None;
			this.productRangeLabel.Location = new Point(14, 32);
			this.productRangeLabel.Name = "productRangeLabel";
			this.productRangeLabel.Size = new Size(350, 13);
			this.productRangeLabel.TabIndex = 5;
			this.productRangeLabel.Text = "@Product Range";
			this.productRangeComboBox.Location = new Point(14, 51);
			this.productRangeComboBox.Name = "productRangeComboBox";
			this.productRangeComboBox.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.productRangeComboBox.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.productRangeComboBox.Size = new Size(350, 20);
			this.productRangeComboBox.TabIndex = 6;
			this.productRangeComboBox.SelectedIndexChanged += new EventHandler(this.OnProductRangeSelectedIndexChanged);
			this.controlsGroupBox.Controls.Add(this.controllersModelComboBox);
			this.controlsGroupBox.Controls.Add(this.controllerModelLabel);
			this.controlsGroupBox.Controls.Add(this.controllersComboBox);
			this.controlsGroupBox.Controls.Add(this.controllerTypeLabel);
			this.controlsGroupBox.Controls.Add(this.defaultControlsCheckBox);
			this.controlsGroupBox.Location = new Point(391, 32);
			this.controlsGroupBox.Name = "controlsGroupBox";
			this.controlsGroupBox.Size = new Size(368, 103);
			this.controlsGroupBox.TabIndex = 7;
			this.controlsGroupBox.TabStop = false;
			this.controlsGroupBox.Text = "@Controls";
			this.controllersModelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.controllersModelComboBox.Enabled = false;
			this.controllersModelComboBox.FormattingEnabled = true;
			this.controllersModelComboBox.Location = new Point(109, 71);
			this.controllersModelComboBox.Name = "controllersModelComboBox";
			this.controllersModelComboBox.Size = new Size(253, 21);
			this.controllersModelComboBox.TabIndex = 11;
			this.controllerModelLabel.AutoEllipsis = true;
			this.controllerModelLabel.Location = new Point(7, 74);
			this.controllerModelLabel.Name = "controllerModelLabel";
			this.controllerModelLabel.Size = new Size(96, 13);
			this.controllerModelLabel.TabIndex = 12;
			this.controllerModelLabel.Text = "@Controller Model";
			this.controllersComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.controllersComboBox.Enabled = false;
			this.controllersComboBox.FormattingEnabled = true;
			this.controllersComboBox.Location = new Point(109, 44);
			this.controllersComboBox.Name = "controllersComboBox";
			this.controllersComboBox.Size = new Size(253, 21);
			this.controllersComboBox.TabIndex = 0;
			this.controllersComboBox.SelectedIndexChanged += new EventHandler(this.controllersComboBox_SelectedIndexChanged);
			this.controllerTypeLabel.AutoEllipsis = true;
			this.controllerTypeLabel.Location = new Point(7, 47);
			this.controllerTypeLabel.Name = "controllerTypeLabel";
			this.controllerTypeLabel.Size = new Size(96, 13);
			this.controllerTypeLabel.TabIndex = 1;
			this.controllerTypeLabel.Text = "@Controller Type";
			this.defaultControlsCheckBox.AutoEllipsis = true;
			this.defaultControlsCheckBox.Location = new Point(7, 20);
			this.defaultControlsCheckBox.Name = "defaultControlsCheckBox";
			this.defaultControlsCheckBox.Size = new Size(355, 17);
			this.defaultControlsCheckBox.TabIndex = 2;
			this.defaultControlsCheckBox.Text = "@Add default controllers to Indoor Units";
			this.defaultControlsCheckBox.UseVisualStyleBackColor = true;
			this.defaultControlsCheckBox.CheckedChanged += new EventHandler(this.DefaultControlsCheckBoxOnCheckedChanged);
			this.productRangeHelpLabel.AutoEllipsis = true;
			this.productRangeHelpLabel.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.productRangeHelpLabel.Location = new Point(11, 3);
			this.productRangeHelpLabel.Name = "productRangeHelpLabel";
			this.productRangeHelpLabel.Size = new Size(748, 14);
			this.productRangeHelpLabel.TabIndex = 8;
			this.productRangeHelpLabel.Text = "@Please select which product range you would like to use for this system";
			this.panelWarning.Controls.Add(this.pictureWarning);
			this.panelWarning.Controls.Add(this.lbWarning);
			this.panelWarning.Location = new Point(14, 107);
			this.panelWarning.Name = "panelWarning";
			this.panelWarning.Size = new Size(350, 205);
			this.panelWarning.TabIndex = 10;
			this.panelWarning.Visible = false;
			this.pictureWarning.Location = new Point(3, 3);
			this.pictureWarning.Name = "pictureWarning";
			this.pictureWarning.Size = new Size(32, 32);
			this.pictureWarning.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureWarning.TabIndex = 44;
			this.pictureWarning.TabStop = false;
			this.lbWarning.Appearance.ForeColor = Color.Red;
			this.lbWarning.Appearance.Options.UseForeColor = true;
			this.lbWarning.AutoEllipsis = true;
			this.lbWarning.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.lbWarning.Location = new Point(41, 3);
			this.lbWarning.Name = "lbWarning";
			this.lbWarning.Size = new Size(306, 13);
			this.lbWarning.TabIndex = 43;
			this.lbWarning.Text = "@Warning Message";
			this.lbDefaultController.AutoEllipsis = true;
			this.lbDefaultController.AutoSize = true;
			this.lbDefaultController.Location = new Point(395, 138);
			this.lbDefaultController.MaximumSize = new Size(368, 0);
			this.lbDefaultController.Name = "lbDefaultController";
			this.lbDefaultController.Size = new Size(334, 13);
			this.lbDefaultController.TabIndex = 14;
			this.lbDefaultController.Text = "@Default controller CZ-RTC5 is already included with Hydrokit unit(s).";
			this.chkSnowProtectionHood.Location = new Point(12, 78);
			this.chkSnowProtectionHood.Name = "chkSnowProtectionHood";
			this.chkSnowProtectionHood.Properties.Caption = "@Snow Protection Hood";
			this.chkSnowProtectionHood.Size = new Size(352, 19);
			this.chkSnowProtectionHood.TabIndex = 146;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.chkSnowProtectionHood);
			base.Controls.Add(this.lbDefaultController);
			base.Controls.Add(this.panelWarning);
			base.Controls.Add(this.productRangeHelpLabel);
			base.Controls.Add(this.controlsGroupBox);
			base.Controls.Add(this.productRangeComboBox);
			base.Controls.Add(this.productRangeLabel);
			base.Name = "SpecifyProductRangeStepControl";
			base.Size = new Size(771, 315);
			this.productRangeComboBox.Properties.EndInit();
			this.controlsGroupBox.ResumeLayout(false);
			this.panelWarning.ResumeLayout(false);
			((ISupportInitialize)this.pictureWarning).EndInit();
			this.chkSnowProtectionHood.Properties.EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
