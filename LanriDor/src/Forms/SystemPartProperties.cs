/*
 * Edits a system part's name and default floor, and can optionally assign that floor to every unit
 * in the part. The constructor fills the name box and a floor list whose first entry is a
 * translated placeholder for "no floor", followed by the system's floors. On OK the name is
 * revalidated. If it is valid and anything changed, every change is recorded as a property action
 * inside one action-manager transaction, followed by a save-current-system action. The dialog
 * result is then set to OK. Cancel only closes the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Classes;

namespace LanriDor.Forms
{
    public partial class SystemPartProperties : Form
    {
        public SystemPartProperties(SystemViewModel.SystemPart systemPart)
        {
            if (systemPart == null)
            {
                // The guard runs before InitializeComponent, so a null part never produces a
                // half-built form.
                throw new ArgumentNullException("systemPart");
            }

            _systemPart = systemPart;

            InitializeComponent();
            Icon = Properties.Resources.AplIcon;

            LoadTranslates();

            SystemPartName = _systemPart.Name;
            defaultFllorComboBox.DisplayMember = "Name";
            defaultFllorComboBox.Items.Add(TSApplication.Instance.translateString(457));
            foreach (var floorViewModel in systemPart.SystemViewModel.Floors)
            {
                defaultFllorComboBox.Items.Add(floorViewModel);
            }
            // This must run after the items are added, because the setter selects an existing
            // entry or index 0.
            DefaultFloor = systemPart.DefaultFloor;
        }

        private void LoadTranslates()
        {
            Text = TSApplication.Instance.translateString(1424);
            drawingLabelLabel.Text = TSApplication.Instance.translateString(1425);
            defaultFloorLabel.Text = TSApplication.Instance.translateString(1406);
            okButton.Text = TSApplication.Instance.translateString(3);
            cancelButton.Text = TSApplication.Instance.translateString(4);
            overrideFloorForUnitsCheckBox.Text = TSApplication.Instance.translateString(1426);
        }

        private FloorViewModel DefaultFloor
        {
            // The placeholder is a string, so "as" gives null when it is selected; null therefore
            // round-trips as "no default floor".
            get { return defaultFllorComboBox.SelectedItem as FloorViewModel; }
            set
            {
                if (value == null)
                {
                    defaultFllorComboBox.SelectedIndex = 0;
                    return;
                }
                defaultFllorComboBox.SelectedItem = value;
            }
        }

        private bool DefaultFloorNameChanged
        {
            // This is a reference comparison: a part with no floor and the placeholder still
            // selected gives null versus null, which is not a change.
            get { return DefaultFloor != _systemPart.DefaultFloor; }
        }

        private bool NeedOverrideFloorForUnits
        {
            get
            {
                // Three units already on floor F with F selected give false, so nothing is
                // recorded even if the box is checked.
                return overrideFloorForUnitsCheckBox.Checked &&
                       _systemPart.ViewModels.OfType<UnitViewModel>().Any(unit => unit.Floor != DefaultFloor);
            }
        }

        private bool HasErrors
        {
            get
            {
                // The name is revalidated on every read, so the result reflects the current text,
                // not the last Validating event.
                ValidateSystemPartName();
                return _errorHandler.HasErrors;
            }
        }

        private string SystemPartName
        {
            get { return systemPartNameTextBox.Text; }
            set { systemPartNameTextBox.Text = value; }
        }

        private bool SystemPartNameChanged
        {
            // This is an ordinal, case-sensitive comparison, so "Main" to "main" counts as a
            // rename; the duplicate check below ignores case.
            get { return !String.Equals(SystemPartName, _systemPart.Name); }
        }

        private void SaveSystemPartName()
        {
            if (!SystemPartNameChanged)
            {
                return;
            }

            _systemPart.SystemViewModel.RecordSetPropertyAction(_systemPart, "Name", SystemPartName);
        }

        private void SaveDefaultFloor()
        {
            if (!DefaultFloorNameChanged)
            {
                return;
            }
            _systemPart.SystemViewModel.RecordSetPropertyAction(_systemPart, "DefaultFloor", DefaultFloor);
        }

        private void OverrideFloorForUnits()
        {
            if (!NeedOverrideFloorForUnits)
            {
                return;
            }

            SystemViewModel systemViewModel = _systemPart.SystemViewModel;
            FloorViewModel defaultFloor = DefaultFloor;
            // The suspend and resume actions bracket the per-unit actions, and every unit is
            // assigned, including ones already on the floor.
            systemViewModel.RecordSuspendCalculationsAction();
            foreach (UnitViewModel unit in _systemPart.ViewModels.OfType<UnitViewModel>())
            {
                systemViewModel.RecordSetPropertyAction(unit, "Floor", defaultFloor);
            }
            systemViewModel.RecordResumeCalculationsAction();
        }

       

        private void ValidateSystemPartName()
        {
            // Old errors are cleared first so a corrected name stops showing them. The empty case
            // returns early, so at most one error is set.
            _errorHandler.ClearAllErrors();

            if (String.IsNullOrEmpty(SystemPartName))
            {
                _errorHandler.SetControlError(systemPartNameTextBox, TSApplication.Instance.translateString(1423), true);
                return;
            }

            // The part itself is excluded, so keeping its own name passes.
            if (_systemPart.SystemViewModel.SystemParts.Any(systemPart =>
                systemPart != _systemPart && String.Equals(SystemPartName, systemPart.Name, StringComparison.OrdinalIgnoreCase)))
            {
                _errorHandler.SetControlError(systemPartNameTextBox, TSApplication.Instance.translateString(815), true);
            }
        }

        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OkButtonOnClick(object sender, EventArgs e)
        {
            if (HasErrors)
            {
                // The form stays open and DialogResult stays unset.
                TSApplication.Instance.translator.translateDialog(806, 5, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // With no change, no transaction is opened and the dialog just returns OK.
            if (SystemPartNameChanged || DefaultFloorNameChanged || NeedOverrideFloorForUnits)
            {
                SystemViewModel systemViewModel = _systemPart.SystemViewModel;
                // Each Save method re-checks its own condition, so only the changed properties are
                // recorded, in the order name, floor, units, then save.
                using (Vrf.Actions.ActionManager.Transaction tran = systemViewModel.ActionManager.CreateTransaction())
                {
                    SaveSystemPartName();
                    SaveDefaultFloor();
                    OverrideFloorForUnits();
                    systemViewModel.RecordSaveCurrentActiveSystemAction();
                    tran.Commit();
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void SystemPartNameTextBoxOnValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // e.Cancel is never set, so focus can leave an invalid name; the error is only
            // displayed.
            ValidateSystemPartName();
        }

        #region private variables and properties

        private readonly SystemViewModel.SystemPart _systemPart;
        private readonly ErrorHandler _errorHandler = new ErrorHandler();

        #endregion
    }
}
